/*
 * Talks to a HID device through HidSharp. Each call to connect probes one vendor/product pair,
 * cycling through six of them, and opens a stream on the first match. It then records the device
 * identity and allocates a feature buffer and an input buffer sized from the device. After that,
 * the get methods request a report by writing its ID into byte 0 of the shared buffer and overlay
 * the reply onto the matching packed struct held in a public field. The set methods send those
 * structs, or a command byte, back as feature reports, and every get and set returns false before
 * the first successful connect or on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using HidSharp;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Threading;

namespace RaldeLor
{
    class Dongle
    {
        /// <summary>
        /// Report IDs are the first byte of every report, both inside the structs below and in the
        /// feature buffer before a GetFeature, where that byte selects which report the device
        /// returns.
        /// </summary>
        public const int JOYSTICK_REPORT_ID = 1;
        public const int CONFIG_SETTINGS_REPORT_ID = 2;
        public const int MAG_CALIBRATION_REPORT_ID = 3;
        public const int COMMAND_REPORT_ID = 4;
        public const int AUX_REPORT_ID = 5;
        public const int CHANNEL_REPORT_ID = 6;
        public const int CHANNEL_SCAN_ID = 7;

        /// <summary>
        /// Identity of the opened device, filled only when connect opens a stream. VendorID and
        /// ProductID hold four uppercase hex digits, e.g. 0x0AEA becomes "0AEA".
        /// </summary>
        public string Manufacturer;
        public string VendorID;
        public string ProductID;
        public string ProductName;
        public string ProductVersion;
        public string SerialNumber;
        /// <summary>
        /// Set to true after connect matched product 0x0AEA, 0x0AEB, 0x2044 or the 0x0C42 probe,
        /// and to false after 0x0AEC or 0x1915/0x9005; it is left unchanged when no device matches.
        /// </summary>
        public bool wired;
        // Report format of the joystick HID datagram
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct JOYSTICKReport
        {
            /// <summary>
            /// Pack = 1 keeps the fields back to back, 7 bytes in all: x at offsets 1-2, y at 3-4
            /// and z at 5-6, each in the process's native byte order. Default packing would insert
            /// a pad byte after report_id and shift every axis.
            /// </summary>
            public byte report_id;            // 1= joystick, 2=Config settings, 3 offset report
            public short x; // -1024 to 1024
            public short y; // -1024 to 1024
            public short z; // -1024 to 1024
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CHANNELReport
        {
            /// <summary>
            /// Two bytes: the report ID, then the RF channel at offset 1.
            /// </summary>
            public byte report_id;            // 6 = channel report
            public byte RFChannel;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CHANNELSCANReport
        {
            /// <summary>
            /// 32 bytes: the report ID, a sequence byte, then 30 channel bytes that are copied into
            /// a new managed array on each unmarshal.
            /// </summary>
            public byte report_id;    // 7 = channel scan
            public byte sequenceID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] rfChannelData;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AUXReport
        {
            /// <summary>
            /// 31 bytes with Pack = 1: gyro at offsets 1-6, accel 7-12, magRaw 13-18, voltage
            /// 19-20, magHeading 21-22, then the eight single-byte fields at 23-30, ending with
            /// sessionID.
            /// </summary>
            public byte report_id;    // 5 = AUX
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] gyro;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] accel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] magRaw;
            public ushort voltage;
            public ushort magHeading;
            public byte chargeStatus;
            public byte deviceStatus;
            public byte rfCount;
            public byte CalibrationDataAvailable;
            public byte RawMagMatrixAvailable;
            public byte OrientatedMatrixAvailable;
            public byte ChannelDataAvailable;
            public byte sessionID;
        }
    // Report format of the configuration HID feature report - 
    // can be get or set
    [StructLayout(LayoutKind.Sequential, Pack =1)]
        public struct CONFIGReport
        {
            public byte report_id;  // 2=Config settings
            public byte version;    //firmware version
            public byte rollScale;   //roll 1/scale
            public byte expRollScale; //roll exp 1/scale
            public byte outputOff;      // relative output on pitch and yaw ( comb status ) - 1 = off, 0 =on
            public byte orientation;    // orientation of received data 
            public byte scaleMode; //scaleMode (JOY/MOUSE/OTHER)
            public byte yawScale;   //yaw 1/scale
            public byte pitchScale;     //pitch 1/scale
            public byte expYawScale;    //yaw exp 1/scale
            public byte expPitchScale;  //pitch exp 1/scale
            /// <summary>
            /// LPF is the only two-byte field, at offsets 11-12, so channel sits at offset 13 and
            /// the whole report is 14 bytes.
            /// </summary>
            public ushort LPF;      // LPF 
            public byte channel;    //RF Channel

        };

        // Report format of the command HID feature report - 
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct COMMANDReport
        {
            /// <summary>
            /// As a struct this is two bytes. setCommandReport does not marshal it; it writes the
            /// command and an extra option byte straight into the feature buffer instead.
            /// </summary>
            public byte report_id; //4=command report
            public byte command;    // 1 = recenter 
                                    // 2 = auto bias 
                                    // 3 = get current config ( all parameters )
                                    // 4 = get magnetometer raw values
                                    // 5 = get magnetomter oriented values ( gravity and mag strength )
                                    // 6 = recenter done notification
                                    // 7 = Autobias done notification
                                    // 8 = entering sleep notification
                                    // 9 = Full Bias
                                    // 10 = Carrier On
                                    // 11 = Carrier Off
                                    // 12 = Serial Full Data Out
                                    // 13 = Serial Min Data Out
                                    // 14 = Serial Output Disable
                                    // 15 = Serial Output Enable
                                    // 16 = Degauss
                                    // 17 = TxMode
        }
        // Report format of the magnetometer HID feature report - 
        // can be get or set
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MAGReport
        {
            /// <summary>
            /// 44 bytes: the report ID, a sequence byte, three offsets at 2-7, then two
            /// nine-element matrices at 8-25 and 26-43.
            /// </summary>
            public byte report_id;  // 3 = mag offset report
            public byte sequenceID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public short[] magOffsets;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public short[] magRawMatrix;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public short[] magOrientated;
        };
        /// <summary>
        /// Command codes go in byte 1 of a command feature report and are passed as the command
        /// argument of setCommandReport.
        /// </summary>
        public const int CMD_RECENTER = 1;
        public const int CMD_AUTO_BIAS = 2;
        public const int CMD_GET_CONFIG = 3;
        public const int CMD_GET_MAG_RAW = 4;
        public const int CMD_GET_MAG_ORIENTED = 5;
        public const int CMD_RECENTER_DONE = 6;
        public const int CMD_AUTO_BIAS_DONE = 7;
        public const int CMD_ENTERING_SLEEP = 8;
        public const int CMD_FULL_BIAS = 9;
        public const int CMD_CARRIER_ON = 10;
        public const int CMD_CARRIER_OFF = 11;
        public const int CMD_FULL_DATA_OUT = 12;
        public const int CMD_MIN_DATA_OUT = 13;
        public const int CMD_OUTPUT_OFF = 14;
        public const int CMD_OUTPUT_ON = 15;
        public const int CMD_DEGAUSS = 16;
        public const int CMD_TXSTATE = 17;
        public const int CMD_SCAN_CHANNELS = 6;
        public const int CMD_REBIND = 20;
        public const int CMD_DONGLE_CARRIER_ON = 21;
        public const int CMD_DONGLE_CARRIER_OFF = 22;
        public const int CMD_DONGLE_TXSTATE = 23;
        public const int CMD_DONGLE_CHANNEL = 24;
        public const int CMD_REBOOT = 99;

        /// <summary>
        /// Same signature as connect; Initialise assigns connect to connectAsync so the probe can
        /// be invoked through a delegate.
        /// </summary>
        public delegate bool connectDelegate(out string str);
        // Collection of various data of HID device

        private HidSharp.HidDeviceLoader _loader = null;
        /// <summary>
        /// Device chosen by the latest connect call. It is reset to null at the start of each call,
        /// so it is null after a call that found nothing.
        /// </summary>
        private HidSharp.HidDevice _device = null;
        /// <summary>
        /// Stream opened on _device, through which every get and set goes. Each reconnect that
        /// finds a device closes the old stream and opens a new one.
        /// </summary>
        private HidSharp.HidStream _stream = null;

        // Report sent to and read from HID device
        private byte[] featBuff = null;
        /// <summary>
        /// featBuff and repBuff stay null until a connect opens a device, and the get and set
        /// methods treat null as not connected and return false. Their lengths are the device's
        /// maximum feature and input report lengths.
        /// </summary>
        private byte[] repBuff = null;

        /// <summary>
        /// Latest decoded reports, which the get methods replace wholesale from device bytes.
        /// setMagReport and setConfigReport send magReport and configReport as they stand, so edit
        /// the fields before calling a set.
        /// </summary>
        public AUXReport auxReport;
        public COMMANDReport commandReport;
        public CONFIGReport configReport;
        public MAGReport magReport;
        public JOYSTICKReport joystickReport;
        public CHANNELReport channelReport;
        public CHANNELSCANReport channelScanReport;

        public connectDelegate connectAsync;
        /// <summary>
        /// Selects which of the six device IDs the next connect probes. It starts at 0 and is
        /// bumped before use, so the first call probes 0x0AEB.
        /// </summary>
        private int iteration;
        private IEnumerable<HidSharp.HidDevice> _devices;

        /// <summary>
        /// Each ByteArrayTo helper pins the array so the garbage collector cannot move it while
        /// PtrToStructure reads from its address, then unpins it. The array must be at least as
        /// long as the struct; fixed-size array fields come out as new managed arrays.
        /// </summary>
        private CHANNELReport ByteArrayToChannel(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            CHANNELReport jsReport  = (CHANNELReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(),typeof(CHANNELReport));
            gch.Free();
            return jsReport;
        }
        private CONFIGReport ByteArrayToConfig(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            CONFIGReport jsReport = (CONFIGReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(CONFIGReport));
            gch.Free();
            return jsReport;
        }
        private MAGReport ByteArrayToMag(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            MAGReport jsReport = (MAGReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(),typeof(MAGReport));
            gch.Free();
            return jsReport;
        }
        private CHANNELSCANReport ByteArrayToChannelScan(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            CHANNELSCANReport jsReport = (CHANNELSCANReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(CHANNELSCANReport));
            gch.Free();
            return jsReport;
        }

        private JOYSTICKReport ByteArrayToJoystick(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            JOYSTICKReport jsReport = (JOYSTICKReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(JOYSTICKReport));
            gch.Free();
            return jsReport;
        }
        private COMMANDReport ByteArrayToCommand(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            COMMANDReport jsReport = (COMMANDReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(COMMANDReport));
            gch.Free();
            return jsReport;
        }
        
        private AUXReport ByteArrayToAUX(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            AUXReport jsReport = (AUXReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(AUXReport));

            gch.Free();
            return jsReport;
        }
        /// <summary>
        /// Used by getJoystickReport; it decodes only the first 7 bytes of the input buffer.
        /// </summary>
        private JOYSTICKReport ByteArrayToJoy(byte[] bytes)
        {
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            JOYSTICKReport jsReport = (JOYSTICKReport)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(JOYSTICKReport));

            gch.Free();
            return jsReport;
        }

        /// <summary>
        /// Marshals a report struct into native memory and copies its Marshal.SizeOf bytes into the
        /// front of a fresh 45-byte array, leaving the rest zero. For CONFIGReport 14 bytes are
        /// copied and bytes 14-44 stay zero; for MAGReport 44 bytes are copied and only byte 44
        /// stays zero.
        /// </summary>
        private byte[] StructureToByteArray(Object obj)
        {
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[45];
            IntPtr ptr = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(obj, ptr, true);
            Marshal.Copy(ptr, arr, 0, len);
            Marshal.FreeHGlobal(ptr);

            return arr;
        }

        /// <summary>
        /// Sets the report ID inside each public report struct, so a later set call sends the right
        /// ID in byte 0, and points connectAsync at connect. The structs' array fields stay null
        /// until a get fills them.
        /// </summary>
        public void Initialise()
        {

            auxReport = new AUXReport();
            commandReport = new COMMANDReport();
            configReport = new CONFIGReport();
            magReport = new MAGReport();
            joystickReport = new JOYSTICKReport();
            channelReport = new CHANNELReport();

            configReport.report_id = CONFIG_SETTINGS_REPORT_ID;
            auxReport.report_id = AUX_REPORT_ID;
            commandReport.report_id = COMMAND_REPORT_ID;
            configReport.report_id = CONFIG_SETTINGS_REPORT_ID;
            magReport.report_id = MAG_CALIBRATION_REPORT_ID;
            channelReport.report_id = CHANNEL_REPORT_ID;

            connectAsync = connect;

        }
        /// <summary>
        /// Thin wrapper that returns the same result as connect.
        /// </summary>
        public bool connectA(out string device)
        {
            return connect(out device);
        }
        /// <summary>
        /// Probes one device ID per call, so a caller retries until it returns true. On a match it
        /// opens a stream, copies the device identity into the public fields, sizes both buffers
        /// and reads the mag report, while device receives the product name or a descriptive
        /// string. Returns true only if the stream opened.
        /// </summary>
        public bool connect(out string device)
        {
            bool bRet = false;
            device = "";
            // The constructor truncates the file, so the log only ever shows the latest attempt.
            // The log folder under AppData has to exist already, or this throws before the try
            // block.
            StreamWriter log = new StreamWriter(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\EDTracker" + @"\HIDDevices.txt");
            try
            {
                // Find HID device
                _loader = new HidSharp.HidDeviceLoader();
                // Clearing _device makes every _device == null test below true, so exactly the one
                // block matching iteration runs.
                _device = null;

                // Cycles 1, 2, 3, 4, 5, 0, 1 and so on, so six calls probe each ID once. A call
                // that lands on an absent device just returns false, so finding a device can take
                // up to six calls.
                iteration = (iteration+1) % (6);


                if (_device==null && (iteration == 0))
                {
                    try
                    {
                        // 5840 is 0x16D0, the vendor ID printed in the log line. An exception
                        // while listing is swallowed here and in the next three blocks, which
                        // leaves _device null so the call returns false.
                        _devices = _loader.GetDevices(5840, 0x0AEA); // Try first wired ( RESET MODE )
                        if (_devices.Count() > 0)
                        {
                            _device = _devices.First();
                            wired = true;
                            log.WriteLine("Connected to device 0x16D0, 0x0AEA." + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion);
                            device = _device.ProductName;
                        } 
                    }
                    catch
                    {
                    }
                }
                if (_device==null && (iteration == 1))
                {
                    try
                    {
                        _devices = _loader.GetDevices(5840, 0x0AEB); // Try first wired ( BOOT MODE )
                        if (_devices.Count() > 0)
                        {
                            _device = _devices.First();
                            wired = true;
                            log.WriteLine("Connected to device 0x16D0, 0x0AEB." + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion);
                            device = _device.ProductName;
                        }
                    }
                    catch { }
                }
                if (_device == null && (iteration == 2))
                {
                    try
                    {
                        _devices = _loader.GetDevices(5840, 0x0AEC);
                        if (_devices.Count() > 0)
                        {
                            _device = _devices.First();
                            wired = false;
                            log.WriteLine("Connected to device 0x16D0, 0x0AEC." + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion);
                            device = _device.ProductName;
                        }
                    }
                    catch { }
                }
                if (_device == null && (iteration == 3))
                {
                    try
                    {
                        _devices = _loader.GetDevices(0x1915, 0x9005);
                        if (_devices.Count() > 0)
                        {
                            _device = _devices.First();
                            wired = false;
                            log.WriteLine("Connected to device 0x1915, 0x9005." + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion);
                            device = _device.ProductName;
                        }
                    }
                    catch { }
                }
                if (_device == null && (iteration == 4))
                {
                    try
                    {
                        // Unlike the four blocks above, an exception here returns false straight
                        // away; the finally block still closes the log.
                        _devices = _loader.GetDevices(1003, 0x2044);
                        if (_devices.Count() > 0)
                        {
                            _device = _devices.First();
                            wired = true;
                            log.WriteLine("Connected to device 0x03EB, 0x2044 " + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion);
                            // For this ID and the next, device gets a full sentence rather than
                            // just the product name.
                            device = "Connected to device" + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion;
                        }

                    }
                    catch
                    {
                        device = "";
                        return false;
                    }
                }
                if (_device == null && (iteration == 5))
                {
                    try
                    {
                        _devices = _loader.GetDevices(5840, 0x0C42);
                        if (_devices.Count() > 0)
                        {
                            _device = _devices.First();
                            wired = true;
                            log.WriteLine("Connected to device 0x03EB, 0x0C42 " + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion);
                            device = "Connected to device" + _device.Manufacturer + " / " + _device.ProductName + " / " + _device.ProductVersion;
                        }

                    }
                    catch
                    {
                        device = "";
                        return false;
                    }
                }
                // When the probe found nothing, _device is null here and bRet stays false.
                if (_device != null)
                {
                    // A reconnect releases the stream of the earlier connection first.
                    if (_stream != null)
                        _stream.Close();
                    try
                    {
                        // TryOpen reports failure through its result, and the catch turns any
                        // exception into the same false result.
                        bRet = _device.TryOpen(out _stream);
                    }
                    catch (Exception)
                    {
                        bRet = false;
                    }
                    // Everything below runs only when the stream opened. Otherwise connect returns
                    // false and keeps the identity fields and buffers from any earlier connection.
                    if (bRet)
                    {
                        // In milliseconds: a joystick read gives up within one 16 ms joystick tick.
                        _stream.ReadTimeout = 10;

                        // Detailed info of joystick device
                        System.Console.WriteLine("max feat rep len " + _device.MaxFeatureReportLength);
                        System.Console.WriteLine("max input report  len " + _device.MaxInputReportLength);
                        System.Console.WriteLine("max output report  len " + _device.MaxOutputReportLength);
                        System.Console.WriteLine("Manufacturer " + _device.Manufacturer);
                        System.Console.WriteLine("ProductID " + _device.ProductID);
                        System.Console.WriteLine("ProductName " + _device.ProductName);
                        System.Console.WriteLine("ProductVersion " + _device.ProductVersion);
                        System.Console.WriteLine("SerialNumber " + _device.SerialNumber);
                        Manufacturer = _device.Manufacturer;
                        ProductID = _device.ProductID.ToString("X4");
                        VendorID = _device.VendorID.ToString("X4");
                        ProductName = _device.ProductName;
                        ProductVersion = _device.ProductVersion.ToString();
                        SerialNumber = _device.SerialNumber;
                        featBuff = new byte[_device.MaxFeatureReportLength];
                        repBuff = new byte[_device.MaxInputReportLength];

                        // Loads magReport right after opening. Its result is ignored, so connect
                        // still returns true if this read fails.
                        getMagFeatureReport();
                    }
                    
                }
                return bRet;
            }
            catch (Exception)
            {
                
                // Any other exception, such as from creating the loader or closing the old stream,
                // ends the attempt with false.
                return false;
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns in the probe
                // catches, so the log file is flushed and released.
                log.Close();
            }
        }
        /// <summary>
        /// Writes the AUX report ID into byte 0 so GetFeature asks the device for that report, then
        /// overlays the reply onto auxReport. Any exception from the stream or the unmarshalling
        /// gives false and keeps the previous auxReport.
        /// </summary>
        public bool getAUXFeatureReport()
        {
            if (featBuff == null) { return false; }

            try {
                featBuff[0] = AUX_REPORT_ID;
                _stream.GetFeature(featBuff);
                auxReport = ByteArrayToAUX(featBuff);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same request pattern for the config report; with Pack = 1 only the first 14 bytes of the
        /// reply are decoded.
        /// </summary>
        public bool getConfigFeatureReport()
        {
            if (featBuff == null) { return false; }

            try {
                featBuff[0] = CONFIG_SETTINGS_REPORT_ID;
                _stream.GetFeature(featBuff);
                configReport = ByteArrayToConfig(featBuff);
            }
            catch
            {
                return false;
            }
                
            return true;
        }
        /// <summary>
        /// Same pattern; only bytes 0-1 of the reply are decoded into channelReport.
        /// </summary>
        public bool getChannelFeatureReport()
        {
            if (featBuff == null) { return false; }
            try {
                featBuff[0] = CHANNEL_REPORT_ID;
                _stream.GetFeature(featBuff);
                channelReport = ByteArrayToChannel(featBuff);
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same pattern; each successful call gives magReport fresh offset and matrix arrays from
        /// the 44-byte layout.
        /// </summary>
        public bool getMagFeatureReport()
        {
            if (featBuff == null) { return false; }
            try {
                featBuff[0] = MAG_CALIBRATION_REPORT_ID;
                _stream.GetFeature(featBuff);
                magReport = ByteArrayToMag(featBuff);
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same pattern for report ID 7; the 30 channel bytes land in
        /// channelScanReport.rfChannelData.
        /// </summary>
        public bool getRFChannelScan()
        {
            if (featBuff == null) { return false; }
            try
            {
                featBuff[0] = CHANNEL_SCAN_ID;
                _stream.GetFeature(featBuff);
                channelScanReport = ByteArrayToChannelScan(featBuff);
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads one input report into repBuff, using the stream timeout set in connect. If Read
        /// throws, joystickReport keeps its last value and the method returns false.
        /// </summary>
        public bool getJoystickReport()
        {
            if (repBuff == null) { return false; }

            repBuff[0] = JOYSTICK_REPORT_ID;
            try {
                _stream.Read(repBuff);
                joystickReport = ByteArrayToJoy(repBuff);
            }
            catch (Exception)
            {
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// Sends magReport as the 45-byte array built by StructureToByteArray; its report_id field,
        /// set by Initialise, supplies byte 0.
        /// </summary>
        public bool setMagReport()
        {
            if (featBuff == null) { return false; }
            featBuff[0] = MAG_CALIBRATION_REPORT_ID;
            try
            {
                _stream.SetFeature(StructureToByteArray(magReport));
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Sends configReport the same way: 14 struct bytes followed by zeros up to 45 bytes. Every
        /// field is written, so set them all before calling, e.g. by starting from
        /// getConfigFeatureReport.
        /// </summary>
        public bool setConfigReport()
        {
            if (featBuff == null) { return false; }
            featBuff[0] = CONFIG_SETTINGS_REPORT_ID;
            try
            {
                _stream.SetFeature(StructureToByteArray(configReport));
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the command report in featBuff, with the ID at byte 0, the command at byte 1 and
        /// the option at byte 2, and sends the whole buffer. Bytes after the option are not cleared
        /// and keep whatever the last feature read left there.
        /// </summary>
        public bool setCommandReport(byte command, byte option = 0)
        {
            if (featBuff == null) { return false; }
            featBuff[0] = COMMAND_REPORT_ID;
            featBuff[1] = command;
            featBuff[2] = option;
            try
            {
                _stream.SetFeature(featBuff);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Opens its own stream to the first device with IDs 0x1915/0x9005 and sends a config
        /// report whose fields are all zero except report_id and pitchScale = 33. First throws when
        /// no device matches, and the ReadTimeout change applies to the connected stream, not to
        /// the one opened here.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var devices = new HidSharp.HidDeviceLoader().GetDevices(0x1915, 0x9005);
            HidSharp.HidDevice device = devices.First();

            _stream.ReadTimeout = 50;

            HidSharp.HidStream stream;
            device.TryOpen(out stream);

            CONFIGReport configReport;
            configReport = new CONFIGReport();
            configReport.report_id = CONFIG_SETTINGS_REPORT_ID;
            configReport.pitchScale = 33;
            stream.SetFeature(StructureToByteArray(configReport));
            System.Console.WriteLine("Sent Config Feature Rep");
        }
    }
}
