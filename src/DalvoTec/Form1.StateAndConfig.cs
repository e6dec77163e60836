using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using SharpDX.DirectInput;
using static System.Math;

namespace DalvoTec
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The settings key the constructor opened; written back when the form closes.
        /// </summary>
        RegistryKey settingsKey;
        Boolean hotJoyDown = false;
        Boolean hotJoyTogDown = false;

        private void logMessage(string message)
        {
            string line = DateTime.Now.ToString("HH:mm:ss") + " " + message + Environment.NewLine;
            tbLog.AppendText(line);
            if (debugForm != null && !debugForm.IsDisposed)
                debugForm.logMessage(line);
        }

        private void setMyState(myStateType state)
        {
            myState = state;
            switch (state)
            {
                case myStateType.DISCONNECTED:
                    tbMonitor.BackColor = Color.DarkRed;
                    tbMonitor.Text = "Tracker Not Connected";
                    break;
                case myStateType.CONNECTED_TO_DONGLE:
                    tbMonitor.BackColor = Color.DarkBlue;
                    tbMonitor.Text = "Searching for Tracker";
                    // A wireless receiver supports the tabs the constructor removed.
                    if (!dongle.wired && !signal.TabPages.Contains(tpWireless))
                    {
                        signal.TabPages.Insert(2, tpWireless);
                        signal.TabPages.Insert(3, tpRFTEST);
                    }
                    break;
                case myStateType.EDTRACKER_FOUND:
                    tbMonitor.BackColor = dataToggleOff ? Color.DarkOrange : Color.DarkGreen;
                    tbMonitor.Text = dataToggleOff ? "Tracker Disabled" : "Tracker Connected";
                    break;
                case myStateType.EDTRACKER_SLEEPING:
                    tbMonitor.BackColor = Color.DimGray;
                    tbMonitor.Text = "Tracker Sleeping";
                    break;
                case myStateType.CONNECTION_LOST:
                    tbMonitor.BackColor = Color.DarkRed;
                    tbMonitor.Text = "Tracker Connection Lost";
                    break;
                case myStateType.PAIRING:
                    tbMonitor.BackColor = Color.DarkBlue;
                    tbMonitor.Text = "Pairing";
                    break;
            }
        }

        /// <summary>
        /// True when a setting has changed and is not yet on the device. A change the code makes
        /// while filling the controls from the device or a profile does not mark the profile.
        /// </summary>
        private void enableSave(bool changed)
        {
            btSaveConfig.Enabled = changed;
            if (changed && !loadingProfile && !duringStartup)
                profileNeedsSaving = true;
        }

        /// <summary>
        /// Writes the settings to the device: the inverse of the config read in dTimer_Tick.
        /// </summary>
        private void saveConfig()
        {
            dongle.configReport.yawScale = (byte)(yawScale * 4);
            dongle.configReport.pitchScale = (byte)(pitchScale * 4);
            dongle.configReport.rollScale = (byte)(rollScale * 4);
            dongle.configReport.expYawScale = (byte)(yawScaleExp * 4);
            dongle.configReport.expPitchScale = (byte)(pitchScaleExp * 4);
            dongle.configReport.expRollScale = (byte)(rollScaleExp * 4);
            // The read takes the fourth power of LPF / 32767 as the percentage.
            dongle.configReport.LPF = (ushort)(Pow(outputLPF / 100.0, 0.25) * 32767 + 0.5);
            dongle.configReport.channel = (byte)((cbRFChannel.SelectedIndex + 1) * 3);
            dongle.configReport.orientation = (byte)cbOrientation.SelectedIndex;
            dongle.configReport.scaleMode = (byte)cbRespMode.SelectedIndex;
            dongle.configReport.outputOff = (byte)(dataToggleOff ? 1 : 0);
            if (dongle.setConfigReport())
                logMessage("Config Saved");
            else
                logMessage("Config Save Failed");
            // The orientated mag matrix depends on the mounting, so a held calibration (read from
            // the device or just fitted) goes again with the new one.
            if (orientationChanged && magDataValid)
            {
                orientationChanged = false;
                sendMagCal();
            }
            enableSave(false);
        }

        void setRecenterHotKey()
        {
            setHotKey(cbHotKey, tbHotKeyDevice, ref useKey, ref useJoy, ref hkDeviceName,
                ref hotJoyGUID, ref hotJoyBut, ref hotKey, ref hotMod);
        }

        private void cbHotKey_CheckedChanged(object sender, EventArgs e)
        {
            setRecenterHotKey();
        }

        private void cbToggleTracking_CheckedChanged(object sender, EventArgs e)
        {
            setToggleHotKey();
        }

        /// <summary>
        /// Reads the head pose from the tracker's joystick report, shows it, turns the 3D view
        /// and sends it on over UDP; then polls the hotkey buttons of game controllers.
        /// </summary>
        private void joytimer_Tick(object sender, EventArgs e)
        {
            if (joyThreadPaused)
                return;
            if (dongle.getJoystickReport())
            {
                rawYaw = dongle.joystickReport.x;
                rawPitch = dongle.joystickReport.y;
                rawRoll = dongle.joystickReport.z;
                // Each axis spans -1024..1024 for a half turn either way; PI is the centre.
                yaw = (float)(PI + rawYaw * PI / 1024);
                pitch = (float)(PI + rawPitch * PI / 1024);
                roll = (float)(PI + rawRoll * PI / 1024);
                tbYawVal = yaw * rad2deg;
                tbPitchVal = pitch * rad2deg;
                tbRollVal = roll * rad2deg;
                obrador2.setRotation(yaw, pitch, roll);
                if (enableUDP)
                    _UDPClient.broadcast(_px, _py, _pz, tbRollVal - 180, tbPitchVal - 180, tbYawVal - 180);
            }
            if (myState == myStateType.EDTRACKER_FOUND)
            {
                if (useJoy == 1 && hotJoyPressed(ref hotKeyJoy, ref joyHotKeyAquired, hotJoyGUID, hotJoyBut, ref hotJoyDown))
                {
                    sendRecenter();
                }
                if (useToggleJoy == 1 && hotJoyPressed(ref hotKeyJoyTog, ref joyHotKeyTogAquired, hotToggleJoyGUID, hotToggleJoyBut, ref hotJoyTogDown))
                {
                    dataToggleOff = !dataToggleOff;
                    if (dataToggleOff)
                        sendDataOff();
                    else
                        sendDataOn();
                }
            }
        }

        /// <summary>
        /// True when the button has gone down since the last poll. The controller is acquired
        /// when it is attached, and again after it has been unplugged.
        /// </summary>
        private bool hotJoyPressed(ref Joystick joy, ref Boolean acquired, Guid guid, int button, ref Boolean wasDown)
        {
            try
            {
                if (!acquired)
                {
                    if (!directInput.IsDeviceAttached(guid))
                        return false;
                    joy = new Joystick(directInput, guid);
                    joy.Acquire();
                    acquired = true;
                }
                joy.Poll();
                bool down = joy.GetCurrentState().Buttons[button - (int)JoystickOffset.Buttons0];
                bool pressed = down && !wasDown;
                wasDown = down;
                return pressed;
            }
            catch (Exception)
            {
                acquired = false;
                return false;
            }
        }

        /// <summary>
        /// The manifest lists the firmware as
        /// &lt;firmware product="0AEA" mode="USER" version="1.3" name="..." url="....hex" /&gt;
        /// elements. Only those for the connected product and open to the user mode (USER sees
        /// USER, TEST also TEST, DEV all) are offered; a relative url is taken from the manifest's
        /// own place.
        /// </summary>
        void processFirmwareManifest(DownloadStringCompletedEventArgs e)
        {
            List<string> modes = new List<string> { "USER", "TEST", "DEV" };
            Uri manifestURL = new Uri((e.UserState as string) ?? edtUpdateURL);
            Version newest = null;
            cbSketches.Items.Clear();
            hexfiles = new StringCollection();
            try
            {
                foreach (XElement firmware in XDocument.Parse(e.Result).Root.Elements("firmware"))
                {
                    int mode = modes.IndexOf((string)firmware.Attribute("mode"));
                    if ((string)firmware.Attribute("product") != dongle.ProductID || mode < 0 || mode > modes.IndexOf(userMode))
                        continue;
                    Version version = new Version((string)firmware.Attribute("version"));
                    if (newest == null || version > newest)
                        newest = version;
                    cbSketches.Items.Add((string)firmware.Attribute("name") + " (" + version + ")");
                    hexfiles.Add(new Uri(manifestURL, (string)firmware.Attribute("url")).ToString());
                }
            }
            catch (Exception ex)
            {
                logMessage("Firmware manifest unreadable: " + ex.Message);
            }
            if (cbSketches.Items.Count > 0)
                cbSketches.SelectedIndex = 0;
            logMessage("Firmware available: " + cbSketches.Items.Count);
            if (notifyNewFirmware)
            {
                notifyNewFirmware = false;
                if (newest == null)
                    MessageBox.Show("No firmware was found for this device.", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (newest > new Version(majVersion, minVersion))
                    MessageBox.Show("Firmware " + newest + " is available. Your tracker has " + majVersion + "." + minVersion + ".\nChoose it in the list and click Flash to update.", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Your firmware (" + majVersion + "." + minVersion + ") is up to date.", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (debugForm == null || debugForm.IsDisposed)
            {
                debugForm = new frmDebug();
                debugForm.logMessage(tbLog.Text);
            }
            debugForm.Show();
        }

        /// <summary>
        /// Writes back the settings the constructor reads, as the types it reads them as, and
        /// closes the log files.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (settingsKey != null)
            {
                settingsKey.SetValue("CALCOMPLETE", calComplete ? 1 : 0);
                settingsKey.SetValue("STARTMIN", cbStartMin.Checked ? 1 : 0);
                settingsKey.SetValue("SCALEUNLOCKED", cbUnlockScaling.Checked ? 1 : 0);
                settingsKey.SetValue("OPENTRACKPATH", opentrackPath);
                settingsKey.SetValue("OPENTRACKAUTORUN", cbRunOpenTrack.Checked ? 1 : 0);
                settingsKey.SetValue("LASTPROFILE", lastProfile);
                settingsKey.SetValue("CALVID", calVidShown);

                settingsKey.SetValue("HKENABLED", cbHotKey.Checked ? 1 : 0);
                settingsKey.SetValue("USEHOTKEY", useKey);
                settingsKey.SetValue("HOTKEY", hotKey);
                settingsKey.SetValue("HOTKEYMOD", hotMod);
                settingsKey.SetValue("USEHOTJOY", useJoy);
                settingsKey.SetValue("HOTJOYGUID", hotJoyGUID.ToString());
                settingsKey.SetValue("HOTJOYBUT", hotJoyBut);
                settingsKey.SetValue("HKDEVICENAME", hkDeviceName);

                settingsKey.SetValue("HKENABLEDTOG", cbToggleTracking.Checked ? 1 : 0);
                settingsKey.SetValue("USEHOTKEYTOG", useToggleKey);
                settingsKey.SetValue("HOTKEYTOG", hotToggleKey);
                settingsKey.SetValue("HOTKEYMODTOG", hotToggleMod);
                settingsKey.SetValue("USEHOTJOYTOG", useToggleJoy);
                settingsKey.SetValue("HOTJOYGUIDTOG", hotToggleJoyGUID.ToString());
                settingsKey.SetValue("HOTJOYBUTTOG", hotToggleJoyBut);
                settingsKey.SetValue("HKDEVICENAMETOG", hkToggleDeviceName);
                settingsKey.Close();
                settingsKey = null;
            }
            vFile.Close();
            if (debugFile != null)
                debugFile.Close();
        }
    }
}
