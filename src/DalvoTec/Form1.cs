using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Windows.Media;
using AxWMPLib;
using RaldeLor;
using edhelpers;
using MathNet.Numerics.LinearAlgebra;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32;
using HidSharp.Utility;
using Point = System.Windows.Point;
using Matrix = MathNet.Numerics.LinearAlgebra.Matrix<double>;
using System.Windows.Media.Media3D;
using SharpDX.DirectInput;

namespace DalvoTec
{
    public unsafe partial class Form1 : Form
    {
        int majVersion = 0;
        int minVersion = 0;
        const float HMCSCALEFACTOR = 32f;
        /// <summary>
        /// Combined divisor: 32 * 512 = 16384. Dividing by it is the same as dividing by
        /// HMCSCALEFACTOR and then by 512.
        /// </summary>
        const float HMCSCALEFACTOR2 = (32.0f * 512.0f);
        /// <summary>
        /// Stepping from MIN_CHANNEL by CHANNEL_STEP lands exactly on MAX_CHANNEL: 3, 6, ... 27,
        /// which is nine channels. Keep MAX_CHANNEL - MIN_CHANNEL a multiple of the step, or the
        /// top value is never reached.
        /// </summary>
        const int CHANNEL_STEP = 3;
        const int MIN_CHANNEL = 3;
        const int MAX_CHANNEL = 27;
        int opentrackAutoRun;
        System.IO.StreamWriter debugFile;
        System.IO.StreamWriter vFile;
        bool screwsUp = false;
        bool enableUDP = false;
        bool notifyNewFirmware = false;
        /// <summary>
        /// Built along with the form and aimed at loopback port 4243, even though enableUDP starts
        /// false.
        /// </summary>
        UDPClient _UDPClient = new UDPClient("127.0.0.1", 4243);
        string profileText;
        int smoothingYOffset;
        int responseYOffset;
        int mountYOffset;
       
        int cx = 0, cy = 0;
        float _px = 0, _py = 0, _pz = 0; // pitch,yaw,roll
       
        float mOffX, mOffY, mOffZ;

        /// <summary>
        /// Readable from outside, but only this form can change it.
        /// </summary>
        public bool channelChanged { get; private set; }
        calibvideo calForm;
        bool calShown = false;
        Dongle dongle;
        bool calComplete = false;
        Boolean getCentre = false;
        Rectangle newRoi = new Rectangle();
        double avgElapsed = 0;
        int fcount = 0;
        byte mc;
        bool scaleSlidersDisabled;
        
        Rectangle lastFace = new Rectangle();

        wizardState wizState = wizardState.INIT;
        batteryState battState = batteryState.UNKNOWN;
        int battIcon = 0;
        int skip = 0;
        frmBiasCalc fDoingSomething = null;
        Boolean closeForm = false;
        int fnum = 0;
        String devinfo;
        Boolean counting = false;
        Vector3D axisOfRotation;
        Vector3D bestNorm;
        double angleOfRotation;

        int flatHWM;

        float yaw;
        float roll;
        int rawYaw;
        int rawPitch;
        int rawRoll;
        const int maxmagsamples = 2000;
       
      
        /// <summary>
        /// Running maxima start at -30000, so any later sample above that replaces them. A reading
        /// at or below -30000 never registers as a maximum.
        /// </summary>
        float maxGX = -30000, maxGY = -30000, maxGZ = -30000;
        float maxAX = -30000, maxAY = -30000, maxAZ = -30000;

        int gyroX;
        int gyroY;
        int gyroZ;

        int accelX;
        int accelY;
        int accelZ;
        

        float pitchScale;
        float yawScale;
        float rollScale;
        float pitchScaleExp;
        float yawScaleExp;
        float rollScaleExp;

        
        Boolean orientationChanged;
        double orientationAngle;
        double sideFlip;
        
        float tbYawVal, tbRollVal, tbPitchVal;
        
        float magHeading;
        float magHeadingSmoothed;
        float deltaSmoothedLast;
        float deltaSmoothed;
        float diffSmoothed;
        frmDebug debugForm;

