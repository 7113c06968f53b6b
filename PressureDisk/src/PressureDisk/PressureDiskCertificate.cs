/*
 * Holds one device's calibration record and writes it out in two forms: identity, reference setup,
 * uncertainties, and lists of temperature and pressure (or humidity) points. Save first writes the
 * whole object with XmlSerializer to a .CAL.xml file named from the serial and the calibration
 * time. When asked, and when pressure data exists, it then copies the fields into a two-channel
 * certificate object and writes that into a folder chosen by model. Load reads one record back,
 * and Last scans a folder for one serial's records and loads the one written most recently.
 * isHumyDisk, derived from Model, switches units, labels, certificate prefixes and folders between
 * the pressure and humidity variants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace PressureDisk
{
    /// <summary>
    /// XmlSerializer writes the public fields and needs the parameterless constructor; it does not
    /// depend on this attribute.
    /// </summary>
    [Serializable()]
    public class PressureDiskCertificate
    {
        /// <summary>
        /// One temperature calibration step: the reference Temperature, raw Counts from the device,
        /// and the Measured and Calibrated readings. Save copies each one into channel 1 of a
        /// certificate point.
        /// </summary>
        [Serializable()]
        public class TemperaturePoint
        {
            public DateTime When;
            public double Temperature;
            /// <summary>
            /// Counts is a double here, while PressurePoint.Counts is a ushort; both end up in the
            /// certificate's Raw value.
            /// </summary>
            public double Counts;
            public double Measured;
            public double Calibrated;
            public double Error;

            /// <summary>
            /// XmlSerializer calls this constructor on load, so any field missing from the XML
            /// keeps these NaN and MinValue defaults.
            /// </summary>
            public TemperaturePoint()
            {
                When = DateTime.MinValue;
                Temperature = Double.NaN;
                Counts = 0;
                Measured = Double.NaN;
                Calibrated = Double.NaN;
                Error = double.NaN;
            }
            /// <summary>
            /// The caller supplies the timestamp; Measured and Calibrated stay NaN until they are
            /// filled in.
            /// </summary>
            public TemperaturePoint(DateTime When, double Temperature, double Counts)
            {
                this.When = When;
                this.Temperature = Temperature;
                this.Counts = Counts;
                Measured = Double.NaN;
                Calibrated = Double.NaN;
            }
            /// <summary>
            /// Same as above, with the device's measured reading already known; Calibrated stays
            /// NaN.
            /// </summary>
            public TemperaturePoint(DateTime When, double Temperature, double Counts, double Measured)
            {
                this.When = When;
                this.Temperature = Temperature;
                this.Counts = Counts;
                this.Measured = Measured;
                Calibrated = Double.NaN;
            }
        }

        /// <summary>
        /// One step on channel 2: Temperature is the reference temperature at which the Pressure
        /// reference was applied. Save turns each step into a two-channel certificate point and
        /// passes Temperature and Pressure to Include.
        /// </summary>
        [Serializable()]
        public class PressurePoint
        {
            public DateTime When;
            public double Temperature;
            public double Pressure;
            public ushort Counts;
            public double Measured;
            public double Calibrated;
            public double Error;

            /// <summary>
            /// XmlSerializer calls this constructor on load; fields missing from the XML keep these
            /// defaults.
            /// </summary>
            public PressurePoint()
            {
                When = DateTime.MinValue;
                Temperature = Double.NaN;
                Pressure = Double.NaN;
                Counts = 0;
                Measured = Double.NaN;
                Calibrated = Double.NaN;
                Error = double.NaN;
            }
            /// <summary>
            /// Unlike TemperaturePoint, the point is stamped with the local DateTime.Now, so the
            /// stored time is when the object was built.
            /// </summary>
            public PressurePoint(double Temperature, double Pressure, ushort Counts)
            {
                this.When = DateTime.Now;
                this.Temperature = Temperature;
                this.Pressure = Pressure;
                this.Counts = Counts;
                Measured = Double.NaN;
                Calibrated = Double.NaN;
            }
            /// <summary>
            /// Same as above, with Measured supplied and Calibrated left NaN.
            /// </summary>
            public PressurePoint(double Temperature, double Pressure, ushort Counts, double Measured)
            {
                this.When = DateTime.Now;
                this.Temperature = Temperature;
                this.Pressure = Pressure;
                this.Counts = Counts;
                this.Measured = Measured;
                Calibrated = Double.NaN;
            }
        }

        /// <summary>
        /// Model is tested by isHumyDisk; SerialNumber drives the record filename, the certificate
        /// ID and the temperature sensor type.
        /// </summary>
        public string Instrument;
        public string Manufacturer;
        public ushort Model;
        public uint SerialNumber;
        /// <summary>
        /// CalibrationDate names the record file and feeds CertificateNumber; together with
        /// Validity it gives the certificate validity in 30-day months.
        /// </summary>
        public DateTime CalibrationDate;
        public DateTime Validity;

        /// <summary>
        /// Reference setup for channel 1; of these fields, Save copies only TemperatureUncertainty
        /// into the certificate.
        /// </summary>
        public string TemperatureSystem;
        public string TemperatureReference;
        public string TemperatureSIT;
        public double TemperatureUncertainty;

        /// <summary>
        /// PressureUncertainty becomes the channel 2 reference uncertainty for both the pressure
        /// and the humidity models.
        /// </summary>
        public string PressureSystem;
        public string PressureReference;
        public string PressureSIT;
        public double PressureUncertainty;

        public string Technician;

        /// <summary>
        /// Init creates both lists. Save walks them in order, and each point's position becomes its
        /// zero-based number in the certificate.
        /// </summary>
        public List<TemperaturePoint> TemperaturePoints;
        public List<PressurePoint> PressurePoints;

        /// <summary>
        /// Returns the last four serial digits, then "/", then a code from CalibrationDate:
        /// two-digit year, a month letter (A to H for months 1 to 8, then L, M, N, P; Q cannot
        /// occur for a valid month) and a two-digit day. Example: serial 1234567 with year%100 = 5,
        /// month 9, day 3 gives "4567/05L03". The property is get-only, so XmlSerializer does not
        /// store it in the record.
        /// </summary>
        public string CertificateNumber
        {
            get
            {
                string value = (CalibrationDate.Year % 100).ToString("00");
                switch (CalibrationDate.Month)
                {
                    case 1: value += "A"; break;
                    case 2: value += "B"; break;
                    case 3: value += "C"; break;
                    case 4: value += "D"; break;
                    case 5: value += "E"; break;
                    case 6: value += "F"; break;
                    case 7: value += "G"; break;
                    case 8: value += "H"; break;
                    case 9: value += "L"; break;
                    case 10: value += "M"; break;
                    case 11: value += "N"; break;
                    case 12: value += "P"; break;
                    default: value += "Q"; break;
                }
                value += CalibrationDate.Day.ToString("00");

                // A serial under four digits, such as the 0 set by Init, leaves id empty and gives
                // a result like "/05L03".
                string id = string.Empty;
                string serial = SerialNumber.ToString();
                if(serial.Length >= 4) id = serial.Substring(serial.Length - 4);

                return id + "/" + value;
            }
        }

        /// <summary>
        /// Both constructors call this. It sets fixed identity values, default uncertainties (0.2
        /// and 10), MinValue dates and empty lists, so a fresh object has non-null point lists for
        /// Save to walk.
        /// </summary>
        private void Init()
        {
            // Strumento
            Instrument = "Pressure Disk";
            Manufacturer = "Zalnotec";
            Model = 2;
            SerialNumber = 0;
            // Until the caller sets these dates, the record filename uses the MinValue timestamp,
            // and the exported validity comes out as 0 months because both dates are equal.
            CalibrationDate = DateTime.MinValue;
            Validity = DateTime.MinValue;

            // Calibration information:
            // Temperature
            TemperatureSystem = "";
            TemperatureReference = "";
            TemperatureSIT = "";
            TemperatureUncertainty = 0.2;

            // Pressure
            PressureSystem = "";
            PressureReference = "";
            PressureSIT = "";
            PressureUncertainty = 10f;

            Technician = "";
            // Part Temperature!
            TemperaturePoints = new List<TemperaturePoint>();
            // Part Pressure!
            PressurePoints = new List<PressurePoint>();
        }

        /// <summary>
        /// XmlSerializer also calls this constructor in Load, then overwrites the defaults with
        /// values from the file.
        /// </summary>
        public PressureDiskCertificate()
        {
            Init();
        }

        /// <summary>
        /// SerialNumber is assigned after Init because Init resets it to 0.
        /// </summary>
        public PressureDiskCertificate(uint SerialNumber)
        {
            Init();
            this.SerialNumber = SerialNumber;
        }

        /// <summary>
        /// Masks Model and compares it with the humidity model constant of PressureDiskDevice.
        /// Because it is get-only, it is not serialized and is recomputed from Model after a load.
        /// </summary>
        public bool isHumyDisk
        {
            get
            {
                return (Model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_HUMYDISK;
            }
        }

        /// <summary>
        /// Same code layout as CertificateNumber, but it takes an id string and a date from the
        /// caller and joins them with "-" instead of "/". Save passes the unpadded serial and the
        /// current time: id "1234567" on day 3, month 9, year%100 = 5 gives "4567-05L03". An id
        /// shorter than four characters gives a leading "-". A null id throws because Length is
        /// read.
        /// </summary>
        public string getCertificateNumber(string id, DateTime date)
        {
            string value = (date.Year % 100).ToString("00");
            switch (date.Month)
            {
                case 1: value += "A"; break;
                case 2: value += "B"; break;
                case 3: value += "C"; break;
                case 4: value += "D"; break;
                case 5: value += "E"; break;
                case 6: value += "F"; break;
                case 7: value += "G"; break;
                case 8: value += "H"; break;
                case 9: value += "L"; break;
                case 10: value += "M"; break;
                case 11: value += "N"; break;
                case 12: value += "P"; break;
                default: value += "Q"; break;
            }
            value += date.Day.ToString("00");

            string serial = string.Empty;
            if(id.Length >= 4) serial = id.Substring(id.Length - 4);

            return serial + "-" + value;
        }

        /// <summary>
        /// Decides whether pressure point p, its zero-based position, is flagged as included in the
        /// certificate, depending on the upper-cased product code. v1 and v2 are the point's
        /// reference temperature and second reading. A null code throws at ToUpper.
        /// </summary>
        bool Include(string code, int p, double v1, double v2)
        {
            switch (code.ToUpper())
            {
                // Includes the first five points (positions 0 to 4); later points break out of the
                // switch and reach the final false.
                case "TS13PRDV":
                    if (p <= 4)
                        return true;
                    break;

                // Includes only positions 1, 5, 17, 23 and 24, whatever the readings.
                case "TS13PRD0":
                case "TS13PRD":
                    switch (p)
                    {
                        case 1:
                        case 17:
                        case 23:
                        case 24:
                        case 5:
                            return true;
                    }
                    return false;

                // Position is ignored here. A point counts when its temperature is within 5 of 25
                // and its second reading is within 5 of 30, 50 or 70, with strict bounds. Example:
                // (24, 52) is included, while (25, 60) and (30, 50) are not.
                case "TS17RHT80":
                case "TS17RHT80XL":
                case "TS17RHT125":
                case "TS17RHT125XL":
                    if (Math.Abs(v1 - 25) < 5 && Math.Abs(v2 - 30) < 5)
                        return true;
                    if (Math.Abs(v1 - 25) < 5 && Math.Abs(v2 - 50) < 5)
                        return true;
                    if (Math.Abs(v1 - 25) < 5 && Math.Abs(v2 - 70) < 5)
                        return true;
                    return false;
                // Any other product code includes every point.
                default:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Always writes the .CAL.xml record first. The certificate export that follows runs only
        /// when savexmlc is set and the first pressure point has a nonzero, non-NaN pressure. A
        /// null PDD, instrument, reference or operator only leaves its entries empty.
        /// </summary>
        public void Save(bool savexmlc, string Path,
            string XMLCertificatePath,
            string productCode,
            string productDescription,
            bool first, string template,
            PressureDiskDevice PDD = null,
            RalriLix.CYNENIA.INSTRUMENT c1instrument = null,
            RalriLix.CYNENIA.REFERENCE c1reference = null,
            RalriLix.CYNENIA.INSTRUMENT c2instrument = null,
            RalriLix.CYNENIA.REFERENCE c2reference = null,
            RalriLix.CYNENIA.OPERATOR CYNENIAOperator = null
            )

        {

            // The record save comes first and its failure is caught here, so the certificate
            // export below runs whether or not this file was written.
            try
            {
                var serializer = new XmlSerializer(typeof(PressureDiskCertificate));

                // Example: Path "cal" and serial 1234 give "cal" + separator + "0000001234-" + the
                // calibration time as yyyyMMddHHmmss + ".CAL.xml". Last finds records through this
                // ten-digit prefix.
                string filename = Path;
                // A separator is appended only when missing, so Path works with or without a
                // trailing one.
                if (!filename.EndsWith("" + System.IO.Path.DirectorySeparatorChar))
                    filename += System.IO.Path.DirectorySeparatorChar;
                filename += SerialNumber.ToString("0000000000") + "-" + CalibrationDate.ToString("yyyyMMddHHmmss") + ".CAL.xml";

                // The file is written as UTF-8; a record with the same serial and the same
                // calibration second replaces the existing file.
                using (XmlTextWriter textWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8))
                {
                    serializer.Serialize(textWriter, this);
                }
            }
            catch (Exception ex) {
                // A failed record save is written to the console and shown to the user, and the
                // certificate export still goes ahead.
                Console.WriteLine(ex.Message);
                MessageBox.Show("WARNING CALIBRATION RECORD SAVE ERROR! " + ex.Message, "WARNING!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (PressurePoints == null) return;

            if(PressurePoints.Count == 0) return;

            // Only the first point is checked; later points holding NaN or 0 are still exported.
            if (double.IsNaN(PressurePoints[0].Pressure)) return;

            if (PressurePoints[0].Pressure==0) return;

            if (!savexmlc)
                return;

            // Export file xmlcertificate
            XMLCertificate.XMLCERTIFICATE XMLCert = new XMLCertificate.XMLCERTIFICATE();

            XMLCert.Title = "TECNOCERTIFICATE";

            if(isHumyDisk)
            {
                XMLCert.Type = "TEMPERATURE_HUMIDITY";
            }
            else
            {
                XMLCert.Type = "TEMPERATURE_PRESSURE";
            }
            XMLCert.Manufacturer = "Zalnotec s.r.l.";
            XMLCert.Executor = "Zalnotec s.r.l.";
            XMLCert.ProgramSource = "HPD";
            // When a device is passed, its E2Calibration is used as the certificate calibration
            // date instead of the record's CalibrationDate.
            XMLCert.CalibrationDate = PDD == null ? CalibrationDate : PDD.E2Calibration;
            XMLCert.CertificateDate = DateTime.Now;
            // Validity is counted in whole 30-day months, truncated: 365 days gives 12.16, stored
            // as 12. It uses the record's own dates even when PDD supplies the calibration date.
            XMLCert.Validity = (UInt16)((Validity - CalibrationDate).TotalDays / 30);
            XMLCert.First = first;
            XMLCert.Template = template;
            // The ID uses today's date rather than the calibration date, so exporting on another
            // day yields a different ID and filename.
            if(isHumyDisk)
            {
                XMLCert.CertificateID = "HD-" + getCertificateNumber(SerialNumber.ToString(), DateTime.Now);
            }
            else
            {
                XMLCert.CertificateID = "PD-" + getCertificateNumber(SerialNumber.ToString(), DateTime.Now);
            }

            XMLCert.Datalogger = new XMLCertificate.XMLCERTIFICATE.DATALOGGER();
            XMLCert.Datalogger.ProductCode = productCode;
            XMLCert.Datalogger.Type = productDescription;
            // Device name and firmware come from PDD and stay empty when no device is passed.
            XMLCert.Datalogger.Name = PDD == null ? String.Empty : PDD.Name(PDD.TypeFromSerial(PDD.serial));
            // Ten-digit zero padding matches the record filename; the certificate filename uses
            // the same value.
            XMLCert.Datalogger.Serial = SerialNumber.ToString("0000000000");
            XMLCert.Datalogger.Firmware = PDD == null ? String.Empty : PDD.Version;

            // Sensors Description
            XMLCert.Datalogger.Sensors = new List<XMLCertificate.XMLCERTIFICATE.DATALOGGER.SENSOR>();
            XMLCert.Datalogger.Sensors.Add(new XMLCertificate.XMLCERTIFICATE.DATALOGGER.SENSOR());
            XMLCert.Datalogger.Sensors[0].Number = 1;
           
            if(isHumyDisk)
            {
                XMLCert.Datalogger.Sensors[0].Sensor = "Digital";
            }
            else
            {
                // For pressure models the temperature sensor type comes from the serial number;
                // any value other than PT or TC is labelled "NTC".
                switch (PressureDiskDevice.sensorFromSerial(SerialNumber))
                {
                    case PressureDiskDevice.SENSOR.PT: XMLCert.Datalogger.Sensors[0].Sensor = "PT"; break;
                    case PressureDiskDevice.SENSOR.TC: XMLCert.Datalogger.Sensors[0].Sensor = "TC"; break;
                    default: XMLCert.Datalogger.Sensors[0].Sensor = "NTC"; break;
                }
            }
            XMLCert.Datalogger.Sensors[0].Unit = "TEMPERATURE";

            // Sensor 2 is the pressure or humidity input, matching channel 2 below.
            XMLCert.Datalogger.Sensors.Add(new XMLCertificate.XMLCERTIFICATE.DATALOGGER.SENSOR());
            XMLCert.Datalogger.Sensors[1].Number = 2;
         
            if(isHumyDisk)
            {
                XMLCert.Datalogger.Sensors[1].Sensor = "DIGITAL";
                XMLCert.Datalogger.Sensors[1].Unit = "HUMIDITY";
            }
            else
            {
                XMLCert.Datalogger.Sensors[1].Sensor = "ANALOG";
                XMLCert.Datalogger.Sensors[1].Unit = "PRESSURE";
            }

            // Calibration points list
            XMLCert.Calibrations = new List<XMLCertificate.XMLCERTIFICATE.CALIBRATION>();

            // First calibration for Channel 1 (temperature)
            XMLCert.Calibrations.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION());
            // Calibration 0 is channel 1 and calibration 1 is channel 2; all the [0] and [1]
            // indexes below depend on this order of adding.
            XMLCert.Calibrations[0].ChannelNumber = 1;
            XMLCert.Calibrations[0].Unit = "TEMPERATURE";
            XMLCert.Calibrations[0].Enviroment = new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT();
            
            // Channel 1 Instruments
            XMLCert.Calibrations[0].Enviroment.Instruments = new List<XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.INSTRUMENT>();
            // One instrument and one reference entry are added per channel even when the arguments
            // are null, so the [0] accesses below find an element.
            XMLCert.Calibrations[0].Enviroment.Instruments.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.INSTRUMENT());

            if(c1instrument != null)
            {
                XMLCert.Calibrations[0].Enviroment.Instruments[0].Type = c1instrument.Description;
                XMLCert.Calibrations[0].Enviroment.Instruments[0].Brand = c1instrument.Brand;
                XMLCert.Calibrations[0].Enviroment.Instruments[0].Model = c1instrument.Model;
                XMLCert.Calibrations[0].Enviroment.Instruments[0].Serial = c1instrument.Serial;
            }

            // Channel 1 References
            XMLCert.Calibrations[0].Enviroment.References = new List<XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.REFERENCE>();
            XMLCert.Calibrations[0].Enviroment.References.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.REFERENCE());

            if(c1reference != null)
            {
                XMLCert.Calibrations[0].Enviroment.References[0].Type = c1reference.Description;
                XMLCert.Calibrations[0].Enviroment.References[0].Brand = c1reference.Brand;
                XMLCert.Calibrations[0].Enviroment.References[0].Model = c1reference.Model;
                XMLCert.Calibrations[0].Enviroment.References[0].Serial = c1reference.Serial;
                XMLCert.Calibrations[0].Enviroment.References[0].ProbeType = c1reference.Sensor;
                XMLCert.Calibrations[0].Enviroment.References[0].ProbeSerial = c1reference.SensorSerial;
                XMLCert.Calibrations[0].Enviroment.References[0].ProbeModel = string.Empty;
            }

            // The uncertainty is set outside the null check, so it is written even without a
            // reference.
            XMLCert.Calibrations[0].Enviroment.References[0].Uncertanity = TemperatureUncertainty;
            XMLCert.Calibrations[0].Enviroment.References[0].UncertanityUnit = "TEMPERATURE";

            // Channel 1 References Certificate
            XMLCert.Calibrations[0].Enviroment.References[0].Certificate = new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.REFERENCE.CERTIFICATE();
            XMLCert.Calibrations[0].Enviroment.References[0].Certificate.Issuer = string.Empty;
            if (c1reference != null)
            {
                // The certificate's Serial and Id both take the reference's Certificate value.
                XMLCert.Calibrations[0].Enviroment.References[0].Certificate.Date = c1reference.From;
                XMLCert.Calibrations[0].Enviroment.References[0].Certificate.Serial = c1reference.Certificate;
                XMLCert.Calibrations[0].Enviroment.References[0].Certificate.Id = c1reference.Certificate;
            }
            XMLCert.Calibrations[0].Enviroment.References[0].Certificate.PDF = string.Empty;

            // Channel 1 points
            ushort idx = 0;
            foreach (TemperaturePoint tp in TemperaturePoints)
            {
                XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT point = new XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT();
                point.Number = idx++;
                point.When = tp.When;
                point.Type = XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT.TYPE_MEASURED;
                // Temperature points are flagged as included only for product code "TS13PRD" (any
                // case) or for humidity models. Include is not consulted here, so codes such as
                // "TS13PRD0" get false.
                point.Include = productCode.ToUpper().Equals("TS13PRD") || isHumyDisk;

                // Point channels
                point.Channels = new List<XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT.CHANNEL>();
                point.Channels.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT.CHANNEL());
                point.Channels[0].Number = 1;
                point.Channels[0].Unit = "TEMPERATURE";
                point.Channels[0].Reference = tp.Temperature;
                point.Channels[0].Read = tp.Measured;
                point.Channels[0].Calibrated = tp.Calibrated;
                point.Channels[0].Raw = tp.Counts;

                XMLCert.Calibrations[0].Points.Add(point);
            }

            // Second calibration for Channel 2 (pressure)
            XMLCert.Calibrations.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION());
            XMLCert.Calibrations[1].ChannelNumber = 2;
            // On humidity models, the channel 2 unit matches the sensor 2 unit set above.
            if (isHumyDisk) XMLCert.Calibrations[1].Unit = "HUMIDITY"; else XMLCert.Calibrations[1].Unit = "PRESSURE";
            XMLCert.Calibrations[1].Enviroment = new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT();

            // Channel 2 Instruments
            XMLCert.Calibrations[1].Enviroment.Instruments = new List<XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.INSTRUMENT>();
            XMLCert.Calibrations[1].Enviroment.Instruments.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.INSTRUMENT());

            if(c2instrument != null)
            {
                XMLCert.Calibrations[1].Enviroment.Instruments[0].Type = c2instrument.Description;
                XMLCert.Calibrations[1].Enviroment.Instruments[0].Brand = c2instrument.Brand;
                XMLCert.Calibrations[1].Enviroment.Instruments[0].Model = c2instrument.Model;
                XMLCert.Calibrations[1].Enviroment.Instruments[0].Serial = c2instrument.Serial;
            }

            // Channel 2 References
            XMLCert.Calibrations[1].Enviroment.References = new List<XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.REFERENCE>();
            XMLCert.Calibrations[1].Enviroment.References.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.REFERENCE());

            if(c2reference != null)
            {
                XMLCert.Calibrations[1].Enviroment.References[0].Type = c2reference.Description;
                XMLCert.Calibrations[1].Enviroment.References[0].Brand = c2reference.Brand;
                XMLCert.Calibrations[1].Enviroment.References[0].Model = c2reference.Model;
                XMLCert.Calibrations[1].Enviroment.References[0].Serial = c2reference.Serial;
                XMLCert.Calibrations[1].Enviroment.References[0].ProbeType = c2reference.Sensor;
                XMLCert.Calibrations[1].Enviroment.References[0].ProbeSerial = c2reference.SensorSerial;
                XMLCert.Calibrations[1].Enviroment.References[0].ProbeModel = string.Empty;
            }

            // Both branches use PressureUncertainty. The humidity branch also copies the
            // reference's Note, which is null when c2reference is null.
            if(isHumyDisk)
            {
                XMLCert.Calibrations[1].Enviroment.References[0].Uncertanity =PressureUncertainty;
                XMLCert.Calibrations[1].Enviroment.References[0].UncertanityUnit = "HUMIDITY";
                XMLCert.Calibrations[1].Enviroment.Notes = c2reference?.Note;
            }
            else
            {
                XMLCert.Calibrations[1].Enviroment.References[0].Uncertanity =PressureUncertainty;
                XMLCert.Calibrations[1].Enviroment.References[0].UncertanityUnit = "PRESSURE";
            }

            // Channel 2 References Certificate
            XMLCert.Calibrations[1].Enviroment.References[0].Certificate = new XMLCertificate.XMLCERTIFICATE.CALIBRATION.ENVIROMENT.REFERENCE.CERTIFICATE();
            XMLCert.Calibrations[1].Enviroment.References[0].Certificate.Issuer = string.Empty;
            if (c2reference != null)
            {
                XMLCert.Calibrations[1].Enviroment.References[0].Certificate.Date = c2reference.From;
                XMLCert.Calibrations[1].Enviroment.References[0].Certificate.Serial = c2reference.Certificate;
                XMLCert.Calibrations[1].Enviroment.References[0].Certificate.Id = c2reference.Certificate;
            }
            XMLCert.Calibrations[1].Enviroment.References[0].Certificate.PDF = string.Empty;

            // Channel 2 points
            idx = 0;
            // idx was reset just above, so channel 2 points are also numbered from 0.
            foreach (PressurePoint pp in PressurePoints)
            {
                XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT point = new XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT();
                // Include runs before idx++, so it receives the same zero-based position that is
                // stored in Number.
                point.Include = Include(productCode, idx, pp.Temperature, pp.Pressure);
                point.Number = idx++;
                point.When = pp.When;
                point.Type = XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT.TYPE_MEASURED;

                // Point channels

                point.Channels = new List<XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT.CHANNEL>();

                // Temperature channel
                point.Channels.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT.CHANNEL());
                point.Channels[0].Number = 1;
                point.Channels[0].Unit = "TEMPERATURE";
                // Pressure points carry only the reference temperature on channel 1; the device
                // values for that channel are NaN.
                point.Channels[0].Reference = pp.Temperature;
                point.Channels[0].Read = double.NaN; // No value
                point.Channels[0].Calibrated = double.NaN; // No value
                point.Channels[0].Raw = double.NaN; // No value

                // Pressure channel
                point.Channels.Add(new XMLCertificate.XMLCERTIFICATE.CALIBRATION.POINT.CHANNEL());
                point.Channels[1].Number = 2;
                if(isHumyDisk)
                {
                    point.Channels[1].Unit = "HUMIDITY";
                }
                else
                {
                    point.Channels[1].Unit = "PRESSURE";
                }
                // Channel 2 holds the applied reference, the device reading, the calibrated value
                // and the raw counts.
                point.Channels[1].Reference = pp.Pressure;
                point.Channels[1].Read = pp.Measured;
                point.Channels[1].Calibrated = pp.Calibrated;
                point.Channels[1].Raw = pp.Counts;

                XMLCert.Calibrations[1].Points.Add(point);
            }

            // Registers
            XMLCert.Parameters.data = PDD == null ? null : PDD.E2ROM;

            // Operator
            XMLCert.Operator = new XMLCertificate.XMLCERTIFICATE.OPERATOR();
            // Without an operator, the operator entry is written empty.
            if (CYNENIAOperator != null)
            {
                XMLCert.Operator.Id = CYNENIAOperator.Tag;
                XMLCert.Operator.Name = CYNENIAOperator.Name;
            }

            // Save XML Certificate!
            string filenameCertificate=string.Empty;
            string DirectoryCertificate=string.Empty;
            // The file goes into an "HD" or "PD" subfolder of XMLCertificatePath, named for
            // example "PD_0001234567_PD-4567-05L03.xml".
            if(isHumyDisk)
            {
                filenameCertificate = "HD_" + XMLCert.Datalogger.Serial + "_" + XMLCert.CertificateID + ".xml";
                DirectoryCertificate = System.IO.Path.Combine(XMLCertificatePath, "HD");
            }
            else
            {
                filenameCertificate = "PD_" + XMLCert.Datalogger.Serial + "_" + XMLCert.CertificateID + ".xml";
                DirectoryCertificate = System.IO.Path.Combine(XMLCertificatePath, "PD");
            }
            
            // On failure the user is asked whether to pick a new folder, and any answer but Yes
            // ends the loop with no certificate written. A cancelled folder dialog retries the
            // same directory and asks again. A chosen folder replaces the directory outright,
            // without adding an HD or PD subfolder.
            while(!XMLCert.Save(System.IO.Path.Combine(DirectoryCertificate, filenameCertificate)))
            {
                if (MessageBox.Show("WARNING XMLCERTIFICATE SAVE ERROR! CHECK XMLCERTIFICATE PATH. DO YOU WAN TO SELECT A NEW PATH?", "WARNING!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) != DialogResult.Yes) break;

                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK) continue;
                DirectoryCertificate = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Returns null when the file is missing, unreadable or not a valid record. The error goes
        /// only to the console, so callers must check for null.
        /// </summary>
        public static PressureDiskCertificate Load(string Filename)
        {
            PressureDiskCertificate Certificate = null;
            try
            {
                var serializer = new XmlSerializer(typeof(PressureDiskCertificate));
                using (XmlTextReader textReader = new XmlTextReader(Filename))
                {
                    // Files that contain a DTD are rejected, so they load as null.
                    textReader.DtdProcessing = DtdProcessing.Prohibit;
                    Certificate = (PressureDiskCertificate)serializer.Deserialize(textReader);
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return Certificate;
        }

        /// <summary>
        /// Finds one serial's records through the ten-digit prefix Save uses and returns the one
        /// with the latest last-write time, not the latest calibration time in the name.
        /// </summary>
        public static PressureDiskCertificate Last(string Path, uint Serial)
        {
            // A missing or inaccessible directory returns null, the same result as finding no
            // matching file.
            try
            {
                string filename = Path;
                if (!filename.EndsWith("" + System.IO.Path.DirectorySeparatorChar))
                    filename += System.IO.Path.DirectorySeparatorChar;
                string pattern = Serial.ToString("0000000000") + "*.CAL.xml";
                DateTime date = DateTime.MinValue;
                PressureDiskCertificate Certificate = null;
                foreach(string file in System.IO.Directory.GetFiles(filename, pattern))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(file);
                    // The comparison is strict, so among equal times the first file listed wins.
                    // Load runs for each newer candidate, and the result comes only from the
                    // newest file, which gives null if that file fails to load.
                    if(fileInfo.LastWriteTime > date)
                    {
                        Certificate = PressureDiskCertificate.Load(file);
                        date = fileInfo.LastWriteTime;
                    }
                }
                return Certificate;
            }
            catch (Exception) { return null; }
        }
    }
}
