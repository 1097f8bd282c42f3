/*
 * xUnit tests that drive SettingsDialog through its public members and its inner controls, which
 * are looked up by name. Most tests start from Program.CreateDialog, so they check that sample
 * layout. The two fields are written by event handlers. xUnit creates a new class instance for
 * each test, so raised starts at zero every time.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Settings;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 設定ウィンドウの試験 (WinForms を一つのスレッドで順に動かすため一つのクラスにまとめる)
	/// </summary>
	public class SettingsDialogTests
	{
		/// <summary>
		/// Read by CancelApplying at event time, so a test can flip it between clicks.
		/// </summary>
		private bool cancelApplying;
		/// <summary>
		/// Incremented by CountEvent for any event it is attached to.
		/// </summary>
		private int raised;

		private static Control Find( Form dialog, string name )
		{
			// Searches all nested children, and throws IndexOutOfRangeException if no control has
			// that name.
			return dialog.Controls.Find( name, true )[0];
		}

		private static SettingsPage NewPage( string title )
		{
			SettingsPage page = new SettingsPage();
			page.Title = title;
			return page;
		}

		/// <summary>
		/// Pass null for page to get a group entry, and null for children to get a leaf.
		/// </summary>
		private static PageDefinition NewEntry( string name, SettingsPage page, PageDefinition[] children )
		{
			PageDefinition entry = new PageDefinition();
			entry.Name = name;
			entry.Page = page;
			entry.Children = children;
			return entry;
		}

		private void CancelApplying( object sender, CancelEventArgs e )
		{
			e.Cancel = this.cancelApplying;
		}

		private void CountEvent( object sender, EventArgs e )
		{
			this.raised++;
		}

		[Fact]
		public void StartDialogShowsCurrentPageThenTheChosenNodesPage()
		{
			using ( SettingsDialog dialog = Program.CreateDialog() )
			{
				SettingsPage general = dialog.Pages[0];
				SettingsPage display = dialog.Pages[1];
				dialog.Show();
				TreeView tree = (TreeView)Find( dialog, "_SettingTree" );
				Label title = (Label)Find( dialog, "_PageTitle" );

				Assert.True( general.Visible );
				Assert.False( display.Visible );
				Assert.Equal( "全般", title.Text );

				// Nodes[1] is the "詳細" group, and its first child is the "表示" entry.
				tree.SelectedNode = tree.Nodes[1].Nodes[0];
				Assert.True( display.Visible );
				Assert.False( general.Visible );
				Assert.Equal( "表示", title.Text );
				// The selected page's node is drawn in bold, and the bold moves with the
				// selection.
				Assert.True( tree.Nodes[1].Nodes[0].NodeFont.Bold );

				tree.SelectedNode = tree.Nodes[0];
				Assert.True( general.Visible );
				Assert.True( tree.Nodes[0].NodeFont.Bold );
				Assert.False( tree.Nodes[1].Nodes[0].NodeFont.Bold );
			}
		}

		[Fact]
		public void PageDefinitionsAndRebuildBuildNodesForVisibleEntriesAndNullClearsTheTree()
		{
			using ( SettingsDialog dialog = new SettingsDialog() )
			{
				TreeView tree = (TreeView)Find( dialog, "_SettingTree" );
				// The hidden entry is placed both at top level and inside the group, so skipping
				// is checked at both depths.
				PageDefinition hidden = NewEntry( "hidden", NewPage( "hidden" ), null );
				hidden.Visible = false;
				PageDefinition group = NewEntry( "group", null, new PageDefinition[] { NewEntry( "child", NewPage( "child" ), null ), hidden } );
				dialog.PageDefinitions = new PageDefinition[] { NewEntry( "first", NewPage( "first" ), null ), hidden, group };

				// Only "first" and "group" remain at top level, because hidden is dropped.
				Assert.Equal( 2, tree.Nodes.Count );
				Assert.Equal( "first", tree.Nodes[0].Text );
				Assert.Single( tree.Nodes[1].Nodes );
				Assert.Equal( "child", tree.Nodes[1].Nodes[0].Text );
				// The getter returns the same entry objects that were assigned, including the
				// hidden one.
				Assert.Same( group, dialog.PageDefinitions[1] );

				hidden.Visible = true;
				// RebuildTree is non-public, so it is called by reflection to rebuild from the now
				// visible entry.
				typeof( SettingsDialog ).GetMethod( "RebuildTree", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( dialog, null );
				// The hidden entry now takes its place between "first" and "group".
				Assert.Equal( "hidden", tree.Nodes[1].Text );

				dialog.PageDefinitions = null;
				Assert.Empty( tree.Nodes );
			}
		}

		[Fact]
		public void LoadingExpandsOnlyMarkedEntriesAndWithoutCurrentPageShowsNone()
		{
			using ( SettingsDialog dialog = new SettingsDialog() )
			{
				SettingsPage first = NewPage( "first" );
				SettingsPage second = NewPage( "second" );
				dialog.Pages = new SettingsPage[] { first, second };
				// Only this group has Expand set, so only it opens on load.
				PageDefinition expanded = NewEntry( "expanded", null, new PageDefinition[] { NewEntry( "first", first, null ) } );
				expanded.Expand = true;
				PageDefinition collapsed = NewEntry( "collapsed", null, new PageDefinition[] { NewEntry( "second", second, null ) } );
				dialog.PageDefinitions = new PageDefinition[] { expanded, collapsed };
				dialog.Show();
				TreeView tree = (TreeView)Find( dialog, "_SettingTree" );

				Assert.True( tree.Nodes[0].IsExpanded );
				Assert.False( tree.Nodes[1].IsExpanded );
				Assert.False( first.Visible );
				Assert.False( second.Visible );
				// With no CurrentPage set, no page is shown and the title stays empty.
				Assert.Equal( string.Empty, Find( dialog, "_PageTitle" ).Text );
			}
		}

		[Fact]
		public void HintsReplaceClimbToTheirContainerSplitAndShowOnFocus()
		{
			using ( SettingsDialog dialog = Program.CreateDialog() )
			{
				Control nameLabel = dialog.Pages[0].Controls[0];
				Control nameText = dialog.Pages[0].Controls[1];
				// The hint was set on saveGroup, so the check box inherits it from its container.
				Control autoSave = dialog.Pages[1].Controls[0].Controls[0];

				Assert.Equal( new string[] { "設定を保存する方法です。" }, dialog.GetHintLines( autoSave ) );
				// A control with no hint anywhere up its chain yields an empty array, not null.
				Assert.Equal( new string[0], dialog.GetHintLines( nameLabel ) );

				dialog.SetHint( nameText, new string[] { "old" } );
				// The second call replaces "old", and the embedded newline splits "a\nb" into two
				// lines.
				dialog.SetHint( nameText, new string[] { "a\nb", "c" } );
				Assert.Equal( new string[] { "a", "b", "c" }, dialog.GetHintLines( nameText ) );

				dialog.Show();
				nameText.Focus();
				// Pumps the message queue so the focus change can update the hint box.
				Application.DoEvents();
				// The shown hint joins the lines with CRLF.
				Assert.Equal( "a\r\nb\r\nc", Find( dialog, "_SettingHintText" ).Text );
			}
		}

		[Fact]
		public void OkRaisesAppliedUnlessApplyingCancels()
		{
			using ( SettingsDialog dialog = Program.CreateDialog() )
			{
				dialog.Applying += new CancelEventHandler( this.CancelApplying );
				dialog.Applied += new EventHandler( this.CountEvent );
				dialog.Show();
				Button ok = (Button)Find( dialog, "_OK" );

				// A cancelled Applying stops Applied from firing and leaves DialogResult at None.
				this.cancelApplying = true;
				ok.PerformClick();
				Assert.Equal( 0, this.raised );
				Assert.Equal( DialogResult.None, dialog.DialogResult );

				this.cancelApplying = false;
				ok.PerformClick();
				Assert.Equal( 1, this.raised );
				Assert.Equal( DialogResult.OK, dialog.DialogResult );
			}
		}

		[Fact]
		public void WizardButtonShowsAndRaisesPageChanged()
		{
			using ( SettingsDialog dialog = Program.CreateDialog() )
			{
				// Set before Show, so the button is visible once the form loads.
				dialog.WizardVisible = true;
				dialog.PageChanged += new EventHandler( this.CountEvent );
				dialog.Show();
				Button wizard = (Button)Find( dialog, "_Wizard" );

				Assert.True( wizard.Visible );
				// One click raises PageChanged exactly once.
				wizard.PerformClick();
				Assert.Equal( 1, this.raised );
			}
		}

		[Fact]
		public void HiddenHintAndHelpPanelsStayHidden()
		{
			using ( SettingsDialog dialog = Program.CreateDialog() )
			{
				dialog.HintPanelVisible = false;
				dialog.HelpPanelVisible = false;
				dialog.Show();

				Assert.False( Find( dialog, "_HintPanel" ).Visible );
				Assert.False( Find( dialog, "_HelpButtonPanel" ).Visible );
				// Hiding both panels leaves the OK button shown.
				Assert.True( Find( dialog, "_OK" ).Visible );
			}
		}

		[Fact]
		public void CanExtendOnlyControlsInsideAPageThatCanTakeFocus()
		{
			using ( SettingsDialog dialog = new SettingsDialog() )
			{
				SettingsPage page = NewPage( "page" );
				TextBox text = new TextBox();
				SpacerControl spacer = new SpacerControl();
				page.Controls.Add( text );
				page.Controls.Add( spacer );

				// Only a focusable control placed inside a SettingsPage qualifies. The page
				// itself, the spacer, a loose TextBox and a non-control object all give false.
				Assert.True( dialog.CanExtend( text ) );
				Assert.False( dialog.CanExtend( page ) );
				Assert.False( dialog.CanExtend( spacer ) );
				Assert.False( dialog.CanExtend( new TextBox() ) );
				Assert.False( dialog.CanExtend( "text" ) );
			}
		}

		[Fact]
		public void PagesReadBackInOrderAndNoneGivesAnEmptyArray()
		{
			using ( SettingsDialog dialog = new SettingsDialog() )
			{
				// Before any assignment the getter gives an empty array rather than null.
				Assert.Empty( dialog.Pages );

				SettingsPage first = NewPage( "first" );
				SettingsPage second = NewPage( "second" );
				dialog.Pages = new SettingsPage[] { first, second };
				Assert.Equal( new SettingsPage[] { first, second }, dialog.Pages );
			}
		}
	}
}
