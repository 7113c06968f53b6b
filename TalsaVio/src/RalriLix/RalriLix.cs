/*
 * Defines three record types, a reference, an instrument and an operator, each filled either from
 * a database row through IDataReader or from a file through XmlSerializer. The row constructors
 * and the parameterless constructors both call Init first, so every field starts at a defined
 * default before any column is copied. Save serializes the object to XML in memory and Load
 * reverses it. Both pass the bytes through TalsaVio.Chiper unless the file name has the class's
 * own plain extension, so a file must be loaded under an extension that gets the same treatment it
 * was saved with. Pictures are kept as raw bytes and turned into System.Drawing.Image objects only
 * when read.
 */
using System;
using System.IO;
using System.Data;
using System.Xml.Serialization;

namespace RalriLix
{
    /// <summary>
    /// Holds no state; it only groups the three record classes, which the control files bring in
    /// with using static.
    /// </summary>
    public class RalriLix
    {
        public RalriLix()
        {
        }

        public class REFERENCE
        {
            /// <summary>
            /// Each member's byte is the character code of its letter, for example TEMPERATURE is
            /// (byte)'T', which is 84; the row constructor sets these from the RTYPE strings T, H
            /// and P, and NONE stands for anything else.
            /// </summary>
            public enum REFERENCE_TYPE : byte
            {
                NONE        = (byte)'N',
                TEMPERATURE = (byte)'T',
                HUMIDITY    = (byte)'H',
                PRESSURE    = (byte)'P'
            }
            /// <summary>
            /// The types the lab records are asked for by; each value is its RTYPE code.
            /// </summary>
            public enum TYPE : byte { Temperature = (byte)'T', PRESSURE = (byte)'P', RH_TEMP = (byte)'H' }
            /// <summary>
            /// Id stays -1 unless a non-null RID column is read, and Type stays NONE unless RTYPE
            /// is one of the mapped codes.
            /// </summary>
            public int Id;
            public REFERENCE_TYPE Type;
            public DateTime From;
            public DateTime To;
            public string Brand;
            public string Description;
            public string Model;
            public string Serial;
            public string Sensor;
            public string SensorSerial;
            public string Certificate;
            /// <summary>
            /// Min and Max start as NaN, so every &lt;, &gt; or == comparison against them is false
            /// until a row supplies values.
            /// </summary>
            public double Min;
            public double Max;
            public string PDFLink;
            public string Note;

            /////////////
            // IMAGE
            /////////////
            private byte[] image;
            /// <summary>
            /// This byte form is what XmlSerializer writes, as base64 text, so a picture survives
            /// Save and Load through this property; the private field alone is not serialized.
            /// </summary>
            public byte[] ImageBytes
            {
                get { return image; }
                set { image = value; }
            }
            /// <summary>
            /// Ignored by XmlSerializer because it is read-only and a GDI+ Image cannot be written
            /// as XML; each get decodes the bytes again and returns a new Image object.
            /// </summary>
            [XmlIgnore]
            public System.Drawing.Image Image
            {
                get
                {
                    if (image == null)
                        return null;
                    // The stream is left open, as GDI+ expects the source stream of an Image to
                    // stay open for the Image's lifetime.
                    MemoryStream ms = new MemoryStream(image);
                    return System.Drawing.Image.FromStream(ms);
                }
            }

            /// <summary>
            /// Sets the defaults shared by both constructors; XmlSerializer also creates objects
            /// through the parameterless constructor, so any element missing from a loaded file
            /// keeps its value from here.
            /// </summary>
            private void Init()
            {
                Id          = -1;
                Type        = REFERENCE_TYPE.NONE;
                // From starts at the latest possible date and To at the earliest, so until a row
                // supplies both, From is later than To.
                From        = DateTime.MaxValue;
                To          = DateTime.MinValue;
                Brand       = String.Empty;
                Description = String.Empty;
                Model       = String.Empty;
                Serial      = String.Empty;
                Sensor      = String.Empty;
                SensorSerial = String.Empty;
                Certificate = String.Empty;
                Min         = double.NaN;
                Max         = double.NaN;
                PDFLink     = String.Empty;
                Note        = String.Empty;
                image = null;
            }

            public REFERENCE()
            {
                Init();
            }

