/*
 * Stores sensor calibrations and turns raw channel readings into corrected values. A Calibration
 * picks the first Linearization for a channel whose Ranges all accept the whole reading array.
 * That Linearization then maps the channel value through straight segments between its sorted
 * Points. The whole TalsaVio object, or a single Calibration, is written with XmlSerializer into
 * memory and then to disk; the bytes pass through Chiper unless the file extension marks a plain
 * file (".CL" for the whole set, ".CA" for one calibration). GetCalibration picks, among
 * calibrations with the same serial and calibration time, the newest one not later than a given
 * moment. Save and load errors are printed to the console and reported as false or null, not
 * thrown.
 */
namespace TalsaVio
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    [Serializable()]
    public class TalsaVio
    {
        // Variables to save with calibration
        List<Calibration> calibrations;
        /// <summary>
        /// GetCalibration loops over this list with no null check, so setting it to null makes that
        /// lookup throw.
        /// </summary>
        public List<Calibration> Calibrations { get => calibrations; set => calibrations = value; }

        private void Init()
        {
            calibrations = new List<Calibration>();
        }

        /// <summary>
        /// Serializes the whole object to XML in memory first, so the bytes can be encrypted as one
        /// block before the file is touched. Returns true only when bytes were written; any
        /// serialization, encryption or IO exception is caught, printed and turned into false.
        /// </summary>
        public bool Save(string fileName)
        {
            try
            {
                XmlSerializer Serializer = new XmlSerializer(typeof(TalsaVio));
                byte[] BData = null;

                using (MemoryStream MemStr = new System.IO.MemoryStream())
                {
                    Serializer.Serialize(MemStr, this);
                    MemStr.Seek(0, SeekOrigin.Begin);
                    BData = MemStr.ToArray();
                }

                string ext = System.IO.Path.GetExtension(fileName);
                // ToUpper makes the check case-insensitive: "data.cl" and "DATA.CL" are both
                // stored as plain XML, while any other extension goes through Chiper.Encrypt.
                if (!ext.ToUpper().Equals(".CL"))
                    BData = Chiper.Encrypt(BData);

                // If the encryption step yields null, nothing is written and false is returned.
                if (BData != null)
                    System.IO.File.WriteAllBytes(fileName, BData);
                return BData != null; 
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reverses Save: the same extension rule decides whether to decrypt before deserializing.
        /// Any failure, including a missing file or bytes that are not valid XML, gives null, so
        /// callers must check the result.
        /// </summary>
        public static TalsaVio Load(string fileName)
        {
            try
            {
                TalsaVio recover = null;

                byte[] BData = System.IO.File.ReadAllBytes(fileName);

                string ext = System.IO.Path.GetExtension(fileName);
                if (!ext.ToUpper().Equals(".CL"))
                    BData = Chiper.Decrypt(BData);

                XmlSerializer Deserializer = new XmlSerializer(typeof(TalsaVio));
                using (MemoryStream MemStr = new MemoryStream(BData))
                {
                    MemStr.Seek(0, SeekOrigin.Begin);
                    recover = (TalsaVio)Deserializer.Deserialize(MemStr);
                }
                return recover;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// XmlSerializer calls this parameterless constructor when it rebuilds the object, so the
        /// calibration list exists before loaded items are put in it.
        /// </summary>
        public TalsaVio()
        {
            Init();
        }

        /// <summary>
        /// Keeps only entries with an equal serial (case-sensitive), exactly the same Calibrated
        /// tick count, and When not after the given moment, then returns the one with the latest
        /// When. Example: When values 10:00, 11:00 and 12:00 with when = 11:30 give the 11:00
        /// entry. Because the later test is strictly greater, the first of several equal When
        /// values in list order is kept. Returns null when nothing matches.
        /// </summary>
        public Calibration GetCalibration(string serial, DateTime calibrated, DateTime when)
        {
            Calibration latest = null;

            foreach (Calibration calibration in calibrations)
            {
                // Ticks are compared exactly, to 100 ns, so a Calibrated time rounded by any
                // conversion will not match.
                if (!calibration.Serial.Equals(serial) || calibration.Calibrated.Ticks != calibrated.Ticks || calibration.When > when)
                    continue;
                if (latest == null)
                {
                    if (calibration.When <= when)
                        latest = calibration;
                    continue;
                }
                if (calibration.When > latest.When)
                    latest = calibration;
            }
            return latest;
        }

        public class UNIT
        {
            private string unit;
            public string Unit { get => unit; set => unit = value; }

            private string name;
            public string Name { get => name; set => name = value; }

            private string format;
            public string Format { get => format; set => format = value; }

            private void Init()
            {
                unit = string.Empty;
                name = string.Empty;
                format = string.Empty;
            }

            public UNIT()
            {
                Init();
            }

            public UNIT(string unit, string name, string format)
            {
                Init();
                this.unit = unit;
                this.name = name;
                this.format = format;
            }

            /// <summary>
            /// NaN gives empty text and an empty format uses default double formatting. Otherwise
            /// the format string applies: with "##0.00", 3.14159 gives "3.14" and 0.5 gives "0.50".
            /// The decimal separator follows the current culture.
            /// </summary>
            public string ToStringValue(double value)
            {
                if (double.IsNaN(value))
                    return string.Empty;
                if (format.Equals(string.Empty))
                    return value.ToString();
                return value.ToString(format);
            }

            /// <summary>
            /// The unit symbol is appended with no space: 21.456 with "##0.00" and "°C" gives
            /// "21.46°C". NaN gives just the symbol, which is how an open range bound prints.
            /// </summary>
            public string ToStringValueUnit(double value)
            {
                if (double.IsNaN(value))
                    return unit;
                if (format.Equals(string.Empty))
                    return value.ToString() + unit;
                return value.ToString(format) + unit;
            }

            /// <summary>
            /// For the default unit this gives "Temperature °C".
            /// </summary>
            public override string ToString()
            {
                return name + " " + unit;
            }
        }

        /// <summary>
        /// One calibration pair: Value is the instrument reading and Reference is the true value it
        /// should map to. When is stamped at construction.
        /// </summary>
        [Serializable()]
        public class Point : IComparable
        {
            private DateTime when;
            public DateTime When { get => when; set => when = value; }

            private double value;
            public double Value { get => this.value; set => this.value = value; }

            private double reference;
            public double Reference { get => reference; set => reference = value; }

            private void Init()
            {
                when = DateTime.Now;
                value = double.NaN;
                reference = double.NaN;
            }

            /// <summary>
            /// Orders by Value only, which is what Linearization.Calibrate relies on when it sorts.
            /// The cast throws for a non-Point argument, and under double.CompareTo a NaN Value
            /// sorts before all numbers.
            /// </summary>
            public int CompareTo(object obj)
            {
                return value.CompareTo(((Point)obj).value);
            }

            public Point()
            {
                Init();
            }

            public Point(double value, double reference)
            {
                Init();
                this.value = value;
                this.reference = reference;
            }

        }

        /// <summary>
        /// A condition on one channel of a reading array; a NaN bound leaves that side open.
        /// </summary>
        [Serializable()]
        public class Range
        {
            private int channel;
            public int Channel { get => channel; set => channel = value; }

            private UNIT unit;
            public UNIT Unit { get => unit; set => unit = value; }

            private double minimum;
            public double Minimum { get => minimum; set => minimum = value; }

            private double maximum;
            public double Maximum { get => maximum; set => maximum = value; }

            private void Init()
            {
                channel = 0;
                Unit = new UNIT("°C", "Temperature", "##0.00");
                minimum = double.NaN;
                maximum = double.NaN;
            }
            /// <summary>
            /// A null array or a channel index past its end counts as outside, so a missing channel
            /// fails the range instead of throwing.
            /// </summary>
            public bool Inside(double[] values)
            {
                if (values == null || values.Length <= channel)
                    return false;
                return Inside(values[channel]);
            }

            /// <summary>
            /// With both bounds the interval is closed: for 0..50, a value of 50 is inside. With
            /// only a maximum the test is strict, so 50 is outside a NaN..50 range. With no bounds
            /// nothing is inside, and a NaN value is outside in every case because comparisons with
            /// NaN are false.
            /// </summary>
            public bool Inside(double value)
            {
                if (!double.IsNaN(minimum) && !double.IsNaN(maximum))
                    return (value >= minimum && value <= maximum);
                if (!double.IsNaN(minimum))
                    return (value >= minimum);
                if (!double.IsNaN(maximum))
                    return (value < maximum);
                return false;
            }

            public Range()
            {
                Init();
            }

            public Range(int channel, double minimum, double maximum)
            {
                Init();
                this.channel = channel;
                this.minimum = minimum;
                this.maximum = maximum;
            }
        }

        /// <summary>
        /// Maps one channel's reading to a corrected value, and is chosen for a reading only when
        /// all of its Ranges accept the reading array.
        /// </summary>
        [Serializable()]
        public class Linearization : IComparable
        {
            // Variables to save with calibration
            private int channel;
            public int Channel { get => channel; set => channel = value; }

            private UNIT unit;
            public UNIT Unit { get => unit; set => unit = value; }

            private List<Range> ranges;
            public List<Range> Ranges { get => ranges; set => ranges = value; }

            private List<Point> points;
            public List<Point> Points { get => points; set => points = value; }


            public enum LINEARIZATION_MODE
            {
                LINEAR,
                PLYNOMIAL
            }
            private LINEARIZATION_MODE mode;
            public LINEARIZATION_MODE Mode { get => mode; set => mode = value; }


            /// <summary>
            /// When true, readings outside the span of the points are extrapolated from the end
            /// segments; when false they pass through unchanged.
            /// </summary>
            bool extended;
            public bool Extended { get => extended; set => extended = value; }

            /// <summary>
            /// Every range must accept the array, so an empty range list accepts any non-null
            /// array.
            /// </summary>
            public bool InRange(double[] values)
            {
                if (values == null)
                    return false;
                foreach (Range range in ranges)
                    if (!range.Inside(values))
                        return false;
                return true;
            }

            private void Init()
            {
                channel = 0;
                Unit = new UNIT("°C", "Temperature", "##0.00");
                ranges = new List<Range>();
                points = new List<Point>();
                mode = LINEARIZATION_MODE.LINEAR;
                extended = false;
            }
            /// <summary>
            /// Evaluates the line through (x1,y1) and (x2,y2) at x. Example: (0,1) and (10,11) give
            /// slope 1 and intercept 1, so x = 5 gives 6. When the two x values are equal no line
            /// exists, and x is returned unchanged.
            /// </summary>
            private double Y(double x1, double y1, double x2, double y2, double x)
            {
                double slope;
                double intercept;

                double dx;

                dx = x1 - x2;
                if (dx == 0.0)
                {
                    return x;
                }
                else
                {
                    slope = (y1 - y2) / dx;
                    // The intercept b in y = mx + b is found from the first point.
                    intercept = y1 - slope * x1;

                    // y = mx + b
                    double y = slope * x + intercept;

                    // Relative humidity results are clamped to 0..100 only when the unit symbol is
                    // exactly "%RH"; for example 101.3 becomes 100.
                    if (unit.Unit.Equals("%RH"))
                    {
                        if (y > 100.0)
                            y = 100.0;
                        if (y < 0.0)
                            y = 0.0;
                    }
                    return y;
                }
            }
            /// <summary>
            /// No points or a NaN reading returns the reading as is. One point applies a constant
            /// offset. Two or more points are sorted by Value in place, so the stored Points order
            /// changes after the first call, and the reading is then mapped through its segment.
            /// </summary>
            public double Calibrate(double value)
            {
                if (points == null || points.Count == 0 || double.IsNaN(value))
                    return value;
                if (points.Count == 1)
                {
                    if (double.IsNaN(points[0].Reference) || double.IsNaN(points[0].Value))
                        return value;
                    // Example: Value 20.0 with Reference 20.5 shifts every reading by +0.5, so 25
                    // becomes 25.5.
                    value += points[0].Reference - points[0].Value;
                }
                else
                {
                    // sort array to make it simple
                    points.Sort();
                    // Each value falls in at most one segment. The last segment also holds the
                    // last point's Value, so only values outside the points are left to the
                    // extended rules below.
                    for (int i = 0; i < points.Count - 1; i++)
                    {
                        // Example with Values 0, 10, 20 and References 0, 12, 22: a reading of 10
                        // falls in the 10..20 segment and gives 12. A reading of 20 is caught only
                        // by the last segment, through the i == Count-2 test, and gives 22. A
                        // reading of 25 matches no segment.
                        if (value >= points[i].Value && (value < points[i + 1].Value || (value == points[i + 1].Value && i == points.Count - 2)))
                        {
                            return Y(points[i].Value, points[i].Reference, points[i + 1].Value, points[i + 1].Reference, value);
                        }
                    }
                    // if extended is not active no calibration for extremes
                    if (!extended)
                        return value;
                    // extrapolate left
                    if (value < points[0].Value)
                    {
                        // Uses the line of the first two points: with the example points, -5 gives
                        // slope 1.2 and a result of -6.
                        return Y(points[0].Value, points[0].Reference, points[1].Value, points[1].Reference, value);
                    }
                    // extrapolate right
                    return Y(points[points.Count - 2].Value, points[points.Count - 2].Reference, points[points.Count - 1].Value, points[points.Count - 1].Reference, value);
                }
                // Reached only after the single-point offset, since every multi-point path returns
                // earlier.
                return value;
            }

            public Linearization()
            {
                Init();
            }
            /// <summary>
            /// Builds text such as "Temperature °C[0.00°C,50.00°C]", using each range's own Unit.
            /// Two or more ranges are wrapped in braces, as "{[..][..]}", and a NaN bound shows
            /// only the unit symbol.
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder(unit.ToString());
                if (ranges != null && ranges.Count > 0)
                {
                    if (ranges.Count > 1)
                    {
                        str.Append("{");
                    }
                    foreach (Range range in ranges)
                    {
                        str.Append("[");
                        str.Append(range.Unit.ToStringValueUnit(range.Minimum));
                        str.Append(",");
                        str.Append(range.Unit.ToStringValueUnit(range.Maximum));
                        str.Append("]");
                    }
                    if (ranges.Count > 1)
                    {
                        str.Append("}");
                    }
                }
                return str.ToString();
            }

            /// <summary>
            /// Orders by channel first, then by the Minimum of the first range. A linearization
            /// with no ranges sorts after one that has ranges, and under double.CompareTo a NaN
            /// minimum sorts first.
            /// </summary>
            public int CompareTo(object obj)
            {
                Linearization linearization = (Linearization)obj;
                if (channel != linearization.channel)
                    return channel.CompareTo(linearization.channel);
                if (ranges == null || ranges.Count == 0)
                    return 1;
                if (linearization.ranges == null || linearization.ranges.Count == 0)
                    return -1;
                return ranges[0].Minimum.CompareTo(linearization.ranges[0].Minimum);
            }
        }

        /// <summary>
        /// One calibration of an instrument, identified by Serial, Calibrated and When. It holds
        /// the linearizations that correct each channel.
        /// </summary>
        [Serializable()]
        public class Calibration : IComparable
        {
            private string serial;
            public string Serial { get => serial; set => serial = value; }

            private DateTime calibrated;
            public DateTime Calibrated { get => calibrated; set => calibrated = value; }

            private DateTime when;
            public DateTime When { get => when; set => when = value; }

            /// <summary>
            /// ToString adds " PRE-CAL" or " POST-CAL" from this mode; NONE adds nothing.
            /// </summary>
            public enum CALIBRATION_MODE
            {
                NONE,
                PRECAL,
                POSTCAL
            }

                private CALIBRATION_MODE mode;
            public CALIBRATION_MODE Mode { get => mode; set => mode = value; }

            private bool active;
            public bool Active { get => active; set => active = value; }

            private List<Linearization> linearizations;
            public List<Linearization> Linearizations { get => linearizations; set => linearizations = value; }

            private RalriLix.RalriLix.REFERENCE reference;
            public RalriLix.RalriLix.REFERENCE Reference { get => reference; set => reference = value; }

            private RalriLix.RalriLix.INSTRUMENT instrument;
            public RalriLix.RalriLix.INSTRUMENT Instrument { get => instrument; set => instrument = value; }

            private RalriLix.RalriLix.OPERATOR user;
            public RalriLix.RalriLix.OPERATOR Operator { get => user; set => user = value; }
            /// <summary>
            /// An inactive calibration, or one with no linearizations, returns the raw channel
            /// value, or NaN when the array lacks that channel. Otherwise the first linearization
            /// in list order with the same channel and accepted ranges wins, so list order settles
            /// overlapping ranges. If none matches, the raw value is returned.
            /// </summary>
            public double Calibrate(double[] values, int channel)
            {
                if (!active || linearizations == null || linearizations.Count == 0)
                {
                    if (values != null && values.Length > channel)
                        return values[channel];
                    return double.NaN;
                }
                Linearization linearization = null;
                foreach (Linearization lin in linearizations)
                {
                    if (lin.Channel == channel && lin.InRange(values))
                    {
                        linearization = lin;
                        break;
                    }
                }
                if (linearization == null)
                {
                    if (values != null && values.Length > channel)
                        return values[channel];
                    return double.NaN;
                }
                return linearization.Calibrate(values[channel]);
            }

            private void Init()
            {
                serial = string.Empty;
                // Both times start at the current time; loading from XML overwrites them with the
                // stored values.
                calibrated = DateTime.Now;
                when = DateTime.Now;
                mode = CALIBRATION_MODE.NONE;
                active = true;
                linearizations = new List<Linearization>();
                reference = null;
                instrument = null;
                user = null;
            }
            /// <summary>
            /// Serializes only this calibration to XML bytes and encrypts them with Chiper when
            /// asked. Returns null on any exception.
            /// </summary>
            public byte[] CalibrationToData(bool encrypted)
            {
                try
                {
                    XmlSerializer Serializer = new XmlSerializer(typeof(Calibration));
                    byte[] BData = null;

                    using (MemoryStream MemStr = new System.IO.MemoryStream())
                    {
                        Serializer.Serialize(MemStr, this);
                        MemStr.Seek(0, SeekOrigin.Begin);
                        BData = MemStr.ToArray();
                    }

                    if (encrypted)
                        return Chiper.Encrypt(BData);
                    return BData;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return null;
                }

            }
            public bool Save(string fileName)
            {
                try
                {
                    // Only a ".CA" extension, in any letter case, stores plain XML; any other
                    // extension is encrypted.
                    byte[] BData = CalibrationToData(!System.IO.Path.GetExtension(fileName).ToUpper().Equals(".CA"));

                    if (BData != null)
                        System.IO.File.WriteAllBytes(fileName, BData);
                    return BData != null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return false;
                }

            }

            /// <summary>
            /// The encrypted flag must match the one used when the bytes were produced, or
            /// decryption or XML parsing fails and null is returned.
            /// </summary>
            public static Calibration DataToCalibration(byte[] data, bool encrypted)
            {
                try
                {
                    Calibration recover = null;

                    if (encrypted)
                        data = Chiper.Decrypt(data);

                    XmlSerializer Deserializer = new XmlSerializer(typeof(Calibration));
                    using (MemoryStream MemStr = new MemoryStream(data))
                    {
                        MemStr.Seek(0, SeekOrigin.Begin);
                        recover = (Calibration)Deserializer.Deserialize(MemStr);
                    }
                    return recover;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return null;
                }

            }

            public static Calibration Load(string fileName)
            {
                try
                {
                    byte[] BData = System.IO.File.ReadAllBytes(fileName);
                    // Uses the same extension rule as Save, so files written by Save load back
                    // without being told the format.
                    return DataToCalibration(BData, !System.IO.Path.GetExtension(fileName).ToUpper().Equals(".CA"));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Orders by serial, then Calibrated, then When, the same keys that GetCalibration
            /// filters on. The serial comparison uses string.CompareTo, which follows the current
            /// culture.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (!serial.Equals(((Calibration)obj).serial))
                    return serial.CompareTo(((Calibration)obj).serial);
                if (calibrated.Ticks != ((Calibration)obj).calibrated.Ticks)
                    return calibrated.CompareTo(((Calibration)obj).calibrated);
                return when.CompareTo(((Calibration)obj).when);
            }

            public Calibration()
            {
                Init();
            }

            /// <summary>
            /// Joins the serial and both tick counts with no separator. For example, serial "S"
            /// with ticks 5 and 7 would give "S57".
            /// </summary>
            public string HashString()
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder(Serial);
                str.Append(Calibrated.Ticks.ToString());
                str.Append(When.Ticks.ToString());
                return str.ToString();
            }

            /// <summary>
            /// Starts with When in the current culture's date format, then adds the mode suffix.
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder(when.ToString());
                    
                switch (Mode)
                {
                    default:
                        break;
                    case CALIBRATION_MODE.PRECAL:
                        str.Append(" PRE-CAL");
                        break;
                    case CALIBRATION_MODE.POSTCAL:
                        str.Append(" POST-CAL");
                        break;
                }
                return str.ToString();
            }
        }
    }

}
