/*
 * Polls a USB head tracker on a WinForms timer and mirrors what it reports into the form. While
 * disconnected, each tick may try to open the dongle. Once connected, each tick reads an auxiliary
 * feature report, filters the gyro, accelerometer, battery and heading values, and collects
 * magnetometer samples into ring buffers indexed by magSamples. Depending on flags in that report,
 * the same tick then pulls the config, channel or magnetometer-matrix report and loads it into
 * fields and controls. The collected samples feed doSaveMagCal, which fits them and hands the
 * result to sendMagCal; the other handlers save a text log, hide the debug form and start a manual
 * calibration save.
 */
using System;
using RaldeLor;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;
using System.Reflection;
using MathNet.Numerics.LinearAlgebra;
using System.Windows.Media.Media3D;

namespace DalvoTec
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Runs on the form's UI thread, so it touches controls directly. The tick interval is 500
        /// ms while disconnected and 50 ms once connected, and antiSpam counts ticks between
        /// repeated attempts in both states.
        /// </summary>
        private void dTimer_Tick(object sender, EventArgs e)
        {
            if (closeForm)
            {
                // Close is only queued here; the rest of this tick still runs.
                this.BeginInvoke(new MethodInvoker(Close));
            }
            if (myState == myStateType.DISCONNECTED)
            {
                // A disconnect in the middle of the wizard, meaning any non-zero state short of
                // COMPLETE, restarts the whole application instead of reconnecting.
                if ((uint)wizState > 0 && wizState!=wizardState.COMPLETE) Application.Restart();
                // antiSpam throttles connection attempts: a failed attempt leaves it at 0 so the
                // next tick tries again, while a success sets it to 100.
                if (antiSpam == 0)
                {
                    if (dongle.connectA(out devinfo))
                    {
                        logMessage("Connected to " + devinfo);
						antiSpam = 100;
						setMyState(myStateType.CONNECTED_TO_DONGLE);
						// setWizardWelcome also uses the image folder chosen here, so it must be
						// set before the wizard starts.
						if(dongle.wired)
							imageBase = "./anims/";
						else
							imageBase = "./anims/wl/";

						// Connected polling runs ten times faster than the 500 ms used while
						// waiting for the device.
						dTimer.Interval = 50;
						if (!calComplete)
						{
							pbHead.Load("./anims/wait5.gif");
							pbHead.Show();
						}
						else
						{
							// Wired units hide the radio, battery and Wi-Fi controls; wireless
							// ones show them but disable flashing.
							if (dongle.wired)
							{
								gbRadio.Enabled = false;
								gbRadio.Visible = false;
								pbBattery.Visible = false;
								pbWIFI.Visible = false;
								gbWifiDebug.Visible = false;
							}
							else
							{
								gbRadio.Enabled = true;
								gbRadio.Visible = true;
								btFlash.Enabled = false;
								pbBattery.Visible = true;
								pbWIFI.Visible = true;
								gbWifiDebug.Visible = true;
							}
						}
						tbManu.Text = dongle.Manufacturer;
						tbProdName.Text = dongle.ProductName;
						tbPID.Text = dongle.ProductID;
                        gbConfig.Enabled = true;
						gbMagCalib.Enabled = true;
						groupBoxA5.Enabled = true;
                        tWatchdog.Start();
						if (cbUnlockScaling.Checked)
							enableScaleSliders();
						else
							disableScaleSliders();
                    }
                }
                else antiSpam--;
            }
            else
            {
                // yawScale stays 0 until the config branch below loads a non-zero value. Until
                // then GET CONFIG goes out once every 101 ticks: one send, then 100 decrements. At
                // 50 ms that is about every 5 s.
                if (yawScale == 0)
                {
                    if (antiSpam == 0)
                    {
                        logMessage("Sending Command GET CONFIG (b)");
                        dongle.setCommandReport(Dongle.CMD_GET_CONFIG, 0);
                        antiSpam = 100;
                    }
                    else antiSpam--;

                }
                // While paused, nothing below runs, so no report is read and a disconnect is not
                // detected through this path.
                if (joyThreadPaused) return;
                // The angle fields are stored shifted by 180, so a stored 190 shows as 10.0.
                tbYaw.Text = (tbYawVal - 180).ToString("0.0");
                tbPitch.Text = (tbPitchVal - 180).ToString("0.0");
                tbRoll.Text = (tbRollVal - 180).ToString("0.0");



                // A failed read of the auxiliary report is what returns the form to DISCONNECTED,
                // in the else branch at the end of this method.
                if (dongle.getAUXFeatureReport())
                {


                    // Tab-separated debug row: time, heading, three gyro, three accel and three
                    // raw magnetometer values, then yaw, pitch and roll.
                    if (cbDBX.Checked)
                        debugFile.WriteLine(DateTime.Now.ToString("HH:mm:ss") + "\t" + magHeading + "\t" + dongle.auxReport.gyro[0] + "\t" + dongle.auxReport.gyro[1] + "\t" + dongle.auxReport.gyro[2] + "\t" + dongle.auxReport.accel[0] + "\t" + dongle.auxReport.accel[1] + "\t" + dongle.auxReport.accel[2] + "\t" + dongle.auxReport.magRaw[0] + "\t" + dongle.auxReport.magRaw[1] + "\t" + dongle.auxReport.magRaw[2] + "\t" + (tbYawVal - 180) + "\t" + (tbPitchVal - 180) + "\t" + (tbRollVal - 180));

					// Each axis is an exponential moving average that keeps 80% of the old value
					// and adds 20% of the new reading. Starting from 0, a steady reading of 100
					// gives 20 and then 36.
					gyroX = (gyroX * 80+20*dongle.auxReport.gyro[0])/100;
					gyroY = (gyroY * 80 + 20 * dongle.auxReport.gyro[1]) / 100;
					gyroZ = (gyroZ * 80 + 20 * dongle.auxReport.gyro[2]) / 100;
					accelX = (accelX * 80 + 20 * dongle.auxReport.accel[0]) / 100;
					accelY = (accelY * 80 + 20 * dongle.auxReport.accel[1]) / 100;
					accelZ = (accelZ * 80 + 20 * dongle.auxReport.accel[2]) / 100;

					// Every buffer written in this block is indexed by magSamples. That index
					// advances only when a sample is accepted below, so until then each tick
					// overwrites the same slot.
					accels[magSamples] = new Vector3D(dongle.auxReport.accel[0], dongle.auxReport.accel[1], dongle.auxReport.accel[2]);

					// motions stores the filtered gyro magnitude, while tbMotion shows its square.
					// A filtered gyro of (3, 4, 0) stores 5 but displays 25.
					motions[magSamples] = Math.Sqrt(gyroX*gyroX+gyroY*gyroY+gyroZ*gyroZ);
					tbMotion.Text = ((gyroX * gyroX + gyroY * gyroY + gyroZ * gyroZ)).ToString("0");
					tbGyroX.Text = gyroX.ToString("0");
					tbGyroY.Text = gyroY.ToString("0");
					tbGyroZ.Text = gyroZ.ToString("0");
					tbAccX.Text = accelX.ToString("0");
					tbAccY.Text = accelY.ToString("0");
					tbAccZ.Text = accelZ.ToString("0");
					// Any deviceStatus past the end of statusLookup maps to its last entry.
					string statusString = statusLookup[Math.Min(dongle.auxReport.deviceStatus,statusLookup.Length-1)];
                    // Status changes drive the state only on wireless units. Entering UNPAIRED
                    // starts pairing, SLEEPING to NO SIGNAL is left alone by the empty statement,
                    // and BIAS changes nothing. Any other change sets CONNECTION_LOST. The
                    // deviceStatus checks further down can replace that in the same tick, for
                    // example with EDTRACKER_FOUND when deviceStatus is 2.
                    if (statusString != tbDevStatus.Text && !dongle.wired)
                    {
                        if (statusString == "UNPAIRED" )
							setMyState(myStateType.PAIRING);
						else if(tbDevStatus.Text =="SLEEPING" && statusString=="NO SIGNAL"); //don't reset as we appear to be Waking Up
						else if(statusString!="BIAS") setMyState(myStateType.CONNECTION_LOST);

                        this.tbDevStatus.Text = statusLookup[Math.Min(dongle.auxReport.deviceStatus, statusLookup.Length - 1)];
                        logMessage("Status:" + statusString);
                    }

                    // waitingForBias is a countdown. Values above 1 drop by one per tick, a
                    // deviceStatus of 1 pins it at 1, and a deviceStatus of 2 ends the wait only
                    // once it is below 2. Starting at 20 with status 2 throughout, the wait ends
                    // on the 19th tick, when the decrement brings it to 1.
                    if (waitingForBias > 0)
                    {
                        if (waitingForBias > 1) waitingForBias--;
                        if (dongle.auxReport.deviceStatus == 1)
                            waitingForBias = 1;
                        if (dongle.auxReport.deviceStatus == 2 && waitingForBias < 2)
                        {
                            waitingForBias = 0;
                            // The counter is cleared even when there is no bias dialog, but the
                            // hide, log and state change happen only when fCalBias exists.
                            if (fCalBias != null)
                            {
                                fCalBias.Hide();
                                logMessage("Auto Gyro Calibration Complete");
                                setMyState(myStateType.EDTRACKER_FOUND);
                            }

                        }
                    }
                    // Status 3 enters the sleeping state once; later ticks with the same status do
                    // nothing here.
                    if (dongle.auxReport.deviceStatus == 3)
                    {
                        if (myState != myStateType.EDTRACKER_SLEEPING)
                        {
                            setMyState(myStateType.EDTRACKER_SLEEPING);

                            if (!calComplete)
                            {
                                pbHead.Show();

                            }
                        }
                    }
                    else
                        if (dongle.auxReport.deviceStatus == 2 && myState != myStateType.EDTRACKER_FOUND)
                        {
                            setMyState(myStateType.EDTRACKER_FOUND);

                            if (!calComplete)
                            {
                                gbConfig.Enabled = false;
								gbMagCalib.Enabled = false;
								menuItem1.Enabled = false;
                                groupBoxA5.Enabled = true;
                                logMessage("Checking for Config Feature Report");
                                if (dongle.getConfigFeatureReport())
                                {
                                    Console.WriteLine("got config!");

                                    logMessage("Received Config Feature Report");
                                    // Version byte layout: bit 7 is the beta flag, bits 4 to 6 are
                                    // the major number and bits 0 to 3 the minor number. For
                                    // example, 0x93 shows as "1.3 Beta".
                                    majVersion = (dongle.configReport.version & 0x70) >> 4;
                                    minVersion = dongle.configReport.version & 0x0F;
                                    bool beta = (dongle.configReport.version & 0x80) != 0;

                                    tbProdVersion.Text = majVersion.ToString("0") + "." + minVersion.ToString("0");
                                    if (beta)
                                        tbProdVersion.Text = tbProdVersion.Text + " Beta";

									// Only wired units with firmware 1.0 to 1.2 get this warning.
									if (majVersion == 1 && minVersion < 3 && dongle.wired)
									{
										MessageBox.Show("Your EDTracker Pro is using a version of the firmware which requires it to be used with the screws facing upwards. When calibrating or mounting the EDTracker please place 'screws-up'","Attention",MessageBoxButtons.OK,MessageBoxIcon.Exclamation); 
									}

									// setWizardWelcome sends the same command again, so while the
									// wizard is unfinished it goes out twice.
									if (wizState != wizardState.COMPLETE)
                                    {
                                        logMessage("Sending Command Full Data Out");
                                        dongle.setCommandReport(Dongle.CMD_FULL_DATA_OUT, 0);
                                    }
                                }
								// This runs even when the config report could not be read.
								setWizardWelcome();
							}

                        }
                    // noData counts consecutive ticks with status 4; any other status resets it
                    // and records the time of the last good report.
                    if (dongle.auxReport.deviceStatus == 4)
                        noData++;
                    else
                    {
                        noData = 0;
                        tbNTC.Text = DateTime.Now.ToString("HH:mm:ss");
                    }

                    rfCount = dongle.auxReport.rfCount;
                    // The cast wraps the count for display, so 65537 shows as 1.
                    tbRFMessageRate.Text = ((UInt16)rfCount).ToString();
                    tbSessionID.Text = dongle.auxReport.sessionID.ToString();
					
					// Bit 0 of chargeStatus gives the charge state; bits 1 to 7 carry the
					// temperature reading used below.
					if ((dongle.auxReport.chargeStatus & 0x01) == 0)
						tbChargeStatus.Text = "Charging";
					else
                        tbChargeStatus.Text = "Charged";

                    // The float cast makes the division fractional. A raw value of 3220 gives
                    // (3220 - 70) / 750 = 4.2.
                    float voltage = (float)(dongle.auxReport.voltage - 70) / 750;

                    // A jump of more than 5% either way is taken at once; smaller changes are
                    // blended in at 0.1% per tick. With battVoltage at 4.0, a reading of 4.1 moves
                    // it to 4.0001, but a reading of 4.3 replaces it. A battVoltage of 0 makes any
                    // positive reading count as a jump.
                    if (voltage > battVoltage * 1.05 || voltage < battVoltage * 0.95)
                        battVoltage = voltage;
                    else
                        battVoltage = battVoltage * 0.999f + voltage * 0.001F;

                    tbVoltage.Text = battVoltage.ToString("0.00");

                    // Masking off bit 0 and doubling scales the seven temperature bits;
                    // chargeStatus 0x81 gives 0x80 * 2 = 256.
                    UInt16 rawtemp = (UInt16)((dongle.auxReport.chargeStatus & 0xFE) * 2);
                    // The log of a value derived from the raw reading feeds the Steinhart–Hart
                    // form 1 / (A + B·x + C·x³), which yields kelvin. Subtracting 273.15 then
                    // converts the result to Celsius.
                    float temperature = (float)Math.Log(35000 / (1023.0f / rawtemp - 1.0f));
                    temperature = (1 / (0.0011253f + (0.0002347f * temperature) + (0.0000000856635f * temperature * temperature * temperature)));
                    temperature = temperature - 273.15f;
                    // Ceiling rounds upward to a half degree: 23.1 becomes 46.2, then 47, then
                    // 23.5.
                    temperature = (float)Math.Ceiling(temperature * 2) / 2; //round off to the nearest half degree C
										
					// The voltage field is also read as an angle, divided by 182 and wrapped into
					// -180..180, so 40000 gives about 219.8 and then -140.2. Wired units show this
					// value in tbVoltage, replacing the battery voltage written above.
					double packing = dongle.auxReport.voltage / 182D;					
                    if (packing > 180) packing -= 360;
					if (dongle.wired)
						tbVoltage.Text = packing.ToString("+0.00;-0.00");
                   // The heading uses the same scaling and wrap, so a raw 49140 gives 270, shown
                   // as -90.
                   magHeading = (float)(dongle.auxReport.magHeading) / 182;
                    if (magHeading > 180) magHeading -= 360;
                    magHeadings[magSamples] = magHeading;
                    // magHeadingSTD is a separate 200-slot ring. After its first full pass,
                    // magSTDReady stays true and checkDev runs on every tick.
                    magHeadingSTD[magSTDindex] = magHeading;

                    if (magSTDindex == 199)
                    {
                        magSTDindex = 0;
                        magSTDReady = true;
                    }
                    else
                        magSTDindex++;

                    if (magSTDReady)
                    {
                        float stddev = checkDev();

                        tbSTDEV.Text = stddev.ToString("0.00");
                        // SDEV2 is tested first, so a spread above it shows salmon even if it also
                        // exceeds SDEV1; a spread above neither shows green.
                        if (stddev > SDEV2)
                            tbHeading.BackColor = Color.LightSalmon;
                        else
                            if (stddev > SDEV1)
                                tbHeading.BackColor = Color.LightYellow;
                            else
                                tbHeading.BackColor = Color.LightGreen;
                    }
                    else
                        tbHeading.BackColor = Color.White;

                    // A slower 90/10 moving average of the heading, kept alongside the raw heading
                    // displayed next.
                    magHeadingSmoothed = magHeadingSmoothed * 0.9f + magHeading * 0.1f;

					tbHeading.Text = magHeading.ToString("+0.00;-0.00");
					
					// The min/max boxes are repainted yellow on every report, so the green that
					// doSaveMagCal sets lasts only until the next report.
					tbMinX.BackColor = Color.Yellow;
                    tbMaxX.BackColor = Color.Yellow;

					tbMinY.BackColor = Color.Yellow;
						tbMaxY.BackColor = Color.Yellow;

					tbMinZ.BackColor = Color.Yellow;
						tbMaxZ.BackColor = Color.Yellow;

						 
					Vector3D v0;
					Vector3D v1;

					magPoints[magSamples].X = dongle.auxReport.magRaw[0];
						magPoints[magSamples].Y = dongle.auxReport.magRaw[1];
						magPoints[magSamples].Z = dongle.auxReport.magRaw[2];

					// magPointsCal receives the gyro readings, not magnetometer values.
					magPointsCal[magSamples].X = dongle.auxReport.gyro[0];
					magPointsCal[magSamples].Y = dongle.auxReport.gyro[1];
					magPointsCal[magSamples].Z = dongle.auxReport.gyro[2];

					// Accelerometer counts are divided by 16384, so a reading of 16384 becomes
					// 1.0.
					dmpPoints[magSamples].X = dongle.auxReport.accel[0] / 16384D;
						dmpPoints[magSamples].Y = dongle.auxReport.accel[1] / 16384D;
						dmpPoints[magSamples].Z = dongle.auxReport.accel[2] / 16384D;

						this.tbRawMagX.Text = dongle.auxReport.magRaw[0].ToString("0");
						this.tbRawMagY.Text = dongle.auxReport.magRaw[1].ToString("0");
						this.tbRawMagZ.Text = dongle.auxReport.magRaw[2].ToString("0");

					// ms1 is the previous slot. The ring uses slots 0 to 1998, so the slot before
					// 0 is 1998.
					int ms1;
					// Before any sample has been kept there is no previous point to compare with,
					// so the first counted sample skips the spike and angle checks.
					if(magSamplesHWM>0)
					{
						ms1 = magSamples -1;
						if(ms1<0)
							ms1=1998;

					v0 = new Vector3D(magPoints[magSamples].X , magPoints[magSamples].Y , magPoints[magSamples].Z);

					//Length is radius; radius sums the lengths of radiusSamples ticks
						radius+= v0.Length;
						// The running mean includes every reading, rejected ones too, so a burst
						// of spikes raises the threshold they are judged against.
						radiusSamples++;
                        
						//reject spikes and distortions
						if(v0.Length<2*(radius/radiusSamples))
						{

							// Reached only when the length is under twice the running mean. With a
							// mean of 400, a point of length 900 is dropped and updates neither
							// the limits nor the count.
							v1 = new Vector3D(magPoints[ms1].X,magPoints[ms1].Y,magPoints[ms1].Z);
							// AngleBetween returns degrees. The sample is counted only if five
							// times the turn since the last kept point exceeds magSensitivity;
							// with magSensitivity at 10, the turn must exceed 2 degrees.
							double angle = Math.Abs(Vector3D.AngleBetween(v0,v1));
							// The limits track every non-spike reading, whether or not counting is
							// on and whether or not the angle test passes.
							minMagX = Math.Min(minMagX, magPoints[magSamples].X );
							maxMagX = Math.Max(maxMagX, magPoints[magSamples].X );
							minMagY = Math.Min(minMagY, magPoints[magSamples].Y );
							maxMagY = Math.Max(maxMagY, magPoints[magSamples].Y );
							minMagZ = Math.Min(minMagZ, magPoints[magSamples].Z );
							maxMagZ = Math.Max(maxMagZ, magPoints[magSamples].Z );

							tbMinX.Text = minMagX.ToString("F0");
							tbMaxX.Text = maxMagX.ToString("F0");
							tbMinY.Text = minMagY.ToString("F0");
							tbMaxY.Text = maxMagY.ToString("F0");
							tbMinZ.Text = minMagZ.ToString("F0");
							tbMaxZ.Text = maxMagZ.ToString("F0");


								if ( angle*5 > magSensitivity && counting)
								{
									// pbCount2 advances in step with magSamples, one step per kept
									// sample.
									magSamples++;
									pbCount2.Value++;
								}
							}
					}
					else
					{
						if (counting)
						{
							magSamples++;
							pbCount2.Value++;
						}
					}

					// Calibration can be saved once the high-water mark reaches 900 samples.
					int completionSamples = 900;
					if (magSamplesHWM < completionSamples)
					{

						btSaveMagCal.Enabled = false;
					}
					else
					{
						btSaveMagCal.Enabled = true;
						// magSamplesHWM is updated after this check, so the wizard auto-saves on
						// the tick after the 900th sample. It fires only once, because
						// doSaveMagCal resets magSamplesHWM to 0 and switches counting off.
						if (wizState == wizardState.CALIBRATE && (magSamplesHWM == completionSamples))
						{
							System.Media.SystemSounds.Exclamation.Play();
							doSaveMagCal();
                            // Subtracting one skips the prompt entry of cbWizOrientation.
                            setImageByOrientation(cbWizOrientation.SelectedIndex - 1);
							tbWizard.Text = @"Please place the headset on your head, look forwards and then Press NEXT.";

							pbCount2.Enabled = false;
							pbCount2.Value = pbCount2.Maximum;
							counting = false;
							btSaveMagCal.Enabled = false;
							btWizNext.Show();
							btWizNext.Enabled = true;
						}
					}
					// Wrapping at 1999 keeps magSamples in 0..1998. Because magSamplesHWM is
					// updated after the wrap, it never exceeds 1998.
					if (magSamples >= 1999)
						magSamples = 0;
					if (magSamples > magSamplesHWM)
						magSamplesHWM = magSamples;




                    // These checkboxes are only ever checked here, never cleared.
                    if (dongle.auxReport.CalibrationDataAvailable != 0)
                    {
                        this.cbCalDataAvailable.Checked = true;
                    }
                      if (dongle.auxReport.OrientatedMatrixAvailable != 0)
                          this.cbOrientMagAvailable.Checked = true;

                    if (dongle.auxReport.RawMagMatrixAvailable != 0)
                        this.cbRawMagAvailable.Checked = true;


                    if (dongle.auxReport.ChannelDataAvailable != 0)
                        this.cbChanDataAvailable.Checked = true;

                    // At most one follow-up report is read per tick. The config report is read
                    // when calibration data is flagged, otherwise the channel report, otherwise
                    // the magnetometer matrix when both matrix flags are set.
                    if (dongle.auxReport.CalibrationDataAvailable != 0)
                    {
                        logMessage("Checking for Config Feature Report");
                        if (dongle.getConfigFeatureReport())
                        {
                            Console.WriteLine("got config!");

                            logMessage("Received Config Feature Report");
                            majVersion = (dongle.configReport.version & 0x70) >> 4;
                            minVersion = dongle.configReport.version & 0x0F;
                            bool beta = (dongle.configReport.version & 0x80) != 0;

                            tbProdVersion.Text = majVersion.ToString("0") + "." + minVersion.ToString("0");
                            if (beta)
                                tbProdVersion.Text = tbProdVersion.Text + " Beta";

							// Masking the beta bit leaves the major and minor numbers as one byte,
							// so anything below 1.2 (0x12) counts as screws-up. For example, 0x91
							// (beta 1.1) qualifies.
							if ((dongle.configReport.version & 0x7F) < 0x12)
							{
								screwsUp = true;
								try
								{
									// Entry 0 is the prompt, so the two side mounts are 5 and 6.
									// Removes the higher index first so that index 5 still names
									// the same item. Once the list has fewer than seven items,
									// RemoveAt(6) throws and the catch absorbs it, so repeating
									// this on later ticks changes nothing.
									cbWizOrientation.Items.RemoveAt(6);
									cbWizOrientation.Items.RemoveAt(5);
								}
							catch (Exception ex)
							{
								Console.WriteLine(ex.Message);
							}
							}

                            // Orientation values of 6 or more fall back to 0; if the index is
                            // still rejected, 1 is used.
                            try { cbOrientation.SelectedIndex = dongle.configReport.orientation>=6?0:dongle.configReport.orientation; }
                            catch { cbOrientation.SelectedIndex = 1;  }

                            // Raw scales are divided by 4, so a raw 10 becomes 2.5.
                            yawScale = dongle.configReport.yawScale / 4.0f ;
                            pitchScale = dongle.configReport.pitchScale / 4.0f ;
                            rollScale = dongle.configReport.rollScale / 4.0f ;

                            yawScaleExp = dongle.configReport.expYawScale / 4.0f;
                            pitchScaleExp = dongle.configReport.expPitchScale / 4.0f;
                            rollScaleExp = dongle.configReport.expRollScale / 4.0f;

                              // Any positive outputOff turns the data toggle off.
                              dataToggleOff = dongle.configReport.outputOff>0;
                            // The smoothing percentage is (LPF / 32767)^4 × 100 plus 0.5,
                            // truncated. An LPF of 32767 gives 100, and 16384 gives about 6.75,
                            // truncated to 6.
                            outputLPF = (int)(Math.Pow(((float)dongle.configReport.LPF /32767),4)*100+0.5); // as % 

                            // Channel numbers map to combo entries in steps of three. Channel 12
                            // selects index 3, while channels 0 to 2 give -1, which clears the
                            // selection. The bound checked is MaxDropDownItems, not the item
                            // count.
                            if (dongle.configReport.channel / 3 < cbRFChannel.MaxDropDownItems)
                                cbRFChannel.SelectedIndex = dongle.configReport.channel / 3 - 1;
                            else
                                cbRFChannel.SelectedIndex = 0;
                            // A scaleMode of 0 or 1 selects that entry and 2 or more selects entry
                            // 0, while expScaleMode is true for every non-zero value.
                            cbRespMode.SelectedIndex = dongle.configReport.scaleMode >= 2 ? 0: dongle.configReport.scaleMode;
                            expScaleMode = dongle.configReport.scaleMode == 0 ?  false : true;

                            // The sliders hold twice the exponential scale but four times the
                            // linear one, so a scale of 2.5 sets 5 or 10. minmax receives each
                            // slider along with its value.
                            if (expScaleMode)
                            {
                                udPitchScale.Text = pitchScaleExp.ToString("0.00");
                                udYawScale.Text = yawScaleExp.ToString("0.00");
                                sliderYaw.Value = minmax((int)(yawScaleExp * 2), sliderYaw);
                                sliderPitch.Value = minmax((int)(pitchScaleExp * 2), sliderPitch);
                            }
                            else
                            {
                                udPitchScale.Text = pitchScale.ToString("0.00");
                                udYawScale.Text = yawScale.ToString("0.00");
                                sliderYaw.Value = minmax((int)(yawScale * 4), sliderYaw);
                                sliderPitch.Value = minmax((int)(pitchScale *4), sliderPitch);
                            }
                            udSmoothing.Text = outputLPF.ToString();
                            sliderSmoothing.Value = minmax(outputLPF, sliderSmoothing);
                            // Marks startup as over and calls enableSave with false once the
                            // device's own settings are on screen.
                            duringStartup = false;
                            enableSave(false);
                        }
                    }
                    else

                        if (dongle.auxReport.ChannelDataAvailable != 0)
                        {
						    

                            if (dongle.getChannelFeatureReport())
                            {
                                logMessage("EDTracker Found on channel "+ (dongle.channelReport.RFChannel/3));
							setMyState(myStateType.EDTRACKER_FOUND);
                            }
                        // This runs whether or not the channel read succeeded, so a failed read
                        // reuses whatever channelReport already held. The mapping matches the
                        // config branch above.
                        if (dongle.channelReport.RFChannel / 3 < cbRFChannel.MaxDropDownItems)
                                cbRFChannel.SelectedIndex = dongle.channelReport.RFChannel / 3 - 1;
                            else
                                cbRFChannel.SelectedIndex = 0;
                        }
                        else
                        {
                            if (dongle.auxReport.OrientatedMatrixAvailable != 0 && dongle.auxReport.RawMagMatrixAvailable != 0)
                            {
                                if (dongle.getMagFeatureReport())
                                {
                                    Console.WriteLine("got mag !");

                                    tbMagMat1.Text = (dongle.magReport.magRawMatrix[0] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat2.Text = (dongle.magReport.magRawMatrix[1] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat3.Text = (dongle.magReport.magRawMatrix[2] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat4.Text = (dongle.magReport.magRawMatrix[3] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat5.Text = (dongle.magReport.magRawMatrix[4] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat6.Text = (dongle.magReport.magRawMatrix[5] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat7.Text = (dongle.magReport.magRawMatrix[6] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat8.Text = (dongle.magReport.magRawMatrix[7] / HMCSCALEFACTOR2).ToString("0.000");
                                    tbMagMat9.Text = (dongle.magReport.magRawMatrix[8] / HMCSCALEFACTOR2).ToString("0.000");

                                    // Offsets are divided by HMCSCALEFACTOR, while the matrix
                                    // above uses HMCSCALEFACTOR2.
                                    tbOffX.Text = (dongle.magReport.magOffsets[0] / HMCSCALEFACTOR).ToString("0.00");
                                    tbOffY.Text = (dongle.magReport.magOffsets[1] / HMCSCALEFACTOR).ToString("0.00");
                                    tbOffZ.Text = (dongle.magReport.magOffsets[2] / HMCSCALEFACTOR).ToString("0.00");

                                    mOffX = dongle.magReport.magOffsets[0] / HMCSCALEFACTOR;
                                    mOffY = dongle.magReport.magOffsets[1] / HMCSCALEFACTOR;
                                    mOffZ = dongle.magReport.magOffsets[2] / HMCSCALEFACTOR;
                                    magOffsets[0] = dongle.magReport.magOffsets[0] / HMCSCALEFACTOR;
                                    magOffsets[1] = dongle.magReport.magOffsets[1] / HMCSCALEFACTOR;
                                    magOffsets[2] = dongle.magReport.magOffsets[2] / HMCSCALEFACTOR;
                                    // The nine matrix values are row-major: element i goes to row
                                    // i / 3 and column i % 3, so element 5 lands in [1, 2].
                                    rawMagCalibMatrix[0, 0] = dongle.magReport.magRawMatrix[0] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[0, 1] = dongle.magReport.magRawMatrix[1] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[0, 2] = dongle.magReport.magRawMatrix[2] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[1, 0] = dongle.magReport.magRawMatrix[3] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[1, 1] = dongle.magReport.magRawMatrix[4] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[1, 2] = dongle.magReport.magRawMatrix[5] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[2, 0] = dongle.magReport.magRawMatrix[6] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[2, 1] = dongle.magReport.magRawMatrix[7] / HMCSCALEFACTOR2;
                                    rawMagCalibMatrix[2, 2] = dongle.magReport.magRawMatrix[8] / HMCSCALEFACTOR2;
                                    // magDataValid is set whenever a matrix is loaded, whatever
                                    // its values.
                                    magDataValid = true;
                                    if (calComplete)
                                    {
                                        // A first element of exactly 1 or 0 is shown as not
                                        // calibrated.
                                        if (rawMagCalibMatrix[0, 0] != 1 && rawMagCalibMatrix[0, 0] != 0)
                                            {
                                            pbMag.Load("./anims/MagCalOK.png");
                                            pbMag.Show();
                                        }
                                        else
                                        {
                                            pbMag.Load("./anims/MagCalNotOK.png");
                                            pbMag.Show();
                                        }
                                    }

                                }
                            }
                        }
                }
            else
            {
                // Any failed auxiliary read ends up here. Setting antiSpam to 0 with the slower
                // 500 ms interval makes the next tick attempt a reconnect at once.
                setMyState(myStateType.DISCONNECTED);
                antiSpam = 0;
                dTimer.Interval = 500;
                if (!calComplete)
                {
                    pbHead.Load("./anims/insertusb.gif");
                    pbHead.Show();
                    pbHead.Enabled = true;
                }
            }
            }
        }
        /// <summary>
        /// Puts the wizard at its first step. It hides the orientation choice and back button,
        /// shows the flat-placement picture from imageBase on the magnetometer tab, sets wizState
        /// to WELCOME and asks the device for full data output.
        /// </summary>
        private void setWizardWelcome()
        {

            cbWizOrientation.Enabled= false;
			lbWizOrientation.Visible = false;
			cbWizOrientation.Visible = false;
            btWizPrevious.Enabled = false;
			btWizPrevious.Visible = false;
            pbHead.Enabled = false;
            pbHead.Hide();
            pbMag.Show();
			pbMag.Load(imageBase + "edtrackerFlat.jpg");
			tpMagnetometer.Focus();
			signal.SelectedTab = tpMagnetometer;
			tbWizard.Text = "Welcome to the First Time Calibration Wizard\nPlease place your EDTracker flat on the table and click NEXT when ready.";
			tbWizard.Visible = true;
            tbWizard.Show();
            btWizNext.Enabled = true;
            btWizNext.Visible = true;
            btWizNext.Text = "Next";
            wizState = wizardState.WELCOME;

            logMessage("Sending Command Full Data Out");
            dongle.setCommandReport(Dongle.CMD_FULL_DATA_OUT, 0);

        }

        /// <summary>
        /// Writes a fresh EDTracker.log in the user's Personal folder, overwriting any earlier one.
        /// The log holds the connection state, the known config and the last magnetometer report,
        /// and the user is then offered Notepad to view it.
        /// </summary>
        private void menuItemSaveLog_clicked(Object sender, EventArgs e)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string logFile = Path.Combine(path, "EDTracker.log");

            StreamWriter sw = new StreamWriter(logFile);

            sw.WriteLine("EDTracker Log ");
            sw.WriteLine("-------------");
            sw.WriteLine("");

			sw.WriteLine("Region : " + RegionInfo.CurrentRegion.ToString()); 
            // UtcNow is already UTC, so ToUniversalTime returns it unchanged.
            sw.WriteLine("Date/Time : " + DateTime.UtcNow.ToUniversalTime()); 
            sw.WriteLine("");

            sw.WriteLine("Device : " + devinfo);
            sw.WriteLine("Status : " + myState.ToString());
            sw.WriteLine("");

			sw.WriteLine(Assembly.GetExecutingAssembly().GetName().Name + " Version " + Assembly.GetExecutingAssembly().GetName().Version);
            sw.WriteLine("");

            sw.WriteLine("Known Config:");
            sw.WriteLine("Orientation : " + orientation);
            sw.WriteLine("Pitch Scale : " + pitchScale.ToString());
            sw.WriteLine("Yaw Scale : " + yawScale.ToString());
            sw.WriteLine("Exp Pitch Scale: " + pitchScaleExp.ToString());
            sw.WriteLine("Exp Yaw Scale : " + yawScaleExp.ToString());
            sw.WriteLine("Smoothing  : " + udSmoothing.Text);
            sw.WriteLine("Scale Mode : " + (dongle.configReport.scaleMode == 0 ? "Linear" : "Exponential"));
			// The RF channel is logged only for wireless units.
			if(!dongle.wired)
				sw.WriteLine("RF Channel: " + dongle.configReport.channel);

            sw.WriteLine("");
            sw.WriteLine("Mag Calibration:");
            sw.WriteLine("Offset X : " + (dongle.magReport.magOffsets[0] / HMCSCALEFACTOR));
            sw.WriteLine("Offset Y : " + (dongle.magReport.magOffsets[1] / HMCSCALEFACTOR));
            sw.WriteLine("Offset Z : " + (dongle.magReport.magOffsets[2] / HMCSCALEFACTOR));
            sw.WriteLine("");
            sw.WriteLine("Raw Transformation Matrix:");
            // The raw matrix is copied from the text boxes at three decimals; the rotated one
            // below is recomputed from the same magRawMatrix at two decimals.
            sw.WriteLine(tbMagMat1.Text + "\t" + tbMagMat2.Text + "\t" + tbMagMat3.Text);
            sw.WriteLine(tbMagMat4.Text + "\t" + tbMagMat5.Text + "\t" + tbMagMat6.Text);
            sw.WriteLine(tbMagMat7.Text + "\t" + tbMagMat8.Text + "\t" + tbMagMat9.Text);
            sw.WriteLine("");
            sw.WriteLine("Rotated Transformation Matrix:");
            sw.WriteLine((dongle.magReport.magRawMatrix[0] / HMCSCALEFACTOR2).ToString("0.00") + "\t" + (dongle.magReport.magRawMatrix[1] / HMCSCALEFACTOR2).ToString("0.00") + "\t" + (dongle.magReport.magRawMatrix[2] / HMCSCALEFACTOR2).ToString("0.00"));
            sw.WriteLine((dongle.magReport.magRawMatrix[3] / HMCSCALEFACTOR2).ToString("0.00") + "\t" + (dongle.magReport.magRawMatrix[4] / HMCSCALEFACTOR2).ToString("0.00") + "\t" + (dongle.magReport.magRawMatrix[5] / HMCSCALEFACTOR2).ToString("0.00"));
            sw.WriteLine((dongle.magReport.magRawMatrix[6] / HMCSCALEFACTOR2).ToString("0.00") + "\t" + (dongle.magReport.magRawMatrix[7] / HMCSCALEFACTOR2).ToString("0.00") + "\t" + (dongle.magReport.magRawMatrix[8] / HMCSCALEFACTOR2).ToString("0.00"));
            sw.WriteLine("---END---");
            sw.Close();
			if (MessageBox.Show("log file created in" + path + System.Environment.NewLine + "Would you like to view it now?", "Log File Saved", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Notepad is started from a thread-pool thread, off the UI thread.
				ThreadPool.QueueUserWorkItem(a =>
				{
					System.Diagnostics.Process.Start("notepad.exe", logFile);
				});
			}
		}

        /// <summary>
        /// Hide is skipped when the debug form was never created or is already disposed, since a
        /// disposed form cannot be hidden.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
           if (debugForm == null) return;
            if (debugForm.IsDisposed) return;
            debugForm.Hide();           
        }
        /// <summary>
        /// Stops sample collection, fits the collected points and sends the result. Selection 0
        /// uses fitMinMax and any other selection uses fitEllipsoid; each receives magPoints,
        /// magSamplesHWM as the count of filled slots, and the magOffsets and rawMagCalibMatrix
        /// arrays before sendMagCal runs. The counters are cleared only after the fit, because the
        /// fit needs magSamplesHWM.
        /// </summary>
        private void doSaveMagCal()
        {
            counting = false;
            pbCount2.Enabled = false;
            pbCount2.Value = 0;
            tbMinX.BackColor = Color.LightGreen;
            tbMaxX.BackColor = Color.LightGreen;
            tbMinY.BackColor = Color.LightGreen;
            tbMaxY.BackColor = Color.LightGreen;
            tbMinZ.BackColor = Color.LightGreen;
            tbMaxZ.BackColor = Color.LightGreen;

			if (cbMagCalMethod.SelectedIndex != 0)
                magCloud2.fitEllipsoid(magPoints, magSamplesHWM, magOffsets, rawMagCalibMatrix);
            else
                magCloud2.fitMinMax(magPoints, magSamplesHWM, magOffsets, rawMagCalibMatrix);

			magDataValid = true;
            sendMagCal();
            logMessage("Mag Calibration Saved using " + (cbMagCalMethod.SelectedIndex == 0 ? "Standard" : "Alt"));
            magSamplesHWM = 0;
            magSamples = 0;

            btSaveMagCal.Enabled = false;
        }

        /// <summary>
        /// Manual save: restores the fast interval, hides pbMag, runs the shared save and then
        /// sends the command for minimal data output.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            dTimer.Interval = 50;
            pbMag.Enabled = false;
            pbMag.Hide();
            doSaveMagCal();

            logMessage("Sending Command Min Data Out");
            dongle.setCommandReport(Dongle.CMD_MIN_DATA_OUT, 0);
		}
	}
}
