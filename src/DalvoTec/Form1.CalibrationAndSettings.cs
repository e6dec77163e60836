/*
 * Calibrates the magnetometer from collected sample points and handles the tracker's settings,
 * device commands and firmware flashing from the main form's controls. btTiltAdjust_Click reads
 * magPoints up to magSamplesHWM and fits a plane to them. It then levels and re-centres the points
 * into magPointsCal, squashes their long axis toward a circle, stores magOffsets and logs every
 * point through savePointsToFile. sendMagCal combines rawMagCalibMatrix with the mounting rotation
 * set by cbOrientation_SelectedIndexChanged (orientationAngle and sideFlip) and sends scaled
 * integers through dongle.magReport. The scale handlers keep each numeric box, its slider and the
 * linear or exponential scale field in step, with the slider at four times a linear scale or twice
 * an exponential one.
 */
using System;
using System.Windows.Forms;
using System.Windows.Media.Media3D;
using System.Threading;
using System.IO;
using MathNet.Numerics.LinearAlgebra;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
using System.Net;
using System.Windows.Media;
using System.Windows.Controls;
using System.Drawing;
using static System.Math;
using FlatTabControl;
using RaldeLor;
using System.Reflection;

namespace DalvoTec
{
    public partial class Form1 : Form
    {

        private void btTiltAdjust_Click(object sender, EventArgs e)
        {
            // Sentinel extremes for the levelled X, Y and Z ranges; any real sample replaces them
            // on the first comparison.
            double minVal = 99999.9, maxVal = -99999.99, minMag = 99999.9, maxMag = -99999.99, minMag2 = 99999.9, maxMag2 = -99999.99;
            Vector3D v1, v2, v3;
            // Stays at +Z if no trial plane ever beats the starting error, so the later rotation
            // is then by zero degrees.
            bestNorm = new Vector3D(0, 0, 1);
            double A, B, C, D;
            double rmsError = 99999999.0, rmsTemp;

            // Random plane fitting: 1000 trials, each through three randomly picked samples,
            // keeping the plane with the smallest summed distance to all samples.
            Random rand = new Random();
            for (int loop = 1; loop <= 1000; loop++)
            {
                int i = 0;

                // Use 3 random points
                v1 = magPoints[rand.Next(1, magSamplesHWM - 1)];
                v2 = magPoints[rand.Next(1, magSamplesHWM - 1)];
                v3 = magPoints[rand.Next(1, magSamplesHWM - 1)];

                A = (v2.Y - v1.Y) * (v3.Z - v1.Z) - (v3.Y - v1.Y) * (v2.Z * v1.Z);
                B = (v2.Z - v1.Z) * (v3.X - v1.X) - (v3.Z - v1.Z) * (v2.X * v1.X);
                C = (v2.X - v1.X) * (v3.Y - v1.Y) - (v3.X - v1.X) * (v2.Y * v1.Y);
                D = -(A * v1.X + B * v1.Y + C * v1.Z);

                Console.WriteLine("Plane Eq " + A.ToString() + " " + B.ToString() + " " + C.ToString() + " " + D.ToString());

                // The plane normal is the cross product of two edges of the triangle. If the three
                // picks coincide or lie on a line it is a zero vector, Normalize yields NaN, and
                // the NaN error below never compares as smaller, so that trial is dropped.
                Vector3D e1 = Vector3D.Subtract(v2, v1);
                Vector3D e2 = Vector3D.Subtract(v3, v1);
                Vector3D norm = Vector3D.CrossProduct(e1, e2);
                norm.Normalize();

                // Forcing a non-negative Z puts every candidate normal in the same hemisphere, so
                // its angle to +Z is at most 90 degrees and a normal and its negation are not
                // treated as different planes.
                if (norm.Z < 0) norm.Negate();

                A = norm.X;
                B = norm.Y;
                C = norm.Z;
                // Plane offset chosen so that v1 lies exactly on the plane with the unit normal as
                // coefficients.
                D = -(A * v1.X + B * v1.Y + C * v1.Z);

                rmsTemp = 0;

                // With a unit normal this is 1, so dist is the signed distance of each sample from
                // the plane.
                double denom = Sqrt(A * A + B * B + C * C);

                for (i = 0; i < magSamplesHWM; i++)
                {
                    double dist = (magPoints[i].X * A + magPoints[i].Y * B + magPoints[i].Z * C + D) / denom;
                    // The score is the sum of absolute distances over all collected samples, and
                    // the lowest sum wins.
                    rmsTemp += Abs(dist);
                }

                if (rmsTemp < rmsError)
                {
                    rmsError = rmsTemp;
                    bestNorm = norm;
                }

            }

            // For a normal (nx, ny, nz) the cross product with (0, 0, -1) is (ny, -nx, 0), a
            // horizontal axis. Turning the normal about it by its angle to +Z lays it on +Z.
            // AngleBetween returns degrees, which is the unit the Quaternion constructor below
            // expects.
            axisOfRotation = Vector3D.CrossProduct(new Vector3D(0, 0, -1), bestNorm);
            axisOfRotation.Normalize();
            angleOfRotation = Vector3D.AngleBetween(new Vector3D(0, 0, 1), bestNorm);

            // The 3D view gets the same axis and angle so it can show the tilt correction.
            magCloud2.matrixFromAxisAngle(axisOfRotation, angleOfRotation);
            // The same rotation levels the points: the fitted plane's normal turns onto Z.
            Matrix3D tilt = Matrix3D.Identity;
            tilt.Rotate(new Quaternion(axisOfRotation, angleOfRotation));

            for (int i = 0; i < magSamplesHWM; i++)
            {
                // Levelled copies go into magPointsCal while magPoints keeps the raw samples, so
                // both can be logged side by side.
                Vector3D levelled = tilt.Transform(magPoints[i]);
                Vector<double> x1 = Vector<double>.Build.DenseOfArray(new double[] { levelled.X, levelled.Y, levelled.Z });
                if (x1[0] > maxVal) maxVal = x1[0];
                if (x1[0] < minVal) minVal = x1[0];
                if (x1[1] > maxMag) maxMag = x1[1];
                if (x1[1] < minMag) minMag = x1[1];
                if (x1[2] > maxMag2) maxMag2 = x1[2];
                if (x1[2] < minMag2) minMag2 = x1[2];

                magPointsCal[i].X = x1[0];
                magPointsCal[i].Y = x1[1];
                magPointsCal[i].Z = x1[2];

            }

            // Calculate mag offsets

            magOffsets[0] = (float)(maxVal - (maxVal - minVal) / 2.0);
            magOffsets[1] = (float)(maxMag - (maxMag - minMag) / 2.0);
            magOffsets[2] = 0;


            for (int i = 0; i < magSamplesHWM; i++)
            {
                magPointsCal[i].X = magPointsCal[i].X - magOffsets[0];
                magPointsCal[i].Y = magPointsCal[i].Y - magOffsets[1];
                magPointsCal[i].Z = magPointsCal[i].Z - magOffsets[2];
            }

            // Now calc long axis
            double xThresh = 0, yThresh = 0, minThresh = 999999.99;
            double maxThresh = 0;

            // Finds the sample farthest from the new centre in the XY plane; its direction is
            // taken as the long axis of the ellipse.
            for (int i = 0; i < magSamplesHWM; i++)
            {
                double len2d = Sqrt(magPointsCal[i].X * magPointsCal[i].X + magPointsCal[i].Y * magPointsCal[i].Y);
                if (len2d > maxThresh)
                {
                    maxThresh = len2d;
                    xThresh = magPointsCal[i].X;
                    yThresh = magPointsCal[i].Y;
                }
                if (len2d < minThresh) minThresh = len2d;
            }

            // Turning by this angle lays the long axis on Y, which the circle correction scales.
            longAxisAngle = PI / 2 - Math.Atan2(yThresh, xThresh);

            // Now rotate by longAxisAngle
            for (int i = 0; i < magSamplesHWM; i++)
            {
                // Standard 2D rotation by longAxisAngle. For a farthest point at (3, 4), atan2
                // gives about 0.927, so the angle is about 0.644 with cos 0.8 and sin 0.6, and the
                // point moves to (0, 5) on +Y.
                double x1 = magPointsCal[i].X;
                double y1 = magPointsCal[i].Y;
                magPointsCal[i].X = x1 * Cos(longAxisAngle) - y1 * Sin(longAxisAngle);
                magPointsCal[i].Y = x1 * Sin(longAxisAngle) + y1 * Cos(longAxisAngle);
            }

            // Calibrate to circle
            // recalc

            maxThresh = 0;
            minThresh = 999999.99;

            for (int i = 0; i < magSamplesHWM; i++)
            {
                double len2d = Sqrt(magPointsCal[i].X * magPointsCal[i].X + magPointsCal[i].Y * magPointsCal[i].Y);
                if (len2d > maxThresh)
                {
                    maxThresh = len2d;
                    xThresh = magPointsCal[i].X;
                    yThresh = magPointsCal[i].Y;
                }
                if (len2d < minThresh) minThresh = len2d;
            }

            // Ratio of shortest to longest horizontal radius, at most 1. For example, radii of 40
            // and 50 give 0.8, and scaling Y moves the long-axis point (0, 50) to (0, 40) so the
            // ellipse approaches a circle.
            longAxisScale = minThresh / maxThresh;

            for (int i = 0; i < magSamplesHWM; i++)
            {
                magPointsCal[i].Y *= longAxisScale;
            }

            // rotate back to local frame of reference
            longAxisAngle = -longAxisAngle;

            for (int i = 0; i < magSamplesHWM; i++)
            {
                double x1 = magPointsCal[i].X;
                double y1 = magPointsCal[i].Y;
                magPointsCal[i].X = x1 * Cos(longAxisAngle) - y1 * Sin(longAxisAngle);
                magPointsCal[i].Y = x1 * Sin(longAxisAngle) + y1 * Cos(longAxisAngle);
            }

            // flatHWM records how many samples this calibration used.
            flatHWM = magSamplesHWM;
            // The log holds raw, calibrated and dmpPoints values for every sample.
            savePointsToFile();
            tbOffX.Text = magOffsets[0].ToString("0.00");
            tbOffY.Text = magOffsets[1].ToString("0.00");
            tbOffZ.Text = magOffsets[2].ToString("0.00");

            Console.WriteLine("Done");
        }

