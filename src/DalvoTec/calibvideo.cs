using System;
using System.IO;
using System.Windows.Forms;

namespace DalvoTec
{
    /// <summary>
    /// Plays the demonstration of how to turn the tracker for the magnetometer calibration.
    /// </summary>
    public partial class calibvideo : Form
    {
        public calibvideo()
        {
            InitializeComponent();
        }

        private void calibvideo_Load(object sender, EventArgs e)
        {
            // The player starts playing as soon as it is given the file.
            player.URL = Path.GetFullPath("./anims/calib.avi");
        }
    }
}
