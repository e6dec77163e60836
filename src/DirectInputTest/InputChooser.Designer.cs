namespace DirectInputTest
{
    partial class InputChooser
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
            this.components = new System.ComponentModel.Container();
            this.lbPrompt = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.joyPollTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbPrompt
            // 
            this.lbPrompt.Location = new System.Drawing.Point(12, 12);
            this.lbPrompt.Name = "lbPrompt";
            this.lbPrompt.Size = new System.Drawing.Size(296, 40);
            this.lbPrompt.TabIndex = 0;
            this.lbPrompt.Text = "Press a key (with Ctrl, Shift or Alt if you like), or a button on a game controller.";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Location = new System.Drawing.Point(233, 62);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            // 
            // joyPollTimer
            // 
            this.joyPollTimer.Interval = 50;
            this.joyPollTimer.Tick += new System.EventHandler(this.joyPollTimer_Tick);
            // 
            // InputChooser
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(320, 97);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbPrompt);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(5)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputChooser";
            this.ShowInTaskbar = false;
            this.Text = "Assign HotKey";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InputChooser_FormClosed);
            this.Load += new System.EventHandler(this.InputChooser_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbPrompt;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Timer joyPollTimer;
    }
}