        /// <summary>
        /// Writes one tab-separated line per slot of magPoints: raw XYZ, calibrated XYZ and
        /// dmpPoints XYZ, with a double tab between the groups. It needs magPointsCal and dmpPoints
        /// at least as long as magPoints.
        /// </summary>
        public void savePointsToFile()
        {
            // Up to ten attempts. Each failure adds 10 to fnum, so the next attempt uses a new
            // file name. For example, fnum 3 writes DataPoints3.log, and after one failure it
            // tries DataPoints13.log.
            int tries = 10;
            while (tries > 0)
            {
                try
                {
                    StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DataPoints" + fnum.ToString() + ".log");
                    for (int i = 0; i < magPoints.Length; i++)
                    {
                        sw.WriteLine(magPoints[i].X + "\t" + magPoints[i].Y + "\t" + magPoints[i].Z + "\t\t" +
                            magPointsCal[i].X + "\t" + magPointsCal[i].Y + "\t" + magPointsCal[i].Z + "\t\t" +
                            dmpPoints[i].X + "\t" + dmpPoints[i].Y + "\t" + dmpPoints[i].Z);
                    }
                    sw.Close();
                    // Success ends the loop by zeroing the attempt count.
                    tries = 0;
                }
                catch
                {
                    fnum += 10;
                    tries--;
                }
            }
            // Advances the number after every call, so the next save never overwrites this file.
            fnum++;

        }

