/*
 * Accumulates running statistics over timestamped samples: Add folds each non-NaN value into min,
 * max, sum and count and widens the first/last time span. The properties then give the mean value,
 * the midpoint time and the value spread, and Reset restores the empty state so one instance can
 * be reused.
 */
using System;
using System.Text;

namespace PressureCalib.Process
{
    public class AVERAGE
    {
        public DateTime first;
        public DateTime last;
        public double min;
        public double max;
        public double sum;
        public int count;

        public void ToString(StringBuilder sb)
        {
            sb.AppendLine("first:" + first.ToString());
            sb.AppendLine("last:" + last.ToString());
            sb.AppendLine("min:" + min.ToString());
            sb.AppendLine("max:" + max.ToString());
            if(count>0)
                sb.AppendLine("avg:" + (sum / count).ToString());
        }

        public AVERAGE()
        {
            Init();
        }

        /// <summary>
        /// Sentinels are chosen so the first Add overwrites every extreme; sum starts as NaN to
        /// mark that no value has arrived yet.
        /// </summary>
        private void Init()
        {
            first = DateTime.MaxValue;
            last = DateTime.MinValue;
            min = double.MaxValue;
            max = double.MinValue;
            sum = Double.NaN;
            count = 0;
        }

        public void Reset()
        {
            Init();
        }

        public void Add(DateTime When, double What)
        {
            if (Double.IsNaN(What))
                return;
            if (What < min)
                min = What;
            if (What > max)
                max = What;

            if (When < first)
                first = When;
            if (When > last)
                last = When;

            if (Double.IsNaN(sum))
                sum = 0;
            sum += What;
            count++;

        }

        /// <summary>
        /// With no samples, sum is still NaN, so this returns NaN.
        /// </summary>
        public double whatAverage { get { return sum / count; } }
        /// <summary>
        /// Midpoint of the sample span, e.g. first 10:00:00 and last 10:00:30 give 10:00:15.
        /// </summary>
        public DateTime whenAverage { get { return first.AddSeconds((last - first).TotalSeconds / 2); } }


        public double Delta { get { return (max - min); } }
    }
}
