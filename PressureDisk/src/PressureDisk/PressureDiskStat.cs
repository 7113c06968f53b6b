/*
 * Holds summary figures: a time span, a count, and minimum, average and maximum values for T, P,
 * TT and the raw T and P counts. The constructor seeds each minimum high and each maximum low so
 * that the first sample folded in replaces both. Averages start at zero. Comparison orders by
 * average T when the two averages are far apart, and otherwise by average P. ToString writes one
 * labelled line per field into a builder that the caller supplies.
 */
using System;
using System.Text;

namespace PressureDisk
{
    public class PressureDiskStat : System.IComparable
    {

        public DateTime FirstOn;
        public DateTime LastOn;
        public DateTime MidOn;
        public int LogCount;
        public Double MinT;
        public Double AvgT;
        public Double MaxT;
        public Double MinP;
        public Double AvgP;
        public Double MaxP;

        public Double MinTT;
        public Double AvgTT;
        public Double MaxTT;

        public float MinTCount;
        public float AvgTCount;
        public float MaxTCount;
        public float MinPCount;
        public float AvgPCount;
        public float MaxPCount;

        public PressureDiskStat()
        {
            FirstOn = DateTime.MinValue;
            LastOn = DateTime.MaxValue;
            MidOn = DateTime.MinValue;
            LogCount = 0;
            // Because the minimum starts at MaxValue, any real sample is smaller. Until a sample
            // has been folded in, this field prints as MaxValue.
            MinT = double.MaxValue;
            AvgT = 0;
            MaxT = double.MinValue;
            MinP = double.MaxValue;
            AvgP = 0;
            MaxP = double.MinValue;

            MinTT = double.MaxValue;
            AvgTT = 0;
            MaxTT = double.MinValue;

            MinTCount = float.MaxValue;
            AvgTCount = 0;
            MaxTCount = float.MinValue;
            MinPCount = float.MaxValue;
            AvgPCount = 0;
            MaxPCount = float.MinValue;
        }

        int System.IComparable.CompareTo(Object obj)
        {
            PressureDiskStat m = (PressureDiskStat)obj;
            // With AvgT of 10 and 20 the gap is 10, which is over 5, so the order comes from T.
            // With 10 and 13 the gap is 3, so average P decides the order.
            if (Math.Abs(m.AvgT - this.AvgT) > 5)
                return this.AvgT.CompareTo(m.AvgT);
            else
                return this.AvgP.CompareTo(m.AvgP);
        }

        /// <summary>
        /// This overload appends to the builder and returns nothing. It does not override
        /// object.ToString.
        /// </summary>
        public void ToString(StringBuilder sb)
        {
            sb.AppendLine("FirstOn:" + FirstOn.ToString());
            sb.AppendLine("MidOn:" + MidOn.ToString());
            sb.AppendLine("LastOn:" + LastOn.ToString());
            sb.AppendLine("LogCount:" + LogCount.ToString());
            sb.AppendLine("MinTCount:" + MinTCount.ToString());
            sb.AppendLine("AvgTCount:" + AvgTCount.ToString());
            sb.AppendLine("MaxTCount:" + MaxTCount.ToString());
            sb.AppendLine("MinPCount:" + MinPCount.ToString());
            sb.AppendLine("AvgPCount:" + AvgPCount.ToString());
            sb.AppendLine("MaxPCount:" + MaxPCount.ToString());
            sb.AppendLine("MinT:" + MinT.ToString());
            sb.AppendLine("AvgT:" + AvgT.ToString());
            sb.AppendLine("MaxT:" + MaxT.ToString());
            sb.AppendLine("MinP:" + MinP.ToString());
            sb.AppendLine("AvgP:" + AvgP.ToString());
            sb.AppendLine("MaxP:" + MaxP.ToString());
        }
    }
}
