/*
 * Nested helper types for the form: a panel subclass that turns on double buffering, and three
 * enumerations naming connection states, setup wizard steps and battery levels.
 */
using HidSharp;
using SharpDX.DirectInput;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
namespace DalvoTec
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public class DoubleBufferedPanel : System.Windows.Forms.Panel
        {
            public DoubleBufferedPanel()
            {
                // Double buffering draws into an off-screen buffer first, which reduces flicker
                // when the panel repaints.
                this.DoubleBuffered = true;
            }
        }
        private enum myStateType
        {
            DISCONNECTED,
            CONNECTED_TO_DONGLE,
            EDTRACKER_FOUND,
            EDTRACKER_SLEEPING,
            CONNECTION_LOST,
            PAIRING,
        };
        private enum wizardState
        {
            INIT,
            WELCOME,
            KEEPSTILL,
            MOUNT,
            SETORIENTATION,
            HOLDUPRIGHT,
            CALIBRATE,
            INFO,
            COMPLETE,
        };
        /// <summary>
        /// Values are set explicitly from 0 to 6, so each name keeps its number even if members are
        /// reordered.
        /// </summary>
        private enum batteryState
        {
            UNKNOWN = 0,
            CHARGING = 1,
            CHARGED = 2,
            FULL = 3,
            TWO = 4,
            ONE = 5,
            EMPTY = 6,
        };
    }
}