        /// <summary>
        /// Builds a rotation from an axis and an angle in radians using the axis-angle (Rodrigues)
        /// formula. The axis is used as given, so it must already be unit length. The translation
        /// terms m[0,3], m[1,3] and m[2,3] are never set and stay zero.
        /// </summary>
        public static Matrix3D GetRotationMatrix(Vector3D axis, double angle)
        {
            // A zero angle returns the identity matrix directly.
            if (angle == 0) return new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
            double x = axis.X;
            double y = axis.Y;
            double z = axis.Z;


            double s = Sin(angle);
            double c = Cos(angle);

            double xx = x * x;
            double yy = y * y;
            double zz = z * z;
            double xy = x * y;
            double xz = x * z;
            double yz = y * z;
            double[,] m = new double[4, 4];

            // m is filled in column-vector layout, with m[1,0] in row 1 and column 0.
            m[0, 0] = xx + (1 - xx) * c;
            m[1, 0] = xy * (1 - c) + z * s;
            m[2, 0] = xz * (1 - c) - y * s;
            m[3, 0] = 0.0;

            m[0, 1] = xy * (1 - c) - z * s;
            m[1, 1] = yy + (1 - yy) * c;
            m[2, 1] = yz * (1 - c) + x * s;
            m[3, 1] = 0.0;

            m[0, 2] = xz * (1 - c) + y * s;
            m[1, 2] = yz * (1 - c) - x * s;
            m[2, 2] = zz + (1 - zz) * c;
            m[3, 2] = 0.0;

            m[3, 0] = 0.0;
            m[3, 1] = 0.0;
            m[3, 2] = 0.0;
            m[3, 3] = 1.0;

            // Passing m column by column gives its transpose, which matches Matrix3D's row-vector
            // convention. For example, axis (0, 0, 1) at PI/2 gives M12 = 1 and M21 = -1, so
            // Transform moves (1, 0, 0) to (0, 1, 0).
            return new Matrix3D(
            m[0, 0], m[1, 0], m[2, 0], m[3, 0],
            m[0, 1], m[1, 1], m[2, 1], m[3, 1],
            m[0, 2], m[1, 2], m[2, 2], m[3, 2],
            m[0, 3], m[1, 3], m[2, 3], m[3, 3]);

        }

