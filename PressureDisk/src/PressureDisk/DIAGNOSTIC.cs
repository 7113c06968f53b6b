using System;

namespace PressureDisk
{
    /// <summary>
    /// The temperature diagnostic the logger keeps in E2ROM from 0xF4 (12 bytes, u16 LE each):
    ///   +0 highest temperature seen (counts)      +2 lowest temperature seen (counts)
    ///   +4 seconds above the maximum threshold    +6 seconds below the minimum threshold
    ///   +8 minimum threshold (counts, E2MinCount) +10 maximum threshold (counts, E2MaxCount)
    /// A block of 0xFF bytes was never written. Counts are raw words, or TinyPositiveFloat words on
    /// float-count loggers; the subclasses tell them apart and whether counts rise with temperature.
    /// </summary>
    public abstract class DIAGNOSTIC
    {
        public const int SIZE = 12;
        const int OFS_MAXIMUM = 0, OFS_MINIMUM = 2, OFS_SEC_ABOVE = 4, OFS_SEC_BELOW = 6, OFS_MIN_THRESHOLD = 8, OFS_MAX_THRESHOLD = 10;

        private byte[] block = new byte[SIZE];

        protected DIAGNOSTIC(byte[] e2rom, int offset)
        {
            for (int i = 0; i < SIZE; i++)
                block[i] = (offset + i < e2rom.Length) ? e2rom[offset + i] : (byte)0xFF;
        }

        /// <summary>True when counts grow with the temperature (RTD), false for NTC.</summary>
        protected abstract bool countsRise { get; }
        protected virtual float toCount(ushort raw) { return raw; }
        protected virtual ushort toRaw(float count) { return (ushort)Math.Max(0, Math.Min(0xFFFF, Math.Round(count))); }

        private ushort read(int ofs) { return BitConverter.ToUInt16(block, ofs); }
        private void write(ushort v, int ofs) { block[ofs] = (byte)v; block[ofs + 1] = (byte)(v >> 8); }

        public byte[] get() { return (byte[])block.Clone(); }

        public bool isValid() { return Array.Exists(block, b => b != 0xFF); }

        public float getMaximum() { return toCount(read(OFS_MAXIMUM)); }
        public float getMinimum() { return toCount(read(OFS_MINIMUM)); }
        public float getMaximumThreshold() { return toCount(read(OFS_MAX_THRESHOLD)); }
        public float getMinimumThreshold() { return toCount(read(OFS_MIN_THRESHOLD)); }
        public uint getSecAboveMaximum() { return read(OFS_SEC_ABOVE); }
        public uint getSecBelowMinimum() { return read(OFS_SEC_BELOW); }
        public bool MaximumAlarm() { return getSecAboveMaximum() > 0; }
        public bool MinimumAlarm() { return getSecBelowMinimum() > 0; }
        public void setCountMinimum(float count) { write(toRaw(count), OFS_MIN_THRESHOLD); }
        public void setCountMaximum(float count) { write(toRaw(count), OFS_MAX_THRESHOLD); }

        /// <summary>
        /// Starts a new record: the highest seen at the coldest count, the lowest at the hottest,
        /// no seconds past the thresholds.
        /// </summary>
        public void reset()
        {
            write(countsRise ? (ushort)0 : (ushort)0xFFFF, OFS_MAXIMUM);
            write(countsRise ? (ushort)0xFFFF : (ushort)0, OFS_MINIMUM);
            write(0, OFS_SEC_ABOVE);
            write(0, OFS_SEC_BELOW);
        }
    }

    /// <summary>Pt10000 RTD: raw counts rising with temperature.</summary>
    public class DIAGNOSTIC_PT10K : DIAGNOSTIC
    {
        public DIAGNOSTIC_PT10K(byte[] e2rom, int offset) : base(e2rom, offset) { }
        protected override bool countsRise { get { return true; } }
    }

    /// <summary>NTC: raw counts falling with temperature.</summary>
    public class DIAGNOSTIC_NTC : DIAGNOSTIC
    {
        public DIAGNOSTIC_NTC(byte[] e2rom, int offset) : base(e2rom, offset) { }
        protected override bool countsRise { get { return false; } }
    }

    /// <summary>NTC on a float-count logger: TinyPositiveFloat words.</summary>
    public class DIAGNOSTIC_NTC_FLOAT : DIAGNOSTIC_NTC
    {
        public DIAGNOSTIC_NTC_FLOAT(byte[] e2rom, int offset) : base(e2rom, offset) { }
        protected override float toCount(ushort raw) { return (float)new ZalnoTec.TinyPositiveFloat(raw); }
        protected override ushort toRaw(float count) { return new ZalnoTec.TinyPositiveFloat(count).value; }
    }
}