            /// <summary>
            /// Copies each column only when it is not DBNull, so null columns keep their Init
            /// defaults. The casts unbox, so the column's CLR type must match exactly: an RID
            /// returned as Int64 or an RMIN returned as Decimal throws InvalidCastException, and a
            /// missing column name throws from the indexer. Either way the empty catch stops the
            /// copy there, leaving that field and every later one at its default, and the caller is
            /// not told.
            /// </summary>
            public REFERENCE(IDataReader row)
            {
                Init();
                try
                {
                    if (!(row["RID"] is DBNull)) Id = (int)row["RID"];
                    String typeCode = String.Empty;
                    if (!(row["RTYPE"] is DBNull)) typeCode = (string)row["RTYPE"];
                    // Only the exact strings T, H and P are matched; lower case, a padded value
                    // such as "T " or an empty string leaves Type as NONE.
                    switch (typeCode)
                    {
                        case "T": Type = REFERENCE_TYPE.TEMPERATURE; break;
                        case "H": Type = REFERENCE_TYPE.HUMIDITY; break;
                        case "P": Type = REFERENCE_TYPE.PRESSURE; break;
                    }
                    if (!(row["RFROM"] is DBNull)) From = (DateTime)row["RFROM"];
                    if (!(row["RTO"] is DBNull)) To = (DateTime)row["RTO"];
                    if (!(row["RBRAND"] is DBNull)) Brand = (string)row["RBRAND"];
                    if (!(row["RDESCRIPTION"] is DBNull)) Description = (string)row["RDESCRIPTION"];
                    if (!(row["RMODEL"] is DBNull)) Model = (string)row["RMODEL"];
                    if (!(row["RSERIAL"] is DBNull)) Serial = (string)row["RSERIAL"];
                    if (!(row["RSENSOR"] is DBNull)) Sensor = (string)row["RSENSOR"];
                    if (!(row["RSENSORSERIAL"] is DBNull)) SensorSerial = (string)row["RSENSORSERIAL"];
                    if (!(row["RCERTIFICATE"] is DBNull)) Certificate = (string)row["RCERTIFICATE"];
                    if (!(row["RMIN"] is DBNull)) Min = (double)row["RMIN"];
                    if (!(row["RMAX"] is DBNull)) Max = (double)row["RMAX"];
                    if (!(row["RPDFLINK"] is DBNull)) PDFLink = (string)row["RPDFLINK"];
                    if (!(row["RNOTE"] is DBNull)) Note = (string)row["RNOTE"];
                    if (!(row["RIMAGE"] is DBNull)) image = (byte[])row["RIMAGE"];
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Joins seven fields with single spaces and no trimming, so empty fields leave runs of
            /// spaces; with only Brand "A" and Model "M" set, the result is "A  M" followed by four
            /// spaces.
            /// </summary>
            public override string ToString()
            {
                return Brand + " " + Description + " " + Model + " " + Serial + " " + Sensor + " " + SensorSerial + " " + Certificate;
            }

            /// <summary>
            /// Returns true only when bytes were written to disk; any exception from serializing,
            /// from the cipher or from writing is printed to the console and becomes false, so a
            /// false result does not tell which step failed.
            /// </summary>
            public bool Save(string fileName)
            {
                try
                {
                    XmlSerializer xml = new XmlSerializer(typeof(REFERENCE));
                    byte[] b = null;
                    using (MemoryStream st = new MemoryStream())
                    {
                        // Writes the public fields and the read/write properties, so ImageBytes
                        // carries the picture while Image, marked XmlIgnore, is skipped.
                        xml.Serialize(st, this);
                        st.Seek(0, SeekOrigin.Begin);
                        b = st.ToArray();
                    }

                    string ext = Path.GetExtension(fileName);
                    // Only the .RI extension, in any letter case, is written as plain XML; every
                    // other extension, including none, goes through TalsaVio.Chiper. Load must
                    // apply the same rule to read the file back.
                    if (!ext.ToUpper().Equals(".RI"))
                        b = TalsaVio.Chiper.Encrypt(b);
                    
                    // When the cipher returns null nothing is written, and Save reports false.
                    if (b != null)
                        File.WriteAllBytes(fileName, b);
                    return b != null;
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    return false;
                }
            }

            /// <summary>
            /// Returns null on any failure instead of throwing, after printing the message to the
            /// console; if Decrypt returns null, the MemoryStream constructor throws
            /// ArgumentNullException and that too ends as null. A file saved as .ri loads as plain
            /// XML, while the same bytes renamed to another extension would be decrypted first.
            /// </summary>
            public static REFERENCE Load(string fileName)
            {
                try
                {
                    byte[] ba = File.ReadAllBytes(fileName);
                    string ext = Path.GetExtension(fileName);
                    if (!ext.ToUpper().Equals(".RI"))
                        ba = TalsaVio.Chiper.Decrypt(ba);

                    XmlSerializer xml = new XmlSerializer(typeof(REFERENCE));
                    using (MemoryStream ms = new MemoryStream(ba))
                    {
                        ms.Seek(0, SeekOrigin.Begin);
                        return (REFERENCE)xml.Deserialize(ms);
                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Same pattern as REFERENCE with fewer fields and no picture; its plain-XML extension is
        /// .IN instead of .RI.
        /// </summary>
        public class INSTRUMENT
        {
            /// <summary>
            /// Only the ITYPE codes T and C are mapped by the row constructor; P or any other code
            /// leaves Type as NONE.
            /// </summary>
            public enum INSTRUMENT_TYPE : byte
            {
                NONE = (byte)'N',
                TEMPERATURE = (byte)'T',
                CLIMATICCHAMBER = (byte)'C',
                ALL = (byte)'A'
            }
            /// <summary>
            /// The types the lab records are asked for by; each value is its ITYPE code.
            /// </summary>
            public enum TYPE : byte { Temperature = (byte)'T', Pressure = (byte)'P', ClimaticChamber = (byte)'C' }
            public int Id;
            public INSTRUMENT_TYPE Type;
            public DateTime From;
            public string Brand;
            public string Description;
            public string Model;
            public string Serial;


            private void Init()
            {
                Id          = -1;
                Type        = INSTRUMENT_TYPE.NONE;
                // From defaults to DateTime.MaxValue, which lies past the latest date a WinForms
                // DateTimePicker accepts, so the instrument control cannot show it.
                From        = DateTime.MaxValue;
                Brand       = String.Empty;
                Description = String.Empty;
                Model       = String.Empty;
                Serial      = String.Empty;
            }

            public INSTRUMENT()
            {
                Init();
            }

            /// <summary>
            /// Follows the same rules as the REFERENCE row constructor: DBNull keeps the default,
            /// each cast needs an exact type match, and any exception ends the copy silently.
            /// </summary>
            public INSTRUMENT(IDataReader row)
            {
                Init();
                try
                {
                    if (!(row["IID"] is DBNull))
                        Id = (int)row["IID"];
                    String typeCode = String.Empty;
                    if (!(row["ITYPE"] is DBNull))
                        typeCode = (string)row["ITYPE"];
                    switch (typeCode)
                    {
                        case "T": Type = INSTRUMENT_TYPE.TEMPERATURE; break;
                        case "C": Type = INSTRUMENT_TYPE.CLIMATICCHAMBER; break;
                    }
                    if (!(row["IFROM"] is DBNull))
                        From = (DateTime)row["IFROM"];
                    if (!(row["IBRAND"] is DBNull))
                        Brand = (string)row["IBRAND"];
                    if (!(row["IDESCRIPTION"] is DBNull))
                        Description = (string)row["IDESCRIPTION"];
                    if (!(row["IMODEL"] is DBNull))
                        Model = (string)row["IMODEL"];
                    if (!(row["ISERIAL"] is DBNull))
                        Serial = (string)row["ISERIAL"];
                }
                catch (Exception)
                {
                }
            }

            public override string ToString()
            {
                return Brand + " " + Description + " " + Model + " " + Serial;
            }

            /// <summary>
            /// Only the .IN extension, in any letter case, is stored as plain XML; all others go
            /// through TalsaVio.Chiper, and Load applies the same test.
            /// </summary>
            public bool Save(string fileName)
            {
                try
                {
                    XmlSerializer xml = new XmlSerializer(typeof(INSTRUMENT));
                    byte[] b = null;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        xml.Serialize(ms, this);
                        ms.Seek(0, SeekOrigin.Begin);
                        b = ms.ToArray();
                    }
                    string ext = Path.GetExtension(fileName);
                    if (!ext.ToUpper().Equals(".IN"))
                        b = TalsaVio.Chiper.Encrypt(b);

                    if (b != null)
                        File.WriteAllBytes(fileName, b);

                    return b != null;
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    return false;
                }
            }

            /// <summary>
            /// Mirrors Save: decrypts unless the extension is .IN, and on any failure prints the
            /// message and returns null.
            /// </summary>
            public static INSTRUMENT Load(string fileName)
            {
                try
                {
                    byte[] ba = File.ReadAllBytes(fileName);
                    string ext = Path.GetExtension(fileName);
                    if (!ext.ToUpper().Equals(".IN"))
                        ba = TalsaVio.Chiper.Decrypt(ba);

                    XmlSerializer xml = new XmlSerializer(typeof(INSTRUMENT));
                    using (MemoryStream ms = new MemoryStream(ba))
                    {
                        ms.Seek(0, SeekOrigin.Begin);
                        return (INSTRUMENT)xml.Deserialize(ms);
                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Keeps two pictures, a photo and a signature, each as raw bytes for XML and as an Image
        /// built on demand; its plain-XML extension is .OP.
        /// </summary>
        public class OPERATOR
        {
            public int Id;
            public string Tag;
            public string Name;
            /////////////
            // SIGNATURE
            /////////////
            private byte[] signature;
            /////////////
            // IMAGE
            /////////////
            private byte[] image;

            /////////////
            // IMAGE
            /////////////
            public byte[] ImageBytes
            {
                get { return image; }
                set { image = value; }
            }
            [XmlIgnore]
            public System.Drawing.Image Image
            {
                get
                {
                    if (image == null)
                        return null;
                    MemoryStream ms = new MemoryStream(image);
                    return System.Drawing.Image.FromStream(ms);
                }
            }
            /// <summary>
            /// Like ImageBytes, this is the serialized form of the signature; Signature below is
            /// ignored by XmlSerializer and rebuilt from these bytes on every get.
            /// </summary>
            public byte[] SignatureBytes
            {
                get { return signature; }
                set { signature = value; }
            }
            [XmlIgnore]
            public System.Drawing.Image Signature
            {
                get
                {
                    if (signature == null)
                        return null;
                    // As with Image, the source stream stays open while the returned Image is
                    // used.
                    MemoryStream ms = new MemoryStream(signature);
                    return System.Drawing.Image.FromStream(ms);
                }
            }
            private void Init()
            {
                Id = -1;
                Tag = String.Empty;
                Name = String.Empty;
                signature = null;
                image = null;
            }

            public OPERATOR()
            {
                Init();
            }

            /// <summary>
            /// Each non-null column is copied with an exact unboxing cast, so OSIGNATURE and OIMAGE
            /// must come back as byte[]; any exception leaves the remaining fields at their Init
            /// defaults without notice.
            /// </summary>
            public OPERATOR(IDataReader row)
            {
                Init();
                try
                {
                    if (!(row["OID"] is DBNull)) Id = (int)row["OID"];
                    if (!(row["OTAG"] is DBNull)) Tag = (string)row["OTAG"];
                    if (!(row["ONAME"] is DBNull)) Name = (string)row["ONAME"];
                    if (!(row["OSIGNATURE"] is DBNull)) signature = (byte[])row["OSIGNATURE"];
                    if (!(row["OIMAGE"] is DBNull)) image = (byte[])row["OIMAGE"];
                }
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Returns only Name, which is the empty string when no name was read.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Same flow as REFERENCE.Save with .OP as the plain-XML extension; both byte arrays
            /// are written as base64 elements.
            /// </summary>
            public bool Save(string fileName)
            {
                try
                {
                    XmlSerializer xml = new XmlSerializer(typeof(OPERATOR));
                    byte[] b = null;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        xml.Serialize(ms, this);
                        ms.Seek(0, SeekOrigin.Begin);
                        b = ms.ToArray();
                    }
                    string ext = Path.GetExtension(fileName);
                    if (!ext.ToUpper().Equals(".OP"))
                        b = TalsaVio.Chiper.Encrypt(b);

                    if (b != null)
                        File.WriteAllBytes(fileName, b);

                    return b != null;
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    return false;
                }
            }

            /// <summary>
            /// Same flow as REFERENCE.Load with .OP as the plain-XML extension; returns null on any
            /// failure.
            /// </summary>
            public static OPERATOR Load(string fileName)
            {
                try
                {
                    byte[] ba = File.ReadAllBytes(fileName);
                    string ext = Path.GetExtension(fileName);
                    if (!ext.ToUpper().Equals(".OP"))
                        ba = TalsaVio.Chiper.Decrypt(ba);

                    XmlSerializer xml = new XmlSerializer(typeof(OPERATOR));
                    using (MemoryStream ms = new MemoryStream(ba))
                    {
                        ms.Seek(0, SeekOrigin.Begin);
                        return (OPERATOR)xml.Deserialize(ms);
                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    return null;
                }
            }
        }
    }
}
