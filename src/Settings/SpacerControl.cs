/*
 * A blank control that spaces out page controls and can never be selected or tabbed to.
 */
using System.Windows.Forms;

namespace Settings
{
	/// <summary>
	/// ページのコントロールの間隔をあけるコントロール
	/// </summary>
	internal class SpacerControl : Control
	{
		public SpacerControl()
		{
			// フォーカスを受け取らない
			this.SetStyle( ControlStyles.Selectable, false );
			this.TabStop = false;
		}
	}
}
