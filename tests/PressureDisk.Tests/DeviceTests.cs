/*
 * Checks the protocol layer and the device helpers with no hardware. Link implements device:
 * written bytes are collected, and the first read after a write hands the collected request to
 * answer and queues whatever it returns. Each test therefore scripts the logger as a function from
 * request frame to reply bytes. Over puts such a link behind a communication; the other tests
 * cover the float encoding, the cable listing, the Pirani inversion and the progress bar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolnoRel;
using Xunit;

namespace PressureDisk.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Test double of the byte link: each request frame is handed to answer, whose bytes are
        /// then read back.
        /// </summary>
        class Link : device
        {
            public Func<byte[], byte[]> answer;
            public List<byte> sent = new List<byte>();
            Queue<byte> reply = new Queue<byte>();
            public string[] listDevices() { return new string[0]; }
            public bool open(int device, uint baud) { return true; }
            public bool open(string Serial, uint baud) { return true; }
            public bool close() { return true; }
            public bool putByte(byte b) { sent.Add(b); return true; }
            public bool getByte(ref byte b)
            {
                // The request is complete by the time communication reads, so answer sees the
                // whole frame once; clearing sent stops later reads of the same reply from calling
                // it again.
                if (sent.Count > 0) { foreach (byte x in answer(sent.ToArray())) reply.Enqueue(x); sent.Clear(); }
                // An empty queue reads as silence, which the timeout cases rely on.
                if (reply.Count == 0) return false;
                b = reply.Dequeue();
                return true;
            }
            public bool flush() { return true; }
            public bool synchronize() { return true; }
            public bool signal(bool on) { return true; }
            public bool getLine() { return true; }
            public bool setLine(bool status) { return true; }
            public string getSerialNumber() { return null; }
            public void Dispose() { }
        }

        static communication Over(Func<byte[], byte[]> answer)
        {
            communication c = new communication();
            c.setReaderPort(new Link { answer = answer });
            return c;
        }

        [Fact]
        public void TinyPositiveFloatRoundTrips()
        {
            // Every seventh raw value from 0 to 65534 must come back unchanged after going from
            // raw to float and back to raw.
            for (int raw = 0; raw <= 0xFFFF; raw += 7)
                Assert.Equal((ushort)raw, new ZalnoTec.TinyPositiveFloat((float)new ZalnoTec.TinyPositiveFloat((ushort)raw)).value);
            // Worked points: 1.0 encodes as 0x7800, 0x7C00 decodes to 1.5, 1.0007 lands one step
            // above 1.0, negatives clamp to 0, and too-large values saturate at 0xFFFF.
            Assert.Equal(0x7800, new ZalnoTec.TinyPositiveFloat(1.0f).value);
            Assert.Equal(1.5f, (float)new ZalnoTec.TinyPositiveFloat((ushort)0x7C00));
            Assert.Equal(0x7801, new ZalnoTec.TinyPositiveFloat(1.0007f).value);
            Assert.Equal(0, new ZalnoTec.TinyPositiveFloat(-3f).value);
            Assert.Equal(0xFFFF, new ZalnoTec.TinyPositiveFloat(1e9f).value);
        }

        [Fact]
        public void ExchangeFramesThePacketAndReadsTheReply()
        {
            byte[] request = null;
            // The reply has one extra byte ahead of the frame; the asserts expect source, sequence
            // and flags to be read from the frame after it.
            communication c = Over(f => { request = f; return new byte[] { 0x55, 0x02, 0, 1, 0x31, 2, 0, 7, 0, 0x34, 0x12, 0x7F }; });
            packetNET_STOP_MISSION send = new packetNET_STOP_MISSION();
            send.sequence = 7;
            packetNET_STOP_MISSION recv = new packetNET_STOP_MISSION();
            c.exchangePacket(send, recv, 500);
            Assert.Equal(new byte[] { 0x02, 0, 255, 0x31, 0, 0, 7, 0, 0xC9 }, request);
            Assert.Equal(0x1234, recv.flags);
            Assert.Equal(7, recv.sequence);
            Assert.Equal(1, recv.source);
        }

        [Fact]
        public void BadChecksumWrongTypeAndSilenceAreReportedAsTheirErrors()
        {
            packetNET_STOP_MISSION recv = new packetNET_STOP_MISSION();
            // This is the good reply's frame with its last byte one higher, and it is refused as a
            // format error.
            byte[] reply = { 0x02, 0, 1, 0x31, 2, 0, 7, 0, 0x34, 0x12, 0x80 };
            Assert.Throws<errorFORMAT>(() => Over(f => reply).exchangePacket(new packetNET_STOP_MISSION(), recv, 500));
            Assert.Throws<errorFORMAT>(() => Over(f => new byte[] { 0x02, 0, 1, 0x31, 1, 8, 0, 0 }).exchangePacket(new packetNET_STOP_MISSION(), recv, 500));
            Assert.Throws<errorBADTYPE>(() => Over(f => new byte[] { 0x02, 0, 1, 0x40, 0, 0, 0, 0, 0xBF }).exchangePacket(new packetNET_STOP_MISSION(), recv, 500));
            DateTime t = DateTime.Now;
            Assert.Throws<errorTIMEOUT>(() => Over(f => new byte[0]).exchangePacket(new packetNET_SPOT_READ(), new packetNET_SPOT_READ(), 300));
            // The 300 ms timeout is checked loosely, from 250 ms to 3 s, to allow for scheduling.
            Assert.InRange((DateTime.Now - t).TotalMilliseconds, 250, 3000);
            Assert.Throws<errorNOPORT>(() => new communication().exchangePacket(new packetNET_SPOT_READ(), new packetNET_SPOT_READ(), 300));
        }

        [Fact]
        public void FailedStopReportsReadFailureInsteadOfThrowing()
        {
            PressureDiskDevice pdd = new PressureDiskDevice(Over(f => new byte[] { 0x02, 0, 1, 0x31, 0, 0, 0, 0, 0xCE }));
            Assert.Equal(PressureDiskDevice.VelvirexMissionFlags.READ_FAILURE, pdd.stopMission());
        }

        // A block whose reply is lost is written again under its own sequence, so the E2ROM and
        // the calibration area receive the whole image, each block at its place.
        [Fact]
        public void TimedOutBlockIsWrittenAgainUnderItsOwnSequence()
        {
            byte[] e2rom = new byte[1024], calibration = new byte[256];
            int exchanges = 0;
            PressureDiskDevice pdd = new PressureDiskDevice(Over(f =>
            {
                // The second and nineteenth exchanges get no reply, so those blocks time out and
                // must be sent again.
                if (++exchanges == 2 || exchanges == 19) return new byte[0];
                int sequence = f[6] | f[7] << 8;
                // Type 0x12 goes to the calibration area, whose sequences start at 0x55aa, and
                // anything else goes to the E2ROM. Each block is 64 bytes from offset 8: sequence
                // 3 lands at E2ROM offset 192, and 0x55ab lands at calibration offset 64.
                if (f[3] == 0x12) Array.Copy(f, 8, calibration, (sequence - 0x55aa) * 64, 64);
                else Array.Copy(f, 8, e2rom, sequence * 64, 64);
                // The reply echoes type and sequence; its last byte is the negated sum of the
                // other nonzero bytes, so all bytes after the leading 0x02 add to zero modulo 256.
                return new byte[] { 0x02, 0, 1, f[3], 0, 0, f[6], f[7], (byte)-(1 + f[3] + f[6] + f[7]) };
            })) { e2romSize = 1024, E2ROM = new byte[1024] };
            // version is private and no Link ran, so it is set by reflection.
            typeof(PressureDiskDevice).GetField("version", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(pdd, (ushort)0x0306);
            // The pattern wraps modulo 256 (i = 40 gives 24), so a block written at the wrong
            // place shows up as a mismatch.
            for (int i = 0; i < 1024; i++) pdd.E2ROM[i] = (byte)(i * 7);
            Assert.True(pdd.writeE2ROM());
            Assert.True(pdd.writeCalibration());
            Assert.Equal(pdd.E2ROM, e2rom);
            Assert.Equal(pdd.E2ROM.Take(256), calibration);
        }

        [Fact]
        public void RS232HDListsOnlyItsCablesAndOpensThemBySerial()
        {
            string state = Path.Combine(Path.GetTempPath(), "pdsim-" + Guid.NewGuid() + ".state");
            // The simulated cable is chosen by process-wide environment variables: an empty
            // PDSIM_CABLE lists no HD cable, and "HD" lists one.
            Environment.SetEnvironmentVariable("PDSIM_STATE", state);
            Environment.SetEnvironmentVariable("PDSIM_CABLE", "");
            try
            {
                Assert.Empty(new deviceRS232HD().listDevices());
                Environment.SetEnvironmentVariable("PDSIM_CABLE", "HD");
                using (deviceRS232HD hd = new deviceRS232HD())
                {
                    Assert.Equal(new[] { "FTHD0001" }, hd.listDevices());
                    Assert.True(hd.open(0, 9600));
                    Assert.Equal("FTHD0001", hd.getSerialNumber());
                    Assert.True(hd.reopen(100000));
                    // An index past the list fails to open and leaves no serial number.
                    Assert.False(hd.open(1, 9600));
                    Assert.Null(hd.getSerialNumber());
                }
            }
            finally
            {
                // Cleared because environment variables outlive the test and would change what
                // other tests open.
                Environment.SetEnvironmentVariable("PDSIM_CABLE", null);
                Environment.SetEnvironmentVariable("PDSIM_STATE", null);
                File.Delete(state);
            }
        }

        [Fact]
        public void PiraniTemperatureCountsInvertTheCubic()
        {
            // With a2 and a3 zero the cubic is linear; the counts computed for 60 °C must convert
            // back within 0.01.
            var cal = new PressureDiskDevice.PiraniCalibration(new byte[256]) { a0 = -40f, a1 = 200f, a2 = 0f, a3 = 0f };
            ushort counts = cal.ComputeTemperatureCounts(60.0);
            Assert.InRange(cal.ComputeTemerature(counts), 59.99, 60.01);
        }

        [Fact]
        public void ProgressClampsToTheBar()
        {
            ToolStripProgressBar bar = new ToolStripProgressBar();
            PDProgress p = new PDProgress(bar);
            p.showProgressStart(16);
            p.showProgress(8);
            // 8 of 16 gives 50; 130 is past the total and is held at 100.
            Assert.Equal(50, bar.Value);
            p.showProgress(130);
            Assert.Equal(100, bar.Value);
        }
    }
}
