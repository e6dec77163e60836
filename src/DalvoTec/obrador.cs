namespace DalvoTec
{
    // placeholder, replaced by the WPF view
    public class obrador : System.Windows.Controls.UserControl
    {
    }
}
