/*
 * Handles hotkey assignment, hiding the window to the tray and back, and the periodic timer ticks
 * for this form. When its check box is ticked after start-up, setHotKey runs the InputChooser
 * dialog and writes the choice into the ref fields it is handed. It then registers a keyboard
 * combination with globalhotkey or labels a joystick button, and it unregisters the combination
 * when the box is cleared. WatchdogTick polls the registered combinations with
 * globalhotkey.pressed, marks a lost connection and maps charge readings to battery icons.
 * RateTick keeps a signal history and picks a signal icon.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using HidSharp;
using MathNet.Numerics.LinearAlgebra;
using RaldeLor;
using RaldeLor.Properties;
using System.Linq;
using AxWMPLib;
using DirectInputTest;

namespace DalvoTec
{
    public partial class Form1 : Form
    {
        void setToggleHotKey()
        {
            // The toggle fields are passed by ref, so setHotKey writes its results straight into
            // them.
            setHotKey(cbToggleTracking, tbToggleDevice, ref useToggleKey, ref useToggleJoy, ref hkToggleDeviceName,
                ref hotToggleJoyGUID, ref hotToggleJoyBut, ref hotToggleKey, ref hotToggleMod);
        }

        /// <summary>
        /// Sets up or clears the hotkey of one check box (recenter or toggle) in the fields it is
        /// handed.
        /// </summary>
        void setHotKey(CheckBox cbHotKeyEnabled, TextBox tbDevice, ref int useHotKey, ref int useHotJoy, ref string deviceName,
            ref Guid hotJoyGuid, ref int hotJoyButton, ref int hotKeyCode, ref int hotKeyMod)
        {
            if (cbHotKeyEnabled.Checked)
            {
                // Before start-up completes no dialog is shown; the values already in the fields
                // are used to rebuild the label and the registration below.
                if (AppInitComplete)
                {
                    InputChooser ic = new InputChooser();
                    ic.StartPosition = FormStartPosition.CenterParent;
                    ic.ShowDialog();
                    useHotKey = ic.useHotKey ? 1 : 0;
                    useHotJoy = ic.useHotJoy ? 1 : 0;
                    deviceName = ic.deviceName;
                    hotJoyGuid = ic.hotJoyGuid;
                    hotJoyButton = (int)ic.jOffset;
                    hotKeyCode = (int)ic.keyPressed;
                    Keys modk = Keys.None;
                    // Only an exact Control, Shift or Alt is kept; any other value, such as
                    // Control and Shift together, becomes Keys.None, so the key is stored with no
                    // modifier.
                    switch (ic.keyModifier)
                    {
                        case Keys.Control:
                            modk = Keys.Control;
                            break;
                        case Keys.Shift:
                            modk = Keys.Shift;
                            break;
                        case Keys.Alt:
                            modk = Keys.Alt;
                            break;
                    }
                    hotKeyMod = (int)modk;
                }
                if (useHotKey == 1)
                {
                    Keys modk = (Keys)hotKeyMod;
                    Keys key = (Keys)hotKeyCode;
                    string hotname = "";
                    // For example, Control with F9 gives "Keyboard <Control>F9", while F9 alone
                    // gives "Keyboard  F9" with two spaces.
                    if (hotKeyMod != 0)
                        hotname = "<" + modk.ToString() + ">" + key.ToString();
                    else
                        hotname = " " + key.ToString();
                    tbDevice.Text = "Keyboard " + hotname;
                    try
                    {
                        // Key and modifier are joined by bitwise OR into one Keys value, the same
                        // form later passed to removeKey and pressed.
                        globalhotkey.addKey(key | modk);
                    }
                    catch (System.Exception ex)
                    {
                        // If registration fails, the hotkey state is reset so the checkbox, the
                        // flags and the text box agree.
                        MessageBox.Show(ex.Message, "globalhotkey addKey");
                        cbHotKeyEnabled.Checked = false;
                        useHotKey = 0;
                        useHotJoy = 0;
                        tbDevice.Text = "";
                    }
                }
                else if (useHotJoy == 1)
                {
                    // The stored offset is cast back to the SharpDX JoystickOffset enum so that
                    // its member name can be used as a label.
                    string name = ((SharpDX.DirectInput.JoystickOffset)hotJoyButton).ToString();
                    try
                    {
                        if (name.StartsWith("Buttons"))
                        {
                            // A name such as "Buttons0" loses its first seven characters and is
                            // shown one-based, as "Button 1"; if the rest is not a number, the
                            // exception message becomes the label.
                            name = "Button " + (int.Parse(name.Substring(7))+1).ToString();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        name = ex.Message;
                    }
                    tbDevice.Text = deviceName + " " + name;
                }
                else
                {
                    // Neither a keyboard key nor a joystick button was chosen, so the hotkey is
                    // switched back off.
                    MessageBox.Show("Assign Hotkey Cancelled.", "Assign HotKey", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cbHotKeyEnabled.Checked = false;
                    return;
                }
            }
            else
            {
                // Only keyboard combinations were registered with globalhotkey, so there is
                // nothing to remove for a joystick button.
                if (useHotKey == 1)
                {
                    Keys modk = (Keys)hotKeyMod;
                    Keys key = (Keys)hotKeyCode;
                    globalhotkey.removeKey(key | modk);
                }
                tbDevice.Text = "";
                useHotKey = 0;
                useHotJoy = 0;
            }
        }
        protected override void WndProc(ref Message m)
        {
            // Every window message is passed to the base class unchanged.
            base.WndProc(ref m);
        }
        private void close_clicked(Object Sender, EventArgs e)
        {
            this.Close();
        }
        private void notifyIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                // On minimise, the state is recorded, the joystick thread flag is set to pause,
                // and the window is hidden behind the tray icon with a 500 ms balloon tip.
                preMinimiseState = myState;
                joyThreadPaused = true;
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(500);
                this.Hide();
            }
            else if (FormWindowState.Normal == this.WindowState)
            {
                notifyIcon1.Visible = true;
                // Restoring the window clears the pause flag so the joystick thread runs again.
                joyThreadPaused = false;
            }
        }
        private void logVoltTick(object sender, EventArgs e)
        {
            // Each tick writes one tab-separated line of time, voltage to three decimals and
            // charge status; the flush keeps the file current if the process ends.
            vFile.WriteLine(DateTime.Now.ToString("HH:mm:ss") + "\t" + dongle.auxReport.voltage.ToString("0.000") +
                "\t" + dongle.auxReport.chargeStatus);
            vFile.Flush();
        }
        private void WatchdogTick(object sender, EventArgs e)
        {
            // Close is queued on the UI thread with BeginInvoke rather than called inside the tick
            // handler.
            if (closeForm)
                this.BeginInvoke(new MethodInvoker(this.Close));
            // A noData count above 260 while the tracker is found moves the state to
            // CONNECTION_LOST.
            if (noData > 260 && myState == myStateType.EDTRACKER_FOUND)
                setMyState(myStateType.CONNECTION_LOST);
            if (myState == myStateType.EDTRACKER_FOUND)
            {
                try
                {
                    // Any exception from polling or from sending a command is swallowed, so the
                    // battery update below still runs on this tick.
                    if (hotKey != 0 && globalhotkey.pressed((Keys)(hotKey | hotMod)))
                    {
                        sendRecenter();
                    }
                    if (hotToggleKey != 0 && globalhotkey.pressed((Keys)(hotToggleKey | hotToggleMod)))
                    {
                        // Each detected press flips dataToggleOff and sends the command that
                        // matches its new value.
                        dataToggleOff = !dataToggleOff;
                        if (dataToggleOff)
                            sendDataOff();
                        else
                            sendDataOn();
                    }
                }
                catch (System.Exception) { }
                batteryState last = battState;
                // With charge status 1, battVoltage picks the level; for example 3.70 is above
                // 3.64 but not above 3.77, giving TWO. Otherwise the raw auxReport.voltage decides
                // between CHARGING and UNKNOWN.
                if (dongle.auxReport.chargeStatus == 1)
                {
                    if (battVoltage > 4.2f)
                        battState = batteryState.CHARGED;
                    else if (battVoltage > 3.77)
                        battState = batteryState.FULL;
                    else if (battVoltage > 3.64)
                        battState = batteryState.TWO;
                    else if (battVoltage > 3.52)
                        battState = batteryState.ONE;
                    else
                        battState = batteryState.EMPTY;
                }
                else if (dongle.auxReport.voltage > 3171)
                    battState = batteryState.CHARGING;
                else
                    battState = batteryState.UNKNOWN;
                // The icon is redrawn only on a state change, when no image is loaded yet, or on
                // every tick while charging so that the charging animation advances.
                if (last != battState || battState == batteryState.CHARGING || pbBattery.Image == null)
                {
                    switch (battState)
                    {
                        case batteryState.CHARGING:
                            // battIcon cycles through 0 to 5, and dividing by 2 shows batt1, batt2
                            // and battFull for two ticks each; UNKNOWN has no case, so the icon
                            // stays as it was.
                            battIcon = (battIcon + 1) % 6;
                            switch (battIcon / 2)
                            {
                                case 0:
                                    pbBattery.LoadAsync(imageBase + "batt1.png");
                                    break;
                                case 1:
                                    pbBattery.LoadAsync(imageBase + "batt2.png");
                                    break;
                                default:
                                    pbBattery.LoadAsync(imageBase + "battFull.png");
                                    break;
                            }
                            break;
                        case batteryState.CHARGED:
                            logMessage("Charged at " + DateTime.Now.ToString("HH:mm:ss"));
                            pbBattery.LoadAsync(imageBase + "battCharged.png");
                            break;
                        case batteryState.EMPTY:
                            logMessage("Empty at " + DateTime.Now.ToString("HH:mm:ss"));
                            pbBattery.LoadAsync(imageBase + "battEmpty.png");
                            break;
                        case batteryState.FULL:
                            logMessage("Full at " + DateTime.Now.ToString("HH:mm:ss"));
                            pbBattery.LoadAsync(imageBase + "battFull.png");
                            break;
                        case batteryState.ONE:
                            logMessage("One at " + DateTime.Now.ToString("HH:mm:ss"));
                            pbBattery.LoadAsync(imageBase + "batt1.png");
                            break;
                        case batteryState.TWO:
                            logMessage("Two at " + DateTime.Now.ToString("HH:mm:ss"));
                            pbBattery.LoadAsync(imageBase + "batt2.png");
                            break;
                    }
                }
            }
        }
        float checkDev()
        {
            // Returns the sample standard deviation, dividing by the count minus one; for 1, 2 and
            // 3 the mean is 2, the squared deviations sum to 2, and the result is sqrt(2/2) = 1.
            List<float> ws = magHeadingSTD.ToList();
            double mean = ws.Average();
            double sum = 0.0;
            foreach (float d in ws)
                sum += (d - mean) * (d - mean);
            return (float)Math.Sqrt(sum / (ws.Count - 1));
        }
        void RateTick(object sender, EventArgs e)
        {
            if (closeForm)
                this.BeginInvoke(new MethodInvoker(this.Close));
            // Shifts the 20-entry history one step older and drops the oldest value, leaving index
            // 0 free for the newest.
            for (int i = 19; i > 0; i--)
                rfHist[i] = rfHist[i - 1];
            // The cast binds before the division, so the stored value is the integer half of
            // rfCount; 9 becomes 4.
            rfHist[0] = (int)rfCount / 2;
            // The signal icon is only updated for a wireless link outside the dongle-connected and
            // pairing states. 9 or more shows great, 7 to 8 shows OK, 0 to 6 shows poor, and a
            // negative count shows no signal.
            if (!dongle.wired && myState != myStateType.CONNECTED_TO_DONGLE && myState != myStateType.PAIRING)
            {
                if (rfCount >= 9)
                    pbWIFI.LoadAsync(imageBase + "SignalGreat.png");
                else if (rfCount >= 7)
                    pbWIFI.LoadAsync(imageBase + "SignalOK.png");
                else if (rfCount >= 0)
                    pbWIFI.LoadAsync(imageBase + "SignalPoor.png");
                else
                    pbWIFI.LoadAsync(imageBase + "NoSignal.png");
            }
        }
    }
}
