// Stand-in for the third-party ProgressBarEx WinForms control, which no registry serves.
// A ProgressBar whose Value stops at Minimum and Maximum instead of throwing, as the
// calibration code counts past Maximum with Value++.
using System;
using System.Windows.Forms;

namespace ProgressBarEx
{
    public class ProgressBarEx : ProgressBar
    {
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}
