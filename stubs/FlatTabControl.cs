// Stand-in for the third-party FlatTabControl WinForms control, which no registry serves.
// A plain TabControl; the main window draws its tabs itself (DrawItem).
using System.Windows.Forms;

namespace FlatTabControl
{
    public class FlatTabControl : TabControl
    {
    }
}