        /// <summary>
        /// Matrix here is the MathNet Matrix&lt;double&gt; alias, not the WPF affine Matrix that
        /// System.Windows.Media also brings into scope.
        /// </summary>
        Matrix rawMagCalibMatrix;
        Matrix orientatedMagCalibMatrix;
        

        double longAxisScale;
        double longAxisAngle;
        
        Boolean magDataValid;

      
        Boolean loadingProfile;

        Boolean expScaleMode;

        
        const int historyLength = 315;
        int antiSpam;
        /// <summary>
        /// Constructed but not started; its elapsed time reads zero until Start is called.
        /// </summary>
        Stopwatch rfCountTimer = new Stopwatch();
        float rfCount = 0;
        int magSTDindex;
        Boolean magSTDReady = false;
        Int32 magSamples = 0;
        Int32 magSamplesHWM;
        double radius = 0;
        int radiusSamples = 0;
        double minMagX;
        double minMagY;
        double minMagZ;
        
        double maxMagX;
        double maxMagY;
        double maxMagZ;
        /// <summary>
        /// Static, so every Form1 instance shares this state, and it keeps its value if the form is
        /// closed and created again. It starts at DISCONNECTED.
        /// </summary>
        static myStateType myState = myStateType.DISCONNECTED;
        Boolean closePending = false;
        Boolean joyThreadRunning = false;
        Boolean joystickAquired = false;
        Boolean joyThreadPaused = false;
        Boolean joyHotKeyAquired = false;
        Boolean joyHotKeyTogAquired = false;
        keyLogger globalhotkey;
        RegistryKey rkCurrentUser;
        myStateType preMinimiseState;
        System.Windows.Forms.ContextMenu contextMenu1;
        System.Windows.Forms.MenuItem menuItem1;
        frmBiasCalc fCalBias;

        int waitingForBias;
        Boolean startMinimised;
    #region Native Functions

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// The returned region handle is a GDI object. It must be freed with DeleteObject unless it
        /// is handed to the window with SetWindowRgn, which then owns it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Lets the borderless form be dragged from anywhere on its client area. Capture is
        /// released first because the control that took the mouse-down still holds the mouse. The
        /// fake caption click then hands the drag to the system's normal window-move loop. Only the
        /// left button starts a drag.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Form1.ReleaseCapture();
                Form1.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Win32 values: 0xA1 is the non-client left-button-down message and 2 is the hit-test code
        /// for the title bar, so the system treats the click as one on the caption.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Win32 message 0x0B. Sending it with wParam 0 stops a control repainting and with 1
        /// resumes it; painting stays off until the second send arrives.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        private const string PRO1ID = "0AEA";
        private const string PRO2ID = "0AEB";
        private const string PRODongleID = "0AEC";
        private const string PRO3WLID = "0C41";
        private const string PRO3ID = "0C42";

    #endregion

        /// <summary>
        /// Forms timers tick on the UI thread through the message loop. Handlers may touch controls
        /// directly, but they hold up the interface while they run, and ticks stop while the loop
        /// is blocked.
        /// </summary>
        System.Windows.Forms.Timer dTimer;
        System.Windows.Forms.Timer tWatchdog;
        System.Windows.Forms.Timer tRate;
        System.Windows.Forms.Timer vLogTimer;
        System.Windows.Forms.Timer joyTimer;
        int noData;
        Joystick obradorJoy;
        Joystick hotKeyJoy;
        Joystick hotKeyJoyTog;
        int HKEnabled;
        int HKEnabledTog;
        int useKey;
        int firstTimeHK = 0;
        int hotKey;
        int hotMod;
        int useToggleKey;
        int firstTimeHKTog = 0;
        int hotToggleKey;
        int hotToggleMod;
        Boolean profileNeedsSaving;
        int useJoy;
        Guid hotJoyGUID;
        int hotJoyBut;
        int useToggleJoy;
        Guid hotToggleJoyGUID;
        int hotToggleJoyBut;
        Boolean dataToggleOff = false;

