namespace DalvoTec
{
    partial class frmDebug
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
            this.tbDebugLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbDebugLog
            // 
            this.tbDebugLog.BackColor = System.Drawing.Color.Black;
            this.tbDebugLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDebugLog.ForeColor = System.Drawing.Color.LawnGreen;
            this.tbDebugLog.Multiline = true;
            this.tbDebugLog.Name = "tbDebugLog";
            this.tbDebugLog.ReadOnly = true;
            this.tbDebugLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDebugLog.TabIndex = 0;
            // 
            // frmDebug
            // 
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.tbDebugLog);
            this.Name = "frmDebug";
            this.Text = "Debug Log";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbDebugLog;
    }
}
