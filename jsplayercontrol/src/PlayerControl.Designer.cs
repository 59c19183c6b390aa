namespace jsplayercontrol
{
    partial class PlayerControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.chkRepeat = new System.Windows.Forms.CheckBox();
            this.trkVolume = new System.Windows.Forms.TrackBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tmrPlay = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trkVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(6, 6);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(45, 26);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.Text = ">";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(57, 6);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(45, 26);
            this.btnPause.TabIndex = 1;
            this.btnPause.Text = "||";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(108, 6);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(45, 26);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "[]";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // chkRepeat
            // 
            this.chkRepeat.Location = new System.Drawing.Point(165, 10);
            this.chkRepeat.Name = "chkRepeat";
            this.chkRepeat.Size = new System.Drawing.Size(140, 20);
            this.chkRepeat.TabIndex = 3;
            this.chkRepeat.Text = "Repeat";
            // 
            // trkVolume
            // 
            this.trkVolume.Location = new System.Drawing.Point(6, 38);
            this.trkVolume.Name = "trkVolume";
            this.trkVolume.Size = new System.Drawing.Size(300, 30);
            this.trkVolume.TabIndex = 4;
            this.trkVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkVolume.Value = 10;
            this.trkVolume.ValueChanged += new System.EventHandler(this.trkVolume_ValueChanged);
            // 
            // tmrPlay
            // 
            this.tmrPlay.Interval = 50;
            this.tmrPlay.Tick += new System.EventHandler(this.tmrPlay_Tick);
            // 
            // PlayerControl
            // 
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.chkRepeat);
            this.Controls.Add(this.trkVolume);
            this.Name = "PlayerControl";
            this.Size = new System.Drawing.Size(324, 83);
            ((System.ComponentModel.ISupportInitialize)(this.trkVolume)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.CheckBox chkRepeat;
        private System.Windows.Forms.TrackBar trkVolume;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer tmrPlay;
    }
}