        DoubleBufferedPanel buffPanel1;
        DoubleBufferedPanel buffPanel2;

        /// <summary>
        /// Static and shared across instances. It stays null until something assigns a collection,
        /// so readers must allow for null.
        /// </summary>
        static StringCollection hexfiles = null;
        Boolean AppInitComplete = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bWipeAll;
        private System.Windows.Forms.Label lbPitch;
        private System.Windows.Forms.Label lbYaw;
        private System.Windows.Forms.CheckBox cbHotKey;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Help;
        private System.Windows.Forms.Label lbSmooth;
        private System.Windows.Forms.TextBox tbMagMat6;
        private System.Windows.Forms.TextBox tbMagMat5;
        private System.Windows.Forms.TextBox tbMagMat4;
        private System.Windows.Forms.TextBox tbMagMat1;
        private System.Windows.Forms.TextBox tbMagMat2;
        private System.Windows.Forms.TextBox tbMagMat3;
        private System.Windows.Forms.TextBox tbGyroX;
        private System.Windows.Forms.TextBox tbGyroZ;
        private System.Windows.Forms.TextBox tbGyroY;
        private System.Windows.Forms.TextBox tbMagMat7;
        private System.Windows.Forms.TextBox tbMagMat8;
        private System.Windows.Forms.TextBox tbMagMat9;
        private System.Windows.Forms.TextBox tbProdName;
        private System.Windows.Forms.TextBox tbProdVersion;
        private System.Windows.Forms.TextBox tbManu;
        private System.Windows.Forms.TextBox tbRFMessageRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label D1;
        private System.Windows.Forms.TextBox tbVoltage;
        private System.Windows.Forms.TextBox tbHeading;
        private System.Windows.Forms.TextBox tbChargeStatus;
        private System.Windows.Forms.ComboBox cbRespMode;
        private System.Windows.Forms.Label lbMount;
        private System.Windows.Forms.Label lbRespMode;
        private System.Windows.Forms.ComboBox cbOrientation;
        private System.Windows.Forms.TextBox tbDevStatus;
        private System.Windows.Forms.Button btGetConfig;
        private System.Windows.Forms.Button btBOOT;
        private System.Windows.Forms.Button btScanChan;
        private System.Windows.Forms.TextBox tbAccX;
        private System.Windows.Forms.TextBox tbAccZ;
        private System.Windows.Forms.TextBox tbAccY;
        private System.Windows.Forms.TextBox tbRawMagX;
        private System.Windows.Forms.TextBox tbRawMagY;
        private System.Windows.Forms.TextBox tbRawMagZ;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox tbMotion;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown udSmoothing;
        private System.Windows.Forms.NumericUpDown udPitchScale;
        private System.Windows.Forms.NumericUpDown udYawScale;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ToolStripMenuItem magCalibrationDemoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
        private System.Windows.Forms.TextBox tbOffZ;
        private System.Windows.Forms.TextBox tbOffY;
        private System.Windows.Forms.TextBox tbOffX;
        private System.Windows.Forms.TextBox tbMinX;
        private System.Windows.Forms.TextBox tbMaxZ;
        private System.Windows.Forms.TextBox tbMinZ;
        private System.Windows.Forms.TextBox tbMaxY;
        private System.Windows.Forms.TextBox tbMinY;
        private System.Windows.Forms.TextBox tbMaxX;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ComboBox cbSketches;
        private System.Windows.Forms.Button btFlash;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbYaw;
        private System.Windows.Forms.TextBox tbPitch;
        private System.Windows.Forms.TextBox tbRoll;
        private System.Windows.Forms.Button btSaveConfig;
        private System.Windows.Forms.TextBox tbHotKeyDevice;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.ComboBox cbMagCalMethod;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox cbForceAccelBias;
        private System.Windows.Forms.CheckBox cbEnableTracking;
        private System.Windows.Forms.ComboBox cbWebCams;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbDBX;
        private System.Windows.Forms.CheckBox cbFDO;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbNTC;
        private System.Windows.Forms.CheckBox cbOrientMagAvailable;
        private System.Windows.Forms.CheckBox cbRawMagAvailable;
        private System.Windows.Forms.CheckBox cbCalDataAvailable;
        private System.Windows.Forms.CheckBox cbChanDataAvailable;
        private System.Windows.Forms.TextBox tbSessionID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbPID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbSTDEV;
        private GroupBoxA gbConfig;
        private GroupBoxA groupBox2;
        private GroupBoxA gbDevInfo;
        private GroupBoxA groupBox4;
        private System.Windows.Forms.Button btMinimise;
        private MediaSlider.MediaSlider sliderYaw;
        private MediaSlider.MediaSlider sliderSmoothing;
        private MediaSlider.MediaSlider sliderPitch;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbWithGlasses;
        private GroupBoxA groupBoxA2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbTransX;
        private System.Windows.Forms.TextBox tbTransZ;
        private System.Windows.Forms.TextBox tbTransY;
        private System.Windows.Forms.Timer UITimer;
        private System.Windows.Forms.Label label45;
        private MediaSlider.MediaSlider slFussyFace;
        private System.Windows.Forms.CheckBox cbToggleTracking;
        private System.Windows.Forms.TextBox tbToggleDevice;
        private MediaSlider.MediaSlider sliderRoll;
        private System.Windows.Forms.NumericUpDown udRollScale;
        private System.Windows.Forms.Label lbRoll;
        private System.Windows.Forms.Button btDEGauss;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uSERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tESTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEVToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.Button btExit;
        private GroupBoxA groupBoxA5;
        private System.Windows.Forms.CheckBox cbUnlockScaling;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbWifiDebug;
        private FlatTabControl.FlatTabControl signal;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox pbWIFI;
        private System.Windows.Forms.Button btResetView;
        private System.Windows.Forms.Button btMagAutoBias;
        private System.Windows.Forms.PictureBox pbBattery;
        private System.Windows.Forms.TextBox tbMonitor;
        private System.Windows.Forms.PictureBox pbHead;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private obrador obrador2;
        private System.Windows.Forms.TabPage tpMagnetometer;
        private GroupBoxA gbMagCalib;
        private ProgressBarEx.ProgressBarEx pbCount2;
        private System.Windows.Forms.Button btSaveMagCal;
        private MediaSlider.MediaSlider tbarMagSens;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btStartMagCal;
        private System.Windows.Forms.RichTextBox tbWizard;
        private System.Windows.Forms.Button btWizPrevious;
        private System.Windows.Forms.Label lbWizOrientation;
        private System.Windows.Forms.ComboBox cbWizOrientation;
        private System.Windows.Forms.Button btWizNext;
        private System.Windows.Forms.PictureBox pbMag;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private magCloud magCloud2;
        private System.Windows.Forms.TabPage tpWireless;
        private GroupBoxA gbChannelView;
        private System.Windows.Forms.Label lbCh27;
        private System.Windows.Forms.Label labelCh14;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label37;
        private ProgressBarEx.ProgressBarEx pbRFScan;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label labelCh1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label labelCh2;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label labelCh15;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private GroupBoxA gbRadio;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btBind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbRFChannel;
        private System.Windows.Forms.TabPage tpRFTEST;
        private GroupBoxA groupBoxA4;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.CheckBox cbTXOnDongle;
        private System.Windows.Forms.Button btApplyDongleTXMode;
        private System.Windows.Forms.ComboBox cbDongleTXMode;
        private GroupBoxA groupBoxA3;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button btApplyObraDorTXMode;
        private System.Windows.Forms.CheckBox cbTXOnObraDor;
        private System.Windows.Forms.ComboBox cbObraDorTXMode;
        private System.Windows.Forms.TabPage tpUISettings;
        private GroupBoxA groupBoxA1;
        private System.Windows.Forms.CheckBox cbStartMin;
        private System.Windows.Forms.CheckBox cbRunOpenTrack;
    }
}
