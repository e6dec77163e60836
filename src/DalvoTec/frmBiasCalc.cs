using System.Windows.Forms;

namespace DalvoTec
{
    /// <summary>
    /// Shown modal while the gyro bias is calculated; the poll timer hides it once the device
    /// reports RUNNING.
    /// </summary>
    public partial class frmBiasCalc : Form
    {
        public frmBiasCalc()
        {
            InitializeComponent();
        }
    }
}
