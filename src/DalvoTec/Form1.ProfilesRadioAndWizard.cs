/*
 * Handles the settings form's profile files, RF channel tools, scale sliders and first-run
 * calibration wizard, mostly by turning control events into dongle command reports and form
 * fields. Profiles are small XML files in the user's application-data profiles folder: saveProfile
 * writes six elements from the scale, smoothing and response-mode fields, and loadProfile reads
 * them back into those fields and then into the sliders and numeric boxes. The slider handlers and
 * loadProfile share one mapping between slider position and scale, with a step of 0.25 in linear
 * mode and 0.5 in exponential mode. The wizard advances wizState one Next or Previous click at a
 * time. On its last step it re-enables the rest of the form and saves the profile and
 * configuration. Several handlers pause the UI thread with Thread.Sleep to space out the commands
 * sent to the dongle.
 */
using System;
using RaldeLor;
using System.Linq;
using System.Windows.Forms;
using HidSharp;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Schema;
using System.Drawing;

namespace DalvoTec
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Reads a profile by file name from the EDTracker profiles folder and pushes its values
        /// into the scale, smoothing and response-mode fields and their controls. The name must
        /// include the four-character extension, because the display name is made by cutting off
        /// the last four characters.
        /// </summary>
        private void loadProfile(string profile)
        {
            XmlDocument doc = new XmlDocument();
            // Only reading the file is guarded. A missing or malformed file shows a warning and
            // leaves every field and control unchanged.
            try
            {
                doc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EDTracker\profiles\" + profile);
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot find a saved profile called " + profile, "Loading Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // loadingProfile stays true only while the controls below are being rewritten, and is
            // cleared once they hold the loaded values.
            loadingProfile = true;

            // The document must contain all six elements under userConfig, matching what
            // saveProfile writes.
            string ys = doc.SelectSingleNode("/userConfig/yawScale").InnerText;
            string ps = doc.SelectSingleNode("/userConfig/pitchScale").InnerText;
            string yse = doc.SelectSingleNode("/userConfig/yawScaleExp").InnerText;
            string pse = doc.SelectSingleNode("/userConfig/pitchScaleExp").InnerText;
            string sm = doc.SelectSingleNode("/userConfig/smoothing").InnerText;
            string rm = doc.SelectSingleNode("/userConfig/responseMode").InnerText;

            // A value that fails to parse leaves the field at 0, because TryParse always writes
            // its out argument.
            float.TryParse(ys, out yawScale);
            float.TryParse(ps, out pitchScale);
            float.TryParse(yse, out yawScaleExp);
            float.TryParse(pse, out pitchScaleExp);
            int.TryParse(sm, out outputLPF);
            // Any response mode other than exactly "Linear" selects exponential mode. Combo entry
            // 1 is exponential and entry 0 is linear.
            expScaleMode = rm == "Linear" ? false : true;
            cbRespMode.SelectedIndex = expScaleMode ? 1 : 0;
            
            // The slider position is the inverse of the scroll handlers' mapping. For example, an
            // exponential scale of 3.5 gives slider position 7, and 7 * 0.5 gives 3.5 back.
            if (expScaleMode)
            {
                udPitchScale.Text = pitchScaleExp.ToString("0.00");
                udYawScale.Text = yawScaleExp.ToString("0.00");
                sliderYaw.Value = minmax((int)(yawScaleExp * 2),sliderYaw);
                sliderPitch.Value = minmax((int)(pitchScaleExp * 2), sliderPitch);
                
                // Exponential mode uses a numeric range of 2 to 50. The range is set after the
                // text is written, so the text briefly shows the loaded value before the new
                // limits apply.
                udPitchScale.Maximum = 50;
                udPitchScale.Minimum = 2;
                udYawScale.Maximum = 50;
                udYawScale.Minimum = 2;
            }
            else
            {
                udPitchScale.Text = pitchScale.ToString("0.00");
                udYawScale.Text = yawScale.ToString("0.00");
                // Linear scales are stored in quarter steps. A scale of 2.5 becomes slider
                // position 10, and the scroll handlers turn 10 back into 10 * 0.25 = 2.5.
                sliderYaw.Value = minmax( (int)(yawScale * 4),sliderYaw);
                sliderPitch.Value = minmax( (int)(pitchScale * 4), sliderPitch);

                udPitchScale.Maximum = 25;
                udPitchScale.Minimum = 1;
                udYawScale.Maximum = 25;
                udYawScale.Minimum = 1;
            }

            udSmoothing.Text = outputLPF.ToString();
            sliderSmoothing.Value = minmax(outputLPF, sliderSmoothing);

            loadingProfile = false;
            // Strips the extension for display. For example, "Race.prf" becomes "Race", and that
            // name is used as both the last and the current profile name.
            lastProfile = profile.Substring(0, profile.Length - 4);
            profileText = lastProfile;
            fileToolStripMenuItem.Text = "&Profile [" + lastProfile + "]";
        }

        /// <summary>
        /// Switches the tracker between the full and the minimal data stream. The wizard sends the
        /// same two commands when it begins and when it ends.
        /// </summary>
        private void cbFDO_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFDO.Checked)
            {
                logMessage("Sending Command Full Data Out");
                dongle.setCommandReport(Dongle.CMD_FULL_DATA_OUT, 0);
            }
            else
            {
                logMessage("Sending Command Min Data Out");
                dongle.setCommandReport(Dongle.CMD_MIN_DATA_OUT, 0);
            }
        }

        /// <summary>
        /// Lets the user pick a .prf file and loads it. SafeFileName holds only the file name, so
        /// the chosen file is looked up again in the profiles folder, whatever folder the dialog
        /// was in.
        /// </summary>
        private void loadProfile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Load Profile";
            dlg.Filter = "prf files (*.prf)|*.prf";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EDTracker\profiles";
            // With DereferenceLinks off, picking a shortcut returns the shortcut file itself
            // rather than its target.
            dlg.DereferenceLinks = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                loadProfile(dlg.SafeFileName);

            }

        }

        /// <summary>
        /// Asks the dongle to scan the RF channels, waits for the scan, then colours each channel
        /// box in gbChannelView from the returned report.
        /// </summary>
        private void btScanRF_Click(object sender, EventArgs e)
        {

            if (myState == myStateType.DISCONNECTED)
            {
                MessageBox.Show("EDTracker fongle not connected. Cannot scan channels.", "Unable to Scan Channels", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The loop blocks the UI thread for about 5 seconds (100 steps of 50 ms) while the
            // dongle scans. The progress bar advances one step each time.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            pbRFScan.Enabled = true;
            pbRFScan.Value = 0;
            dongle.setCommandReport(Dongle.CMD_SCAN_CHANNELS, 0);
            for (int n =0;n < 100;n++)
            {
                System.Threading.Thread.Sleep(50);
                pbRFScan.Value++;
            }
            pbRFScan.Enabled = false;
            pbRFScan.Value = 0;
            // The scan results are read only after the wait, into dongle.channelScanReport.
            dongle.getRFChannelScan();

            int c = 0;
            // Each child whose name starts with "tb" maps to a report byte one past its number.
            // For example, "tb7" reads rfChannelData[8]. Every child needs a name of at least two
            // characters, or Substring throws.
            foreach(Control gb in gbChannelView.Controls)
            {
                if (gb.Name.Substring(0,2).Equals("tb"))
                {
                    c = int.Parse(gb.Name.Substring(2)) + 1;
                    // Each byte packs a transmit flag in bit 7 and a channel ID in bits 0 to 6.
                    // For example, 133 gives tx 128 and chID 5.
                    int tx = (dongle.channelScanReport.rfChannelData[c] & 128);
                    int chID = (dongle.channelScanReport.rfChannelData[c] & 127);
                    gb.Text = chID.ToString();
                    // Light blue marks the channel whose ID matches the current nonzero session
                    // ID. Light green marks a channel with neither a transmitter nor an ID. Light
                    // pink marks everything else.
                    if ((chID == dongle.auxReport.sessionID) && (dongle.auxReport.sessionID != 0))
                    {
                        gb.BackColor = Color.LightBlue;

                    }
                    else if ((tx == 0)&&((chID == 0)))
                    {
                        gb.BackColor = Color.LightGreen;
                    }
                    else
                    { gb.BackColor = Color.LightPink; }



                }

            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        private void btBind_Click(object sender, EventArgs e)
        {
            rePair();
        }

        /// <summary>
        /// Sends the rebind command after clearing the four data-available indicators, so none of
        /// them shows data as available until something sets it again.
        /// </summary>
        private void rePair()
        {


            logMessage("Sending Command REBIND");
            cbCalDataAvailable.Checked = false;
            cbOrientMagAvailable.Checked = false;
            cbRawMagAvailable.Checked = false;
            cbChanDataAvailable.Checked = false;
            dongle.setCommandReport(Dongle.CMD_REBIND, 0);
        }

        /// <summary>
        /// Starts an update check only when a product ID is shown. An empty tbPID is treated as no
        /// device connected.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tbPID.Text.Length == 0)
            {
                MessageBox.Show("Device not connected. Please connect device and try again.", "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // notifyNewFirmware is set before the request starts. The download is
                // asynchronous, so the catch only sees errors raised while starting it, not
                // failures of the transfer itself.
                notifyNewFirmware = true;
                client.DownloadStringAsync(new Uri(edtUpdateURL));
            }
            catch (Exception err)
            {
                MessageBox.Show("Unable to check for updates. " + err.Message, "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Scroll handler that turns the yaw slider position into the yaw scale for the active
        /// mode. When cbUnlockScaling is checked, it also copies that scale to pitch and roll.
        /// </summary>
        private void sliderYaw_Scroll(object sender, ScrollEventArgs e)
        {
            if (expScaleMode == true)
            {
                // Exponential positions step by 0.5, so position 7 gives 3.50. Linear positions
                // step by 0.25, so 7 gives 1.75.
                yawScaleExp = sliderYaw.Value * 0.5f;
                udYawScale.Text = yawScaleExp.ToString("0.00");
                if (cbUnlockScaling.Checked == true)
                {
                    pitchScaleExp = yawScaleExp;
                    rollScaleExp = yawScaleExp;
                }
            }
                else
                {
                    yawScale = sliderYaw.Value * 0.25f;
                    udYawScale.Text = yawScale.ToString("0.00");
                    if (cbUnlockScaling.Checked == true)
                    {
                        pitchScale = yawScale;
                        rollScale = yawScale;
                    }
                }
                
            }
        

        /// <summary>
        /// Owner-draws one tab header of the signal tab control: a dark tab face with centred
        /// orange text, plus the black area under the selected tab.
        /// </summary>
        private void signal_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage tabPage = signal.TabPages[e.Index];
            Rectangle tabBounds = signal.GetTabRect(e.Index);
            // Inflating by 2 pixels on every side makes the painted face cover the default tab
            // border.
            tabBounds.Inflate(2, 2);
            Rectangle tabContentRect = signal.ClientRectangle;

            SolidBrush fore_brush_unselected = new SolidBrush(Color.FromArgb(255, 15, 15, 15));
            SolidBrush fore_brush_selected = new SolidBrush(Color.FromArgb(255, 255, 128, 5));
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            if (Convert.ToBoolean(e.State & DrawItemState.Selected))
            {
                fore_brush_selected.Color = Color.FromArgb(255, 255, 128, 5);
            }

            // The content rectangle is moved to start just below this tab. It is filled black only
            // when this tab is the selected one.
            tabContentRect.Location = new Point(tabBounds.Location.X, tabBounds.Location.Y + tabBounds.Height);

            if (e.Index == signal.SelectedIndex)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 0, 0, 0)), tabContentRect);
            }


            // For tabs on the left or right, the graphics are rotated about the tab's centre: 270
            // degrees on the left, 90 on the right. Width and height are swapped so the text runs
            // along the tab. For example, a 20x80 tab becomes an 80x20 rectangle centred on the
            // origin.
            if (signal.Alignment == TabAlignment.Left ||
                signal.Alignment == TabAlignment.Right)
            {
                float rotateAngle = 90;
                if (signal.Alignment == TabAlignment.Left)
                    rotateAngle = 270;
                PointF cp = new PointF(tabBounds.Left + (tabBounds.Width / 2), tabBounds.Top + (tabBounds.Height / 2));
                e.Graphics.TranslateTransform(cp.X, cp.Y);
                e.Graphics.RotateTransform(rotateAngle);
                tabBounds = new Rectangle(-(tabBounds.Height / 2), -(tabBounds.Width / 2), tabBounds.Height, tabBounds.Width);
            }

            e.Graphics.FillRectangle(fore_brush_unselected, tabBounds);

            // After the last tab, the strip from its right edge to the control's right edge is
            // painted the same dark grey, so no default background shows beside the headers.
            if (e.Index == (signal.TabCount - 1))
            {
                tabContentRect = signal.ClientRectangle;
                tabContentRect.Width = signal.ClientRectangle.Right - tabBounds.Right;
                tabContentRect.Height = tabBounds.Height;
                tabContentRect.Location = new Point(tabBounds.Right, 0);
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 15, 15, 15)), tabContentRect);

            }
            e.Graphics.DrawString(tabPage.Text, e.Font, fore_brush_selected, tabBounds, stringFormat);
            // The transform is reset so a rotation does not carry over to the next tab's drawing.
            e.Graphics.ResetTransform();
            fore_brush_unselected.Dispose();
            fore_brush_selected.Dispose();

        }

        private void tbarMagSens_ValueChanged(object sender, EventArgs e)
        {
           // Inverts the trackbar. Position 0 gives sensitivity 20 and position 15 gives 5.
           magSensitivity = 20 - tbarMagSens.Value;
        }

        /// <summary>
        /// Maps the pitch slider to the pitch scale with the same steps as yaw: 0.5 per position in
        /// exponential mode and 0.25 in linear mode.
        /// </summary>
        private void sliderPitch_Scroll(object sender, EventArgs e)
        {
             if (expScaleMode == true)
            { 
                pitchScaleExp = sliderPitch.Value * 0.5f;
                udPitchScale.Text = pitchScaleExp.ToString("0.00");
            }
                else
                {
                    pitchScale = sliderPitch.Value * 0.25f;
                    udPitchScale.Text = pitchScale.ToString("0.00");
                }
            }

        /// <summary>
        /// Maps the yaw slider to the yaw scale. While scaling is locked and start-up has finished,
        /// it also moves the pitch and roll sliders to the same position. Setting Value from code
        /// does not raise their Scroll events, so their scale fields are left as they were.
        /// </summary>
        private void sliderYaw_Scroll(object sender, EventArgs e)
        {
            
            if (expScaleMode == true)
            {
                yawScaleExp = sliderYaw.Value * 0.5f;
                udYawScale.Text = yawScaleExp.ToString("0.00");
            }
                else
                {
                    yawScale = sliderYaw.Value * 0.25f;
                    udYawScale.Text = yawScale.ToString("0.00");
                }
                if (!cbUnlockScaling.Checked && AppInitComplete)
                {
                    sliderPitch.Value = sliderYaw.Value;
                    sliderRoll.Value = sliderYaw.Value;
                }
            }
        

        /// <summary>
        /// Maps the roll slider to the roll scale with the same 0.5 and 0.25 steps as yaw and
        /// pitch.
        /// </summary>
        private void sliderRoll_Scroll(object sender, EventArgs e)
        {
            if (expScaleMode == true)
           { 
                    rollScaleExp = sliderRoll.Value * 0.5f;
                    udRollScale.Text = rollScaleExp.ToString("0.00");
               }
                else {
                    rollScale = sliderRoll.Value * 0.25f;
                    udRollScale.Text = rollScale.ToString("0.00");
                }
           }

        /// <summary>
        /// Asks for the opentrack executable. OK stores its path and turns auto-run on, and
        /// cancelling unchecks the run box.
        /// </summary>
        private void locateOpenTrack()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = "opentrack.exe";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                opentrackPath = dlg.FileName;
                opentrackAutoRun = 1;
                // The run box is usually already checked when this runs from its own handler, so
                // setting it again raises no further CheckedChanged event. Cancelling does raise
                // one, but with the box unchecked that handler does nothing.
                cbRunOpenTrack.Checked = true;
            }
            else
            {
                cbRunOpenTrack.Checked = false;
            }

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void pbWIFI_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the latest translation values into the three read-only boxes each time the timer
        /// ticks.
        /// </summary>
        private void UITimerRefresh(object sender, EventArgs e)
        {

            tbTransX.Text = _px.ToString();
            tbTransY.Text = _py.ToString();
            tbTransZ.Text = _pz.ToString();

        }

        private void slFussyFace_Scroll(object sender, EventArgs e)
        {
            fussyFace = slFussyFace.Value;
        }

        /// <summary>
        /// Sends the degauss command five times, 50 ms apart, which blocks the UI for about a
        /// quarter of a second.
        /// </summary>
        private void btDEGauss_Click(object sender, EventArgs e)
        {
            logMessage("Sending Command DEGAUSS");
            for (int n = 0; n < 5; n++)
            {
                dongle.setCommandReport(Dongle.CMD_DEGAUSS, 0);
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Checking the box starts a carrier on the tracker. The channel byte is three times the
        /// one-based list position, so entry 0 gives 3 and entry 4 gives 15. Unchecking sends no
        /// command and only tells the user to power-cycle the tracker.
        /// </summary>
        private void cbTXOnObraDor_CheckedChanged(object sender, EventArgs e)
        {
            if ( cbTXOnObraDor.Checked)
            {
                dongle.setCommandReport(Dongle.CMD_CARRIER_ON, (byte)((cbRFChannel.SelectedIndex + 1) * 3));
            }
            else
            {
                MessageBox.Show("Please Turn EDTracker Off and On again to return to production RF mode.", "RF TX Mode", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                
            }
        }

        /// <summary>
        /// Sets the dongle's transmit state to 0, then its channel, then the carrier on or off. A
        /// 200 ms pause separates each command, and the channel uses the same times-three mapping.
        /// </summary>
        private void cbTXOnDongle_CheckedChanged(object sender, EventArgs e)
        {
            dongle.setCommandReport(Dongle.CMD_DONGLE_TXSTATE, 0);
            System.Threading.Thread.Sleep(200);
            dongle.setCommandReport(Dongle.CMD_DONGLE_CHANNEL, (byte)((cbRFChannel.SelectedIndex + 1) * 3));
            System.Threading.Thread.Sleep(200);
            if (cbTXOnDongle.Checked)
            {
                dongle.setCommandReport(Dongle.CMD_DONGLE_CARRIER_ON, (byte)((cbRFChannel.SelectedIndex + 1) * 3));
            }
            else
            {
                dongle.setCommandReport(Dongle.CMD_DONGLE_CARRIER_OFF, 0);
            }
        }

        /// <summary>
        /// Sends transmit state 0 to the tracker.
        /// </summary>
        private void btTXOFF_Click(object sender, EventArgs e)
        {
            logMessage("Sending Command TXState -> Off");
            dongle.setCommandReport(Dongle.CMD_TXSTATE, 0);
        }

        /// <summary>
        /// Sends the tracker transmit state chosen in cbObraDorTXMode, using the list index as the
        /// state number.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            logMessage("Sending Command TXState -> " + cbObraDorTXMode.SelectedIndex);
            dongle.setCommandReport(Dongle.CMD_TXSTATE, (byte)cbObraDorTXMode.SelectedIndex);
        }

        /// <summary>
        /// Turns the dongle carrier off before applying the chosen transmit state and re-sending
        /// the channel, with 200 ms between commands.
        /// </summary>
        private void btApplyDongleTXMode_Click(object sender, EventArgs e)
        {
            logMessage("Sending Command Dongle TXState -> " + cbDongleTXMode.SelectedIndex);
            dongle.setCommandReport(Dongle.CMD_DONGLE_CARRIER_OFF, 0);
            System.Threading.Thread.Sleep(200);
            dongle.setCommandReport(Dongle.CMD_DONGLE_TXSTATE, (byte)cbDongleTXMode.SelectedIndex);
            System.Threading.Thread.Sleep(200);
            dongle.setCommandReport(Dongle.CMD_DONGLE_CHANNEL, (byte)((cbRFChannel.SelectedIndex + 1) * 3));
        }

        /// <summary>
        /// Checking the box enables the scale sliders, and unchecking it disables them.
        /// </summary>
        private void cbUnlockScaling_CheckedChanged_1(object sender, EventArgs e)
        {
            if (cbUnlockScaling.Checked)
            {
                enableScaleSliders();
            }
            else
            {
                disableScaleSliders();
            }
        }

        /// <summary>
        /// Runs the same five-second blocking scan as btScanRF_Click, then labels each channel box
        /// as well as colouring it.
        /// </summary>
        private void pbRFScan_Click(object sender, EventArgs e)
        {
            if (myState == myStateType.DISCONNECTED)
            {
                MessageBox.Show("EDTracker fongle not connected. Cannot scan channels.", "Unable to Scan Channels", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            pbRFScan.Enabled = true;
            pbRFScan.Value = 0;
            dongle.setCommandReport(Dongle.CMD_SCAN_CHANNELS, 0);
            for (int n = 0; n < 100; n++)
            {
                System.Threading.Thread.Sleep(50);
                pbRFScan.Value++;
            }
            pbRFScan.Enabled = false;
            pbRFScan.Value = 0;
            dongle.getRFChannelScan();

            int c = 0;
            foreach (Control gb in gbChannelView.Controls)
            {
                if (gb.Name.Substring(0, 2).Equals("tb"))
                {
                    c = int.Parse(gb.Name.Substring(2)) + 1;
                    int tx = (dongle.channelScanReport.rfChannelData[c] & 128);
                    int chID = (dongle.channelScanReport.rfChannelData[c] & 127);
                    gb.Text = chID.ToString();
                    // Outcomes: the matching nonzero session ID shows "Paired" in light blue.
                    // Neither transmitter nor ID shows "Free" in green. A set transmit bit gives
                    // red and otherwise light pink. The text is the channel ID, or "Busy" when the
                    // ID is 0.
                    if ((chID == dongle.auxReport.sessionID) && (dongle.auxReport.sessionID != 0))
                    {
                        gb.BackColor = Color.LightBlue;
                        gb.Text = "Paired";


                    }
                    else if ((tx == 0) && ((chID == 0)))
                    {
                        gb.BackColor = Color.LightGreen;
                        gb.Text = "Free";
                    }
                    else
                    {
                        if (tx != 0)
                        {
                            gb.BackColor = Color.Red;
                        }
                        else
                        {
                            gb.BackColor = Color.LightPink;
                        }


                        if (chID != 0)
                        {
                            gb.Text = chID.ToString();
                        }
                        else
                        {
                            gb.Text = "Busy";
                        }

                    }

                }

            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Unlike btScanRF_Click, this leaves the progress bar enabled and reset to 0
            // afterwards.
            pbRFScan.Enabled = true;
            pbRFScan.Value = 0;

        }

        private void button1_Click_3(object sender, EventArgs e)
        {
            saveConfig();
        }

        private void btMinimise_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Sends the reboot command, waits 5 seconds for the device to restart, then calls
        /// flashSAMBA while a modal-looking wait form is shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            logMessage("Sending Command JUMP TO BOOTLOADER");
            dongle.setCommandReport(Dongle.CMD_REBOOT, 0);
            System.Threading.Thread.Sleep(5000);



            string hexString = "9879879";
            byte[] output = new byte[255];
            RaldeLor.wait flashing = new RaldeLor.wait();
            RaldeLor.FlashNative flashROM = new RaldeLor.FlashNative();
            flashing.StartPosition = FormStartPosition.CenterParent;
            flashing.Show();
            flashing.Refresh();

            Stopwatch sw = new Stopwatch();
            sw.Start();
            // The length argument is half the string's length, rounded down by integer division.
            // The 255-byte output buffer is passed as is.
            int o = flashROM.flashSAMBA(output, hexString.Length / 2);
            sw.Stop();
            // The elapsed time is logged in seconds with two decimals. For example, 2340 ms logs
            // as "2.34".
            logMessage("Flash returned status " + o + " in " + (sw.ElapsedMilliseconds / 1000.0f).ToString("0.00"));
            flashing.Close();
            System.Threading.Thread.Sleep(200);


        }

        /// <summary>
        /// Checking the box opens EDTrackerLog.txt in filePath for writing, replacing any earlier
        /// log. Unchecking flushes and closes it.
        /// </summary>
        private void cbDBX_CheckedChanged(object sender, EventArgs e)
        {
            try {
                if (cbDBX.Checked == false)
                {
                    debugFile.Flush();
                    debugFile.Close();
                    debugFile.Dispose();
                }
                else
                {
                    debugFile = new StreamWriter(filePath + "\\EDTrackerLog.txt");

                }
            }
            catch(Exception err)
            {
                // A failure goes to the log and turns logging off, so the timer never writes to a
                // missing or closed file.
                logMessage("Unable to open/close debug log file. " + err.Message);
                cbDBX.Checked = false;
            }
        }

        /// <summary>
        /// Writes the current scale, smoothing and response-mode fields to profileText.prf, using
        /// the element names loadProfile reads. Every float is rounded to two decimals, so 1.237 is
        /// saved as "1.24".
        /// </summary>
        private void saveProfile(bool confirm)
        {
            string pp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EDTracker\profiles\" + profileText + ".prf";

            XDocument doc = new XDocument(new XElement("userConfig",
                    new XElement("yawScale", yawScale.ToString("0.00")),
                    new XElement("pitchScale", pitchScale.ToString("0.00")),
                    new XElement("yawScaleExp", yawScaleExp.ToString("0.00")),
                    new XElement("pitchScaleExp", pitchScaleExp.ToString("0.00")),
                    new XElement("smoothing", outputLPF.ToString()),
                    new XElement("responseMode", expScaleMode ? "Exponential" : "Linear")
                ));

            try
            {
                doc.Save(pp);
            }
            catch (Exception e)
            {
                // A failed save returns before the saved name is updated and before the modified
                // flag is cleared, so the profile still counts as unsaved.
                MessageBox.Show("Could not save profile. " + e.Message, "Save Profile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // confirm is false for the wizard's silent save at the end of calibration.
            if (confirm)
                MessageBox.Show("Profile saved.", "Save Profile", MessageBoxButtons.OK, MessageBoxIcon.Information);
            lastProfile = profileText;
            profileNeedsSaving = false;

        }

        /// <summary>
        /// Loads the profile named by the clicked menu item's text plus ".prf", then saves the
        /// configuration. The sender must be a MenuItem for the cast to work. saveConfig still runs
        /// when loading fails.
        /// </summary>
        protected void quickMenuHandler(object sender, EventArgs e)
        {
            loadProfile(((MenuItem)sender).Text + ".prf");
            saveConfig();

        }

        /// <summary>
        /// Only asks for opentrack after start-up has finished, so restoring the check box during
        /// initialisation does not open a file dialog.
        /// </summary>
        private void cbRunOpenTrack_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRunOpenTrack.Checked && AppInitComplete)
            {
                locateOpenTrack();
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveProfile(true);
        }

        /// <summary>
        /// Offers to save a modified profile before opening another one. saveConfig runs afterwards
        /// even if the open dialog is cancelled.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (profileNeedsSaving)
            {
                if (MessageBox.Show("Profile " + profileText + " has been modified. Would you like to save it? ", "Profile Modified", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    saveProfile(true);
                }
            }
            loadProfile();
            saveConfig();
        }

        /// <summary>
        /// Only names a new profile and marks it as needing a save. No file is written until it is
        /// saved. An empty name leaves everything unchanged.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaldeLor.saveNewConfig name = new RaldeLor.saveNewConfig();

            name.StartPosition = FormStartPosition.CenterParent;
            if (name.ShowDialog() == DialogResult.OK)
            {
                if (name.profileName != "")
                {
                    profileNeedsSaving = true;
                    profileText = name.profileName;
                    fileToolStripMenuItem.Text = "&Profile [" + name.profileName + "]";
                }
            }
        }

        /// <summary>
        /// Renames the current profile and writes it straight away with a confirmation. An empty
        /// name or Cancel does nothing.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaldeLor.saveNewConfig name = new RaldeLor.saveNewConfig();

            if (name.ShowDialog() == DialogResult.OK)
            {
                if (name.profileName != "")
                {
                    profileText = name.profileName;
                    fileToolStripMenuItem.Text = "&Profile [" + name.profileName + "]";
                    saveProfile(true);

                }
            }


        }

        /// <summary>
        /// Steps the wizard back one stage. Going back from CALIBRATE stops sample counting and
        /// resets both magnetometer sample counters, so the next calibration starts from zero.
        /// </summary>
        private void btWizPrevious_Click(object sender, EventArgs e)
        {
            switch(wizState)
            {
                case wizardState.MOUNT:
                    wizState = wizardState.WELCOME;
                    setWizardWelcome();

                    break;

                case wizardState.HOLDUPRIGHT:
                    wizState = wizardState.MOUNT;
                    setWizMount();
                    btWizNext.Enabled = true;
                    break;

                case wizardState.CALIBRATE:
                    wizState = wizardState.HOLDUPRIGHT;
                    counting = false;
                    magSamplesHWM = 0;
                    magSamples = 0;
                    btSaveMagCal.Enabled = false;
                    btWizNext.Enabled = true;
                    setWizStateHoldUpright();
                    break;
            }
        }

        /// <summary>
        /// Advances the wizard through WELCOME, MOUNT, HOLDUPRIGHT, CALIBRATE and INFO to COMPLETE,
        /// one stage per click.
        /// </summary>
        private void btWizNext_Click(object sender, EventArgs e)
        {
            if (wizState == wizardState.WELCOME)
            {
                // The sign of the Z acceleration shows which way up the device lies. It is negated
                // for the two PRO product IDs, so in both cases a negative result means upside
                // down and keeps the wizard on WELCOME.
                float directionCheckAccel = accelZ;

                if  ((dongle.ProductID.Equals(PRO1ID)) || (dongle.ProductID.Equals(PRO2ID)))
                                 
                {
                    directionCheckAccel = -directionCheckAccel;

                }

                if (directionCheckAccel < 0)
                {
                    MessageBox.Show("The EDTracker appears to be upside down. Please place level with logo upwards.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // wizState holds KEEPSTILL only while runAutoBias and the full-data command
                    // run, because setWizMount sets MOUNT at the end of this branch.
                    wizState = wizardState.KEEPSTILL;
                    btWizNext.Hide();
                    pbMag.Load(imageBase + "noTouch.jpg");
                    tbWizard.Text = "Please wait while gyro calibration completes. Do not move the EDTracker.";
                    btMagAutoBias.Enabled = true;
                    runAutoBias();
                    logMessage("Sending Command Full Data Out");
                    dongle.setCommandReport(Dongle.CMD_FULL_DATA_OUT, 0);
                    setWizMount();
                }
            }
            else if (wizState == wizardState.MOUNT)
            {
                wizState = wizardState.HOLDUPRIGHT;
                setWizStateHoldUpright();
                

            }
            else if (wizState == wizardState.HOLDUPRIGHT)
            {
                wizState = wizardState.CALIBRATE;
                pbMag.Load(imageBase + "calib.gif");
                pbMag.Enabled = true;
                tbWizard.Text = "Now rotate the EDTracker in all directions as show until the progress bar reaches 100%.";
                // Next stays disabled once magnetometer calibration starts. Going back to
                // HOLDUPRIGHT re-enables it.
                btWizNext.Enabled = false;
                startMagCal();
            }
            else if (wizState == wizardState.CALIBRATE)
            {
                wizState = wizardState.INFO;
                btWizPrevious.Enabled = false;
                btWizPrevious.Hide();
                pbMag.Load(imageBase + "noTouch2.jpg");
                tbWizard.Text = "Calibration is now complete. If you find there is residual drift after calibration or when in use, place the headset level and stationary and click 'Set Level'";
            }
            else if(wizState == wizardState.INFO)
            {
                // Finishing the wizard unlocks the main configuration groups and menus. The
                // battery and Wi-Fi icons are shown only for the PRO3WL product ID.
                calComplete = true;
                wizState = wizardState.COMPLETE; 
                
                gbConfig.Enabled = true;
                groupBoxA5.Enabled = true;
                menuItem1.Enabled = true;
                menuStrip1.Enabled = true;
                if (dongle.ProductID.Equals(PRO3WLID))
                {
                    pbBattery.Visible = true;
                    pbWIFI.Visible = true;
                }
                try
                {
                    // Wizard entry 0 is the "choose" placeholder, so the main list index is one
                    // lower. If the main list rejects that index, its second entry is used
                    // instead.
                    cbOrientation.SelectedIndex = cbWizOrientation.SelectedIndex - 1;
                }
                catch
                {
                    cbOrientation.SelectedIndex = 1;
                }
                Thread.Sleep(100);
                gbMagCalib.Enabled = true;
                pbMag.Enabled = false;
                pbMag.Hide();
                tbWizard.Enabled = false;
                tbWizard.Hide();
                btWizNext.Enabled = false;
                btWizNext.Hide();
                btWizPrevious.Hide();
                btWizPrevious.Enabled = false;
                btSaveMagCal.Enabled = false;
                // The profile is saved silently, then the configuration is saved through the
                // button. The view is reset twice, with pauses between the steps. The data stream
                // returns to minimal output last.
                saveProfile(false);
                tabPage1.Focus();
                signal.SelectedTab = tabPage1;
                btSaveConfig.PerformClick();
                Thread.Sleep(300);
                btResetView.PerformClick();
                Thread.Sleep(300);
                btResetView.PerformClick();
                Thread.Sleep(100);
                logMessage("Sending Command Min Data Out");
                dongle.setCommandReport(Dongle.CMD_MIN_DATA_OUT, 0);
            }
        }

        /// <summary>
        /// Shows the hold-upright step and hides the orientation chooser, which only the mount step
        /// uses.
        /// </summary>
        private void setWizStateHoldUpright()
        {
            cbWizOrientation.Hide();
            cbWizOrientation.Enabled = false;
            lbWizOrientation.Hide();
            
            pbMag.Load(imageBase + "holdupright.jpg");
            tbWizard.Text = "Hold the headset upright and click NEXT when ready.";
        }

        /// <summary>
        /// Shows the mount step and sets wizState to MOUNT itself. Next stays disabled until a real
        /// orientation is chosen in cbWizOrientation.
        /// </summary>
        private void setWizMount()
        {
            wizState = wizardState.MOUNT;
            pbMag.Load(imageBase + "unmounted.jpg");
            tbWizard.Text = "Securely mount the device to your headset.\nSet the matching orientation in the drop down list above and click NEXT when ready.";
            btWizNext.Show();
            btWizNext.Enabled = false;
            btWizPrevious.Enabled = true;
            btWizPrevious.Visible = true;
            cbWizOrientation.Show();
            cbWizOrientation.Enabled = true;
            cbWizOrientation.Focus();
            lbWizOrientation.Show();
        }

             
    
        /// <summary>
        /// Shows the mounting picture for an orientation from 0 to 5. Values 4 and 5 are side
        /// mounts: with screwsUp set they trigger a message box, and otherwise a warning icon on
        /// the orientation list. Any other value changes nothing after the error is cleared.
        /// </summary>
        private void setImageByOrientation(int o) {
            // Clearing first removes a side-mount warning left by an earlier choice.
            errorProvider2.Clear();
            switch (o)
            {
                case 0:
                    pbMag.Load(imageBase + "topright.jpg");
                    break;
                case 1:
                    pbMag.Load(imageBase + "topfront.jpg");
                    
                    break;
                case 2:
                    pbMag.Load(imageBase + "topleft.jpg");
                   
                    break;
                case 3:
                    pbMag.Load(imageBase + "toprear.jpg");
                    
                    break;
                case 4:
                    pbMag.Load(imageBase + "left.jpg");
                    if (screwsUp)
                    {
                        MessageBox.Show("Side Mounting not supported by this firmware.", "Orientation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    errorProvider2.SetError(cbWizOrientation, "Side Mounting may not give optimal results if mounted close to headphone speakers.");
                    break;
                case 5:
                    pbMag.Load(imageBase + "right.jpg");
                    if (screwsUp)
                    {
                        MessageBox.Show("Side Mounting not supported by this firmware.", "Orientation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        errorProvider2.SetError(cbWizOrientation, "Side Mounting may not give optimal results if mounted close to headphone speakers.");
                    break;
            }
        }

        /// <summary>
        /// Index 0 is a placeholder and keeps Next disabled. Any later entry enables Next and shows
        /// the picture for the index minus one, so entry 1 shows topright.jpg.
        /// </summary>
        private void cbWizOrientation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbWizOrientation.SelectedIndex > 0)
            {
                btWizNext.Enabled = true;
                setImageByOrientation(cbWizOrientation.SelectedIndex - 1);
            }
            else
                btWizNext.Enabled = false;

        }

        private void btSaveConfig_Click_1(object sender, EventArgs e)
        {
            saveConfig();
        }

        /// <summary>
        /// Clears calComplete and restarts the application so the wizard can run again.
        /// </summary>
        private void runWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calComplete = false;
            Application.Restart();
        }

        /// <summary>
        /// Disposes the designer's components container only when called from Dispose rather than
        /// from the finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
