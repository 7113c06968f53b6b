/*
 * Loads timestamped Celsius readings from a semicolon-separated text file into an in-memory list,
 * keeping only rows inside a time window. Each Load overload funnels into the three-argument Load,
 * which reads the whole file, parses each line into an HD2107Point, drops rows it cannot parse or
 * that fall outside the window, and sorts the survivors by time. The list is public and is
 * replaced on every Load call, so callers must read it after Load returns.
 */
namespace ZalnoTec
{
    #region Using directives
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Globalization;
    #endregion

    class HD2107File
    {
        #region Members
        private string fileName;
        #endregion

        #region Public members
        /// <summary>
        /// Cleared at the start of every Load, so after a failed load it is empty rather than
        /// holding stale readings.
        /// </summary>
        public List<HD2107Point> points;
        public class HD2107Point : System.IComparable
        {
            public DateTime when;
            public double celsius;

            private void Init()
            {
                when = DateTime.Now;
                celsius = Double.NaN;
            }

            public HD2107Point()
            {
                Init();
            }

            public HD2107Point(DateTime when, double celsius)
            {
                Init();
                this.when = when;
                this.celsius = celsius;
            }

            /// <summary>
            /// Orders points by timestamp only, which is what points.Sort relies on; any other
            /// object compares as equal.
            /// </summary>
            int IComparable.CompareTo(object obj)
            {
                if (!(obj is HD2107Point))
                    return 0;
                return when.CompareTo(((HD2107Point)obj).when);
            }
        }
        #endregion

        #region Constructors
        private void Init()
        {
            fileName = String.Empty;
            points = new List<HD2107Point>();
        }

        public HD2107File()
        {
            Init();
        }

        public HD2107File(string fileName)
        {
            Init();
            this.fileName = fileName;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns false only when the file is missing or cannot be read; a readable file with no
        /// usable rows still returns true with an empty list.
        /// </summary>
        public bool Load(string fileName, DateTime from, DateTime to)
        {
            points.Clear();

            if (!File.Exists(fileName))
                return false;

            string content = String.Empty;
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    content = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                // Stripping carriage returns first lets files with either CRLF or LF line endings
                // split into the same lines.
                content = content.Replace("\r", "");
                string[] lines = content.Split('\n');

                // Forcing "." as the decimal separator makes temperatures parse the same way
                // whatever the machine's regional settings are.
                CultureInfo info = new CultureInfo("en");
                info.NumberFormat.NumberDecimalSeparator = ".";

                foreach (string strItem in lines)
                {
                    try
                    {
                        // Expects lines like "year/month/day hour:minute:second;21.5"; a line
                        // without these parts throws an index error, which the inner catch
                        // swallows so only that line is skipped.
                        string[] columns = strItem.Split(';');
                        string[] dateItems = columns[0].Split(' ');
                        string[] YMD = dateItems[0].Split('/');
                        int year = DateTime.Now.Year;
                        if (!int.TryParse(YMD[0], out year))
                            continue;

                        int month = DateTime.Now.Month;
                        if (!int.TryParse(YMD[1], out month))
                            continue;

                        int day = DateTime.Now.Day;
                        if (!int.TryParse(YMD[2], out day))
                            continue;

                        string[] HMS = dateItems[1].Split(':');
                        int hour = DateTime.Now.Hour;
                        if (!int.TryParse(HMS[0], out hour))
                            continue;

                        int minute = DateTime.Now.Minute;
                        if (!int.TryParse(HMS[1], out minute))
                            continue;

                        int second = DateTime.Now.Second;
                        if (!int.TryParse(HMS[2], out second))
                            continue;

                        double celsius = Double.NaN;
                        if (!Double.TryParse(columns[1], NumberStyles.Any, info, out celsius))
                            continue;

                        // Out-of-range values such as month 13 throw here and skip the line.
                        DateTime point = new DateTime(year, month, day, hour, minute, second);
                        // Both bounds are inclusive, so a reading stamped exactly at from or to is
                        // kept.
                        if ((point < from) || (point > to))
                            continue;

                        points.Add(new HD2107Point(point, celsius));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            points.Sort();

            return true;
        }
        /// <summary>
        /// With the parameterless constructor the stored name is empty, so this returns false.
        /// </summary>
        public bool Load()
        {
            return Load(fileName, DateTime.MinValue, DateTime.MaxValue);
        }
        public bool Load(DateTime from, DateTime to)
        {
            return Load(fileName, from, to);
        }
        #endregion
    }
}
