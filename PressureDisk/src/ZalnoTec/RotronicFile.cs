/*
 * Reads humidity and temperature logs exported as tab-separated text and keeps the rows that fall
 * in a time window. Load skips each file's header up to the "[#D]" marker, builds a RotronicPoint
 * from each following line and filters it. It then sorts all collected points by time through the
 * points' IComparable. The parameterless and window-only overloads reuse the file names given to
 * the constructor.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace ZalnoTec
{
    // txt file format:
    // 01/15/19	14:02:32	33.88	16.39
    // 01/15/19	14:02:37	33.89	16.27
    // 01/15/19	14:02:42	33.97	16.28
    // 01/15/19	14:02:47	33.98	16.43

    public class RotronicFile
    {
        private String[] fileNames;
        public List<RotronicPoint> points;

        private void Init()
        {
            fileNames = new String[0];
            points = new List<RotronicPoint>();
        }

        public RotronicFile()
        {
            Init();
        }

        public RotronicFile(String[] fileNames)
        {
            Init();
            this.fileNames = fileNames;
        }

        /// <summary>
        /// Files are read in the given order into one list; a missing file or a read error returns
        /// false at once, leaving points from earlier files in the list, unsorted.
        /// </summary>
        public bool Load(String[] fileNames, DateTime from, DateTime to)
        {
            points.Clear();
            String filename;
            StreamReader sr;
            String s;
            RotronicPoint rp;
            foreach (String item in fileNames)
            {
                filename = item;
 	            if (!File.Exists(filename)) return false;
                try
                {
                    using (sr = new StreamReader(filename))
                    {
                        while ((s = sr.ReadLine()) != null)
                            if (s.StartsWith("[#D]"))
                                break;
                        // If the marker never appears, s is null and the file contributes no
                        // points.
                        if (s != null)
                            while ((s = sr.ReadLine()) != null)
                            {
                                rp = new RotronicPoint(s);
                                if (rp.when < from)
                                    continue;
                                if (rp.when > to)
                                    continue;
                                // Lines the parser rejects before reading humidity leave it NaN,
                                // so this drops them; both window bounds are inclusive.
                                if (Double.IsNaN(rp.humidity))
                                    continue;
                                points.Add(rp);
                            }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }
            points.Sort();// File are not sorted in Date/Time order
            return true;
        }

        public bool Load()
        {
            // MinValue and MaxValue make the window unbounded.
            return Load(this.fileNames, DateTime.MinValue, DateTime.MaxValue);
        }

        public bool Load(DateTime from, DateTime to)
        {
            return Load(this.fileNames, from, to);
        }

        /// <summary>
        /// One parsed row; ordering compares only the timestamps.
        /// </summary>
        public class RotronicPoint : IComparable
        {
            public DateTime when;
            public Double humidity;   // e.g. 50.12298 0.001% resolution
            public Double celsius; // e.g. 39.06, 0.01Celsius resolution

            private void Init()
            {
                // Defaults mark an unparsed row: humidity and celsius are NaN and the time is the
                // current clock.
                when = DateTime.Now;
                humidity = Double.NaN;
                celsius = Double.NaN;
            }

            public RotronicPoint()
            {
                Init();
            }

            /// <summary>
            /// The success flag from set is discarded; Load tests humidity for NaN instead.
            /// </summary>
            public RotronicPoint(String s, String numberDecimalSeparator = ".")
            {
                set(s, numberDecimalSeparator);
            }

            /// <summary>
            /// Parses "month/day/year&lt;TAB&gt;time&lt;TAB&gt;humidity&lt;TAB&gt;celsius" and
            /// returns false on a missing or non-numeric field. An exception inside the parse, such
            /// as an impossible date, is swallowed, and the method still returns true with the
            /// fields set up to that point.
            /// </summary>
            public bool set(String s, String numberDecimalSeparator = ".")
            {
                Init();
                try
                {
                    //"01/15/19	14:02:32	33.88	16.39"
                    String[] fields = s.Split('\x09');
                    if (fields.Length<4)
                        return false;

                    String[] dateParts = fields[0].Split('/');// date
                    if (dateParts.Length < 3)
                        return false;
                    
                    char c='.';
                    // Time parts are split on ':' when present and on '.' otherwise, so "14:02:32"
                    // and "14.02.32" both read.
                    if (fields[1].Contains(':'))
                        c = ':';

                    String[] timeParts = fields[1].Split(c); // time
                    if (timeParts.Length < 3)
                        return false;

                    String[] humidities = new String[0];
                    String[] celsiuses = new String[0];
                    // The decimal mark is detected from the humidity field: a ',' there switches
                    // both readings to comma parsing. Each reading must contain the mark, so a
                    // whole number like "34" is rejected.
                    if (fields[2].Contains(','))
                    {
                        numberDecimalSeparator = ",";
                        humidities = fields[2].Split(',');
                        if(humidities.Length<2)
                            return false;

                        celsiuses = fields[3].Split(',');
                        if (celsiuses.Length < 2)
                            return false;
                    }
                    else
                    {
                        humidities = fields[2].Split('.');
                        if (humidities.Length < 2)
                            return false;

                        celsiuses = fields[3].Split('.');
                        if (celsiuses.Length < 2)
                            return false;
                    }

                    int mm = 0;
                    int dd = 0;
                    int yy = 0;
                    int hh = 0;
                    int min = 0;
                    int ss = 0;

                    if(!int.TryParse(dateParts[0],out mm))
                        return false;

                    if(!int.TryParse(dateParts[1],out dd))
                        return false;

                    if(!int.TryParse(dateParts[2],out yy))
                        return false;

                    if(!int.TryParse(timeParts[0],out hh))
                        return false;

                    if(!int.TryParse(timeParts[1],out min))
                        return false;

                    if(!int.TryParse(timeParts[2],out ss))
                        return false;

                    // The en-US format with '.' covers "33.88"; a comma mark switches to it-IT
                    // formatting so that "33,88" parses to the same value.
                    System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                    nfi.NumberDecimalSeparator = numberDecimalSeparator; // dd.dd or dd,dd
                    if (numberDecimalSeparator.Equals(","))
                    {
                        nfi = new System.Globalization.CultureInfo("it-IT", false).NumberFormat;
                        nfi.NumberDecimalSeparator = numberDecimalSeparator;
                    }
                    if(!Double.TryParse(fields[2],System.Globalization.NumberStyles.Any, nfi, out humidity))
                        return false;


                    if (!Double.TryParse(fields[3], System.Globalization.NumberStyles.Any, nfi, out celsius))
                        return false;

                    // Two-digit years are taken as 2000 onward: the sample row "01/15/19 14:02:32"
                    // becomes 15 January 2019, 14:02:32.
                    when = new DateTime(yy < 100 ? 2000 + yy : yy, mm, dd, hh, min, ss);
                }
                catch (Exception)
                {
                }
                return true;
            }

            int IComparable.CompareTo(object obj)
            {
                // Objects of another type compare as equal.
                if (!(obj is RotronicPoint)) return 0;
                return when.CompareTo(((RotronicPoint)obj).when);
            }
        }
    }
}
