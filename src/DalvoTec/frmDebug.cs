using System.Windows.Forms;

namespace DalvoTec
{
    /// <summary>
    /// The debug window: shows the log lines that the main window writes while it is open.
    /// </summary>
    public partial class frmDebug : Form
    {
        public frmDebug()
        {
            InitializeComponent();
        }

        public void logMessage(string text)
        {
            tbDebugLog.AppendText(text);
        }
    }
}
