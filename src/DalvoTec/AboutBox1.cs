using System;
using System.Reflection;
using System.Windows.Forms;

namespace DalvoTec
{
    /// <summary>
    /// Shows the product name, version, copyright and description that the assembly carries.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "";
            Text = "About " + product;
            labelProductName.Text = product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";
            textBoxDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? "";
        }

        // The box is shown modeless, where a DialogResult alone does not close it.
        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
