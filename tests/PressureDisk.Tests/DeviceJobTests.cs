using System;
using System.Diagnostics;
using System.IO;
using SolnoRel;
using Xunit;

namespace PressureDisk.Tests
{
    /// <summary>
    /// The logger jobs through deviceUSB / deviceRS232HD, communication and PressureDiskDevice,
    /// against the simulated logger behind the D2XX stand-in (stubs/native/FTD2XX_*.c).
    /// </summary>
    public class DeviceJobTests : IDisposable
    {
        deviceUSB dev;

        public DeviceJobTests()
        {
            // a state file of its own gives each test a fresh logger
            Environment.SetEnvironmentVariable("PDSIM_STATE", Path.Combine(Path.GetTempPath(), "pdsim-" + Guid.NewGuid() + ".state"));
        }

        public void Dispose()
        {
            if (dev != null) dev.close();
            File.Delete(Environment.GetEnvironmentVariable("PDSIM_STATE"));
            Environment.SetEnvironmentVariable("PDSIM_STATE", null);
            Environment.SetEnvironmentVariable("PDSIM_CABLE", null);
        }

        PressureDiskDevice Link(deviceUSB port, int index)
        {
            dev = port;
            Assert.True(dev.open(index, 9600));
            dev.setLine(true);
            communication c = new communication();
            c.setReaderPort(dev);
            PressureDiskDevice pdd = new PressureDiskDevice(c);
            Assert.True(pdd.Check());
            Assert.True(pdd.Link());
            return pdd;
        }

        static void RecordStopAndDownload(PressureDiskDevice pdd)
        {
            PressureDiskMission m = pdd.Mission;
            m.start = 0; m.flags = 0; m.epoch = DateTime.Now; m.period = 1; m.stop = uint.MaxValue;
            pdd.startMission(m);
            Assert.NotEqual(0, pdd.Mission.flags & PressureDiskMission.ACQ_FLAG_STARTED);
            Assert.NotEqual(0, pdd.stopMission() & PressureDiskMission.ACQ_FLAG_STOPPED);
            Assert.True(pdd.Link());
            Assert.True(pdd.totalAcq >= 1);
            pdd.StartDownload();
            Stopwatch sw = Stopwatch.StartNew();
            while (pdd.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING && sw.ElapsedMilliseconds < 15000)
                System.Threading.Thread.Sleep(20);
            Assert.Equal(PressureDiskDevice.DOWNLOAD_STATUS.DNL_DONE, pdd.DownloadStatus);
            PressureDiskLog first = pdd.getLoggedReading(0);
            Assert.InRange(first.T, 15, 140);
            Assert.Null(pdd.getLoggedReading(pdd.totalAcq));
        }

        [Fact]
        public void LinkAndLiveReading()
        {
            Assert.Equal(new[] { "SDI USB Interface" }, new deviceUSB().listDevices());
            Assert.Empty(new deviceRS232HD().listDevices());
            PressureDiskDevice pdd = Link(new deviceUSB(), 0);
            Assert.Equal(1500012345u, pdd.serial);
            Assert.Equal(PressureDiskDevice.VelvirexDeviceType.PRESSUREDISK, pdd.TypeFromSerial(pdd.serial));
            Assert.NotEqual(0, pdd.Mission.flags & PressureDiskDevice.VelvirexMissionFlags.DISABLED);
            Assert.InRange(pdd.BatteryLevel, 0.1, 5);
            PressureDiskRead r = pdd.getCurrentRead();
            Assert.InRange(pdd.countsToCelsius(r.value[0]), 15, 140);
            Assert.InRange(pdd.countsToPascal(r.value[1], pdd.countsToKelvin(r.value[0])) / 100000, 0.01, 4);
        }

        [Fact]
        public void StartStopAndDownloadAMission()
        {
            PressureDiskDevice pdd = Link(new deviceUSB(), 0);
            RecordStopAndDownload(pdd);
            string dir = Path.Combine(Path.GetTempPath(), "PressureDiskTests");
            Directory.CreateDirectory(dir);
            string file = pdd.Save(dir);
            Assert.EndsWith(pdd.Mission.epoch.ToString("yyyyMMddHHmmss") + ".DAT", file);
            Assert.Equal(pdd.getLoggedReading(0).TC, new PressureDiskDevice(file).getLoggedReading(0).TC);
            File.Delete(file);
        }

        [Fact]
        public void HDCableIsFoundBySerialAndDownloadsFast()
        {
            Environment.SetEnvironmentVariable("PDSIM_CABLE", "HD");
            deviceRS232HD hd = new deviceRS232HD();
            Assert.Equal(new[] { "FTHD0001" }, hd.listDevices());
            PressureDiskDevice pdd = Link(hd, 0);
            Assert.Equal("FTHD0001", hd.getSerialNumber());
            Assert.NotEqual(0, pdd.model & PressureDiskDevice.HI_SPEED);
            RecordStopAndDownload(pdd);
        }
    }
}
