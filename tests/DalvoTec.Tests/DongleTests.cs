/*
 * These tests check Dongle against a TrackerDevice found through HidSharp. Each test first
 * registers a device with TrackerDevice.PlugIn, or registers none. It then creates a Dongle, calls
 * Initialise and calls connect repeatedly until one call succeeds. The get and set report calls
 * are then checked against fields set on the device or written through the Dongle. The order
 * matters: the device is registered before Initialise and connect. xUnit builds a new instance for
 * each test, so the constructor sets XDG_CONFIG_HOME before every test.
 */
using System;
using System.IO;
using RaldeLor;
using TrackerStandIn;
using Xunit;

namespace DalvoTec.Tests
{
    /// <summary>
    /// Dongle against the tracker stand-in of stubs/, found through HidSharp as a real device is.
    /// connect writes its log under ApplicationData, which Mono takes from XDG_CONFIG_HOME: it is
    /// pointed at a temporary folder, so the log lands there and not in the user's home.
    /// </summary>
    public class DongleTests
    {
        /// <summary>
        /// The vendor ID shared by receiver() and the first connect case.
        /// </summary>
        const int VID = 0x16D0;

        public DongleTests()
        {
            // CreateDirectory returns the existing folder when it is already there, so repeated
            // runs do not fail.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "DalvoTec.Tests")).FullName;
            // This is a process-wide variable and must be set before any connect writes its log.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
        }

        static TrackerDevice receiver()
        {
            return new TrackerDevice(VID, 0x0AEC, "Maker", "Tracker Receiver");
        }

        static Dongle connectTo(TrackerDevice tracker, out string device)
        {
            // Registers the device before the Dongle looks for it in Initialise and connect.
            TrackerDevice.PlugIn(tracker);
            Dongle dongle = new Dongle();
            dongle.Initialise();
            device = null;
            // The loop has an empty body and stops at the first successful connect or after six
            // calls. For example, success on the third call leaves call at 2 and device holds that
            // call's text.
            for (int call = 0; call < 6 && !dongle.connect(out device); call++) ;
            return dongle;
        }

        static Dongle connectTo(TrackerDevice tracker)
        {
            string device;
            return connectTo(tracker, out device);
        }

        /// <summary>
        /// Each row gives the IDs of the device, whether the Dongle should report it as wired, and
        /// the exact text connect returns for it.
        /// </summary>
        [Theory]
        [InlineData(VID, 0x0AEC, false, "Tracker")]
        [InlineData(0x03EB, 0x2044, true, "Connected to deviceMaker / Tracker / 256")]
        public void connectFindsTheDeviceInItsSlot(int vendorID, int productID, bool wired, string expected)
        {
            string device;
            Dongle dongle = connectTo(new TrackerDevice(vendorID, productID, "Maker", "Tracker"), out device);

            Assert.Equal(expected, device);
            Assert.Equal("Maker", dongle.Manufacturer);
            // ProductID is four uppercase hex digits: 0x0AEC gives "0AEC" and 0x2044 gives "2044".
            Assert.Equal(productID.ToString("X4"), dongle.ProductID);
            Assert.Equal("Tracker", dongle.ProductName);
            Assert.Equal(wired, dongle.wired);
        }

        [Fact]
        public void withoutADeviceConnectFailsInEverySlotAndNoReportGoesThrough()
        {
            // Called with no device, so no call to connect can find a tracker.
            TrackerDevice.PlugIn();
            Dongle dongle = new Dongle();
            dongle.Initialise();
            string device;
            for (int call = 0; call < 6; call++)
                Assert.False(dongle.connect(out device));

            // Every report call is expected to return false while no device is connected.
            Assert.False(dongle.getAUXFeatureReport());
            Assert.False(dongle.getConfigFeatureReport());
            Assert.False(dongle.getChannelFeatureReport());
            Assert.False(dongle.getMagFeatureReport());
            Assert.False(dongle.getRFChannelScan());
            Assert.False(dongle.getJoystickReport());
            Assert.False(dongle.setMagReport());
            Assert.False(dongle.setConfigReport());
            Assert.False(dongle.setCommandReport(Dongle.CMD_RECENTER));
        }

        [Fact]
        public void theAuxReportFieldsComeOutAtTheirOffsets()
        {
            TrackerDevice tracker = receiver();
            // Each field gets a different value, with signs mixed, so a wrong offset or a lost
            // sign shows up as a mismatch.
            tracker.Gyro = new short[] { -300, 301, 1302 };
            tracker.Accel = new short[] { 4003, -4004, 4005 };
            tracker.MagRaw = new short[] { -706, 707, -708 };
            tracker.Voltage = 3070;
            tracker.MagHeading = 1820;
            tracker.ChargeStatus = 0x41;
            tracker.DeviceStatus = 3;
            tracker.RfCount = 9;
            tracker.CalibrationDataAvailable = 21;
            tracker.RawMagMatrixAvailable = 22;
            tracker.OrientatedMatrixAvailable = 23;
            tracker.ChannelDataAvailable = 24;
            tracker.SessionID = 77;
            // The fields are set before connecting, so the AUX report is built from them.
            Dongle dongle = connectTo(tracker);

            Assert.True(dongle.getAUXFeatureReport());
            Dongle.AUXReport aux = dongle.auxReport;
            Assert.Equal(Dongle.AUX_REPORT_ID, aux.report_id);
            Assert.Equal(tracker.Gyro, aux.gyro);
            Assert.Equal(tracker.Accel, aux.accel);
            Assert.Equal(tracker.MagRaw, aux.magRaw);
            Assert.Equal(3070, aux.voltage);
            Assert.Equal(1820, aux.magHeading);
            Assert.Equal(0x41, aux.chargeStatus);
            Assert.Equal(3, aux.deviceStatus);
            Assert.Equal(9, aux.rfCount);
            Assert.Equal(21, aux.CalibrationDataAvailable);
            Assert.Equal(22, aux.RawMagMatrixAvailable);
            Assert.Equal(23, aux.OrientatedMatrixAvailable);
            Assert.Equal(24, aux.ChannelDataAvailable);
            Assert.Equal(77, aux.sessionID);
        }