        private void sendMagCal()
        {
            MatrixBuilder<double> M = Matrix<double>.Build;
            Matrix<double> mRotZ;
            Matrix<double> calMag;

            // DenseOfColumnArrays treats each inner array as a column, so the rows are (cos, sin,
            // 0), (-sin, cos, 0) and (0, 0, 1). With orientationAngle = PI this is diag(-1, -1,
            // 1), which negates X and Y.
            mRotZ = M.DenseOfColumnArrays(new double[][] {
                        new double[]{ Cos(orientationAngle), -Sin(orientationAngle), 0.0 },
                        new double[]{ Sin(orientationAngle),  Cos(orientationAngle), 0.0 },
                        new double[]{ 0,                                        0,   1.0 }
                        });


            // As columns, these give the rows (0, 0, -1), (0, 1, 0) and (1, 0, 0): X and Z swap,
            // with one sign changed.
            var flip = M.DenseOfColumnArrays(new double[][] {
                        new double[]{ 0.0, 0.0, 1.0 },
                        new double[]{ 0.0, 1.0, 0.0 },
                        new double[]{-1.0, 0.0, 0.0 }
                    });

            // The mounting rotation is applied on the right of the raw calibration matrix, and the
            // side flip after it.
            calMag = rawMagCalibMatrix.Multiply(mRotZ);

            // Both side mounts (sideFlip of -1 or 1) use the same flip; only a zero value skips
            // it.
            if (sideFlip != 0)
                calMag = calMag.Multiply(flip);


            // The boxes show the raw matrix, not the orientation-adjusted one that is also sent.
            tbMagMat1.Text = rawMagCalibMatrix[0, 0].ToString("0.000");
            tbMagMat2.Text = rawMagCalibMatrix[0, 1].ToString("0.000");
            tbMagMat3.Text = rawMagCalibMatrix[0, 2].ToString("0.000");

            tbMagMat4.Text = rawMagCalibMatrix[1, 0].ToString("0.000");
            tbMagMat5.Text = rawMagCalibMatrix[1, 1].ToString("0.000");
            tbMagMat6.Text = rawMagCalibMatrix[1, 2].ToString("0.000");

            tbMagMat7.Text = rawMagCalibMatrix[2, 0].ToString("0.000");
            tbMagMat8.Text = rawMagCalibMatrix[2, 1].ToString("0.000");
            tbMagMat9.Text = rawMagCalibMatrix[2, 2].ToString("0.000");

            tbOffX.Text = magOffsets[0].ToString("0.00");
            tbOffY.Text = magOffsets[1].ToString("0.00");
            tbOffZ.Text = magOffsets[2].ToString("0.00");

            short[] rotMagData = new short[9];
            short[] rawMagData = new short[9];

            // Fixed-point encoding: each element times HMCSCALEFACTOR2, truncated toward zero into
            // a short, so scaled values must fit the 16-bit range.
            rotMagData[0] = (short)(calMag[0, 0] * HMCSCALEFACTOR2);
            rotMagData[1] = (short)(calMag[0, 1] * HMCSCALEFACTOR2);
            rotMagData[2] = (short)(calMag[0, 2] * HMCSCALEFACTOR2);

            rotMagData[3] = (short)(calMag[1, 0] * HMCSCALEFACTOR2);
            rotMagData[4] = (short)(calMag[1, 1] * HMCSCALEFACTOR2);
            rotMagData[5] = (short)(calMag[1, 2] * HMCSCALEFACTOR2);

            rotMagData[6] = (short)(calMag[2, 0] * HMCSCALEFACTOR2);
            rotMagData[7] = (short)(calMag[2, 1] * HMCSCALEFACTOR2);
            rotMagData[8] = (short)(calMag[2, 2] * HMCSCALEFACTOR2);

            rawMagData[0] = (short)(rawMagCalibMatrix[0, 0] * HMCSCALEFACTOR2);
            rawMagData[1] = (short)(rawMagCalibMatrix[0, 1] * HMCSCALEFACTOR2);
            rawMagData[2] = (short)(rawMagCalibMatrix[0, 2] * HMCSCALEFACTOR2);

            rawMagData[3] = (short)(rawMagCalibMatrix[1, 0] * HMCSCALEFACTOR2);
            rawMagData[4] = (short)(rawMagCalibMatrix[1, 1] * HMCSCALEFACTOR2);
            rawMagData[5] = (short)(rawMagCalibMatrix[1, 2] * HMCSCALEFACTOR2);

            rawMagData[6] = (short)(rawMagCalibMatrix[2, 0] * HMCSCALEFACTOR2);
            rawMagData[7] = (short)(rawMagCalibMatrix[2, 1] * HMCSCALEFACTOR2);
            rawMagData[8] = (short)(rawMagCalibMatrix[2, 2] * HMCSCALEFACTOR2);

            // Offsets use HMCSCALEFACTOR, a different scale from the matrices.
            for (int i = 0; i < 3; i++)
            {
                dongle.magReport.magOffsets[i] = (short)(magOffsets[i] * HMCSCALEFACTOR);
            }

            // Both 3x3 matrices are sent flattened row by row, element [r, c] at index 3r + c.
            for (int i = 0; i < 9; i++)
            {
                dongle.magReport.magOrientated[i] = rotMagData[i];
            }

            for (int i = 0; i < 9; i++)
            {
                dongle.magReport.magRawMatrix[i] = rawMagData[i];
            }


            // Only this call sends the report; the fields above just stage it.
            dongle.setMagReport();
        }

        /// <summary>
        /// Starts a new sample collection: asks the device for full data output, then zeroes the
        /// counters and the high-water mark and resets the per-axis extremes to sentinels so the
        /// first sample sets them.
        /// </summary>
        private void startMagCal()
        {
            logMessage("Sending Command Full Data Out");
            dongle.setCommandReport(Dongle.CMD_FULL_DATA_OUT, 0);

            magSamples = 0;
            magSamplesHWM = 0;
            pbCount2.Value = 0;
            pbCount2.Enabled = true;
            radius = 0;
            radiusSamples = 0;
            counting = true;
            minMagX = minMagY = minMagZ = 99999;
            maxMagX = maxMagY = maxMagZ = -99999;
            logMessage("Mag Calibration Restarted");
        }

