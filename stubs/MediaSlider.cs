// Stand-in for the third-party MediaSlider WinForms control, which no registry serves.
// A plain TrackBar with the ButtonColor that the main window sets on its sliders.
using System.Drawing;
using System.Windows.Forms;

namespace MediaSlider
{
    public class MediaSlider : TrackBar
    {
        public Color ButtonColor { get; set; }
    }
}
