using System;

namespace ZalnoTec
{
    /// <summary>
    /// A positive 16-bit float as loggers store counts: bits 15..11 exponent e, bits 10..0
    /// mantissa m. e > 0: (1 + m/2048) * 2^(e-15); e == 0: (m/2048) * 2^-14. Encoding rounds to
    /// the nearest value and clamps to 0..0xFFFF.
    /// </summary>
    public struct TinyPositiveFloat
    {
        public ushort value;

        public TinyPositiveFloat(ushort value)
        {
            this.value = value;
        }

        public TinyPositiveFloat(float f)
        {
            double v = (f > 0) ? Math.Min(f, 131072.0) : 0;
            int e = 1;
            while (v >= Math.Pow(2, e - 14) && e < 32) e++;
            // e == 0 and e == 1 share the step 2^-25, so (e - 1) * 2048 + v / step is the raw word
            long raw = ((long)(e - 1) << 11) + (long)Math.Round(v / Math.Pow(2, e - 26));
            value = (ushort)Math.Min(raw, 0xFFFF);
        }

        public static explicit operator float(TinyPositiveFloat t)
        {
            int e = t.value >> 11;
            int m = t.value & 0x7FF;
            if (e == 0)
                return (float)(m / 2048.0 * Math.Pow(2, -14));
            return (float)((1 + m / 2048.0) * Math.Pow(2, e - 15));
        }
    }
}
