using System.Windows.Forms;

namespace RaldeLor
{
    /// <summary>
    /// Shown while the firmware is flashed; setLabel changes what it says.
    /// </summary>
    public partial class wait : Form
    {
        public wait()
        {
            InitializeComponent();
        }

        public void setLabel(string text)
        {
            lbMessage.Text = text;
        }
    }
}
