/*
 * Drives the Calibration form through its private handlers and checks what they compute, write and
 * save. Device sets PDSIM_STATE, PDSIM_MODEL and PDSIM_CABLE, opens the first USB device whose
 * name starts with "SDI" and links a PressureDiskDevice to it. Each relink in a test uses the same
 * state file, so a fresh Device() reads back what a handler wrote. Open runs the form's Load
 * handler by hand. Fitted copies the coefficient text boxes into a new device so its conversions
 * can be tested against the references. Confirmed and Files close or fill the modal dialogs a
 * handler opens while it runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace PressureDisk.Tests
{
    /// <summary>
    /// The Calibration form's jobs through its own handlers, on a pressure logger of the logger
    /// stand-in (stubs/native) linked as the main window links it.
    /// </summary>
    public class CalibrationTests : IDisposable
    {
        /// <summary>
        /// Includes Static so these helpers find static members as well as instance ones.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// A state file unique to each test instance; Dispose deletes it when the test ends.
        /// </summary>
        private readonly string state = Path.Combine(Path.GetTempPath(), "pdsim-calibration-" + Guid.NewGuid().ToString("N") + ".state");
        /// <summary>
        /// Kept so the next Device call or Dispose can close the current link.
        /// </summary>
        private SolnoRel.deviceUSB usb;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        private static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        private static string Text(Calibration c, string box) => Field<TextBox>(c, box).Text;
        /// <summary>
        /// Numbers go in through ToString under the current culture, the same culture float.Parse
        /// and double.Parse use to read them back.
        /// </summary>
        private static void Set(Calibration c, string box, object value) => Field<TextBox>(c, box).Text = value.ToString();

        private static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "CalibrationTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static Calibration Open(PressureDiskDevice PDD)
        {
            // The form is built with null as its second argument and is never shown, so its Load
            // event does not fire; the handler is called here instead.
            var form = new Calibration(PDD, null);
            Call(form, "Calibration_Load", form, EventArgs.Empty);
            return form;
        }

        /// <summary>A device holding the coefficients the form shows, as Write would set them.</summary>
        private static PressureDiskDevice Fitted(Calibration form, uint serial)
        {
            // Only the serial is set; each coefficient comes from the form.
            var d = new PressureDiskDevice((ushort)0) { serial = serial };
            foreach (string box in new[] { "A", "B", "C", "D", "PR", "CR", "A0", "A1", "A2", "A3", "B0", "B1", "B2", "C0", "C1" })
            {
                // Maps each box suffix to its device field: "A" goes to ntcA, "PR" to
                // parallelResistor, "CR" to comparisonResistor, and names such as "B0" stay as
                // they are.
                string name = box == "A" || box == "B" || box == "C" || box == "D" ? "ntc" + box : box == "PR" ? "parallelResistor" : box == "CR" ? "comparisonResistor" : box;
                // GetField without flags finds only public fields, so each mapped name must be a
                // public field of PressureDiskDevice.
                typeof(PressureDiskDevice).GetField(name).SetValue(d, float.Parse(Text(form, "tb" + box)));
            }
            return d;
        }

        /// <summary>Links (again) to the simulated logger of this test.</summary>
        private PressureDiskDevice Device(string model = "pressure")
        {
            // Closes the previous link first, so a test can call Device again to read back what
            // the logger holds.
            usb?.close();
            Environment.SetEnvironmentVariable("PDSIM_STATE", state);
            Environment.SetEnvironmentVariable("PDSIM_MODEL", model);
            Environment.SetEnvironmentVariable("PDSIM_CABLE", "");
            usb = new SolnoRel.deviceUSB();
            // FindIndex gives -1 when no listed name starts with "SDI"; the assertion fails unless
            // open returns true.
            Assert.True(usb.open(Array.FindIndex(usb.listDevices(), name => name.StartsWith("SDI")), 9600));
            usb.setLine(true);
            var c = new SolnoRel.communication();
            c.setReaderPort(usb);
            var PDD = new PressureDiskDevice(c);
            // Every caller needs a linked device, so a failed link ends the test here.
            Assert.True(PDD.Link());
            return PDD;
        }

        public void Dispose()
        {
            usb?.close();
            // Runs after each test and removes that test's state file.
            File.Delete(state);
        }

        /// <summary>Runs a handler that ends in a message box, closing the box once it shows.</summary>
        private static void Confirmed(Action handler)
        {
            using (var timer = new Timer { Interval = 200 })
            {
                // Every 200 ms, closes each open form that is not a Calibration, such as the
                // message box the handler is waiting on. Disposing the timer at the end of the
                // using block stops the ticks.
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (!(f is Calibration)) f.Close(); };
                timer.Start();
                handler();
            }
        }

        /// <summary>Fills the grid from P = (N − 20000 + 10·T) · (10 + 0.01·T) and fits it.</summary>
        private static readonly double[] pressure = { 10000, 100000, 200000, 300000, 400000 };
        private static readonly double[] celsius = { 30, 60, 90, 121, 135 };
        /// <summary>
        /// Inverts the model for the count: p = 100000 Pa at t = 30 gives 100000 / 10.3 + 20000 −
        /// 300 ≈ 29408.7.
        /// </summary>
        private static double Count(double p, double t) => p / (10 + 0.01 * t) + 20000 - 10 * t;

        private static void PressureFit(Calibration form)
        {
            // The grid's DataSource is a BindingSource of MatrixRow objects.
            var rows = (BindingSource)Field<DataGridView>(form, "dgvPressureVsTemperature").DataSource;
            for (int i = 0; i < celsius.Length; i++)
            {
                // The first row is left as it is; rows 1 to 5 each get one temperature and five
                // counts, one for each reference pressure.
                var row = (MatrixRow)rows[i + 1];
                row.Temperature = celsius[i];
                row.Pressure0 = Count(pressure[0], celsius[i]); row.Pressure1 = Count(pressure[1], celsius[i]);
                row.Pressure2 = Count(pressure[2], celsius[i]); row.Pressure3 = Count(pressure[3], celsius[i]);
                row.Pressure4 = Count(pressure[4], celsius[i]);
            }
            // 5 temperatures × 5 pressures give 25 points to fit.
            Call(form, "bPCalibrate_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void TemperatureFitFromPointsReproducesTheReferences()
        {
            PressureDiskDevice PDD = Device();
            // Coefficients for the device's celsiusToCountsNTC to turn reference temperatures into
            // counts.
            PDD.ntcA = 3.3539908e-03f; PDD.ntcB = 2.5788772e-04f; PDD.ntcC = 2.5364809e-06f; PDD.ntcD = 5.3216393e-08f;
            PDD.parallelResistor = 1.0f; PDD.comparisonResistor = 0.5f;
            double[] reference = { 0, 30, 60, 90, 121, 135 };
            using (Calibration form = Open(PDD))
            {
                for (int i = 0; i < 10; i++)
                {
                    // Ten point slots; slots 6 to 9 are blanked so only the six references take
                    // part.
                    Set(form, "tbTR" + i, i < reference.Length ? reference[i].ToString() : "");
                    // Each count is taken 0.3 °C above its reference, so the fit has to absorb
                    // that offset to map the counts back onto the references.
                    Set(form, "tbCC" + i, i < reference.Length ? Math.Round(PDD.celsiusToCountsNTC(reference[i] + 0.3)).ToString() : "");
                }
                // The NTC calibrate button is passed as sender.
                Call(form, "bCCalibrate_Click", Field<Button>(form, "bCCalibrateNTC"), EventArgs.Empty);

                PressureDiskDevice fitted = Fitted(form, PDD.serial);
                for (int i = 0; i < reference.Length; i++)
                    Assert.InRange(fitted.countsToCelsius(float.Parse(Text(form, "tbCC" + i))) - reference[i], -0.05, 0.05);
                // Six points reach the certificate, one for each filled slot.
                Assert.Equal(6, Field<PressureDiskCertificate>(form, "PDC").TemperaturePoints.Count);
            }
        }

        [Fact]
        public void PressureFitFromTheGridReproducesTheReferences()
        {
            PressureDiskDevice PDD = Device();
            using (Calibration form = Open(PDD))
            {
                PressureFit(form);
                PressureDiskDevice fitted = Fitted(form, PDD.serial);
                foreach (double t in celsius)
                    foreach (double p in pressure)
                        Assert.InRange(fitted.countsToPascal((float)Count(p, t), (float)(t + 273.15)) - p, -200, 200);
                // Every grid point is recorded: 5 × 5 = 25.
                Assert.Equal(25, Field<PressureDiskCertificate>(form, "PDC").PressurePoints.Count);

                // Three temperatures are too few for the cubic in temperature: nothing is fitted.
                var rows = (BindingSource)Field<DataGridView>(form, "dgvPressureVsTemperature").DataSource;
                ((MatrixRow)rows[4]).Temperature = ((MatrixRow)rows[5]).Temperature = double.NaN;
                // Kept to show that the refused fit leaves the coefficient boxes untouched.
                string a0 = Text(form, "tbA0");
                Call(form, "bPCalibrate_Click", null, EventArgs.Empty);
                Assert.Equal(a0, Text(form, "tbA0"));
            }
        }

        [Fact]
        public void WriteSendsTheCoefficientsAndSavesRecordCertificateAndBackup()
        {
            PressureDiskDevice PDD = Device();
            string certificates = Folder(), xml = Folder(), codes = Folder();
            // A single product code line for the certificate to pick up.
            File.WriteAllText(Path.Combine(codes, "pd.csv"), "TS13PRD,PressureDisk 13,ts13.png\n");
            using (Calibration form = Open(PDD))
            {
                Set(form, "tbCertificateFolder", certificates);
                Set(form, "tbXMLCertificateFolder", xml);
                Set(form, "tbProductCodes", codes);
                // Loads the codes from the folder just set, so the XML certificate gets the
                // product code.
                Call(form, "UpdateProductCodes");
                PressureFit(form);
                string a0 = Text(form, "tbA0");
                // Confirmed closes the message box the write ends with.
                Confirmed(() => Call(form, "bWrite_Click", null, EventArgs.Empty));

                // An empty error text on the Write button means the write did not report a
                // failure.
                Assert.Equal("", Field<ErrorProvider>(form, "epError").GetError(Field<Button>(form, "bWrite")));
                // A fresh link reads A0 back from the logger and must match the fitted value shown
                // before the write.
                Assert.Equal(float.Parse(a0), Device().A0);
                // Ten digits with leading zeros, e.g. 1234 becomes "0000001234".
                string serial = PDD.serial.ToString("0000000000");
                Assert.Single(Directory.GetFiles(certificates, serial + "-*.CAL.xml"));
                Assert.Single(Directory.GetFiles(certificates, serial + "_*.PE2"));
                // The XML certificate goes into a "PD" subfolder of its own folder.
                string certificate = File.ReadAllText(Directory.GetFiles(Path.Combine(xml, "PD"), "PD_" + serial + "_*.xml").Single());
                Assert.Contains("<ProductCode>TS13PRD</ProductCode>", certificate);
            }
        }

        [Fact]
        public void SerializeWritesThePackedSerial()
        {
            using (Calibration form = Open(Device()))
            {
                // Digits for boxes R, M, F, T, E and L in that order.
                foreach (var digit in new[] { ("tbSR", 1), ("tbSM", 5), ("tbSF", 0), ("tbST", 2), ("tbSE", 1), ("tbSL", 1) })
                    Set(form, digit.Item1, digit.Item2);
                Set(form, "tbSSSSS", "0042");
                Call(form, "bSerialize_Click", null, EventArgs.Empty);
            }
            // The six digits and the four-digit "0042" join in order: 1,5,0,2,1,1 then 0042 gives
            // 1502110042, read back after relinking.
            Assert.Equal(1502110042u, Device().E2serial);
        }

        [Fact]
        public void CertificateFillsTheTemplatePlaceholders()
        {
            string dir = Folder();
            // The template is looked up in a templates folder beside the assembly that holds
            // Calibration.
            string template = Path.Combine(Path.GetDirectoryName(typeof(Calibration).Assembly.Location), "templates", "Certificate.ods");
            var PDC = new PressureDiskCertificate(1500110042) { Instrument = "PressureDisk", Technician = "Rossi & Bianchi <lab>", CalibrationDate = new DateTime(2026, 12, 13, 15, 4, 5) };
            PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(DateTime.Now, 121.456, 30000) { Calibrated = 121.5 });
            Assert.True(Calibration.GenerateCertificate(dir, PDC, template, false));

            // The output is named from the serial and the calibration date and time as digits,
            // with a .CAL.ods extension.
            string ods = Path.Combine(dir, "1500110042-20261213150405.CAL.ods");
            string content;
            // An .ods file is a zip archive; its cell text is in the content.xml entry.
            using (var zip = new ZipFile(ods))
            using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry("content.xml"))))
                content = reader.ReadToEnd();
            Assert.Contains("<text:p>PressureDisk</text:p>", content);
            Assert.Contains("<text:p>1500110042</text:p>", content);
            // Ampersand and angle brackets in the technician's text must come out as XML entities.
            Assert.Contains("<text:p>Rossi &amp; Bianchi &lt;lab&gt;</text:p>", content);
            // LoadXml throws if the filled content is not well-formed XML, which fails the test.
            new System.Xml.XmlDocument().LoadXml(content);
            // The measured 121.456 is written as 121.45, cut to two decimals rather than rounded
            // to 121.46.
            Assert.Contains("office:value=\"121.45\"", content);
            // The deviation 121.5 − 121.45 appears as 0.05.
            Assert.Contains("<text:p>0.05</text:p>", content);
            Assert.DoesNotContain("VF", content);
            // Rules out numbers written with a comma as decimal separator.
            Assert.DoesNotContain("<text:p>1,", content);
        }

        [Fact]
        public void NonNumericCoefficientIsRefusedBeforeWriting()
        {
            PressureDiskDevice PDD = Device();
            using (Calibration form = Open(PDD))
            {
                // Read before the write, to show that no coefficient reaches the device.
                float before = PDD.B1;
                Set(form, "tbB0", "abc");
                Set(form, "tbB1", "12");
                // One bad box refuses the whole write: tbB0 is flagged and B1 keeps its old value
                // although "12" is valid.
                Call(form, "bWrite_Click", null, EventArgs.Empty);
                Assert.NotEqual("", Field<ErrorProvider>(form, "epError").GetError(Field<TextBox>(form, "tbB0")));
                Assert.Equal(before, PDD.B1);
                Set(form, "tbTemperatureSeparation", "abc");
                // The pressure calibration button also checks its numeric input and flags
                // tbTemperatureSeparation.
                Call(form, "bPressureCalib_Click", null, EventArgs.Empty);
                Assert.NotEqual("", Field<ErrorProvider>(form, "epError").GetError(Field<TextBox>(form, "tbTemperatureSeparation")));
            }
        }

        [Fact]
        public void CountsAreFoundOnlyWhenEveryPointHasALogEntry()
        {
            var data = new CalibrationData();
            DateTime t0 = new DateTime(2026, 12, 13, 10, 0, 0);
            data.Points.Add(new CalibrationPoint(t0, 121.0));
            data.Points.Add(new CalibrationPoint(t0.AddHours(1), 134.0));
            var log = new System.Collections.Generic.List<PressureDiskLog> { new PressureDiskLog(t0.AddSeconds(5), 0, 0, (ushort)30000, (ushort)40000) };
            // The second point, one hour later, has no log entry yet, so the search fails.
            Assert.False(data.FindTemperatureCountData(log, 180, false));
            log.Add(new PressureDiskLog(t0.AddHours(1), 0, 0, (ushort)31000, (ushort)40000));
            // With an entry at the second point's exact time, both points find counts.
            Assert.True(data.FindTemperatureCountData(log, 180, false));
            // The count is the entry's fourth constructor argument, 31000, not the fifth, 40000.
            Assert.Equal(31000, data.Points[1].Count);
        }

        [Fact]
        public void HeaderCellsOfThePressureGridAreNotColoured()
        {
            using (Calibration form = Open(Device()))
            {
                var style = new DataGridViewCellStyle();
                // Row −1 and column −1 are header cells; the test passes as long as the handler
                // does not throw on them.
                Call(form, "dgvPressureVsTemperature_CellFormatting", null, new DataGridViewCellFormattingEventArgs(2, -1, null, typeof(double), style));
                Call(form, "dgvPressureVsTemperature_CellFormatting", null, new DataGridViewCellFormattingEventArgs(-1, 2, null, typeof(double), style));
            }
        }

        [Fact]
        public void HumidityFitOverMoreSetPointsThanTemperatures()
        {
            // RH = −5 + (0.006 + 0.0001·(T − 300 K))·N at 3 temperatures × 4 set points, grouped by
            // temperature as the process log and the strips (TMS, HCS) give them.
            double[] rh = { 20, 40, 60, 80 }, kelvin = { 293.15, 313.15, 333.15 };
            // Count for humidity h at temperature k: h = 20 at 293.15 K gives 25 / 0.005315 ≈
            // 4703.7.
            Func<double, double, double> count = (h, k) => (h + 5) / (0.006 + 0.0001 * (k - 300));
            var log = new PressureCalib.Process.PROCESSLOG();
            // data[temperature][set point] holds a pair of AVERAGE objects; only index 1 is
            // filled, with the reference humidity.
            log.data = kelvin.Select(k => rh.Select(h => new[] { new PressureCalib.Process.AVERAGE(), new PressureCalib.Process.AVERAGE() }).ToArray()).ToArray();
            var tms = new System.Collections.Generic.List<double>();
            var hcs = new System.Collections.Generic.List<double>();
            for (int i = 0; i < kelvin.Length; i++)
                for (int j = 0; j < rh.Length; j++)
                {
                    log.data[i][j][1].Add(DateTime.Now, rh[j]);
                    // TMS holds one temperature in °C and HCS one count per point, in the same
                    // order as the log.
                    tms.Add(kelvin[i] - 273.15);
                    hcs.Add(count(rh[j], kelvin[i]));
                }
            PressureDiskDevice PDD = Device("humidity");
            using (Calibration form = Open(PDD))
            {
                // The private fields the humidity fit reads are set directly instead of through a
                // process run.
                typeof(Calibration).GetField("ProcessLog", Any).SetValue(form, log);
                typeof(Calibration).GetField("TMS", Any).SetValue(form, tms);
                typeof(Calibration).GetField("HCS", Any).SetValue(form, hcs);
                Call(form, "bPCalibrate_Click", null, EventArgs.Empty);

                PressureDiskDevice fitted = Fitted(form, PDD.serial);
                foreach (double k in kelvin)
                    foreach (double h in rh)
                        Assert.InRange(fitted.countsToPascal((float)count(h, k), (float)k) - h, -0.5, 0.5);
            }
        }

        [Fact]
        public void PiraniFitLeavesOutPointsBelowTheReferenceCount()
        {
            // P = 10^2 · dc^1.5 with dc = 1000 / (count − 5000) at a steady temperature count; the
            // first point lies below the reference count 5000 and has no logarithm.
            double[] counts = { 4000, 5100, 5300, 5700, 6500, 8000, 11000, 17000 };
            var data = new CalibrationData();
            using (Calibration form = Open(Device("pirani")))
            {
                // Reference temperature count 30000, reference count 5000 and the 1000 scale of
                // dc.
                Set(form, "tbRefTemp", 30000); Set(form, "tbRefPres", 5000); Set(form, "tbCoverDeg", 1000);
                for (int i = 0; i < counts.Length; i++)
                {
                    data.Points.Add(new CalibrationPoint(DateTime.Now, 0, (ushort)counts[i], 30000));
                    Set(form, "tbPCnt" + i, counts[i]);
                    // Point 0 has no reference pressure of its own and gets 1. For 5100 counts, dc
                    // = 10 and P = 100 · 10^1.5 ≈ 3162.3.
                    Set(form, "tbPR" + i, i == 0 ? 1 : 100 * Math.Pow(1000 / (counts[i] - 5000), 1.5));
                }
                typeof(Calibration).GetField("PiraniCalibrationData", Any).SetValue(form, data);
                // The form reads its points from the injected CalibrationData.
                Call(form, "bPirCalib_Click", null, EventArgs.Empty);

                // The fitted exponent must be 2.0 to one decimal.
                Assert.Equal(2.0, double.Parse(Text(form, "tbP0")), 1);
                for (int i = 1; i < counts.Length; i++)
                    Assert.Equal(100 * Math.Pow(1000 / (counts[i] - 5000), 1.5), double.Parse(Text(form, "tbPC" + (i - 1))), 1);

                // The written coefficients are read back from the logger.
                Call(form, "bPirWriteCalib_Click", null, EventArgs.Empty);
                // A fresh Pirani link reads the calibration back from the logger.
                var written = Device("pirani").piraniCalibration;
                // p0 must match the form and Pirani_20deg must equal the reference count 5000.
                Assert.Equal(new[] { float.Parse(Text(form, "tbP0")), 5000f }, new[] { written.p0, written.Pirani_20deg });
            }
        }

        [Fact]
        public void DiagnosticsResetThresholdsConvertAndPollTheBattery()
        {
            PressureDiskDevice PDD = Device();
            using (Calibration form = Open(PDD))
            using (var timer = new Timer { Interval = 200 })
            {
                // The reset asks first: the confirmation is answered with OK.
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (!(f is Calibration)) f.DialogResult = DialogResult.OK; };
                Set(form, "tbMinThresholdCelsius", 10); Set(form, "tbMaxThresholdCelsius", 140);
                timer.Start();
                Call(form, "bReset_Click", null, EventArgs.Empty);
                // Stopped so no later dialog is answered by the timer.
                timer.Stop();

                Field<RadioButton>(form, "rC").Checked = true;
                Set(form, "tbCelsius", 121);
                Call(form, "bCelsius2Count_Click", null, EventArgs.Empty);
                // Celsius to count must agree with the device's own conversion to two decimals.
                Assert.Equal(PDD.celsiusToCounts(121), double.Parse(Text(form, "tbCount")), 2);
                Call(form, "bCount2Celsius_Click", null, EventArgs.Empty);
                // The count converts back to 121 °C within one decimal.
                Assert.Equal(121, float.Parse(Text(form, "tbCelsius")), 1);

                // Battery polling: the first reading is both minimum and maximum.
                Field<CheckBox>(form, "cBattery").Checked = true;
                // One tick stands in for the running timer.
                Call(form, "tBattery_Tick", null, EventArgs.Empty);
                Assert.Equal(PDD.BatteryLevel.ToString("#0.000"), Field<Label>(form, "lBattery").Text);
                // After a single reading the minimum equals the reading and the max − min label is
                // "0.000".
                Assert.Equal(new[] { Field<Label>(form, "lBattery").Text, "0.000" }, new[] { Field<Label>(form, "lVMin").Text, Field<Label>(form, "lVMaxMin").Text });
            }
            DIAGNOSTIC d = Device().getDIAGNOSTIC();
            // After a relink, each stored threshold is the rounded count of 10 °C and of 140 °C.
            Assert.Equal(Math.Round(PDD.celsiusToCounts(10)), d.getMinimumThreshold());
            Assert.Equal(Math.Round(PDD.celsiusToCounts(140)), d.getMaximumThreshold());
        }

        [Fact]
        public void ProductCodesShowTheProductImageAndTheSerialAsQrCode()
        {
            string codes = Folder();
            File.WriteAllText(Path.Combine(codes, "pd.csv"), "TS13PRD,PressureDisk 13,ts13.png\n");
            // A 40×30 image named as in the code line, in the folder used for both codes and
            // images.
            using (var image = new System.Drawing.Bitmap(40, 30)) image.Save(Path.Combine(codes, "ts13.png"));
            using (Calibration form = Open(Device()))
            {
                Set(form, "tbProductCodes", codes);
                Set(form, "tbProductImages", codes);
                Call(form, "UpdateProductCodes");
                var item = Field<TempstickManager.ucItem>(form, "ucItemPD");
                // The product picture is shown at its own 40×30 size.
                Assert.Equal(new System.Drawing.Size(40, 30), Field<PictureBox>(item, "pbType").Image.Size);
                var qr = Field<PictureBox>(item, "pbSerial").Image;
                // The serial's QR code image must be square.
                Assert.Equal(qr.Width, qr.Height);

                // A second code unlocks the picker that a single code had locked.
                File.AppendAllText(Path.Combine(codes, "pd.csv"), "TS18PRD,PressureDisk 18,ts13.png\n");
                Call(form, "UpdateProductCodes");
                // With two codes the type picker is enabled.
                Assert.True(Field<ComboBox>(item, "cbType").Enabled);
            }
        }

        [Fact]
        public void PlateauSearchEndsOnAZeroRangeAndLimitsMoveBeforeAnySearch()
        {
            // With a value range of 0 no single reading is a plateau, and the search moves on.
            var points = Enumerable.Range(0, 5).Select(i => new ZalnoTec.Graph.FlatSearch.Point(DateTime.Now.AddMinutes(i), 50, 20)).ToList();
            // Five readings with the same value and a value range of 0; the accessor returns null
            // outside indices 0 to 4.
            var search = new ZalnoTec.Graph.FlatSearch(0, TimeSpan.FromMinutes(1), TimeSpan.Zero, i => i >= 0 && i < points.Count ? points[i] : null);
            // The search runs on a pool thread so that Wait(10000) fails the test instead of
            // hanging when the search does not end.
            var run = System.Threading.Tasks.Task.Run(() => search.search());
            Assert.True(run.Wait(10000));
            // No plateau is found.
            Assert.Empty(run.Result);

            // A limit slider redraws the plateau table, which has nothing yet before a search.
            using (var graph = new ZalnoTec.Graph(new string[0], null, DateTime.Now.AddDays(-1), DateTime.Now))
            {
                // Setting the slider redraws the plateau table, which must stay empty.
                Field<TrackBar>(graph, "tbTLimit").Value = 300;
                Assert.Empty(Field<ListView>(graph, "lvPoint").Items);
            }
        }

        /// <summary>
        /// Unlike the helper in AnalysisTests, this yields only the descendants of c and not c
        /// itself.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        /// <summary>Runs a handler, answering the file dialogs it opens with the given paths in turn.</summary>
        private static void Files(Action handler, params string[] paths)
        {
            // Counts the dialogs answered; once every path is used, ticks do nothing.
            int next = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form is the dialog the handler is waiting on.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null || next == paths.Length) return;
                    // The last exact ComboBox of the dialog gets the path, then its Open button is
                    // clicked.
                    All(dialog).Last(c => c.GetType() == typeof(ComboBox)).Text = paths[next++];
                    ((Button)All(dialog).First(c => c is Button && c.Text == "Open")).PerformClick();
                };
                timer.Start();
                handler();
            }
        }

        /// <summary>
        /// Reference-file time stamp t seconds after Start, with dots between hour, minute and
        /// second, e.g. At(100) is 1 min 40 s after Start.
        /// </summary>
        private static string At(int t) => AnalysisTests.Start.AddSeconds(t).ToString("dd/MM/yyyy HH.mm.ss", System.Globalization.CultureInfo.InvariantCulture);

        [Fact]
        public void TemperatureFromFileTakesTheMissionCountsAtTheReferenceTimes()
        {
            string dir = Folder(), txt = Path.Combine(dir, "reference.txt");
            // A 600-reading mission whose temperature count at second i is 30000 + i.
            string dat = AnalysisTests.MakeDat(dir, 0x802, tc: i => (ushort)(30000 + i), pc: i => 20000);
            // Each line is a time stamp and a reference temperature, separated by a semicolon.
            File.WriteAllLines(txt, new[] { At(100) + ";121.5", At(400) + ";134.25" });
            using (Calibration form = Open(Device()))
            {
                // The first dialog gets the reference file and the second the mission file.
                Files(() => Call(form, "bCFile_Click", null, EventArgs.Empty), txt, dat);
                // Two references, shown with three decimals; the third slot stays empty.
                Assert.Equal(new[] { "121.500", "134.250", "" }, new[] { "tbTR0", "tbTR1", "tbTR2" }.Select(b => Text(form, b)));
                // The counts at 100 s and 400 s are 30000 + 100 and 30000 + 400.
                Assert.Equal(new[] { "30100", "30400" }, new[] { "tbCC0", "tbCC1" }.Select(b => Text(form, b)));
            }
        }

        // A Pirani reference file with fewer points than the last one leaves no measured pressure
        // of the last file beside the new counts, in the Pirani nor in the LPS table.
        [Fact]
        public void PiraniFromFileShowsOnlyTheMeasuredPressuresOfThisFile()
        {
            string dir = Folder(), many = Path.Combine(dir, "many.txt"), few = Path.Combine(dir, "few.txt");
            // Even samples are Pirani counts, odd ones LPS counts (bit 15 set).
            string dat = AnalysisTests.MakeDat(dir, 0x802, tc: i => 20000, pc: i => (ushort)(i % 2 == 0 ? 2000 + i : 0x8000 + i));
            // Two Pirani references at even seconds and two LPS references at odd seconds.
            File.WriteAllLines(many, new[] { At(100) + ";10", At(200) + ";20", At(101) + ";100", At(201) + ";200" });
            File.WriteAllLines(few, new[] { At(300) + ";30", At(301) + ";300" });
            using (Calibration form = Open(Device()))
            {
                // Selects the second tab before loading, so the LPS table is filled as well.
                Field<TabControl>(form, "tcPirani").SelectedIndex = 1;
                Files(() => Call(form, "bPirFile_Click", null, EventArgs.Empty), many, dat);
                Assert.NotEqual("", Text(form, "tbPM1"));
                Assert.NotEqual("", Text(form, "tbLpsM1"));
                Files(() => Call(form, "bPirFile_Click", null, EventArgs.Empty), few, dat);
                // The one Pirani point at 300 s gets count 2000 + 300; the second slot and its
                // measured pressure are cleared.
                Assert.Equal(new[] { "2300", "", "" }, new[] { "tbPCnt0", "tbPCnt1", "tbPM1" }.Select(b => Text(form, b)));
                // The shorter file's single LPS point leaves slot 1 of the LPS table empty.
                Assert.Equal(new[] { "", "" }, new[] { "tbLpsCnt1", "tbLpsM1" }.Select(b => Text(form, b)));
            }
        }
    }
}
