// Stand-in for AxWMPLib, the Windows Media Player ActiveX control, which is a part of Windows
// and not a package. A plain control that keeps the URL it is given and shows it; it plays nothing.
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control
    {
        string url = "";

        public string URL
        {
            get { return url; }
            set { url = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, url, Font, ClientRectangle, ForeColor);
        }
    }
}
