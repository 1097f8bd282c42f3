/*
 * Runs a settings form that pairs a tree of PageDefinition entries with a panel of SettingsPage
 * controls and a read-only hint box. Assigning PageDefinitions builds PageNode subtrees
 * recursively, dropping hidden entries outside design mode. Choosing a node marks it active in the
 * tree, then the BeforeSelect handler brings its page to the front and hides the rest. On load the
 * dialog hooks focus and mouse-enter on every control inside the pages, shows the start page and
 * applies each definition's initial expand state. OK raises a cancelable Applying event and,
 * unless cancelled, Applied before closing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Diagnostics;

namespace Settings
{
	/// <summary>
	/// 設定ウィンドウ
	/// </summary>
	[ProvideProperty( "Hint", typeof( Control ) )]
	internal partial class SettingsDialog : Form, IExtenderProvider
	{
		#region ヒントテキスト登録管理クラス
		/// <summary>
		/// Pairs one control with its hint, stored as a single string whose lines SetHint joined
		/// with CRLF.
		/// </summary>
		private class HintEntry
		{
			public readonly Control TargetControl;
			public readonly string HintText;

			public HintEntry( Control control, string text )
			{
				this.TargetControl = control;
				this.HintText = text;
			}
		}
		#endregion

		#region ツリーのノードクラス
		/// <summary>
		/// Tree node bound to one PageDefinition; its constructor builds the whole subtree below
		/// it, and its icon and font follow its expand state and whether it is the active page.
		/// </summary>
		private class PageNode : TreeNode
		{
			private PageDefinition definition;
			private SettingTree tree;
			/// <summary>
			/// True only for the node last chosen in OnBeforeSelect; it is separate from the
			/// TreeView's own selection and drives the selected icon and bold font.
			/// </summary>
			private bool active;

			public PageDefinition Definition
			{
				get { return definition; }
			}

			public bool IsActive
			{
				get { return active; }
				set { active = value; }
			}

			public PageNode( PageDefinition definition, SettingTree tree )
			{
				this.definition = definition;
				this.tree = tree;

				this.Text = this.definition.Name;

				// Children pass the same visibility filter as roots, so a hidden definition drops
				// its entire subtree.
				SettingsDialog.BuildNodes( this.Nodes, this.definition.Children, this.tree );
			}

			private void UpdateImage()
			{
				if ( active && tree.SelectedImageIndex != -1 )
				{
					this.ImageIndex = tree.SelectedImageIndex;
					// An active node uses the tree's selected image unless that index is -1.
					// SelectedImageIndex always equals ImageIndex, so the icon does not change
					// when the TreeView selects the node; any PageKind besides the two handled
					// keeps its current images.
					this.SelectedImageIndex = tree.SelectedImageIndex;
					return;
				}

				switch ( this.Definition.Type )
				{
				case PageKind.NonPage:
					if ( this.IsExpanded )
					{
						this.ImageIndex = tree.ExpandedImageIndex;
						this.SelectedImageIndex = tree.ExpandedImageIndex;
					}
					else
					{
						this.ImageIndex = tree.CollapsedImageIndex;
						this.SelectedImageIndex = tree.CollapsedImageIndex;
					}
					break;

				case PageKind.Page:
					this.ImageIndex = tree.LeafImageIndex;
					this.SelectedImageIndex = tree.LeafImageIndex;
					break;
				}
			}

			private void UpdateFont()
			{
				if ( active )
				{
					// The tree's base font is bold (see SettingTree.Font), so inactive nodes must
					// set the regular font explicitly.
					this.NodeFont = tree.BoldFont;
				}
				else
				{
					this.NodeFont = tree.Font;
				}
			}

			public void UpdateVisuals()
			{
				this.UpdateImage();
				this.UpdateFont();
			}
		}
		#endregion

		#region SettingTree
		/// <summary>
		/// TreeView that keeps its own four image indexes, hiding the base SelectedImageIndex with
		/// new, plus a regular and a bold font for PageNode to switch between.
		/// </summary>
		private class SettingTree : TreeView
		{
			private int folderClosedImage;
			private int folderOpenedImage;
			private int pageImage;
			private int selectedImage;

			private System.Drawing.Font selectedNodeFont;
			private System.Drawing.Font nodeFont;

			public int CollapsedImageIndex
			{
				get { return this.folderClosedImage; }
				set { this.folderClosedImage = value; }
			}

			public int ExpandedImageIndex
			{
				get { return this.folderOpenedImage; }
				set { this.folderOpenedImage = value; }
			}

			public int LeafImageIndex
			{
				get { return this.pageImage; }
				set { this.pageImage = value; }
			}

			public new int SelectedImageIndex
			{
				get { return this.selectedImage; }
				set { this.selectedImage = value; }
			}

			public System.Drawing.Font BoldFont
			{
				get { return this.selectedNodeFont; }
			}

			/// <summary>
			/// The control itself is given the bold font while the regular one is returned here, so
			/// this getter differs from base.Font; the first read, if nothing set a font yet,
			/// derives both from base.Font.
			/// </summary>
			public override System.Drawing.Font Font
			{
				get
				{
					if ( this.nodeFont == null )
					{
						this.nodeFont = base.Font;

						// 表示フォントを設定
						this.selectedNodeFont = new System.Drawing.Font( base.Font, base.Font.Style | FontStyle.Bold );
						base.Font = this.selectedNodeFont;
					}

					return this.nodeFont;
				}
				set
				{
					this.nodeFont = value;

					// 表示フォントを設定
					this.selectedNodeFont = new System.Drawing.Font( this.nodeFont, this.nodeFont.Style | FontStyle.Bold );
					base.Font = this.selectedNodeFont;
				}
			}

			public SettingTree()
			{
				this.folderClosedImage = 0;
				this.folderOpenedImage = 1;
				this.pageImage = 2;
				this.selectedImage = 3;
			}

			/// <summary>
			/// Expanding or collapsing changes a folder's icon, so visuals are refreshed before the
			/// event is raised; every node must be a PageNode or the cast throws.
			/// </summary>
			protected override void OnAfterExpand( TreeViewEventArgs e )
			{
				PageNode node = (PageNode)e.Node;
				node.UpdateVisuals();

				base.OnAfterExpand( e );
			}

			protected override void OnAfterCollapse( TreeViewEventArgs e )
			{
				PageNode node = (PageNode)e.Node;
				node.UpdateVisuals();

				base.OnAfterCollapse( e );
			}

			protected override void OnBeforeSelect( TreeViewCancelEventArgs e )
			{
				PageNode node = (PageNode)e.Node;
				// A node with no page neither gains nor clears the active mark, but the event
				// still reaches ChangePage, which calls ShowPage with null and so hides every
				// page.
				if ( node.Definition.Page == null )
				{
					base.OnBeforeSelect( e );
					return;
				}

				// 選択済みをリセット
				Queue<PageNode> nodes = new Queue<PageNode>();

				foreach ( PageNode root in this.Nodes )
				{
					nodes.Enqueue( root );
				}

				while ( nodes.Count != 0 )
				{
					PageNode current = nodes.Dequeue();

					if ( current == e.Node && !current.IsActive )
					{
						current.IsActive = true;
						current.UpdateVisuals();
					}
					if ( current != e.Node && current.IsActive )
					{
						current.IsActive = false;
						current.UpdateVisuals();
					}

					foreach ( PageNode child in current.Nodes )
					{
						nodes.Enqueue( child );
					}
				}

				base.OnBeforeSelect( e );
			}
		}
		#endregion

		private const string treeCategory = "ツリー";
		private const string windowStyleCategory = "ウィンドウ スタイル";
		private const string settingsCategory = "設定ページ";

		private const string imageIndexEditor = "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

		/// <summary>
		/// Searched linearly by control; SetHint keeps at most one entry per control.
		/// </summary>
		private List<HintEntry> hintEntries;
		private bool hintVisible;
		private bool helpButtonVisible;
		private bool wizardVisible;
		private SettingsPage startPage;
		/// <summary>
		/// Full array last given to PageDefinitions, hidden entries included, kept for RebuildTree.
		/// </summary>
		private PageDefinition[] definitions;

		/// <summary>
		/// OK ボタンがクリックされたときに発生するイベント
		/// </summary>
		public event System.ComponentModel.CancelEventHandler Applying;

		/// <summary>
		/// Applying イベントを発生させます
		/// </summary>
		protected virtual void OnApplying(System.ComponentModel.CancelEventArgs e)
		{
			// Handlers run in subscription order on the same CancelEventArgs, so a later handler
			// can see or reset Cancel set by an earlier one.
			if (this.Applying != null)
			{
				this.Applying(this, e);
			}
		}

		/// <summary>
		/// OK ボタンの処理が取り消されなかったときに発生するイベント
		/// </summary>
		public event System.EventHandler Applied;

		/// <summary>
		/// Applied イベントを発生させます
		/// </summary>
		protected virtual void OnApplied(System.EventArgs e)
		{
			if (this.Applied != null)
			{
				this.Applied(this, e);
			}
		}

		/// <summary>
		/// Wizard ボタンがクリックされたときに発生するイベント
		/// </summary>
		public event System.EventHandler PageChanged;

		/// <summary>
		/// PageChanged イベントを発生させます
		/// </summary>
		protected virtual void OnPageChanged(System.EventArgs e)
		{
			if (this.PageChanged != null)
			{
				this.PageChanged(this, e);
			}
		}

		/// <summary>
		/// The four image indexes forward to the tree; each DefaultValue matches the 0 to 3 set in
		/// the SettingTree constructor.
		/// </summary>
		[
		DefaultValue( 0 ),
		Category( treeCategory ),
		Editor(imageIndexEditor, typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)),
		]
		public int CollapsedImageIndex
		{
			get { return this._SettingTree.CollapsedImageIndex; }
			set { this._SettingTree.CollapsedImageIndex = value; }
		}

		[
		DefaultValue( 1 ),
		Category( treeCategory ),
		Editor(imageIndexEditor, typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)),
		]
		public int ExpandedImageIndex
		{
			get { return this._SettingTree.ExpandedImageIndex; }
			set { this._SettingTree.ExpandedImageIndex = value; }
		}

		[
		DefaultValue( 2 ),
		Category( treeCategory ),
		Editor(imageIndexEditor, typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)),
		]
		public int LeafImageIndex
		{
			get { return this._SettingTree.LeafImageIndex; }
			set { this._SettingTree.LeafImageIndex = value; }
		}

		[
		DefaultValue( 3 ),
		Category( treeCategory ),
		Editor(imageIndexEditor, typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)),
		]
		public int SelectedImageIndex
		{
			get { return this._SettingTree.SelectedImageIndex; }
			set { this._SettingTree.SelectedImageIndex = value; }
		}

		[
		DefaultValue( null ),
		Category( settingsCategory ),
		]
		public SettingsPage[] Pages
		{
			get
			{
				// Every control in the page panel must be a SettingsPage, since the typed ToArray
				// throws InvalidCastException otherwise.
				if ( this._PagePanel.Controls.Count == 0 )
				{
					return new SettingsPage[0];
				}

				ArrayList list = new ArrayList( this._PagePanel.Controls );
				return (SettingsPage[])list.ToArray( typeof( SettingsPage ) );
			}
			set
			{
				this._PagePanel.Controls.Clear();
				this._PagePanel.Controls.AddRange( value );
			}
		}

		[
		DefaultValue( null ),
		Category( settingsCategory ),
		]
		public PageDefinition[] PageDefinitions
		{
			// Returns only root nodes now in the tree, so definitions filtered out by BuildNodes
			// are missing even though the setter kept them.
			get { return SettingsDialog.GetDefinitions( this._SettingTree.Nodes ); }
			set
			{
				this.definitions = value;
				SettingsDialog.BuildNodes( this._SettingTree.Nodes, value, this._SettingTree );
			}
		}

		[
		DefaultValue( null ),
		Category( treeCategory ),
		]
		public ImageList TreeImageList
		{
			get
			{
				this._SettingTree.ExpandAll();

				return this._SettingTree.ImageList;
			}
			set { this._SettingTree.ImageList = value; }
		}

		[
		DefaultValue( true ),
		Category( windowStyleCategory ),
		]
		public bool HintPanelVisible
		{
			get { return this.hintVisible; }
			set
			{
				// The early return relies on the field starting equal to the control's real
				// visibility; the constructor sets the three flags to match the designer state.
				if ( this.hintVisible == value )
				{
					return;
				}

				this.hintVisible = value;
				this._HintPanel.Visible = this.hintVisible;
			}
		}

		[
		DefaultValue( true ),
		Category( windowStyleCategory ),
		]
		public bool HelpPanelVisible
		{
			get { return this.helpButtonVisible; }
			set
			{
				if ( this.helpButtonVisible == value )
				{
					return;
				}

				this.helpButtonVisible = value;
				this._HelpButtonPanel.Visible = this.helpButtonVisible;
			}
		}

		[
		DefaultValue( false ),
		Category( windowStyleCategory ),
		]
		public bool WizardVisible
		{
			get { return this.wizardVisible; }
			set
			{
				if ( this.wizardVisible == value )
				{
					return;
				}

				this.wizardVisible = value;
				this._Wizard.Visible = this.wizardVisible;
			}
		}

		[
		DefaultValue( null ),
		Category( settingsCategory ),
		]
		public SettingsPage CurrentPage
		{
			get { return this.startPage; }
			// startPage is read only in OnLoad, so setting it after load leaves the displayed page
			// unchanged, and the getter keeps returning it whatever the user picks later.
			set
			{
				if (this.startPage == value)
				{
					return;
				}

				this.startPage = value;
			}
		}

		public override System.Drawing.Font Font
		{
			get { return base.Font; }
			set
			{
				base.Font = value;
				// The tree rebuilds its regular and bold fonts from the new font.
				this._SettingTree.Font = value;
			}
		}

		public SettingsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			this.hintEntries = new List<HintEntry>();

			this.hintVisible = true;
			this.helpButtonVisible = true;
			this.wizardVisible = false;
		}

		/// <summary>
		/// <para>設定ツリーに表示される設定の情報を最新の状況に更新します。</para>
		/// </summary>
		protected void RebuildTree()
		{
			// Rebuilding from the definitions last given, hidden ones included, applies the Visible
			// filter again to the current data.
			SettingsDialog.BuildNodes( this._SettingTree.Nodes, this.definitions, this._SettingTree );
		}

		// 設定を選択する
		protected void SelectPage( PageDefinition definition )
		{
			// When the node exists, assigning SelectedNode raises BeforeSelect and already shows
			// the page; ShowPage below still runs, so a page whose node was filtered out is shown
			// too.
			PageNode node = FindSettingNode( definition );
			if ( node != null )
			{
				this._SettingTree.SelectedNode = node;
			}

			ShowPage( definition.Page );
		}

		// ツリーのノードから指定された設定のノードを探す
		private PageNode FindSettingNode( PageDefinition definition )
		{
			Queue<PageNode> nodes = new Queue<PageNode>();

			foreach ( PageNode node in this._SettingTree.Nodes )
			{
				nodes.Enqueue( node );
			}

			// Breadth-first, so the shallowest node bound to the definition wins; null when none
			// is in the tree.
			while ( nodes.Count != 0 )
			{
				PageNode node = nodes.Dequeue();

				if ( node.Definition == definition )
				{
					return node;
				}

				foreach ( PageNode child in node.Nodes )
				{
					nodes.Enqueue( child );
				}
			}

			return null;
		}

		// コントロールにイベントを登録する
		private void RegisterControlEvent()
		{
			// Reaches controls nested at any depth in the page panel. It runs once from OnLoad, so
			// controls added later get no hint handlers.
			Queue<Control> controls = new Queue<Control>();

			foreach ( Control control in this._PagePanel.Controls )
			{
				controls.Enqueue( control );
			}

			while ( controls.Count != 0 )
			{
				Control control = controls.Dequeue();
				control.GotFocus += new EventHandler( this.ShowHint );
				control.MouseEnter += new EventHandler( this.ShowHint );

				foreach ( Control c in control.Controls )
				{
					controls.Enqueue( c );
				}
			}
		}

		private void FormatExpand()
		{
			// Starts fully collapsed and expands only nodes whose definition asks for it;
			// UpdateVisuals runs on every node so each icon matches the final state.
			this._SettingTree.CollapseAll();

			Queue<PageNode> nodes = new Queue<PageNode>();

			foreach ( PageNode node in this._SettingTree.Nodes )
			{
				nodes.Enqueue( node );
			}

			while ( nodes.Count != 0 )
			{
				PageNode node = nodes.Dequeue();

				if ( node.Definition.Expand )
				{
					node.Expand();
				}

				node.UpdateVisuals();

				foreach ( PageNode child in node.Nodes )
				{
					nodes.Enqueue( child );
				}
			}
		}

		private static PageDefinition[] GetDefinitions( TreeNodeCollection nodes )
		{
			PageDefinition[] definitions = new PageDefinition[nodes.Count];
			for ( int i = 0; i < definitions.Length; i++ )
			{
				definitions[i] = ( (PageNode)nodes[i] ).Definition;
			}

			return definitions;
		}

		private static void BuildNodes( TreeNodeCollection nodes, PageDefinition[] definitions, SettingTree tree )
		{
			// Clearing first makes each call a full rebuild; a null array leaves the collection
			// empty.
			nodes.Clear();
			if ( definitions == null )
			{
				return;
			}

			foreach ( PageDefinition definition in definitions )
			{
				// All definitions appear while the tree is not on a form yet or the dialog is in
				// design mode; otherwise only those marked Visible get a node.
				if ( tree.TopLevelControl == null || ( (SettingsDialog)tree.TopLevelControl ).DesignMode || definition.Visible )
				{
					PageNode node = new PageNode( definition, tree );

					nodes.Add( node );

					node.UpdateVisuals();
				}
			}
		}

		protected override void OnLoad( EventArgs e )
		{
			// The start page is shown directly without selecting a tree node, so no node is active
			// yet; initial expansion is applied before base.OnLoad raises Load.
			this.RegisterControlEvent();

			// 直接選択
			this.ShowPage( this.startPage );
			this.FormatExpand();

			base.OnLoad( e );
		}

		private void ShowHint( object sender, EventArgs e )
		{
			this.ShowHint( (Control)sender );
		}

		private void ShowHint( Control control )
		{
			// Controls that cannot be selected, such as labels or panels, leave the previous hint
			// in place.
			if ( !control.CanSelect )
			{
				return;
			}

			this._SettingHintText.Text = string.Join( "\r\n", this.GetHintLines( control ) );
		}

		private void ChangePage( object sender, TreeViewCancelEventArgs e )
		{
			PageNode node = (PageNode)e.Node;

			this.ShowPage( node.Definition.Page );
		}

		private void CheckCloseDenied( object sender, EventArgs e )
		{
			// Any Applying handler setting Cancel keeps the dialog open and skips Applied;
			// otherwise DialogResult becomes OK, which closes a modal dialog. The OK button has no
			// DialogResult of its own, so this handler decides closing, also when Enter triggers
			// it as AcceptButton.
			CancelEventArgs ce = new CancelEventArgs();
			this.OnApplying( ce );

			if ( ce.Cancel )
			{
				return;
			}

			this.OnApplied( EventArgs.Empty );
			this.DialogResult = DialogResult.OK;
		}

		private void WizardClick( object sender, EventArgs e )
		{
			this.OnPageChanged( e );
		}

		private void ShowPage( SettingsPage page )
		{
			if ( this._PagePanel.Controls.Count == 0 )
			{
				return;
			}

			if ( page != null )
			{
				this._PageTitle.Text = page.Title;
				page.Visible = true;

				// Moving the page to index 0 lets the loop hide every other page starting at 1.
				// Example: with pages A, B, C and C chosen, C moves to index 0 and A and B are
				// hidden.
				this._PagePanel.Controls.SetChildIndex( page, 0 );
			}
			else
			{
				this._PageTitle.Text = string.Empty;
				// With no page, index 0 is hidden here and the rest by the loop, so the panel
				// shows nothing.
				this._PagePanel.Controls[0].Visible = false;
			}

			for ( int i = 1; i < this._PagePanel.Controls.Count; i++ )
			{
				this._PagePanel.Controls[i].Visible = false;
			}
		}

		/// <summary>
		/// Hint プロパティを拡張できるかどうかを取得します
		/// </summary>
		public bool CanExtend( object extendee )
		{
			if ( !( extendee is Control ) )
			{
				return false;
			}

			Control control = (Control)extendee;
			// A SpacerControl that cannot take focus never gets a hint; any other control
			// qualifies only if some ancestor, not the control itself, is a SettingsPage.
			if ( !control.CanSelect && control is SpacerControl )
			{
				return false;
			}

			control = control.Parent;

			while ( control != null )
			{
				if ( control is SettingsPage )
				{
					return true;
				}

				control = control.Parent;
			}

			return false;
		}

		/// <summary>
		/// コントロールのヒントテキストを返します
		/// </summary>
		public string[] GetHintLines( Control control )
		{
			Control current;

			// Walks from the control toward its page, stopping before the SettingsPage, and
			// returns the nearest registered hint. Example: a TextBox with no entry inside a
			// GroupBox whose hint is "A" CRLF "B" yields the two lines A and B; no entry anywhere
			// gives an empty array, which clears the box.
			for ( current = control; current != null && !( current is SettingsPage ); current = current.Parent )
			{
				foreach ( HintEntry entry in this.hintEntries )
				{
					if ( entry.TargetControl == current )
					{
						// Normalizing CRLF to LF first makes both endings split alike; a lone CR
						// stays inside its line.
						return entry.HintText.Replace( "\r\n", "\n" ).Split( '\n' );
					}
				}
			}

			return new string[0];
		}

		/// <summary>
		/// コントロールのヒントテキストを変更します
		/// </summary>
		public void SetHint( Control control, string[] text )
		{
			foreach ( HintEntry entry in this.hintEntries )
			{
				if ( entry.TargetControl == control )
				{
					// The break is required: removing from the list while its foreach continues
					// would throw on the next step.
					this.hintEntries.Remove( entry );
					break;
				}
			}

			// Lines are joined with CRLF and split again by GetHintLines; the new entry goes to
			// the end of the list.
			this.hintEntries.Add( new HintEntry( control, string.Join( "\r\n", text ) ) );
		}
	}
}
