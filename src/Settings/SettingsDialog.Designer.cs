using System.Windows.Forms;

namespace Settings
{
    partial class SettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button _Wizard;
        private Button _OK;
        private Button _Cancel;
        private Button _Help;
        private Panel _MainPanel;
        private TextBox _SettingHintText;
        private Panel _HelpButtonPanel;
        private Label _PageTitle;
        private Panel _PagePanel;
        private Panel _HintPanel;
        private Panel _UnderLinePanel;
        private SettingTree _SettingTree;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
	        if( disposing && (components != null) )
	        {
		        components.Dispose();
	        }
	        base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Panel _BottomPanel = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel _ButtonPanel = new System.Windows.Forms.Panel();
            this._Wizard = new System.Windows.Forms.Button();
            this._OK = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this._HelpButtonPanel = new System.Windows.Forms.Panel();
            this._Help = new System.Windows.Forms.Button();
            System.Windows.Forms.Panel _SettingPanel = new System.Windows.Forms.Panel();
            this._PagePanel = new System.Windows.Forms.Panel();
            this._PageTitle = new System.Windows.Forms.Label();
            System.Windows.Forms.Label _PageLine1 = new System.Windows.Forms.Label();
            this._HintPanel = new System.Windows.Forms.Panel();
            System.Windows.Forms.Label _HintLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label _PageLine2 = new System.Windows.Forms.Label();
            this._SettingHintText = new System.Windows.Forms.TextBox();
            this._UnderLinePanel = new System.Windows.Forms.Panel();
            System.Windows.Forms.Label _PageLine3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Splitter _CenterSplitter = new System.Windows.Forms.Splitter();
            this._MainPanel = new System.Windows.Forms.Panel();
            this._SettingTree = new SettingTree();
            _BottomPanel.SuspendLayout();
            _ButtonPanel.SuspendLayout();
            this._HelpButtonPanel.SuspendLayout();
            _SettingPanel.SuspendLayout();
            this._HintPanel.SuspendLayout();
            this._MainPanel.SuspendLayout();
            this._UnderLinePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _BottomPanel
            // 
            _BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            _BottomPanel.Controls.Add(_ButtonPanel);
            _BottomPanel.Controls.Add(this._HelpButtonPanel);
            _BottomPanel.Location = new System.Drawing.Point(8, 425);
            _BottomPanel.Name = "_BottomPanel";
            _BottomPanel.Size = new System.Drawing.Size(776, 32);
            _BottomPanel.TabIndex = 6;
            // 
            // _ButtonPanel
            // 
            _ButtonPanel.Controls.Add(this._Wizard);
            _ButtonPanel.Controls.Add(this._OK);
            _ButtonPanel.Controls.Add(this._Cancel);
            _ButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _ButtonPanel.Location = new System.Drawing.Point(0, 0);
            _ButtonPanel.Name = "_ButtonPanel";
            _ButtonPanel.Size = new System.Drawing.Size(648, 32);
            _ButtonPanel.TabIndex = 4;
            // 
            // _Wizard
            // 
            this._Wizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._Wizard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._Wizard.Location = new System.Drawing.Point(0, 8);
            this._Wizard.Name = "_Wizard";
            this._Wizard.Size = new System.Drawing.Size(120, 24);
            this._Wizard.TabIndex = 2;
            this._Wizard.Text = "設定ウィザード";
            this._Wizard.Visible = false;
            this._Wizard.Click += new System.EventHandler(this.WizardClick);
            // 
            // _OK
            // 
            this._OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._OK.Location = new System.Drawing.Point(400, 8);
            this._OK.Name = "_OK";
            this._OK.Size = new System.Drawing.Size(120, 24);
            this._OK.TabIndex = 0;
            this._OK.Text = "ＯＫ";
            this._OK.Click += new System.EventHandler(this.CheckCloseDenied);
            // 
            // _Cancel
            // 
            this._Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._Cancel.Location = new System.Drawing.Point(528, 8);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(120, 24);
            this._Cancel.TabIndex = 1;
            this._Cancel.Text = "キャンセル";
            // 
            // _HelpButtonPanel
            // 
            this._HelpButtonPanel.Controls.Add(this._Help);
            this._HelpButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this._HelpButtonPanel.Location = new System.Drawing.Point(648, 0);
            this._HelpButtonPanel.Name = "_HelpButtonPanel";
            this._HelpButtonPanel.Size = new System.Drawing.Size(128, 32);
            this._HelpButtonPanel.TabIndex = 3;
            // 
            // _Help
            // 
            this._Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._Help.Location = new System.Drawing.Point(8, 8);
            this._Help.Name = "_Help";
            this._Help.Size = new System.Drawing.Size(120, 24);
            this._Help.TabIndex = 2;
            this._Help.Text = "ヘルプ";
            // 
            // _SettingPanel
            // 
            _SettingPanel.Controls.Add(this._PagePanel);
            _SettingPanel.Controls.Add(this._PageTitle);
            _SettingPanel.Controls.Add(_PageLine1);
            _SettingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _SettingPanel.Location = new System.Drawing.Point(192, 0);
            _SettingPanel.Name = "_SettingPanel";
            _SettingPanel.Size = new System.Drawing.Size(584, 314);
            _SettingPanel.TabIndex = 7;
            // 
            // _PagePanel
            // 
            this._PagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._PagePanel.Location = new System.Drawing.Point(16, 24);
            this._PagePanel.Name = "_PagePanel";
            this._PagePanel.Size = new System.Drawing.Size(560, 284);
            this._PagePanel.TabIndex = 7;
            // 
            // _PageTitle
            // 
            this._PageTitle.AutoSize = true;
            this._PageTitle.Location = new System.Drawing.Point(8, 0);
            this._PageTitle.Name = "_PageTitle";
            this._PageTitle.Size = new System.Drawing.Size(29, 12);
            this._PageTitle.TabIndex = 4;
            this._PageTitle.Text = "設定";
            // 
            // _PageLine1
            // 
            _PageLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            _PageLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _PageLine1.Location = new System.Drawing.Point(16, 8);
            _PageLine1.Name = "_PageLine1";
            _PageLine1.Size = new System.Drawing.Size(560, 2);
            _PageLine1.TabIndex = 3;
            // 
            // _HintPanel
            // 
            this._HintPanel.Controls.Add(_HintLabel);
            this._HintPanel.Controls.Add(_PageLine2);
            this._HintPanel.Controls.Add(this._SettingHintText);
            this._HintPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._HintPanel.Location = new System.Drawing.Point(192, 314);
            this._HintPanel.Name = "_HintPanel";
            this._HintPanel.Size = new System.Drawing.Size(584, 96);
            this._HintPanel.TabIndex = 9;
            // 
            // _HintLabel
            // 
            _HintLabel.AutoSize = true;
            _HintLabel.Location = new System.Drawing.Point(8, 8);
            _HintLabel.Name = "label1";
            _HintLabel.Size = new System.Drawing.Size(30, 12);
            _HintLabel.TabIndex = 7;
            _HintLabel.Text = "ヒント";
            // 
            // _PageLine2
            // 
            _PageLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            _PageLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _PageLine2.Location = new System.Drawing.Point(16, 16);
            _PageLine2.Name = "_PageLine2";
            _PageLine2.Size = new System.Drawing.Size(560, 2);
            _PageLine2.TabIndex = 8;
            // 
            // _SettingHintText
            // 
            this._SettingHintText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._SettingHintText.BackColor = System.Drawing.SystemColors.Info;
            this._SettingHintText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._SettingHintText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._SettingHintText.ForeColor = System.Drawing.SystemColors.HotTrack;
            this._SettingHintText.Location = new System.Drawing.Point(16, 32);
            this._SettingHintText.Multiline = true;
            this._SettingHintText.Name = "_SettingHintText";
            this._SettingHintText.ReadOnly = true;
            this._SettingHintText.Size = new System.Drawing.Size(560, 56);
            this._SettingHintText.TabIndex = 6;
            this._SettingHintText.TabStop = false;
            // 
            // _UnderLinePanel
            // 
            this._UnderLinePanel.Controls.Add(_PageLine3);
            this._UnderLinePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._UnderLinePanel.Location = new System.Drawing.Point(192, 410);
            this._UnderLinePanel.Name = "_UnderLinePanel";
            this._UnderLinePanel.Size = new System.Drawing.Size(584, 2);
            this._UnderLinePanel.TabIndex = 10;
            // 
            // _PageLine3
            // 
            _PageLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            _PageLine3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _PageLine3.Location = new System.Drawing.Point(8, 0);
            _PageLine3.Name = "_PageLine3";
            _PageLine3.Size = new System.Drawing.Size(568, 2);
            _PageLine3.TabIndex = 5;
            // 
            // _CenterSplitter
            // 
            _CenterSplitter.Location = new System.Drawing.Point(184, 0);
            _CenterSplitter.Name = "_CenterSplitter";
            _CenterSplitter.Size = new System.Drawing.Size(8, 412);
            _CenterSplitter.TabIndex = 1;
            _CenterSplitter.TabStop = false;
            // 
            // _MainPanel
            // 
            this._MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._MainPanel.Controls.Add(_SettingPanel);
            this._MainPanel.Controls.Add(this._HintPanel);
            this._MainPanel.Controls.Add(this._UnderLinePanel);
            this._MainPanel.Controls.Add(_CenterSplitter);
            this._MainPanel.Controls.Add(this._SettingTree);
            this._MainPanel.Location = new System.Drawing.Point(8, 13);
            this._MainPanel.Name = "_MainPanel";
            this._MainPanel.Size = new System.Drawing.Size(776, 412);
            this._MainPanel.TabIndex = 5;
            // 
            // _SettingTree
            // 
            this._SettingTree.CollapsedImageIndex = 0;
            this._SettingTree.Dock = System.Windows.Forms.DockStyle.Left;
            this._SettingTree.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._SettingTree.Location = new System.Drawing.Point(0, 0);
            this._SettingTree.Name = "_SettingTree";
            this._SettingTree.ExpandedImageIndex = 1;
            this._SettingTree.LeafImageIndex = 2;
            this._SettingTree.SelectedImageIndex = 3;
            this._SettingTree.ShowLines = false;
            this._SettingTree.ShowPlusMinus = false;
            this._SettingTree.ShowRootLines = false;
            this._SettingTree.Size = new System.Drawing.Size(184, 412);
            this._SettingTree.TabIndex = 8;
            this._SettingTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ChangePage);
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this._OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.CancelButton = this._Cancel;
            this.ClientSize = new System.Drawing.Size(792, 470);
            this.Controls.Add(_BottomPanel);
            this.Controls.Add(this._MainPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            _BottomPanel.ResumeLayout(false);
            _ButtonPanel.ResumeLayout(false);
            this._HelpButtonPanel.ResumeLayout(false);
            _SettingPanel.ResumeLayout(false);
            _SettingPanel.PerformLayout();
            this._HintPanel.ResumeLayout(false);
            this._HintPanel.PerformLayout();
            this._MainPanel.ResumeLayout(false);
            this._UnderLinePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
