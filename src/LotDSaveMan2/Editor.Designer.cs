namespace LotDSaveMan2 {
    partial class Editor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.DataGV = new System.Windows.Forms.DataGridView();
            this.Datatype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaveOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsAutoSave = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsQuickSave = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TimeInGame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellRowMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView = new System.Windows.Forms.TreeView();
            this.profileProperties = new System.Windows.Forms.PropertyGrid();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.saveprof = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadingBar = new System.Windows.Forms.ProgressBar();
            this.loaderWorker = new System.ComponentModel.BackgroundWorker();
            this.saveSaves = new System.Windows.Forms.Button();
            this.tsm_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.DataGV)).BeginInit();
            this.cellRowMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGV
            // 
            this.DataGV.AllowUserToAddRows = false;
            this.DataGV.AllowUserToDeleteRows = false;
            this.DataGV.AllowUserToOrderColumns = true;
            this.DataGV.AllowUserToResizeRows = false;
            this.DataGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Datatype,
            this.Title,
            this.SaveOwner,
            this.IsAutoSave,
            this.IsQuickSave,
            this.TimeInGame});
            this.DataGV.ContextMenuStrip = this.cellRowMenu;
            this.DataGV.Location = new System.Drawing.Point(12, 277);
            this.DataGV.MultiSelect = false;
            this.DataGV.Name = "DataGV";
            this.DataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGV.Size = new System.Drawing.Size(798, 373);
            this.DataGV.TabIndex = 2;
            this.DataGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGV_CellEndEdit);
            // 
            // Datatype
            // 
            this.Datatype.DataPropertyName = "Datatype";
            this.Datatype.HeaderText = "Datatype";
            this.Datatype.Name = "Datatype";
            this.Datatype.ReadOnly = true;
            // 
            // Title
            // 
            this.Title.DataPropertyName = "Title";
            this.Title.HeaderText = "Title";
            this.Title.Name = "Title";
            // 
            // SaveOwner
            // 
            this.SaveOwner.DataPropertyName = "Owner";
            this.SaveOwner.HeaderText = "Owner";
            this.SaveOwner.Name = "SaveOwner";
            // 
            // IsAutoSave
            // 
            this.IsAutoSave.DataPropertyName = "IsAutoSave";
            this.IsAutoSave.HeaderText = "Is Autosave?";
            this.IsAutoSave.Name = "IsAutoSave";
            this.IsAutoSave.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsAutoSave.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // IsQuickSave
            // 
            this.IsQuickSave.DataPropertyName = "IsQuickSave";
            this.IsQuickSave.HeaderText = "Is Quicksave?";
            this.IsQuickSave.Name = "IsQuickSave";
            // 
            // TimeInGame
            // 
            this.TimeInGame.DataPropertyName = "Gametime";
            this.TimeInGame.HeaderText = "Game time";
            this.TimeInGame.Name = "TimeInGame";
            this.TimeInGame.ReadOnly = true;
            this.TimeInGame.ToolTipText = "The amount of time (expressed in hours:minutes:seconds) that the game has been played up to this save.";
            // 
            // cellRowMenu
            // 
            this.cellRowMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.cellRowMenu.Name = "cellRowMenu";
            this.cellRowMenu.Size = new System.Drawing.Size(108, 26);
            this.cellRowMenu.Text = "Row Command";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.ToolTipText = "Remove the selected row(s), and delete the respective saves.";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(12, 27);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(207, 244);
            this.treeView.TabIndex = 3;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // profileProperties
            // 
            this.profileProperties.Location = new System.Drawing.Point(225, 27);
            this.profileProperties.Name = "profileProperties";
            this.profileProperties.Size = new System.Drawing.Size(238, 244);
            this.profileProperties.TabIndex = 4;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(30, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(8, 8);
            this.propertyGrid1.TabIndex = 5;
            // 
            // saveprof
            // 
            this.saveprof.Enabled = false;
            this.saveprof.Location = new System.Drawing.Point(304, 27);
            this.saveprof.Name = "saveprof";
            this.saveprof.Size = new System.Drawing.Size(159, 23);
            this.saveprof.TabIndex = 6;
            this.saveprof.Text = "Save selected profile";
            this.saveprof.UseVisualStyleBackColor = true;
            this.saveprof.Click += new System.EventHandler(this.saveprof_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(822, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.tsm_Help});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // loadingBar
            // 
            this.loadingBar.Location = new System.Drawing.Point(469, 219);
            this.loadingBar.Name = "loadingBar";
            this.loadingBar.Size = new System.Drawing.Size(341, 23);
            this.loadingBar.TabIndex = 8;
            // 
            // loaderWorker
            // 
            this.loaderWorker.WorkerReportsProgress = true;
            this.loaderWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loaderWorker_DoWork);
            this.loaderWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.loaderWorker_ProgressChanged);
            this.loaderWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loaderWorker_RunWorkerCompleted);
            // 
            // saveSaves
            // 
            this.saveSaves.Enabled = false;
            this.saveSaves.Location = new System.Drawing.Point(469, 248);
            this.saveSaves.Name = "saveSaves";
            this.saveSaves.Size = new System.Drawing.Size(341, 23);
            this.saveSaves.TabIndex = 9;
            this.saveSaves.Text = "Please select a profile to edit saves";
            this.saveSaves.UseVisualStyleBackColor = true;
            this.saveSaves.Click += new System.EventHandler(this.saveSaves_Click);
            // 
            // tsm_Help
            // 
            this.tsm_Help.Image = global::LotDSaveMan2.Properties.Resources.Help;
            this.tsm_Help.Name = "tsm_Help";
            this.tsm_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsm_Help.Size = new System.Drawing.Size(118, 22);
            this.tsm_Help.Text = "Help";
            this.tsm_Help.Click += new System.EventHandler(this.tsm_Help_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "help\\savemanhelp.chm";
            // 
            // Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 662);
            this.Controls.Add(this.saveprof);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.saveSaves);
            this.Controls.Add(this.profileProperties);
            this.Controls.Add(this.loadingBar);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.DataGV);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Editor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Editor";
            this.Load += new System.EventHandler(this.Editor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGV)).EndInit();
            this.cellRowMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.PropertyGrid profileProperties;
        private System.Windows.Forms.DataGridView DataGV;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Button saveprof;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ProgressBar loadingBar;
        private System.ComponentModel.BackgroundWorker loaderWorker;
        private System.Windows.Forms.Button saveSaves;
        private System.Windows.Forms.ContextMenuStrip cellRowMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Datatype;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaveOwner;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsAutoSave;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsQuickSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeInGame;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsm_Help;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
