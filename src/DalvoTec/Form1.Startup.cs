/*
 * Builds and configures the main window when the program starts. It refuses to run a second copy,
 * shapes and lays out the form, creates the per-user data folder and a voltage log file, and loads
 * or seeds the per-user registry settings before the polling timers start. The order of steps
 * matters: the dongle is initialised before settings are read, and the slider layout offsets are
 * captured before the scale sliders can move controls. AppInitComplete is set last, so
 * disableScaleSliders and enableScaleSliders ignore any call made while the form is still being
 * built. Manifests downloaded through client go to DownloadStringCompleted, which falls back to a
 * second address and passes any downloaded text to processFirmwareManifest.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using RaldeLor;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using System.Windows.Media;
using System.Windows.Media.Media3D;

using System.Net;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Xml.Serialization;
using DirectInputTest;
using edhelpers;

using Quaternion = System.Windows.Media.Media3D.Quaternion;
using Vector3D = System.Windows.Media.Media3D.Vector3D;
using SharpDX.DirectInput;

using Color = System.Drawing.Color;
using Pen = System.Drawing.Pen;
using System.Timers;

using System.Net.Sockets;

namespace DalvoTec
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// This path is relative to the working directory. The setup animation is loaded from here
        /// when setup hasn't been completed.
        /// </summary>
        private string imageBase = "./anims/";

        /// <summary>
        /// Per-user application-data folder. The constructor creates it if it is missing, writes
        /// the voltage log into it and reads profiles from a subfolder of it.
        /// </summary>
        private string filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EDTracker";
        /// <summary>
        /// Filled from the OPENTRACKPATH registry value. If no file exists at this path, autorun is
        /// switched off for the session.
        /// </summary>
        string opentrackPath = "";

        // Rollover glitch handling
        private bool rolloverDetected = false;
        private float rolloverAccumulator = 0;
        private int minFS = 60;
        private int maxFS = 180;
        private int cz = 1;

        private int captureWidth = 320;
        private int captureHeight = 240;

        private int fps = 10;

        /// <summary>
        /// Primary manifest address. It is replaced by a file address when the MANIFEST registry
        /// value names an existing folder; the second address is tried only when the first download
        /// reports an error.
        /// </summary>
        string edtUpdateURL = "https://updates.example/update/edflashPro.xml";
        string edtUpdateURL2 = "https://updates-mirror.example/update/edflashPro.xml";
        float battVoltage = 3.7f;
        mouseEmu mousy = new mouseEmu();

        float pitch = 90.0f; // used for gimbal lock calc

        /// <summary>
        /// rad2deg is about 57.2958, so 0.5 rad converts to about 28.65 degrees; deg2rad is its
        /// reciprocal, about 0.01745.
        /// </summary>
        float rad2deg = (float)(180.0 / Math.PI);
        float deg2rad = (float)(Math.PI / 180.0);

        // Any IMU stuff that goes here
        int outputLPF = 50;

        private string orientation = "Unknown";

        // SDK support
        
        private TcpListener listener;
        private bool isRunning;
        private bool clientconnected;
        private SdkStream sdk = null;

        private bool attLock = false;

        private bool isOpenTrackerConnected = false;
                                               

        float magSensitivity = 10.0f;

        int[] rfStrength = new int[124];
        int tempStrength = 0;

        string info = "Unknown Device";

        float[] magOffsets = new float[3];
        private string userMode = "UNKNOWN";


        private string calVidShown = "NO";

        /// <summary>
        /// Text is picked by position, so index 0 gives "BIAS" and index 5 gives "UNPAIRED";
        /// reordering the entries changes the meaning of every index.
        /// </summary>
        string[] statusLookup = new string[] { "BIAS", "RECENTRE", "RUNNING", "SLEEPING", "NO SIGNAL", "UNPAIRED" };

        int[] rfHist = new int[20];

        // HISTORY AND DEBUG STUFF
        private Vector3D[] magPoints = new Vector3D[maxmagsamples];
        private Vector3D[] magPointsCal = new Vector3D[maxmagsamples];
        private Vector3D[] dmpPoints = new Vector3D[maxmagsamples];
        private float[] magHeadings = new float[maxmagsamples];
        private float[] magHeadingSTD = new float[200];

        private double[] motions = new double[maxmagsamples];
        private Vector3D[] accels = new Vector3D[maxmagsamples];

        WebClient client = new WebClient();

        private Point[] tempHist = new Point[historyLength];
        private Point[] tDeltaHist = new Point[historyLength];
        private Point[] yawHist = new Point[historyLength];
        private Point[] yawDriftHist = new Point[historyLength];
        private Point[] pitchHist = new Point[historyLength];
        private Point[] gyroXHist = new Point[historyLength];
        private Point[] gyroYHist = new Point[historyLength];
        private Point[] gyroZHist = new Point[historyLength];

        Pen whitePen = new Pen(Color.White);
        Pen redPen = new Pen(Color.Red);
        Pen greenPen = new Pen(Color.LawnGreen);
        Pen bluePen = new Pen(Color.LightSkyBlue);
        Pen yellowPen = new Pen(Color.Yellow);

       
        /// <summary>
        /// One box per channel. The constructor fills indices 0 to 13 in a first column and the
        /// rest, up to MAX_CHANNEL, in a second column.
        /// </summary>
        TextBox[] rfTextBoxes = new TextBox[MAX_CHANNEL];

        private bool duringStartup = true;

        DirectInput directInput = new DirectInput();

        Guid edtrackerGUID = Guid.Empty;

        /// <summary>
        /// These match the defaults written to the registry on first run and are replaced by the
        /// stored values during construction.
        /// </summary>
        float SDEV1 = 2.1f;
        float SDEV2 = 2.6f;

        string lastProfile = "Default";

        string hkDeviceName = "UNKNOWN";
        string hkToggleDeviceName = "UNKNOWN";

        /// <summary>
        /// Matches the slFussyFace position set in the constructor.
        /// </summary>
        int fussyFace = 3;


        /// <summary>
        /// Runs once on the UI thread. Any exception inside the registry block is swallowed, so
        /// every setting after the failing call keeps its field default.
        /// </summary>
        public Form1()
        {

            // If there's more then 1 of us running, shut down
            if (Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
            {
                // The count includes this process, so more than one means another copy is live.
                // The pause gives a closing copy time to exit before the second count.
                System.Threading.Thread.Sleep(1500); // Wait incase it's a restart
                // RE-Check processcnt
                if (Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
                {
                    MessageBox.Show("EDTracker Pro UI is already a running.", "Information");
                    // Exits before InitializeComponent runs, so no window, hook or timer is
                    // created by this copy.
                    Environment.Exit(0);
                }
            }

            InitializeComponent();
            globalhotkey = new keyLogger();

            // set default RF scan time period
            cbRFChannel.SelectedIndex = 0;

            // Give our window rounded corners
            FormBorderStyle = FormBorderStyle.None;
            int nLeftRect = 0;     // x-coordinate of upper-left corner
            int nTopRect = 0;      // y-coordinate of upper-left corner
            // The region's top, left and bottom follow the client area, and its right edge is set
            // 40 pixels past the client width, with 40-pixel corner ellipses.
            this.Region = Region.FromHrgn(CreateRoundRectRgn(nLeftRect,
                nTopRect,
                ClientSize.Width + 40,
                ClientSize.Height,
                40,    // cornerradius
                40));  // cornerradius

            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

            // Hour and minute are joined without padding, so a start at 9:05 writes VoltLog95.txt.
            // StreamWriter replaces an existing file with the same name.
            vFile = new StreamWriter(filePath + @"\VoltLog" + DateTime.Now.Hour + DateTime.Now.Minute + ".txt");

            this.AutoScaleMode = AutoScaleMode.Dpi;

            buffPanel1 = new DoubleBufferedPanel();
            buffPanel1.BackColor = Color.White;
            buffPanel1.Location = new Point(11, 20);
            buffPanel1.Name = "panel1";
            buffPanel1.Size = new System.Drawing.Size(380, 110);
            buffPanel1.TabIndex = 58;

            buffPanel2 = new DoubleBufferedPanel();
            buffPanel2.BackColor = Color.Transparent;
            buffPanel2.Location = new Point(12, 55);
            buffPanel2.Name = "panel2";
            buffPanel2.Size = new System.Drawing.Size(350, 30);
            // Only buffPanel2 is placed in a container here, inside gbRadio at (12, 55).
            gbRadio.Controls.Add(buffPanel2);

            tpMagnetometer.Enter += new EventHandler(tpMagnetometer_Enter);
            tabPage1.Enter += new EventHandler(tabPage1_Enter);

            // Configuration and calibration groups start disabled when the form is built.
            gbConfig.Enabled = false;
            gbMagCalib.Enabled = false;
            groupBoxA5.Enabled = false;

            // Default settings
            cbMagCalMethod.SelectedIndex = 0;


            // Hide these tabs until we see they're supported
            signal.TabPages.Remove(tpWireless);
            // Both tabs are removed from signal at startup and must be added back before they can
            // be seen.
            signal.TabPages.Remove(tpRFTEST);

            tbWizard.Visible = false;
            tbWizard.Hide();



                    // The UI is put into the disconnected state before the dongle is created.
                    setMyState(myStateType.DISCONNECTED);


            // Initic the dongle first so the devices show up in a predictable order
            dongle = new Dongle();
            dongle.Initialise(); // Initialize here incase we get bad state then exit, will prevent dongle does not initialize error

            pbHead.Hide();
            pbHead.Enabled = false;

            pbMag.Hide();
            pbMag.Enabled = false;

            // Seeds each trace as a flat line in its own lane. X is the sample index and Y is a
            // baseline of 36, 72, 108 or 144 pixels, so pitchHist starts at Y = 144 for all
            // historyLength points. tempHist and tDeltaHist share the top lane at 36.
            for (int i = 0; i < historyLength; i++)
            {
                yawDriftHist[i].X = yawHist[i].X = pitchHist[i].X = tempHist[i].X = tDeltaHist[i].X = i;
                tempHist[i].Y = 36;
                tDeltaHist[i].Y = 36;
                yawHist[i].Y = 36 * 3;
                pitchHist[i].Y = 36 * 4;
                yawDriftHist[i].Y = 36 * 2;

                gyroXHist[i].X = gyroYHist[i].X = gyroZHist[i].X = i;
                gyroXHist[i].Y = 36 * 2;
                gyroYHist[i].Y = 36 * 3;
                gyroZHist[i].Y = 36 * 4;
            }

            // Resize is routed to Form1_ResizeEnd, so the handler runs on every size change,
            // including minimising, not only when a drag ends.
            this.Resize += new EventHandler(Form1_ResizeEnd);

                



            // CONTEXT WHEN WE MIN TO TRAY
            contextMenu1 = new ContextMenu();
            menuItem1 = new MenuItem();

            // Exit is added first. Every later insert at index 0 pushes it down, so it stays the
            // last item.
            contextMenu1.MenuItems.AddRange(
                    new MenuItem[] { menuItem1 });

            // Initialize menuItem1
            menuItem1.Index = 0;
            menuItem1.Text = "E&xit";
            menuItem1.Click += new System.EventHandler(close_clicked);

            string[] fileEntries;
            try
            {
                
                // Throws when the profiles folder is missing. The catch creates the folder and
                // lists it again, which on a fresh install gives an empty array.
                fileEntries = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EDTracker\profiles", "*.prf");
            } catch (Exception)
            {
                // PROFILE FOLDER NOT EXIST. CREATE IT THEN REATTEMTP TO FIND PROGILES
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EDTracker\profiles");
                fileEntries = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EDTracker\profiles", "*.prf");
            }
            MenuItem divider = new MenuItem();
            divider.Index = 1;
            divider.Text = "-";
            // Inserted at index 0, the divider sits directly above Exit.
            contextMenu1.MenuItems.Add(0, divider);
      
            // Each profile is inserted at index 0, so the final menu shows the profiles in reverse
            // enumeration order, then the divider, then Exit.
            foreach (string fileName in fileEntries)
            {

                
                    string filenameOnly = Path.GetFileName(fileName);
                    // Take filename.pro and return filename (without the .pro)
                    filenameOnly = filenameOnly.Substring(0, filenameOnly.Length - 4);
                    // Dropping the last four characters turns "Default.prf" into "Default", so the
                    // menu text is the profile name without its extension.
                    contextMenu1.MenuItems.Add(0, new MenuItem(filenameOnly, new System.EventHandler(quickMenuHandler)));

            }
            // Add a menu to our notify icon
            notifyIcon1.ContextMenu = contextMenu1;


            // Default values incase axis misses ED boundaries
            maxGX = maxGY = maxGZ = 0;
            maxAX = maxAY = maxAZ = 0;

            // Minimums start high and maximums low, so the first reading within ±999.99 can
            // replace both.
            minMagX = minMagY = minMagZ = 999.99;
            maxMagX = maxMagY = maxMagZ = -999.99;

            // 3×3 zero matrices, held until calibration data fills them.
            rawMagCalibMatrix = Matrix<double>.Build.Dense(3, 3);
            orientatedMagCalibMatrix = Matrix<double>.Build.Dense(3, 3);

            cbWizOrientation.SelectedIndex = 0;

            // STORE AND RECALL SDEV VALUES
            // FOR TUNING SOFTWARE

            try
            {
                rkCurrentUser = Microsoft.Win32.Registry.CurrentUser;          
                // Opened writable. A null result means no settings exist for this user yet, so
                // every default is written; an existing key only gets the values it lacks.
                RegistryKey key = rkCurrentUser.OpenSubKey(@"Software\EDTrackerPro", true);
                if (key == null)
                {
                    key = rkCurrentUser.CreateSubKey(@"Software\EDTrackerPro");
                    
                    
               

                    // SetValue stores a double as a string value, which is why SDEV1 and SDEV2 are
                    // read back through ToString and float.Parse. Integer defaults are stored as
                    // DWORDs, which the later (int) casts require.
                    key.SetValue("SDEV1", 2.1);
                    key.SetValue("SDEV2", 2.6);


                    key.SetValue("USEHOTKEY", 0);
                    key.SetValue("HOTKEY", 0);
                    key.SetValue("HOTKEYMOD", 0);

                    key.SetValue("USEHOTJOY", 0);
                    key.SetValue("HOTJOYGUID", Guid.Empty.ToString());
                    key.SetValue("HOTJOYBUT", 0);

                    key.SetValue("HKENABLED", 0);

                    key.SetValue("USEHOTKEYTOG", 0);
                    key.SetValue("HOTKEYTOG", 0);
                    key.SetValue("HOTKEYMODTOG", 0);

                    key.SetValue("USEHOTJOYTOG", 0);
                    key.SetValue("HOTJOYGUIDTOG", Guid.Empty.ToString());
                    key.SetValue("HOTJOYBUTTOG", 0);

                    key.SetValue("HKENABLEDTOG", 0);

                    key.SetValue("STARTMIN", 0);

                    key.SetValue("CALVID", "NO");

                    key.SetValue("LASTPROFILE", "Default");

                    key.SetValue("CALCOMPLETE", 0);

                    key.SetValue("FIRSTTIMEHOTKEY", 1);
                    
                    key.SetValue("LASTPROFILE", "Default");


                    key.SetValue("HKDEVICENAME", "UNKNOWN");
                    key.SetValue("HKDEVICENAMETOG", "UNKNOWN");
                  

                    key.SetValue("OPENTRACKPATH", "UNKNOWN");
                    key.SetValue("OPENTRACKAUTORUN", 0);

                    key.SetValue("SCALEUNLOCKED", 0);
                    key.Close();


                    // Reopened writable after Close, so key again holds a usable handle for the
                    // reads below.
                    key = rkCurrentUser.OpenSubKey(@"Software\EDTrackerPro", true);

                    // Test if the old edtracker settings are there. If they are we assume we don't need to run the setup wizard
                    if (rkCurrentUser.OpenSubKey(@"Software\EDTracker", true) != null)
                    {
                        // If the other settings key opened here exists, calComplete is true, which
                        // skips the insert-device animation further down.
                        calComplete = true;
                    } else
                    {
                        calComplete = false;
                    }

                } else
                {
                    // Test our cal methods

               
                if (key.GetValue("CALCOMPLETE") == null)
                {
                    // On an existing key, a missing CALCOMPLETE is treated as done and stored as
                    // 1.
                    key.SetValue("CALCOMPLETE", 1);
                    calComplete = true;
                }
                else
                {
                 
                    // Any value other than 1 means setup is still needed. A value that isn't an
                    // integer throws, and the rest of the block is skipped.
                    calComplete = ((int)key.GetValue("CALCOMPLETE") == 1) ? true : false;
                }

                    // Each missing value is filled with the same default used on first run.
                    // MANIFEST is written only in this branch, which is why its read below guards
                    // against null.
                    if (key.GetValue("SDEV1") == null)
                    {
                        key.SetValue("SDEV1", 2.1);
                    }
                    if (key.GetValue("SDEV2") == null)
                    {
                        key.SetValue("SDEV2", 2.6);
                    }

                    if (key.GetValue("USEHOTKEY") == null)
                    {
                        key.SetValue("USEHOTKEY", 0);
                    }
                    if (key.GetValue("HOTKEY") == null)
                    {
                        key.SetValue("HOTKEY", 0);
                    }
                    if (key.GetValue("HOTKEYMOD") == null)
                    {
                        key.SetValue("HOTKEYMOD", 0);
                    }

                    if (key.GetValue("USEHOTJOY") == null)
                    {
                        key.SetValue("USEHOTJOY", 0);
                    }

                    if (key.GetValue("HOTJOYGUID") == null)
                    {
                        key.SetValue("HOTJOYGUID", Guid.Empty.ToString());
                    }

                    if (key.GetValue("HOTJOYBUT") == null)
                    {
                        key.SetValue("HOTJOYBUT", 0);
                    }

                    if (key.GetValue("FIRSTTIMEHOTKEY") == null)
                    {
                        key.SetValue("FIRSTTIMEHOTKEY", 1);
                    }

                    if (key.GetValue("USEHOTKEYTOG") == null)
                    {
                        key.SetValue("USEHOTKEYTOG", 0);
                    }
                    if (key.GetValue("HOTKEYTOG") == null)
                    {
                        key.SetValue("HOTKEYTOG", 0);
                    }
                    if (key.GetValue("HOTKEYMODTOG") == null)
                    {
                        key.SetValue("HOTKEYMODTOG", 0);
                    }

                    if (key.GetValue("USEHOTJOYTOG") == null)
                    {
                        key.SetValue("USEHOTJOYTOG", 0);
                    }

                    if (key.GetValue("HOTJOYGUIDTOG") == null)
                    {
                        key.SetValue("HOTJOYGUIDTOG", Guid.Empty.ToString());
                    }

                    if (key.GetValue("HOTJOYBUTTOG") == null)
                    {
                        key.SetValue("HOTJOYBUTTOG", 0);
                    }

                    if (key.GetValue("FIRSTTIMEHOTKEYTOG") == null)
                    {
                        key.SetValue("FIRSTTIMEHOTKEYTOG", 1);
                    }
                    if (key.GetValue("HKENABLEDTOG") == null)
                    {
                        key.SetValue("HKENABLEDTOG", 0);
                    }
                    if (key.GetValue("HKENABLED") == null)
                    {
                        key.SetValue("HKENABLED", 0);
                    }
                    if (key.GetValue("LASTPROFILE") == null)
                    {
                        key.SetValue("LASTPROFILE", "Default");
                    }

                    if (key.GetValue("HKDEVICENAME") == null)
                    {
                        key.SetValue("HKDEVICENAME", "UNKNOWN");
                    }

                    if (key.GetValue("HKDEVICENAMETOG") == null)
                    {
                        key.SetValue("HKDEVICENAMETOG", "UNKNOWN");
                    }

                    if (key.GetValue("OPENTRACKPATH") == null)
                    {
                        key.SetValue("OPENTRACKPATH", "UNKNOWN");
                    }

                    if (key.GetValue("OPENTRACKAUTORUN") == null)
                    {
                        key.SetValue("OPENTRACKAUTORUN", 0);
                    }

                    if (key.GetValue("SCALEUNLOCKED") == null)
                    {
                        key.SetValue("SCALEUNLOCKED", 0);
                    }
                    if (key.GetValue("MANIFEST") == null)
                    {
                        key.SetValue("MANIFEST", "");
                    }
                }
            
                // Kept in settingsKey for later use. The reads below depend on the stored types:
                // strings are read through ToString and integers by direct casts.
                settingsKey = key;
                SDEV1 = float.Parse(key.GetValue("SDEV1").ToString());
                SDEV2 = float.Parse(key.GetValue("SDEV2").ToString());

                HKEnabled = (int)key.GetValue("HKENABLED");
                HKEnabledTog = (int)key.GetValue("HKENABLEDTOG");
                firstTimeHK = (int)key.GetValue("FIRSTTIMEHOTKEY");
                useKey = (int)key.GetValue("USEHOTKEY");
                hotKey = (int)key.GetValue("HOTKEY");
                hotMod = (int)key.GetValue("HOTKEYMOD");

                lastProfile = key.GetValue("LASTPROFILE").ToString();
                useJoy = (int)key.GetValue("USEHOTJOY");
                string guidString = key.GetValue("HOTJOYGUID").ToString();


                hkDeviceName = key.GetValue("HKDEVICENAME").ToString();

                // Local firmware manifest folder overrides the update URL
                string manifestPath = (key.GetValue("MANIFEST") ?? "").ToString();
                if (manifestPath.Length > 0)
                {
                    try
                    {
                        if (Directory.Exists(manifestPath))
                        {
                            edtUpdateURL = "file://" + manifestPath;
                            if (manifestPath.Last() != '/')
                            {
                                edtUpdateURL += "/";
                            }
                            edtUpdateURL += "edflashPro.xml";
                            logMessage("Manifest Location:" + edtUpdateURL);
                        }
                    }
                    catch (Exception ex)
                    {
                        logMessage(ex.Message);
                    }
                }


                // These positions are the unlocked layout that enableScaleSliders restores. They
                // must be read before anything moves these controls.
                smoothingYOffset = udSmoothing.Location.Y;
                responseYOffset = cbRespMode.Location.Y;
                mountYOffset = cbOrientation.Location.Y;

                // This runs before AppInitComplete is set, so enableScaleSliders and
                // disableScaleSliders return at once if this change reaches them.
                if ((int)key.GetValue("SCALEUNLOCKED") == 1)
                {
                     cbUnlockScaling.Checked = true;
                } else
                {
                    cbUnlockScaling.Checked = false;
                }

                    try
                {
                    // A malformed GUID string falls back to Guid.Empty instead of ending the
                    // settings load.
                    hotJoyGUID = new Guid(guidString);
                } catch (Exception e)
                {
                    Console.WriteLine(e.InnerException);
                    hotJoyGUID = Guid.Empty;
                }

                // Toggle recenter device
                firstTimeHKTog = (int)key.GetValue("FIRSTTIMEHOTKEYTOG");
                // The toggle-tracking settings mirror the recenter ones, under names ending in
                // TOG.
                useToggleKey = (int)key.GetValue("USEHOTKEYTOG");
                hotToggleKey = (int)key.GetValue("HOTKEYTOG");
                hotToggleMod = (int)key.GetValue("HOTKEYMODTOG");

                useToggleJoy = (int)key.GetValue("USEHOTJOYTOG");
                guidString = key.GetValue("HOTJOYGUIDTOG").ToString();


                hkToggleDeviceName = key.GetValue("HKDEVICENAMETOG").ToString();

                try
                {
                    hotToggleJoyGUID = new Guid(guidString);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.InnerException);
                    hotToggleJoyGUID = Guid.Empty;
                }

                // Open track autorun function


                opentrackAutoRun = (int)key.GetValue("OPENTRACKAUTORUN");
                opentrackPath = key.GetValue("OPENTRACKPATH").ToString();

                // Incase user has deleted opentrack or never selected the exe
                // The UI will show opentrack settings as false but qorker will still load
                // This will alert the user that opentrack will not launch
                if (!File.Exists(opentrackPath)) 
                {
                    // With autorun cleared, nothing is launched below and cbRunOpenTrack stays
                    // unchecked.
                    opentrackAutoRun = 0;
                }

                tbarMagSens.BackColor = Color.FromArgb(255, 16, 16, 16);
                // The slider is inverted. With magSensitivity at 10 the value is 20 − 10 = 10, and
                // a sensitivity of 15 would give 5.
                tbarMagSens.Value = (int)(20 - magSensitivity);


                slFussyFace.BackColor = Color.FromArgb(255, 16, 16, 16);
                slFussyFace.Value = 3;

                sliderRoll.BackColor = Color.FromArgb(255, 16, 16, 16);
                sliderPitch.BackColor = Color.FromArgb(255, 16, 16, 16);

                try
                {
                    
                    if (opentrackAutoRun == 1)
                    {
                        cbRunOpenTrack.Checked = true;
                        // The program is started minimised, and only when no process with that
                        // name exists. A failure to start is caught and written to the console
                        // only.
                        if (Process.GetProcessesByName("opentrack").Length == 0)
                        { // if OpenTrack NOT already running
                            Process p = new Process
                            {
                                StartInfo = { FileName = opentrackPath, WindowStyle = ProcessWindowStyle.Minimized }
                            };
                            p.Start();
                        }
                    }
             
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.InnerException);
                }
          
                hotJoyBut = (int)key.GetValue("HOTJOYBUT");
                hotToggleJoyBut = (int)key.GetValue("HOTJOYBUTTOG");

                // Any positive flag enables the feature. Both the recenter path and the toggle
                // path call setRecenterHotKey.
                if (HKEnabled > 0)
                {
                    cbHotKey.Checked = true;
                    setRecenterHotKey();
                }
                if (HKEnabledTog > 0)
                {
                    cbToggleTracking.Checked = true;
                    setRecenterHotKey();
                }


                // USERMODE isn't written in either branch above, so a missing value becomes
                // "USER".
                userMode = (string)key.GetValue("USERMODE");
                    if (userMode == null)
                    {
                        userMode = "USER";
                    }

                    // A missing CALVID reads as "NO".
                    calVidShown = (string)key.GetValue("CALVID");
                    if (calVidShown == null)
                    {
                        calVidShown = "NO";
                    }
                // Any positive STARTMIN starts the form minimised. If setup isn't complete, the
                // check further down overrides this.
                if ((int)key.GetValue("STARTMIN") > 0)
                {
                    startMinimised = true;
                    cbStartMin.Checked = true;
                }

                rkCurrentUser.Close();
            }
            catch (Exception)
            {
            }



            // Ensure we don't alter userMode from DEV
            if (userMode == "DEV")
            {
                // Only the exact string "DEV" keeps developer mode. Any other stored value, or a
                // failed settings load, leaves USER.
                setUserMode("DEV");
            } else
            {
                setUserMode("USER");
            }

         




            // Show version number
            Text = Text + " " + Application.ProductVersion;


            joyThreadRunning = true;

            rfCountTimer = new Stopwatch();
            rfCountTimer.Start();


            // The dialog is created here but isn't shown by the constructor.
            fDoingSomething = new frmBiasCalc();




            // Create Timers
            dTimer = new System.Windows.Forms.Timer();
            // Each timer is stopped before its handler and interval are set, then started. The
            // intervals are 500 ms here, 16 ms for joyTimer (about 62 ticks a second), 250 ms for
            // tRate and 10 s for vLogTimer.
            dTimer.Stop();
            dTimer.Tick += new EventHandler(dTimer_Tick);
            dTimer.Interval = 500;
            dTimer.Start();

            joyTimer = new System.Windows.Forms.Timer();
            joyTimer.Stop();
            joyTimer.Tick += new EventHandler(joytimer_Tick);
            joyTimer.Interval = 16;
            joyTimer.Start();



            tWatchdog = new System.Windows.Forms.Timer();
            tWatchdog.Stop();
            tWatchdog.Tick += new EventHandler(WatchdogTick);
            // tWatchdog gets a 331 ms interval but isn't started in this constructor.
            tWatchdog.Interval = 331;

            tRate = new System.Windows.Forms.Timer();
            tRate.Stop();
            tRate.Tick += new EventHandler(RateTick);
            tRate.Interval = 250;




            tRate.Start();

            vLogTimer = new System.Windows.Forms.Timer();
            vLogTimer.Tick += new EventHandler(logVoltTick);
            vLogTimer.Interval = 10000;
            vLogTimer.Start();

            // Wizard
            btWizPrevious.Enabled = false;
            btWizPrevious.Visible = false;

            // A null proxy sends requests directly instead of through the system proxy. The
            // handler added here receives every download started on client.
            client.Proxy = null;
            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(DownloadStringCompleted);

            profileText = lastProfile;

            fileToolStripMenuItem.Text = "&Profile [" + lastProfile + "]";

            gbRadio.Hide();

            

            // Decide if we need to set the device or skip this page
            if (!calComplete)
            {
                // Without completed setup, the insert-device animation is shown and a minimised
                // start is cancelled, so the window stays visible for setup.
                pbHead.Load(imageBase + @"insertusb.gif");
                pbHead.Show();
                pbHead.Enabled = true;
                startMinimised = false; // reset this incase we had it on
            }else
            if (startMinimised)
            {
                WindowState = FormWindowState.Minimized;
            }

            // Create channel boxes
            int lab1rX = labelCh1.Location.X + labelCh1.Size.Width + 10;
            // Boxes sit 10 pixels right of labelCh1 and are raised by a fifth of its height, so
            // they line up with the label text.
            int lab1rY = labelCh1.Location.Y - labelCh1.Size.Height / 5;
            // There are 13 gaps between 14 labels. If labelCh1 is at Y 20 and labelCh14 at Y 280,
            // delta is 20 and box i sits at lab1rY + 20·i; integer division drops any leftover
            // pixels.
            int delta = (labelCh14.Location.Y - labelCh1.Location.Y) / 13;

            for (int i = 0; i < 14; i++)
            {
                rfTextBoxes[i] = new TextBox();
                rfTextBoxes[i].Text = "";
                rfTextBoxes[i].Name = "tb" + i;
                rfTextBoxes[i].Location = new System.Drawing.Point(lab1rX, lab1rY + (i * delta));
                rfTextBoxes[i].Width = 55;
                gbChannelView.Controls.Add(rfTextBoxes[i]);
            }


            // The second column reuses the same rows, so index 14 lines up with row 0, next to
            // labelCh15.
            lab1rX = labelCh15.Location.X + labelCh15.Size.Width + 10;
            for (int i = 14; i < MAX_CHANNEL; i++)
            {
                rfTextBoxes[i] = new TextBox();
                rfTextBoxes[i].Text = "";
                rfTextBoxes[i].Name = "tb" + i;
                rfTextBoxes[i].Location = new System.Drawing.Point(lab1rX, lab1rY + ((i - 14) * delta));
                rfTextBoxes[i].Width = 50;
                gbChannelView.Controls.Add(rfTextBoxes[i]);
            }


            // Add a keyboard hook to toggle debug terminal
            globalhotkey.initHook();

            cbObraDorTXMode.SelectedIndex = 1;
            cbDongleTXMode.SelectedIndex = 1;


            pbWIFI.Parent = tabPage1;
            pbWIFI.BackColor = Color.Transparent;


            // Signal that we're finished with initialization
            AppInitComplete = true;
            

        }

        /// <summary>
        /// Sends WM_SETREDRAW with wParam 0 straight to DefWndProc, so the control stops repainting
        /// until EndControlUpdate runs. Reading Handle creates the handle if it doesn't exist yet.
        /// Calls must come in pairs, or the control stays frozen.
        /// </summary>
        public static void BeginControlUpdate(Control control)
        {
            Message msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero,
                                                  IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgSuspendUpdate);
        }

        public static void EndControlUpdate(Control control)
        {
            // Create a C "true" boolean as an IntPtr
            IntPtr wparam = new IntPtr(1);
            Message msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam,
                                                     IntPtr.Zero);

            NativeWindow window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgResumeUpdate);

            // Changes made while redraw was off were never painted, so Invalidate and Refresh
            // force an immediate full repaint.
            control.Invalidate();
            control.Refresh();
        }


        // Controls visibility of sliders
        void disableScaleSliders()
        {
            if (!AppInitComplete)
                return;

            // This flag makes repeat calls do nothing. Without it, a second call would save the
            // already-moved positions, and enableScaleSliders would restore the wrong layout.
            if (scaleSlidersDisabled)
                return;

            // set flags we are moving
            scaleSlidersDisabled = true;

            // save correct positions 
            smoothingYOffset = udSmoothing.Location.Y;
            responseYOffset = cbRespMode.Location.Y;
            mountYOffset = cbOrientation.Location.Y;


            cbUnlockScaling.Checked = false;
            sliderPitch.Enabled = false;
            sliderRoll.Enabled = false;
            sliderPitch.ButtonColor = Color.Gray;
            sliderRoll.ButtonColor = Color.Gray;

            udPitchScale.Enabled = false;
            udRollScale.Enabled = false;

            sliderPitch.Visible = false;
            sliderRoll.Visible = false;
            lbPitch.Visible = false;
            lbRoll.Visible = false;
            udPitchScale.Visible = false;
            udRollScale.Visible = false;

            lbYaw.Text = "View Scaling"; // default when locked

            // Move text boxes for other features
            lbMount.Location = new System.Drawing.Point(lbMount.Location.X, lbSmooth.Location.Y);
            // Controls move up into the freed rows: mount takes the smoothing row, smoothing takes
            // the pitch row and response mode takes the roll row. lbSmooth's Y must be read here,
            // before lbSmooth itself moves to the pitch row.
            cbOrientation.Location = new System.Drawing.Point(cbOrientation.Location.X, lbSmooth.Location.Y);
            udSmoothing.Location = new System.Drawing.Point(udSmoothing.Location.X, lbPitch.Location.Y);
            lbSmooth.Location = new System.Drawing.Point(lbSmooth.Location.X, lbPitch.Location.Y);
            sliderSmoothing.Location = new System.Drawing.Point(sliderSmoothing.Location.X, lbPitch.Location.Y);

            lbRespMode.Location = new System.Drawing.Point(lbRespMode.Location.X, lbRoll.Location.Y);
            cbRespMode.Location = new System.Drawing.Point(cbRespMode.Location.X, lbRoll.Location.Y);
                         
        }

        void enableScaleSliders()
        {

            if (!AppInitComplete)
                return;

            // Unlike disableScaleSliders, there is no flag check, so every call restores the saved
            // offsets.
            scaleSlidersDisabled = false;

            cbUnlockScaling.Checked = true;
            udPitchScale.Enabled = true;

            sliderPitch.Visible = true;
            sliderPitch.Enabled = true;

            sliderPitch.ButtonColor = Color.DarkOrange;
            sliderRoll.ButtonColor = Color.DarkOrange;
            lbPitch.Visible = true;
            udPitchScale.Visible = true;
            try
            {

                // Test if it's a single PRO or dongle, if single Pro not dongle/extender we do not do roll!
                if (dongle.ProductID != null)
                {
                    // Roll controls appear only for these two product IDs. Any other device, or an
                    // exception while reading dongle, leaves roll hidden and disabled.
                    if (dongle.ProductID.Equals(PRO3ID) || dongle.ProductID.Equals(PRODongleID))
                    {
                        udRollScale.Enabled = true;

                        lbRoll.Visible = true;
                        udRollScale.Visible = true;

                        sliderRoll.Visible = true;
                        sliderRoll.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
                
            }
       

            // Move text boxes for other features
            udSmoothing.Location = new System.Drawing.Point(udSmoothing.Location.X, smoothingYOffset);
            // Restores the positions captured at startup or by the last disableScaleSliders call.
            lbSmooth.Location = new System.Drawing.Point(lbSmooth.Location.X, smoothingYOffset);
            sliderSmoothing.Location = new System.Drawing.Point(sliderSmoothing.Location.X, smoothingYOffset);
            cbRespMode.Location = new System.Drawing.Point(cbRespMode.Location.X, responseYOffset);
            cbOrientation.Location = new System.Drawing.Point(cbOrientation.Location.X, mountYOffset);
            lbMount.Location = new System.Drawing.Point(lbMount.Location.X, mountYOffset);
            lbRespMode.Location = new System.Drawing.Point(lbRespMode.Location.X, responseYOffset);

            lbYaw.Text = "Yaw Scaling";



        }

        /// <summary>
        /// On error, a new client requests the second address, passing the URL as the user token
        /// and DownloadStringCompleted2 as the handler; a failure to start that request is
        /// swallowed. On success, the result goes to processFirmwareManifest.
        /// </summary>
        void DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null) // something went wrong try 2nd host
            {
                WebClient client2 = new WebClient();
                client2.Proxy = null;
                client2.DownloadStringCompleted += new DownloadStringCompletedEventHandler(DownloadStringCompleted2);
                try
                {
                    client2.DownloadStringAsync(new Uri(edtUpdateURL2), edtUpdateURL2);
                }
                catch (Exception)
                {
                }           
            } else
            {
                processFirmwareManifest(e);
            }
        }


        // If the 1st host fails, process the xml manifest
        void DownloadStringCompleted2(object sender, DownloadStringCompletedEventArgs e)
        {
            // A failed second download ends the check with nothing shown, and no further address
            // is tried.
            if (e.Error != null) // something went wrong
                return;

            processFirmwareManifest(e);
        }

    }
}
