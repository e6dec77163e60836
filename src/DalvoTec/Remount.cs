using System.Windows.Forms;

namespace DalvoTec
{
    /// <summary>
    /// Tells the user to mount the tracker screws-up before older firmware is replaced.
    /// </summary>
    public partial class Remount : Form
    {
        public Remount()
        {
            InitializeComponent();
        }
    }
}
