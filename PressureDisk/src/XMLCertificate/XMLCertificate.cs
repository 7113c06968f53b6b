using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace XMLCertificate
{
    /// <summary>
    /// The certificate templates of a folder: each PDF in it, by name without extension. A missing
    /// or empty folder gives no templates.
    /// </summary>
    public class Template
    {
        public Dictionary<string, string> Template2PDF = new Dictionary<string, string>();

        public Template(string folder)
        {
            if (String.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return;
            // When two matched files share the same name without extension, the one enumerated
            // last wins. Values are full paths only when folder is itself absolute.
            foreach (string pdf in Directory.GetFiles(folder, "*.pdf"))
                Template2PDF[Path.GetFileNameWithoutExtension(pdf)] = pdf;
        }
    }

    /// <summary>
    /// Calibration certificate exchanged as XML (XmlSerializer): the datalogger, one calibration
    /// per channel with its environment and points, the device registers and the operator.
    /// </summary>
    public class XMLCERTIFICATE
    {
        public string Title, Type, Manufacturer, Executor, ProgramSource;
        public DateTime CalibrationDate, CertificateDate;
        public UInt16 Validity;
        public bool First;
        public string Template, CertificateID;
        /// <summary>
        /// Child objects and lists start non-null, so a new certificate serializes with empty
        /// elements rather than missing ones.
        /// </summary>
        public DATALOGGER Datalogger = new DATALOGGER();
        public List<CALIBRATION> Calibrations = new List<CALIBRATION>();
        public PARAMETERS Parameters = new PARAMETERS();
        public OPERATOR Operator = new OPERATOR();

        public class DATALOGGER
        {
            public string ProductCode, Type, Name, Serial, Firmware;
            public List<SENSOR> Sensors = new List<SENSOR>();

            public class SENSOR
            {
                public int Number;
                public string Sensor, Unit;
            }
        }

        public class CALIBRATION
        {
            public int ChannelNumber;
            public string Unit;
            public ENVIROMENT Enviroment = new ENVIROMENT();
            public List<POINT> Points = new List<POINT>();

            public class ENVIROMENT
            {
                public List<INSTRUMENT> Instruments = new List<INSTRUMENT>();
                public List<REFERENCE> References = new List<REFERENCE>();
                public string Notes;

                public class INSTRUMENT
                {
                    public string Type, Brand, Model, Serial;
                }

                public class REFERENCE
                {
                    public string Type, Brand, Model, Serial, ProbeType, ProbeSerial, ProbeModel;
                    public double Uncertanity;
                    public string UncertanityUnit;
                    public CERTIFICATE Certificate = new CERTIFICATE();

                    public class CERTIFICATE
                    {
                        public string Issuer;
                        public DateTime Date;
                        public string Serial, PDF, Id;
                    }
                }
            }

            public class POINT
            {
                public const string TYPE_MEASURED = "MEASURED";
                public bool Include;
                public ushort Number;
                public DateTime When;
                public string Type;
                public List<CHANNEL> Channels = new List<CHANNEL>();

                public class CHANNEL
                {
                    public int Number;
                    public string Unit;
                    public double Reference, Read, Calibrated, Raw;
                }
            }
        }

        public class PARAMETERS
        {
            /// <summary>
            /// XmlSerializer writes this array as base64 text. A null array is left out of the
            /// output.
            /// </summary>
            public byte[] data;
        }

        public class OPERATOR
        {
            public string Id, Name;
        }

        /// <summary>
        /// Writes the certificate, creating its folder; false when it cannot be written.
        /// </summary>
        public bool Save(string path)
        {
            try
            {
                // GetFullPath guarantees a directory part. For a bare name such as "cert.xml",
                // GetDirectoryName alone returns an empty string, and CreateDirectory would throw
                // on it.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                // StreamWriter truncates an existing file. If serialization then fails, the file
                // is left partly written even though false is returned.
                using (StreamWriter writer = new StreamWriter(path))
                    new XmlSerializer(typeof(XMLCERTIFICATE)).Serialize(writer, this);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