        private void startMagCal_Click(object sender, EventArgs e)
        {
            // The demo video plays once, and only outside DEV mode when the calVidShown flag still
            // reads "NO"; the flag is then set to "YES".
            if (!calShown && userMode != "DEV" && calVidShown == "NO")
            {
                calShown = true;
                MessageBox.Show("The following video will demonstrate how to rotate the EDTracker for optimum magnetic calibration. It can be replayed by selecting 'Help->Show Calibration Demo", "Mag Calibration Demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The video form is reused if it already exists.
                if (calForm == null)
                    calForm = new calibvideo();
                calVidShown = "YES";
                calForm.Show();
            }

            btSaveMagCal.Enabled = false;
            pbMag.Hide();
            // Sets the tick of dTimer to 10 ms while collecting.
            dTimer.Interval = 10;
            startMagCal();
        }


        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The slider value becomes the output smoothing level directly and is echoed in the
            // numeric box.
            outputLPF = sliderSmoothing.Value;
            udSmoothing.Text = sliderSmoothing.Value.ToString();
        }

        private void tpMagnetometer_Enter(object sender, EventArgs e)
        {
            magCloud2.Show();
        }

        private void tabPage1_Enter(object sender, EventArgs e)
        {
            magCloud2.Hide();
        }

        /// <summary>
        /// Recentres the view and restarts the magSTD sample window from index 0, marked not ready.
        /// </summary>
        private void btMagResetView_Click(object sender, EventArgs e)
        {
            sendRecenter();
            magSTDindex = 0;
            magSTDReady = false;
        }

        private void sendRecenter()
        {
            dongle.setCommandReport(Dongle.CMD_RECENTER, 0);
            // Flags that a new centre is expected after the recentre command.
            getCentre = true;

        }

        private void sendDataOn()
        {

            dongle.setCommandReport(Dongle.CMD_OUTPUT_ON, 0);
            // Control updates go through Invoke so they run on the UI thread even when this is
            // called from another thread.
            Invoke((MethodInvoker)delegate
            {
                tbMonitor.BackColor = System.Drawing.Color.DarkGreen;
                tbMonitor.Text = "EDTracker Connected";
            });
        }



        private void sendDataOff()
        {
            dongle.setCommandReport(Dongle.CMD_OUTPUT_OFF, 0);
            // Orientation angles are set to PI while output is off.
            yaw = pitch = roll = (float)PI;
            Invoke((MethodInvoker)delegate
            {
                tbMonitor.BackColor = System.Drawing.Color.DarkOrange;
                tbMonitor.Text = "EDTracker Disabled";
            });

        }

        private void btMagAutoBias_Click(object sender, EventArgs e)
        {
            runAutoBias();

        }
        private void runAutoBias()
        {

            if (fCalBias == null)
                fCalBias = new frmBiasCalc();

            // waitingForBias is set to 200 before the command goes out.
            waitingForBias = 200;

            fCalBias.Text = "Calculating Gyro Bias. Keep EDTracker Stationary.";
            fCalBias.StartPosition = FormStartPosition.CenterParent;
            logMessage("Sending Command AUTO BIAS");
            // && binds tighter than ||, so the full bias runs when the wizard is mid-way (neither
            // COMPLETE nor INIT) on firmware with majVersion 2 or above, or whenever the force box
            // is ticked. Otherwise only the auto bias runs.
            if (wizState != wizardState.COMPLETE && wizState != wizardState.INIT && majVersion >= 2 || cbForceAccelBias.Checked)
                dongle.setCommandReport(Dongle.CMD_FULL_BIAS, 0);
            else
                dongle.setCommandReport(Dongle.CMD_AUTO_BIAS, 0);
            fCalBias.StartPosition = FormStartPosition.CenterParent;

            // ShowDialog blocks until the bias window closes, so the force box is cleared only
            // afterwards and applies to one run.
            fCalBias.ShowDialog();
            cbForceAccelBias.Checked = false;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 u = new AboutBox1();
            u.Show();
        }


