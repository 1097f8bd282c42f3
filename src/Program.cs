/*
 * Builds a sample settings dialog and shows it modally, printing the dialog result to the console.
 * Main hooks UI-thread exceptions up to ExceptionReporter before anything is shown. CreateDialog
 * makes two pages, "全般" with a name box and "表示" with an auto-save check box. It lists both in
 * Pages, then builds a tree where "表示" sits under a page-less "詳細" group. It also adds hints and
 * picks the start page, and the tests reuse it as their fixture.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Diagnostics;
using Settings;

/// <summary>
/// 設定ウィンドウを起動するプログラム
/// </summary>
internal class Program
{
	[STAThread]
	private static void Main()
	{
		// Subscribed before ShowDialog so exceptions thrown on the UI thread while the dialog runs
		// reach ExceptionReporter.Report.
		Application.ThreadException += new ThreadExceptionEventHandler( Program.ReportThreadException );
		// ShowDialog blocks until the dialog closes, and its DialogResult is what gets written
		// out.
		Console.WriteLine( Program.CreateDialog().ShowDialog() );
	}

	/// <summary>
	/// 設定ウィンドウを作成します
	/// </summary>
	internal static SettingsDialog CreateDialog()
	{
		SettingsDialog dialog = new SettingsDialog();

		SettingsPage general = new SettingsPage();
		general.Title = "全般";
		Label nameLabel = new Label();
		nameLabel.Text = "名前";
		nameLabel.Location = new Point( 8, 8 );
		TextBox nameText = new TextBox();
		nameText.Location = new Point( 8, 32 );
		nameText.Width = 240;
		general.Controls.Add( nameLabel );
		general.Controls.Add( nameText );

		SettingsPage display = new SettingsPage();
		display.Title = "表示";
		GroupBox saveGroup = new GroupBox();
		saveGroup.Text = "保存";
		saveGroup.Location = new Point( 8, 8 );
		saveGroup.Size = new Size( 240, 64 );
		CheckBox autoSave = new CheckBox();
		autoSave.Text = "自動保存する";
		autoSave.Location = new Point( 16, 24 );
		autoSave.Width = 200;
		saveGroup.Controls.Add( autoSave );
		display.Controls.Add( saveGroup );

		// Pages holds the page objects, and the PageDefinition entries below point at these same
		// instances.
		dialog.Pages = new SettingsPage[] { general, display };

		PageDefinition generalEntry = new PageDefinition();
		generalEntry.Name = "全般";
		generalEntry.Page = general;
		PageDefinition displayEntry = new PageDefinition();
		displayEntry.Name = "表示";
		displayEntry.Page = display;
		// No Page is set, so this entry's Type is NonPage and it acts only as a group node that
		// starts expanded.
		PageDefinition detailEntry = new PageDefinition();
		detailEntry.Name = "詳細";
		detailEntry.Expand = true;
		detailEntry.Children = new PageDefinition[] { displayEntry };
		dialog.PageDefinitions = new PageDefinition[] { generalEntry, detailEntry };

		// Each array element is one hint line, so nameText gets two lines.
		dialog.SetHint( nameText, new string[] { "表示される名前です。", "空欄にはできません。" } );
		dialog.SetHint( saveGroup, new string[] { "設定を保存する方法です。" } );
		// The tests expect this page to be visible with title "全般" as soon as the dialog is shown.
		dialog.CurrentPage = general;

		return dialog;
	}

	private static void ReportThreadException( object sender, ThreadExceptionEventArgs e )
	{
		ExceptionReporter.Report( e.Exception );
	}
}
