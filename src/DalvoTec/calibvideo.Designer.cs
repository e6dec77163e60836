namespace DalvoTec
{
    partial class calibvideo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.player = new AxWMPLib.AxWindowsMediaPlayer();
            this.SuspendLayout();
            // 
            // player
            // 
            this.player.Dock = System.Windows.Forms.DockStyle.Fill;
            this.player.Name = "player";
            this.player.TabIndex = 0;
            // 
            // calibvideo
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.player);
            this.Name = "calibvideo";
            this.Text = "Calibration Demo";
            this.Load += new System.EventHandler(this.calibvideo_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private AxWMPLib.AxWindowsMediaPlayer player;
    }
}