        [Fact]
        public void aCommandReachesTheDeviceWithItsOptionByte()
        {
            Dongle dongle = connectTo(receiver());

            // After CMD_GET_CONFIG, the device is expected to report calibration data as available
            // in the next AUX report.
            Assert.True(dongle.setCommandReport(Dongle.CMD_GET_CONFIG));
            dongle.getAUXFeatureReport();
            Assert.Equal(1, dongle.auxReport.CalibrationDataAvailable);

            // The option byte 9 should come back as the dongle's RF channel.
            Assert.True(dongle.setCommandReport(Dongle.CMD_DONGLE_CHANNEL, 9));
            Assert.True(dongle.getChannelFeatureReport());
            Assert.Equal(9, dongle.channelReport.RFChannel);

            Assert.True(dongle.setCommandReport(Dongle.CMD_OUTPUT_OFF));
            Assert.True(dongle.getConfigFeatureReport());
            Assert.Equal(1, dongle.configReport.outputOff);
        }

        [Fact]
        public void theConfigReadBackIsWhatWasWritten()
        {
            Dongle dongle = connectTo(receiver());
            // Each field gets its own value. For LPF, 0x4321 has two different bytes, so swapped
            // byte order would show.
            dongle.configReport.version = 0x92;
            dongle.configReport.rollScale = 3;
            dongle.configReport.expRollScale = 4;
            dongle.configReport.outputOff = 1;
            dongle.configReport.orientation = 5;
            dongle.configReport.scaleMode = 1;
            dongle.configReport.yawScale = 7;
            dongle.configReport.pitchScale = 8;
            dongle.configReport.expYawScale = 9;
            dongle.configReport.expPitchScale = 10;
            dongle.configReport.LPF = 0x4321;
            dongle.configReport.channel = 42;
            // Keeps the written values for comparison after configReport is replaced.
            Dongle.CONFIGReport written = dongle.configReport;

            Assert.True(dongle.setConfigReport());
            // Replaced with an empty report, so a read that filled nothing would fail the
            // comparison.
            dongle.configReport = new Dongle.CONFIGReport();
            Assert.True(dongle.getConfigFeatureReport());
            Assert.Equal(written, dongle.configReport);
        }

        [Fact]
        public void theMagCalibrationReadBackIsWhatWasWritten()
        {
            Dongle dongle = connectTo(receiver());
            short[] offsets = { -100, 200, -3000 };
            short[] raw = { 1001, -1002, 1003, -1004, 1005, -1006, 1007, -1008, 1009 };
            short[] orientated = { -2001, 2002, -2003, 2004, -2005, 2006, -2007, 2008, -2009 };
            dongle.magReport.sequenceID = 5;
            dongle.magReport.magOffsets = offsets;
            dongle.magReport.magRawMatrix = raw;
            dongle.magReport.magOrientated = orientated;

            Assert.True(dongle.setMagReport());
            // Reset for the same reason, so that only the read can restore the values.
            dongle.magReport = new Dongle.MAGReport();
            Assert.True(dongle.getMagFeatureReport());
            Assert.Equal(5, dongle.magReport.sequenceID);
            Assert.Equal(offsets, dongle.magReport.magOffsets);
            Assert.Equal(raw, dongle.magReport.magRawMatrix);
            Assert.Equal(orientated, dongle.magReport.magOrientated);
        }

        [Fact]
        public void theChannelScanDecodes()
        {
            TrackerDevice tracker = receiver();
            // Even channels hold their own number and odd channels also have the high bit set, for
            // example 4 gives 0x04 and 3 gives 0x83.
            for (int c = 0; c < 30; c++)
                tracker.ScanData[c] = (byte)(c % 2 == 0 ? c : 0x80 | c);
            Dongle dongle = connectTo(tracker);

            // The scan command comes first, and the report read is expected to carry sequence ID
            // 1.
            dongle.setCommandReport(Dongle.CMD_SCAN_CHANNELS);
            Assert.True(dongle.getRFChannelScan());
            Assert.Equal(1, dongle.channelScanReport.sequenceID);
            Assert.Equal(tracker.ScanData, dongle.channelScanReport.rfChannelData);
        }

        [Fact]
        public void theJoystickReportDecodes()
        {
            TrackerDevice tracker = receiver();
            // Covers a negative value and values above one byte.
            tracker.JoyX = -1024;
            tracker.JoyY = 513;
            tracker.JoyZ = 1000;
            Dongle dongle = connectTo(tracker);

            Assert.True(dongle.getJoystickReport());
            Assert.Equal(-1024, dongle.joystickReport.x);
            Assert.Equal(513, dongle.joystickReport.y);
            Assert.Equal(1000, dongle.joystickReport.z);
        }
    }
}
