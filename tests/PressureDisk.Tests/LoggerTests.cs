/*
 * Each test runs on its own simulated logger. The state file path is unique per instance, and Open
 * sets PDSIM_STATE and PDSIM_CABLE before creating the device; Dispose closes the link and deletes
 * the file. StartMission starts a mission and links again, so Mission and totalAcq reflect the
 * logger afterwards. The tests go from the first link and a live read through a mission and its
 * download to the raw byte link and the Start form's period check.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolnoRel;
using Xunit;

namespace PressureDisk.Tests
{
    /// <summary>
    /// The logger jobs through PressureDiskDevice over communication over deviceUSB, against the
    /// simulated logger behind the D2XX stand-in (stubs/native, on LD_LIBRARY_PATH).
    /// </summary>
    public class LoggerTests : IDisposable
    {
        readonly string state = Path.Combine(Path.GetTempPath(), "pdsim-test-" + Guid.NewGuid().ToString("N") + ".state");
        deviceUSB usb;
        PressureDiskDevice pdd;

        public LoggerTests()
        {
            Open("");
        }

        /// <summary>
        /// Opens the SDI interface, or the RS232-HD cable, as the main window does, on a fresh
        /// logger state, with the wake line raised.
        /// </summary>
        void Open(string cable)
        {
            // Closes the link from the earlier call, since the constructor already opened one
            // before a theory switches cable.
            usb?.close();
            Environment.SetEnvironmentVariable("PDSIM_STATE", state);
            Environment.SetEnvironmentVariable("PDSIM_CABLE", cable);
            usb = cable == "HD" ? new deviceRS232HD() : new deviceUSB();
            // The SDI interface is found by name; if none is listed, FindIndex gives -1 and the
            // open assert fails. The HD cable is listed alone, so its index is 0.
            int index = cable == "HD" ? 0 : Array.FindIndex(usb.listDevices(), name => name.StartsWith("SDI"));
            Assert.True(usb.open(index, 9600));
            usb.setLine(true);
            communication c = new communication();
            c.setReaderPort(usb);
            pdd = new PressureDiskDevice(c);
        }

        public void Dispose()
        {
            usb.close();
            File.Delete(state);
        }

        void StartMission(uint period)
        {
            PressureDiskMission m = new PressureDiskMission();
            m.epoch = DateTime.Now;
            m.period = period;
            pdd.startMission(m);
            // Link re-reads the logger so the asserts see the started mission.
            Assert.True(pdd.Link());
        }

        [Fact]
        public void LinkReadsHeaderCalibrationAndIdleMission()
        {
            Assert.True(pdd.Check());
            Assert.True(pdd.Link());
            Assert.Equal(PressureDiskDevice.VelvirexDeviceType.PRESSUREDISK, pdd.TypeFromSerial(pdd.serial));
            Assert.Equal(pdd.serial, pdd.E2serial);
            // The calibration date must lie between one day and one year back.
            Assert.InRange((DateTime.Now - pdd.E2Calibration).TotalDays, 1, 365);
            Assert.Equal("3.06", pdd.Version);
            Assert.NotEqual(0, pdd.Mission.flags & PressureDiskDevice.VelvirexMissionFlags.DISABLED);
            Assert.InRange(pdd.BatteryLevel, 2.5, 3.3);
            Assert.Equal(0u, pdd.totalAcq);
        }

        [Fact]
        public void LiveReadGivesSteriliserTemperatureAndPressure()
        {
            Assert.True(pdd.Link());
            PressureDiskRead r = pdd.getCurrentRead();
            Assert.Equal(0, r.error[0] | r.error[1]);
            Assert.InRange(pdd.countsToCelsius(r.value[0]), 19.0, 136.0);
            // The pressure conversion takes channel 0's temperature in kelvin, and dividing pascal
            // by 100000 gives bar.
            Assert.InRange(pdd.countsToPascal(r.value[1], pdd.countsToKelvin(r.value[0])) / 100000, 0.04, 3.3);
        }

        [Fact]
        public void StartedMissionRecordsAndStopStopsIt()
        {
            StartMission(1);
            // Of the two bits, only STARTED may be set.
            Assert.Equal(PressureDiskMission.ACQ_FLAG_STARTED, pdd.Mission.flags & (PressureDiskMission.ACQ_FLAG_STARTED | PressureDiskDevice.VelvirexMissionFlags.DISABLED));
            Assert.True(pdd.Mission.time > pdd.Mission.start);
            Assert.NotEqual(0, pdd.stopMission() & PressureDiskDevice.VelvirexMissionFlags.DISABLED);
            Assert.True(pdd.Link());
            Assert.NotEqual(0, pdd.Mission.flags & PressureDiskDevice.VelvirexMissionFlags.DISABLED);
            // The count depends on how long start to stop takes, so a small range is allowed.
            Assert.InRange(pdd.totalAcq, 1u, 3u);
        }

        [Theory]
        [InlineData("")]
        [InlineData("HD")]
        public void DownloadFetchesTheSamplesAndSavesThem(string cable)
        {
            Open(cable);
            StartMission(1);
            Thread.Sleep(1200);
            pdd.stopMission();
            Assert.True(pdd.Link());
            pdd.StartDownload();
            // Polls up to 100 × 50 ms, five seconds, for the background download to leave
            // DNL_RUNNING.
            for (int i = 0; i < 100 && pdd.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING; i++)
                Thread.Sleep(50);
            Assert.Equal(PressureDiskDevice.DOWNLOAD_STATUS.DNL_DONE, pdd.DownloadStatus);
            PressureDiskLog first = pdd.getLoggedReading(0);
            Assert.InRange(first.T, 19.0, 136.0);
            Assert.InRange(first.P / 100000, 0.04, 3.3);
            // Index totalAcq is one past the last sample and gives null.
            Assert.Null(pdd.getLoggedReading(pdd.totalAcq));
            string dir = Path.Combine(Path.GetTempPath(), "pdsim-test-" + Guid.NewGuid().ToString("N"));
            string file = pdd.Save(dir);
            // Loading the saved file gives back the same sample count.
            Assert.Equal(pdd.totalAcq, new PressureDiskDevice(file).totalAcq);
            Directory.Delete(dir, true);
        }

        // Reply bytes left unread when the link closes are not handed out in the next session.
        [Fact]
        public void ReopenedLinkHasNoBytesOfTheLastSession()
        {
            foreach (byte x in new byte[] { 0x02, 0, 255, 0x31, 0, 0, 7, 0, 0xC9 }) usb.putByte(x);
            byte b = 0;
            // Reads until the first 0x02 arrives, at most 40 tries, leaving the rest of the reply
            // unread.
            for (int i = 0; i < 40 && b != 0x02; i++) usb.getByte(ref b);
            Assert.Equal(0x02, b);
            usb.close();
            Assert.True(usb.open(Array.FindIndex(usb.listDevices(), name => name.StartsWith("SDI")), 9600));
            Assert.False(usb.getByte(ref b));
        }

        [Fact]
        public void LetterInPeriodFieldDoesNotConfirmStart()
        {
            using (Start f = new Start(60, false, true, true, true))
            {
                f.Controls.Find("tbPSec", true)[0].Text = "1x";
                Button ok = (Button)f.Controls.Find("bOk", true)[0];
                // The form is not shown, so PerformClick would not fire; OnClick is raised through
                // reflection instead.
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ok, new object[] { EventArgs.Empty });
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
            }
        }
    }
}
