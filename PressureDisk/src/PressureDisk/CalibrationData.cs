/*
 * Holds reference calibration points read from a semicolon-separated text file and pairs each one
 * with the nearest logged device reading. The loaders fill Points with timestamp/value pairs,
 * optionally keeping only one side of a threshold of 50. The Find methods must run afterwards,
 * since they walk Points and write the matched log fields into each point's Count and TempCount.
 * Each loader and finder reports success as a bool.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.IO;
using System.Globalization;
using ZalnoTec;

namespace PressureDisk
{
    public class CalibrationData
    {
        public List<CalibrationPoint> Points;

        private void Init()
        {
            Points = new List<CalibrationPoint>();
        }

        public CalibrationData()
        {
            Init();
        }

        /// <summary>
        /// Loading failures are not surfaced here; check Points, or call LoadPhisicalData directly
        /// to see the result.
        /// </summary>
        public CalibrationData(String Filename)
        {
            Init();
            LoadPhisicalData(Filename);
        }

        public CalibrationData(String Filename, bool isPirani)
        {
            Init();
            LoadPhisicalData(Filename,isPirani);
        }


        /// <summary>
        /// Reads lines of the form "date;value". Points is cleared first, so after a failed parse
        /// it holds only the rows read before the bad one.
        /// </summary>
        public bool LoadPhisicalData(String Filename)
        {
            if (!File.Exists(Filename)) return false;
            Points.Clear();
            String s;
            String[] t;
            DateTime when;
            double what;
            StreamReader sr;
            // Values use '.' as the decimal mark regardless of the machine culture; dates are read
            // with it-IT conventions but with '.' between hours, minutes and seconds.
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("it-IT");
            provider.DateTimeFormat.TimeSeparator = ".";
            sr = new StreamReader(Filename);
            try
            {
                int i = 0;
                while (sr.Peek() >= 0)
                {
                    s = sr.ReadLine();
                    // An empty line ends the file's data; anything after it is ignored.
                    if (s.Length == 0)
                    {
                        break;
                    }
                    t = s.Split(';');
                    // Lines without a ';' are skipped silently, while a line that has one but
                    // fails to parse aborts the whole load.
                    if (t.Length > 1)
                    {// 0 is date; 1 is value
                        try
                        {
                            when = Convert.ToDateTime(t[0], provider);
                            what = Convert.ToDouble(t[1], nfi);
                            this.Points.Add(new CalibrationPoint(when, what));
                            i++;
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                sr.Close();
            }

            return true; 
        }

        /// <summary>
        /// Same format as the single-argument loader, but it splits the points at value 50: Pirani
        /// loads keep values up to and including 50, and the other kind keeps only values above 50,
        /// so the two loads of one file never share a point.
        /// </summary>
        public bool LoadPhisicalData(String Filename, bool isPirani)
        {
            if (!File.Exists(Filename)) return false;
            Points.Clear();
            String s;
            String[] t;
            DateTime when;
            double what;
            StreamReader sr;
            System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("it-IT");
            provider.DateTimeFormat.TimeSeparator = ".";
            sr = new StreamReader(Filename);
            try
            {
                int i = 0;
                while (sr.Peek() >= 0)
                {
                    s = sr.ReadLine();
                    if (s.Length == 0)
                    {
                        break;
                    }
                    t = s.Split(';');
                    if (t.Length > 1)
                    {// 0 is date; 1 is value
                        try
                        {
                            when = Convert.ToDateTime(t[0], provider);
                            what = Convert.ToDouble(t[1], nfi);
                            if (isPirani && what<=50)
                            {
                                this.Points.Add(new CalibrationPoint(when, what));
                                i++;
                            }
                            if (!isPirani && what>50)
                            {
                                this.Points.Add(new CalibrationPoint(when, what));
                                i++;
                            }
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                sr.Close();
            }

            return true;
        }

        /// <summary>
        /// For each point, scans the entire log for the entry closest in time, strictly within
        /// MaxSeconds, and copies its TC into Count, converted through TinyPositiveFloat when FLOAT
        /// is set.
        /// </summary>
        public bool FindTemperatureCountData(List<PressureDiskLog> Data, double MaxSeconds, bool FLOAT)
        {
            bool retValue = true;
            for (int i = 0; i < Points.Count; i++)
            {
                double Distance = MaxSeconds;
                // Count is reset first, so a point with no log entry in the window ends with Count
                // 0.
                Points[i].Count = 0;

                bool Found = false;
                for (int ii = 0; ii < Data.Count; ii++)
                {
                    // The window shrinks to each better match, so on equal distances the earliest
                    // entry in the list wins; e.g. with MaxSeconds 10, entries 4 s and then 2 s
                    // away leave the 2 s one.
                    if (Distance > Math.Abs((Points[i].When - Data[ii].When).TotalSeconds))
                    {
                        Distance = Math.Abs((Points[i].When - Data[ii].When).TotalSeconds);
                        if (FLOAT)
                            Points[i].Count = (float)new TinyPositiveFloat(Data[ii].TC);
                        else
                            Points[i].Count = Data[ii].TC;
 
                        Found = true;
                    }
                }
                // One unmatched point makes the result false, but the remaining points are still
                // matched.
                retValue &= Found;
            }
            return retValue;
        }

        /// <summary>
        /// Same nearest-in-time search as the temperature version, copying PC into Count and TC
        /// into TempCount.
        /// </summary>
        public bool FindPressureCountData(List<PressureDiskLog> Data, double MaxSeconds)
        {
            bool retValue = true;
            for (int i = 0; i < Points.Count; i++)
            {
                double Distance = MaxSeconds;
                Points[i].Count = 0;

                bool Found = false;
                for (int ii = 0; ii < Data.Count; ii++)
                {
                    if (Distance > Math.Abs((Points[i].When - Data[ii].When).TotalSeconds))
                    {
                        Distance = Math.Abs((Points[i].When - Data[ii].When).TotalSeconds);

                        Points[i].Count = Data[ii].PC;
                        Points[i].TempCount = Data[ii].TC;
                        Found = true;
                    }
                }
                retValue &= Found;
            }
            return retValue;
        }

        /// <summary>
        /// Like the two-argument search, but Count takes PC only below 32768 for Pirani and only
        /// above 32768 otherwise; a PC equal to 32768 is never taken.
        /// </summary>
        public bool FindPressureCountData(List<PressureDiskLog> Data, double MaxSeconds, bool isPirani)
        {
            bool retValue = true;
            for (int i = 0; i < Points.Count; i++)
            {
                double Distance = MaxSeconds;
                Points[i].Count = 0;

                bool Found = false;
                for (int ii = 0; ii < Data.Count; ii++)
                {
                    if (Distance > Math.Abs((Points[i].When - Data[ii].When).TotalSeconds))
                    {
                        Distance = Math.Abs((Points[i].When - Data[ii].When).TotalSeconds);
                        // The distance is narrowed even when PC is out of range, so Count keeps
                        // the value from an earlier, farther match (or 0), while TempCount always
                        // comes from the closest entry.
                        if (isPirani && (Data[ii].PC < 32768))
                                Points[i].Count = Data[ii].PC;
                        if (!isPirani && (Data[ii].PC > 32768))
                            Points[i].Count = Data[ii].PC;
                        Points[i].TempCount = Data[ii].TC;
                        Found = true;
                    }
                }
                retValue &= Found;
            }
            return retValue;
        }
    }
}
