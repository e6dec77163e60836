using System;
using System.Windows.Forms;

namespace RaldeLor
{
    /// <summary>
    /// Asks for the name of a new profile. profileName holds what was typed once OK is clicked.
    /// </summary>
    public partial class saveNewConfig : Form
    {
        public string profileName = "";

        public saveNewConfig()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            profileName = tbProfileName.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
