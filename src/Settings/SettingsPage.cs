/*
 * A user control that carries a page title and docks to fill its parent.
 */
using System.Windows.Forms;

namespace Settings
{
	/// <summary>
	/// 設定ページ
	/// </summary>
	internal class SettingsPage : UserControl
	{
		private string title;

		/// <summary>
		/// ページのタイトル
		/// </summary>
		public string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}

		public SettingsPage()
		{
			this.Dock = DockStyle.Fill;
		}
	}
}
