namespace vocplayer
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool mAGC = false;
        private bool mLoadLanguage = false;
        private bool mLoadSkin = false;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panelMain = new System.Windows.Forms.Panel();
            this.stbMain = new System.Windows.Forms.StatusStrip();
            this.lblSplit1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSwitch = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Progressbar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnDrop = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmbZoomvalue = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAGC = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbLanguage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbSkin = new System.Windows.Forms.ToolStripComboBox();
            this.picDel = new System.Windows.Forms.PictureBox();
            this.picAddFolder = new System.Windows.Forms.PictureBox();
            this.lstVoice = new System.Windows.Forms.ListView();
            this.colSN = new System.Windows.Forms.ColumnHeader();
            this.colFilename = new System.Windows.Forms.ColumnHeader();
            this.playerControl = new jsplayercontrol.PlayerControl();
            this.picAddFile = new System.Windows.Forms.PictureBox();
            this.skinEngine = new Sunisoft.IrisSkin.SkinEngine(((System.ComponentModel.Component)(this)));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.stbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFile)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.stbMain);
            this.panelMain.Controls.Add(this.picDel);
            this.panelMain.Controls.Add(this.picAddFolder);
            this.panelMain.Controls.Add(this.lstVoice);
            this.panelMain.Controls.Add(this.playerControl);
            this.panelMain.Controls.Add(this.picAddFile);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(339, 343);
            this.panelMain.TabIndex = 6;
            // 
            // stbMain
            // 
            this.stbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSplit1,
            this.lblSwitch,
            this.toolStripStatusLabel1,
            this.Progressbar,
            this.toolStripStatusLabel2,
            this.btnDrop});
            this.stbMain.Location = new System.Drawing.Point(0, 318);
            this.stbMain.AutoSize = false;
            this.stbMain.Name = "stbMain";
            this.stbMain.ShowItemToolTips = true;
            this.stbMain.Size = new System.Drawing.Size(339, 25);
            this.stbMain.TabIndex = 20;
            // 
            // lblSplit1
            // 
            this.lblSplit1.AutoSize = false;
            this.lblSplit1.Name = "lblSplit1";
            this.lblSplit1.Size = new System.Drawing.Size(10, 20);
            // 
            // lblSwitch
            // 
            this.lblSwitch.AutoSize = false;
            this.lblSwitch.AutoToolTip = true;
            this.lblSwitch.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.lblSwitch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lblSwitch.Image = global::vocplayer.Properties.Resources.up;
            this.lblSwitch.Name = "lblSwitch";
            this.lblSwitch.Size = new System.Drawing.Size(20, 20);
            this.lblSwitch.Tag = "0";
            this.lblSwitch.Text = "toolStripStatusLabel1";
            this.lblSwitch.MouseEnter += new System.EventHandler(this.lblSwitch_MouseEnter);
            this.lblSwitch.MouseLeave += new System.EventHandler(this.lblSwitch_MouseLeave);
            this.lblSwitch.Click += new System.EventHandler(this.lblSwitch_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(20, 20);
            // 
            // Progressbar
            // 
            this.Progressbar.ForeColor = System.Drawing.Color.SpringGreen;
            this.Progressbar.Name = "Progressbar";
            this.Progressbar.Size = new System.Drawing.Size(100, 19);
            this.Progressbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.Progressbar.Visible = false;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(30, 20);
            // 
            // btnDrop
            // 
            this.btnDrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbZoomvalue,
            this.toolStripSeparator1,
            this.mnuAGC,
            this.cmbLanguage,
            this.toolStripSeparator2,
            this.cmbSkin});
            this.btnDrop.Image = global::vocplayer.Properties.Resources.system;
            this.btnDrop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDrop.Name = "btnDrop";
            this.btnDrop.Size = new System.Drawing.Size(29, 23);
            // 
            // cmbZoomvalue
            // 
            this.cmbZoomvalue.AutoToolTip = true;
            this.cmbZoomvalue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoomvalue.Items.AddRange(new object[] {
            "0.5",
            "1.0",
            "1.5",
            "2.0",
            "2.5",
            "3.0",
            "3.5",
            "4.0",
            "4.5",
            "5.0"});
            this.cmbZoomvalue.Name = "cmbZoomvalue";
            this.cmbZoomvalue.Size = new System.Drawing.Size(120, 20);
            this.cmbZoomvalue.ToolTipText = "ZoomValue";
            this.cmbZoomvalue.SelectedIndexChanged += new System.EventHandler(this.cmbZoomvalue_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // mnuAGC
            // 
            this.mnuAGC.CheckOnClick = true;
            this.mnuAGC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuAGC.Name = "mnuAGC";
            this.mnuAGC.Size = new System.Drawing.Size(181, 22);
            this.mnuAGC.Text = "AGC";
            this.mnuAGC.CheckedChanged += new System.EventHandler(this.mnuAGC_CheckedChanged);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.DropDownWidth = 121;
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(120, 20);
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
            // 
            // cmbSkin
            // 
            this.cmbSkin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSkin.Name = "cmbSkin";
            this.cmbSkin.Size = new System.Drawing.Size(121, 20);
            this.cmbSkin.SelectedIndexChanged += new System.EventHandler(this.cmbSkin_SelectedIndexChanged);
            // 
            // picDel
            // 
            this.picDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDel.Image = global::vocplayer.Properties.Resources.del0;
            this.picDel.Location = new System.Drawing.Point(63, 294);
            this.picDel.Name = "picDel";
            this.picDel.Size = new System.Drawing.Size(20, 20);
            this.picDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDel.TabIndex = 19;
            this.picDel.TabStop = false;
            this.picDel.MouseLeave += new System.EventHandler(this.picDel_MouseLeave);
            this.picDel.Click += new System.EventHandler(this.picDel_Click);
            this.picDel.MouseEnter += new System.EventHandler(this.picDel_MouseEnter);
            // 
            // picAddFolder
            // 
            this.picAddFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddFolder.Image = global::vocplayer.Properties.Resources.addfolder0;
            this.picAddFolder.Location = new System.Drawing.Point(35, 294);
            this.picAddFolder.Name = "picAddFolder";
            this.picAddFolder.Size = new System.Drawing.Size(20, 20);
            this.picAddFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAddFolder.TabIndex = 18;
            this.picAddFolder.TabStop = false;
            this.picAddFolder.MouseLeave += new System.EventHandler(this.picAddFolder_MouseLeave);
            this.picAddFolder.Click += new System.EventHandler(this.picAddFolder_Click);
            this.picAddFolder.MouseEnter += new System.EventHandler(this.picAddFolder_MouseEnter);
            // 
            // lstVoice
            // 
            this.lstVoice.AllowDrop = true;
            this.lstVoice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSN,
            this.colFilename});
            this.lstVoice.FullRowSelect = true;
            this.lstVoice.GridLines = true;
            this.lstVoice.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVoice.Location = new System.Drawing.Point(3, 96);
            this.lstVoice.MultiSelect = false;
            this.lstVoice.Name = "lstVoice";
            this.lstVoice.ShowItemToolTips = true;
            this.lstVoice.Size = new System.Drawing.Size(333, 191);
            this.lstVoice.TabIndex = 17;
            this.lstVoice.UseCompatibleStateImageBehavior = false;
            this.lstVoice.View = System.Windows.Forms.View.Details;
            this.lstVoice.DoubleClick += new System.EventHandler(this.lstVoice_DoubleClick);
            // 
            // colSN
            // 
            this.colSN.Text = "SN";
            this.colSN.Width = 35;
            // 
            // colFilename
            // 
            this.colFilename.Text = "Filename";
            this.colFilename.Width = 290;
            // 
            // playerControl
            // 
            this.playerControl.AGC = false;
            this.playerControl.CancelText = "Cancel";
            this.playerControl.Filename = "";
            this.playerControl.Location = new System.Drawing.Point(8, 5);
            this.playerControl.MinimumSize = new System.Drawing.Size(305, 70);
            this.playerControl.Name = "playerControl";
            this.playerControl.OKText = "OK";
            this.playerControl.Size = new System.Drawing.Size(324, 83);
            this.playerControl.TabIndex = 16;
            this.playerControl.ZoomValue = 1D;
            this.playerControl.PlayEvent += new jsplayercontrol.PlayerControl.PlayEventHandler(this.playerControl_PlayEvent);
            // 
            // picAddFile
            // 
            this.picAddFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddFile.Image = global::vocplayer.Properties.Resources.addfile0;
            this.picAddFile.Location = new System.Drawing.Point(7, 294);
            this.picAddFile.Name = "picAddFile";
            this.picAddFile.Size = new System.Drawing.Size(20, 20);
            this.picAddFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAddFile.TabIndex = 13;
            this.picAddFile.TabStop = false;
            this.picAddFile.MouseLeave += new System.EventHandler(this.picAddFile_MouseLeave);
            this.picAddFile.Click += new System.EventHandler(this.picAddFile_Click);
            this.picAddFile.MouseEnter += new System.EventHandler(this.picAddFile_MouseEnter);
            // 
            // skinEngine
            // 
            this.skinEngine.SerialNumber = "";
            this.skinEngine.SkinFile = null;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 343);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(345, 25);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Player";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.stbMain.ResumeLayout(false);
            this.stbMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private Sunisoft.IrisSkin.SkinEngine skinEngine;
        private System.Windows.Forms.PictureBox picAddFile;
        private jsplayercontrol.PlayerControl playerControl;
        private System.Windows.Forms.ListView lstVoice;
        private System.Windows.Forms.PictureBox picDel;
        private System.Windows.Forms.PictureBox picAddFolder;
        private System.Windows.Forms.StatusStrip stbMain;
        private System.Windows.Forms.ToolStripStatusLabel lblSwitch;
        private System.Windows.Forms.ToolStripStatusLabel lblSplit1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar Progressbar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripDropDownButton btnDrop;
        private System.Windows.Forms.ToolStripComboBox cmbZoomvalue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuAGC;
        private System.Windows.Forms.ToolStripComboBox cmbLanguage;
        private System.Windows.Forms.ColumnHeader colSN;
        private System.Windows.Forms.ColumnHeader colFilename;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox cmbSkin;

    }
}