        private void uSERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userMode != "USER") setUserMode("USER");
            gbDevInfo.Hide();
        }



        private void tESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("By setting 'TEST' mode you may now have access to test firmware which may not function correctly and which the EDTracker team cannot support.", "TEST Mode Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (userMode != "TEST") setUserMode("TEST");
            gbDevInfo.Hide();

        }

        private void dEVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("By setting 'DEV' mode you may have access to features and firmware that may not function correctly and which are not supported by the EDTracker team.", "DEV Mode Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (userMode != "DEV") setUserMode("DEV");
            gbDevInfo.Show();
        }
        /// <summary>
        /// Stores the mode in the registry and shows or hides the developer panel. It then re-runs
        /// layout and places the minimise and exit buttons 53 and 26 pixels from the right edge.
        /// </summary>
        private void setUserMode(string mode)
        {
            userMode = mode;
            // OpenSubKey returns null when the key is absent, so the key must already exist for
            // SetValue to succeed.
            RegistryKey rkApp = rkCurrentUser.OpenSubKey("Software\\EDTrackerPro", true);

            rkApp.SetValue("USERMODE", mode);
            rkApp.Close();
            if (userMode == "DEV")
            {
                gbDevInfo.Show();
                OnResize(System.EventArgs.Empty);
                btMinimise.Location = new Point(ClientSize.Width - 53, 0);
                btExit.Location = new Point(ClientSize.Width - 26, 0);
            }
            else
            {
                btMinimise.Location = new Point(0, 0);
                btExit.Location = new Point(0, 0);
                gbDevInfo.Hide();
                OnResize(System.EventArgs.Empty);
                btMinimise.Location = new Point(ClientSize.Width - 53, 0);
                btExit.Location = new Point(ClientSize.Width - 26, 0);
            }


        }


        /// <summary>
        /// Clamps a value into a slider's range. For example, 30 with a range of 1 to 20 gives 20,
        /// and -5 gives 1. The overloads differ only in the slider type.
        /// </summary>
        private int minmax(int a, TrackBar tb)
        {
            return (Min(Max(a, tb.Minimum), tb.Maximum));
        }
        private int minmax(int a, TrackBarA tb)
        {
            return (Min(Max(a, tb.Minimum), tb.Maximum));
        }

        private int minmax(int a, MediaSlider.MediaSlider tb)
        {
            return (Min(Max(a, tb.Minimum), tb.Maximum));
        }




        private void cbRespMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of response mode marks the settings as unsaved.
            enableSave(true);
            if (cbRespMode.SelectedIndex == 0)
            {
                expScaleMode = false;
                udYawScale.Text = yawScale.ToString("0.00");
                udPitchScale.Text = pitchScale.ToString("0.00");
                udRollScale.Text = rollScale.ToString("0.00");
                // In linear mode the slider is four times the scale, so a scale of 2.5 gives 10,
                // clamped to the slider's range.
                sliderYaw.Value = minmax((int)(yawScale * 4.0), sliderYaw);
                sliderPitch.Value = minmax((int)(pitchScale * 4.0), sliderPitch);
                sliderRoll.Value = minmax((int)(rollScale * 4.0), sliderRoll);

                // Box ranges differ by mode: 1 to 25 for linear and 2 to 50 for exponential.
                udPitchScale.Maximum = 25;
                udPitchScale.Minimum = 1;
                udYawScale.Maximum = 25;
                udYawScale.Minimum = 1;
                udRollScale.Maximum = 25;
                udRollScale.Minimum = 1;


            }
            else
            {
                expScaleMode = true;
                udYawScale.Text = yawScaleExp.ToString("0.00");
                udPitchScale.Text = pitchScaleExp.ToString("0.00");
                udRollScale.Text = rollScaleExp.ToString("0.00");

                // In exponential mode the slider is twice the scale, so a scale of 2.5 gives 5.
                sliderYaw.Value = minmax((int)(yawScaleExp * 2), sliderYaw);
                sliderPitch.Value = minmax((int)(pitchScaleExp * 2), sliderPitch);
                sliderRoll.Value = minmax((int)(rollScaleExp * 2), sliderRoll);

                udPitchScale.Maximum = 50;
                udPitchScale.Minimum = 2;
                udYawScale.Maximum = 50;
                udYawScale.Minimum = 2;
                udRollScale.Maximum = 50;
                udRollScale.Minimum = 2;


            }
        }


        private void btGetConfig_Click(object sender, EventArgs e)
        {
            logMessage("Sending Command GET CONFIG (c)");
            dongle.setCommandReport(Dongle.CMD_GET_CONFIG, 0);
        }



        private void udYawScale_TextChanged(object sender, EventArgs e)
        {
            if (expScaleMode)
            {
                // TryParse writes 0 when the text does not parse, so invalid text sets the scale
                // to 0 and the slider clamps to its minimum.
                float.TryParse(udYawScale.Text, out yawScaleExp);
                sliderYaw.Value = minmax((int)(yawScaleExp * 2), sliderYaw);
            }
            else
            {
                float.TryParse(udYawScale.Text, out yawScale);
                sliderYaw.Value = minmax((int)(yawScale * 4), sliderYaw);

            }
            enableSave(true);

        }

        private void udPitchScale_TextChanged(object sender, EventArgs e)
        {
            if (expScaleMode)
            {
                float.TryParse(udPitchScale.Text, out pitchScaleExp);
                sliderPitch.Value = minmax((int)(pitchScaleExp * 2), sliderPitch);
            }
            else
            {
                float.TryParse(udPitchScale.Text, out pitchScale);
                sliderPitch.Value = minmax((int)(pitchScale * 4), sliderPitch);
            }
            enableSave(true);


        }



        private void udSmoothing_TextChanged(object sender, EventArgs e)
        {
            // Unparsable text sets outputLPF to 0 for the same reason.
            Int32.TryParse(udSmoothing.Text, out outputLPF);
            sliderSmoothing.Value = minmax(outputLPF, sliderSmoothing);
            enableSave(true);
        }

        private void cbOrientation_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableSave(true);
            orientationChanged = true;
            errorProvider1.Clear();
            // sideFlip is cleared first so only the two side mounts set it. With no selection
            // (index -1) orientation and orientationAngle keep their old values.
            sideFlip = 0;
            switch (cbOrientation.SelectedIndex)
            {
                case 0:
                    orientation = "Top/USB Right";
                    orientationAngle = PI;
                    break;
                case 1:
                    orientation = "Top/USB Front";
                    // Front and rear swap the sign of their quarter turn depending on screwsUp.
                    orientationAngle = screwsUp ? -PI / 2 : PI / 2;
                    break;
                case 2:
                    orientation = "Top/USB Left";
                    orientationAngle = 0.0;
                    break;
                case 3:
                    orientation = "Top/USB Rear";
                    orientationAngle = screwsUp ? PI / 2 : -PI / 2;
                    break;
                case 4:
                    orientation = "Left/USB Down";
                    // This angle and flip are what sendMagCal later combines with the raw matrix.
                    sideFlip = -1.0;
                    orientationAngle = 0;
                    if (screwsUp)
                        errorProvider1.SetError(cbOrientation, "Side Mounting not supported by this firmware.");
                    else
                        errorProvider1.SetError(cbOrientation, "Side Mounting may not give optimal results if mounted close to headphone speakers.");
                    break;
                case 5:
                    orientation = "Right/USB Down";
                    orientationAngle = PI;
                    sideFlip = 1.0;
                    if (screwsUp)
                        errorProvider1.SetError(cbOrientation, "Side Mounting not supported by this firmware.");
                    else
                        errorProvider1.SetError(cbOrientation, "Side Mounting may not give optimal results if mounted close to headphone speakers.");
                    break;
            }

        }

        private void cbRFChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            channelChanged = true;
            enableSave(true);
        }

        private void btBOOT_Click(object sender, EventArgs e)
        {
            logMessage("Sending Command JUMP TO BOOTLOADER");
            dongle.setCommandReport(Dongle.CMD_REBOOT, 0);
            // Blocks the UI thread for 250 ms after the reboot command before pairing again.
            Thread.Sleep(250);
            rePair();

        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            logMessage("Sending Command SCAN CHANNELS");
            // The availability boxes are unticked before the scan command is sent.
            cbCalDataAvailable.Checked = false;
            cbOrientMagAvailable.Checked = false;
            cbRawMagAvailable.Checked = false;
            cbChanDataAvailable.Checked = false;
            dongle.setCommandReport(Dongle.CMD_SCAN_CHANNELS, 0);
        }



        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates newcal.txt, or empties it if it exists, and writes nothing. fnum changes
                // the same way as in savePointsToFile.
                StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\newcal.txt");
                sw.Close();
            }
            catch
            {
                fnum += 10;
            }
            fnum++;

        }


        private void tbRollScaling_TextChanged(object sender, EventArgs e)
        {
            // The box text is rewritten from its numeric Value with two decimals before it is
            // parsed, so the stored scale matches the displayed rounding.
            udRollScale.Text = udRollScale.Value.ToString("0.00");
            if (expScaleMode)
            {
                float.TryParse(udRollScale.Text, out rollScaleExp);
                sliderRoll.Value = minmax((int)(rollScaleExp * 2), sliderRoll);

            }
            else
            {
                float.TryParse(udRollScale.Text, out rollScale);
                sliderRoll.Value = minmax((int)(rollScale * 4), sliderRoll);
            }
            enableSave(true);

        }

        private void tbYawScaling_TextChanged(object sender, EventArgs e)
        {
            udYawScale.Text = udYawScale.Value.ToString("0.00");
            if (expScaleMode)
            {
                float.TryParse(udYawScale.Text, out yawScaleExp);
                sliderYaw.Value = minmax((int)(yawScaleExp * 2), sliderYaw);
            }
            else
            {
                float.TryParse(udYawScale.Text, out yawScale);
                sliderYaw.Value = minmax((int)(yawScale * 4), sliderYaw);
            }
            enableSave(true);

        }

        private void tbPitchScaling_TextChanged(object sender, EventArgs e)
        {
            udPitchScale.Text = udPitchScale.Value.ToString("0.00");
            if (expScaleMode)
            {
                float.TryParse(udPitchScale.Text, out pitchScaleExp);
                sliderPitch.Value = minmax((int)(pitchScaleExp * 2), sliderPitch);
            }
            else
            {
                float.TryParse(udPitchScale.Text, out pitchScale);
                sliderPitch.Value = minmax((int)(pitchScale * 4), sliderPitch);
            }
            enableSave(true);
        }

        private void tbSmoothing_TextChanged(object sender, EventArgs e)
        {
            // Requires the sender to be a NumericUpDown; the decimal value is truncated to an int.
            outputLPF = (int)((NumericUpDown)sender).Value;
            sliderSmoothing.Value = minmax(outputLPF, sliderSmoothing);
            enableSave(true);
        }

        private void cbEnableTracking_CheckedChanged(object sender, EventArgs e)
        {
            enableUDP = cbEnableTracking.Checked;
            // Ticking creates a new UDP client and unticking closes it and drops it, so an untick
            // needs a client from an earlier tick.
            if (enableUDP)
                _UDPClient = new UDPClient();
            else
            {
                _UDPClient.close();
                _UDPClient = null;
            }
        }

        private void magCalibrationDemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calShown = true;
            // A shown form is disposed once the user closes it, and Show on a disposed form
            // throws, so a new one is created in that case.
            if (calForm == null)
            {
                calForm = new calibvideo();
            }
            else if (calForm.IsDisposed)
            {
                calForm = new calibvideo();
            }
            calForm.Show();
        }

        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help address with the system's default handler.
            System.Diagnostics.Process.Start("http://www.product-help.example/");
        }

        private void btFlash_Click(object sender, EventArgs e)
        {
            // Timers and joystick polling stop so nothing else talks to the device while it is
            // flashed; they are restarted at the end on success or error.
            dTimer.Stop();
            tWatchdog.Stop();
            joyThreadPaused = true;
            joyTimer.Stop();

            WebClient client = new WebClient();

            client.Proxy = null;
            wait w = new wait();
            try
            {
                // With no sketch selected the index is -1 and this throws; the error is then
                // reported as a download failure.
                String file = hexfiles[cbSketches.SelectedIndex];
                String result = client.DownloadString(file);

                // The hex text holds two characters per byte, so binString.Length / 2 is the
                // firmware size in bytes used below.
                String binString = Intel.IntelHexUtils.extractHexData(result);

                FlashNative fn = new FlashNative();

                if (dongle.ProductID.Equals(PRO1ID) || dongle.ProductID.Equals(PRO2ID))
                {
                    int ret;
                    byte[] data1 = Intel.IntelHexUtils.extractRawDataAVR(result);
                    // With screwsUp the remount dialog is shown, and it blocks until closed,
                    // before the reboot.
                    if (screwsUp)
                    {
                        Remount f = new Remount();
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    logMessage("Sending Command JUMP TO BOOTLOADER");
                    dongle.setCommandReport(Dongle.CMD_REBOOT, 0);
                    Thread.Sleep(300);
                    w.StartPosition = FormStartPosition.CenterParent;
                    w.Show();
                    // Refresh paints the wait window now, because the sleeps and the flash call
                    // block the UI thread's message loop.
                    w.Refresh();
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    ret = fn.flashNative(data1, binString.Length / 2);
                    sw.Stop();
                    w.setLabel("EDTracker Restarting. Please Wait");
                    w.Show();
                    w.Refresh();
                    Thread.Sleep(4000);
                    logMessage("Flash returned status " + ret.ToString() + " in " + (sw.ElapsedMilliseconds / 1000.0f).ToString("0.00"));
                    w.Close();

                }
                else if (dongle.ProductID.Equals(PRO3ID))
                {
                    int ret;
                    byte[] data1 = Intel.IntelHexUtils.extractRawData(result);
                    for (int i = 0; i < binString.Length / 2; i++)
                    {

                        // Shifts the image down by 8192 bytes, so the bytes from that offset start
                        // the buffer. For example, a size of 1000 copies data1[8192..9191] to
                        // data1[0..999]. The forward copy is correct because the source is always
                        // ahead of the destination, and data1 must hold at least 8192 + size
                        // bytes.
                        data1[i] = data1[i + 8192];
                    }
                    logMessage("Sending Command JUMP TO BOOTLOADER");
                    dongle.setCommandReport(Dongle.CMD_REBOOT, 0);
                    w.TopMost = true;
                    w.StartPosition = FormStartPosition.CenterParent;
                    w.Show();
                    w.Refresh();
                    // Waits 2.5 s for the bootloader before flashing, and 7 s afterwards for the
                    // restart.
                    Thread.Sleep(2500);
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    ret = fn.flashSAMBA(data1, binString.Length / 2);
                    sw.Stop();
                    w.setLabel("EDTracker Restarting. Please Wait");
                    w.Refresh();
                    Thread.Sleep(7000);
                    logMessage("Flash returned status " + ret.ToString() + " in " + (sw.ElapsedMilliseconds / 1000.0f).ToString("0.00"));
                    w.Close();
                    Thread.Sleep(200);

                }
                else MessageBox.Show("Could not find connected EDTracker", "No Device Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e1)
            {
                // Any failure, including one during flashing, closes the wait window and is
                // reported as a download error before the timers restart below.
                w.Close();
                MessageBox.Show("Unable to download sketch.\n" + e1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dTimer.Start();
            tWatchdog.Start();
            joyThreadPaused = false;
            joyTimer.Start();
        }
    }
}
