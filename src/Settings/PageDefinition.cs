namespace Settings
{
	/// <summary>
	/// 設定ツリーの項目
	/// </summary>
	internal class PageDefinition
	{
		private string name;
		private SettingsPage page;
		private PageDefinition[] children;
		private bool expand;
		private bool visible;

		/// <summary>
		/// ノードに表示される名前
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// 項目の設定ページ (グループの項目では null)
		/// </summary>
		public SettingsPage Page
		{
			get { return this.page; }
			set { this.page = value; }
		}

		/// <summary>
		/// 子の項目
		/// </summary>
		public PageDefinition[] Children
		{
			get { return this.children; }
			set { this.children = value; }
		}

		/// <summary>
		/// 読み込み時に展開するかどうか
		/// </summary>
		public bool Expand
		{
			get { return this.expand; }
			set { this.expand = value; }
		}

		/// <summary>
		/// ツリーに表示するかどうか
		/// </summary>
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		public PageDefinition()
		{
			this.visible = true;
		}

		/// <summary>
		/// 項目の種類
		/// </summary>
		public PageKind Type
		{
			get
			{
				if ( this.page == null )
				{
					return PageKind.NonPage;
				}

				return PageKind.Page;
			}
		}
	}
}
