using System.Windows.Forms;

namespace DalvoTec
{
    /// <summary>
    /// TrackBar of the dark theme.
    /// </summary>
    public class TrackBarA : TrackBar
    {
    }
}
