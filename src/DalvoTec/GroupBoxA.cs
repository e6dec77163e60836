using System.Drawing;
using System.Windows.Forms;

namespace DalvoTec
{
    /// <summary>
    /// Group box of the dark theme: the border and the caption are drawn in the theme's colours
    /// instead of the system ones.
    /// </summary>
    public class GroupBoxA : GroupBox
    {
        public GroupBoxA()
        {
            BackColor = Color.FromArgb(255, 16, 16, 16);
            ForeColor = Color.FromArgb(255, 255, 128, 5);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size caption = TextRenderer.MeasureText(Text, Font);
            int top = caption.Height / 2;
            using (Pen border = new Pen(Color.FromArgb(255, 64, 64, 64)))
            {
                e.Graphics.DrawRectangle(border, 0, top, Width - 1, Height - top - 1);
            }
            if (Text.Length > 0)
            {
                Rectangle captionRect = new Rectangle(8, 0, caption.Width, caption.Height);
                using (SolidBrush back = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(back, captionRect);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, captionRect, Enabled ? ForeColor : SystemColors.GrayText);
            }
        }
    }
}
