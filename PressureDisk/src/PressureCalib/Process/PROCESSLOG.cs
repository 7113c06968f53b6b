/*
 * Holds reference temperature, pressure and humidity arrays plus a three-level array of averages,
 * and moves the whole object to and from XML with XmlSerializer. Load reads one file back, and
 * each Save writes a new timestamped file into a folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace PressureCalib.Process
{
    public class PROCESSLOG
    {
     
        /// <summary>
        /// These stay null until set or loaded, so a fresh instance has all four arrays null.
        /// </summary>
        public double[] TemperatureReference;
        public double[] PressureReference;
        public double[] HumidtyReference;
        public AVERAGE[][][] data;

        public PROCESSLOG()
        {
            TemperatureReference = null;
            PressureReference = null;
            HumidtyReference = null;
            data = null;
        }

        public static PROCESSLOG Load(string Filename)
        {
            PROCESSLOG P = new PROCESSLOG();
            // A missing file is not an error: the caller gets an instance whose arrays are all
            // null.
            if (!File.Exists(Filename)) return P;
            using (TextReader textReader = new StreamReader(Filename)) {
                XmlSerializer deserializer = new XmlSerializer(typeof(PROCESSLOG));
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are refused and no resolver is set, so nothing outside the file is fetched.
                // A malformed file makes Deserialize throw to the caller.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(textReader, settings)) {
                    P = (PROCESSLOG)deserializer.Deserialize(xmlReader);
                }
            }
            return P;
        }

        public bool Save(string Folder)
        {
            try {
                if (!Directory.Exists(Folder)) Directory.CreateDirectory(Folder);
            }
            catch (Exception) {
                // If the folder can't be created, the file goes into the process's current
                // directory instead.
                Folder = Directory.GetCurrentDirectory();
            }
            try {
                // The name carries the current time to the second, for example Process_ followed
                // by 14 digits and .xml. Two saves in the same second target the same name, and
                // StreamWriter overwrites that file.
                string Filename = Folder + Path.DirectorySeparatorChar + "Process_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
                using (TextWriter textWriter = new StreamWriter(Filename)) {
                    var serializer = new XmlSerializer(typeof(PROCESSLOG));
                    serializer.Serialize(textWriter, this);
                }
            }
            catch (Exception) {
                // Any write or serialization failure is reported as false rather than thrown.
                return false;
            }
            return true;
        }
    }
}
