using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace PressureDisk.Tests
{
    public class CalibrationTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        private static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        private static string Text(Calibration c, string box) => Field<TextBox>(c, box).Text;
        private static void Set(Calibration c, string box, object value) => Field<TextBox>(c, box).Text = value.ToString();

        private static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "CalibrationTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>An NTC pressure logger (serial 1…) with the default coefficients, opened in the form.</summary>
        private static Calibration Open(PressureDiskDevice PDD)
        {
            var form = new Calibration(PDD, null);
            Call(form, "Calibration_Load", form, EventArgs.Empty);
            return form;
        }

        private static PressureDiskDevice Device()
        {
            return new PressureDiskDevice((ushort)0) { serial = 1500110042, E2ROM = new byte[1024], e2romSize = 1024, flashSize = 1 << 20 };
        }

        [Fact]
        public void TemperatureFitFromPointsReproducesTheReferences()
        {
            PressureDiskDevice PDD = Device();
            PDD.ntcA = 3.3539908e-03f; PDD.ntcB = 2.5788772e-04f; PDD.ntcC = 2.5364809e-06f; PDD.ntcD = 5.3216393e-08f;
            PDD.parallelResistor = 1.0f; PDD.comparisonResistor = 0.5f;
            double[] reference = { 0, 30, 60, 90, 121, 135 };
            using (Calibration form = Open(PDD))
            {
                for (int i = 0; i < 10; i++)
                {
                    Set(form, "tbTR" + i, i < reference.Length ? reference[i].ToString() : "");
                    Set(form, "tbCC" + i, i < reference.Length ? Math.Round(PDD.celsiusToCountsNTC(reference[i] + 0.3)).ToString() : "");
                }
                Call(form, "bCCalibrate_Click", Field<Button>(form, "bCCalibrateNTC"), EventArgs.Empty);

                var fitted = new PressureDiskDevice((ushort)0) { serial = PDD.serial };
                fitted.ntcA = float.Parse(Text(form, "tbA")); fitted.ntcB = float.Parse(Text(form, "tbB"));
                fitted.ntcC = float.Parse(Text(form, "tbC")); fitted.ntcD = float.Parse(Text(form, "tbD"));
                fitted.parallelResistor = float.Parse(Text(form, "tbPR")); fitted.comparisonResistor = float.Parse(Text(form, "tbCR"));
                for (int i = 0; i < reference.Length; i++)
                    Assert.InRange(fitted.countsToCelsius(float.Parse(Text(form, "tbCC" + i))) - reference[i], -0.05, 0.05);
                Assert.Equal(6, Field<PressureDiskCertificate>(form, "PDC").TemperaturePoints.Count);
            }
        }

        [Fact]
        public void PressureFitFromTheGridReproducesTheReferences()
        {
            PressureDiskDevice PDD = Device();
            double[] pressure = { 10000, 100000, 200000, 300000, 400000 };
            double[] celsius = { 30, 60, 90, 121, 135 };
            // A count model the fit must find again: P = (N - 20000 + 10·T) · (8 + 0.01·T).
            Func<double, double, double> count = (p, t) => p / (8 + 0.01 * t) + 20000 - 10 * t;
            using (Calibration form = Open(PDD))
            {
                var rows = (BindingSource)Field<DataGridView>(form, "dgvPressureVsTemperature").DataSource;
                for (int i = 0; i < celsius.Length; i++)
                {
                    var row = (MatrixRow)rows[i + 1];
                    row.Temperature = celsius[i];
                    row.Pressure0 = count(pressure[0], celsius[i]); row.Pressure1 = count(pressure[1], celsius[i]);
                    row.Pressure2 = count(pressure[2], celsius[i]); row.Pressure3 = count(pressure[3], celsius[i]);
                    row.Pressure4 = count(pressure[4], celsius[i]);
                }
                Call(form, "bPCalibrate_Click", null, EventArgs.Empty);

                var fitted = new PressureDiskDevice((ushort)0) { serial = PDD.serial };
                fitted.A0 = float.Parse(Text(form, "tbA0")); fitted.A1 = float.Parse(Text(form, "tbA1"));
                fitted.A2 = float.Parse(Text(form, "tbA2")); fitted.A3 = float.Parse(Text(form, "tbA3"));
                fitted.B0 = float.Parse(Text(form, "tbB0")); fitted.B1 = float.Parse(Text(form, "tbB1"));
                fitted.B2 = float.Parse(Text(form, "tbB2")); fitted.C0 = float.Parse(Text(form, "tbC0")); fitted.C1 = float.Parse(Text(form, "tbC1"));
                foreach (double t in celsius)
                    foreach (double p in pressure)
                        Assert.InRange(fitted.countsToPascal((float)count(p, t), (float)(t + 273.15)) - p, -200, 200);
                Assert.Equal(25, Field<PressureDiskCertificate>(form, "PDC").PressurePoints.Count);
            }
        }

        [Fact]
        public void CertificateFillsTheTemplatePlaceholders()
        {
            string dir = Folder();
            string template = Path.Combine(Path.GetDirectoryName(typeof(Calibration).Assembly.Location), "templates", "Certificate.ods");
            var PDC = new PressureDiskCertificate(1500110042) { Instrument = "PressureDisk", Technician = "Mario Rossi", CalibrationDate = new DateTime(2026, 12, 13, 15, 4, 5) };
            PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(DateTime.Now, 121.456, 30000) { Calibrated = 121.5 });
            Assert.True(Calibration.GenerateCertificate(dir, PDC, template, false));

            string ods = Path.Combine(dir, "1500110042-20261213150405.CAL.ods");
            string content;
            using (var zip = new ZipFile(ods))
            using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry("content.xml"))))
                content = reader.ReadToEnd();
            Assert.Contains("<text:p>PressureDisk</text:p>", content);
            Assert.Contains("<text:p>1500110042</text:p>", content);
            Assert.Contains("<text:p>Mario Rossi</text:p>", content);
            Assert.Contains("office:value=\"121.45\"", content);
            Assert.Contains("<text:p>0.05</text:p>", content);
            Assert.DoesNotContain("VF", content);
            Assert.DoesNotContain("<text:p>1,", content);
        }

        [Fact]
        public void NonNumericCoefficientIsRefusedBeforeWriting()
        {
            PressureDiskDevice PDD = Device();
            using (Calibration form = Open(PDD))
            {
                float before = PDD.B1;
                Set(form, "tbB0", "abc");
                Set(form, "tbB1", "12");
                Call(form, "bWrite_Click", null, EventArgs.Empty);
                Assert.NotEqual("", Field<ErrorProvider>(form, "epError").GetError(Field<TextBox>(form, "tbB0")));
                Assert.Equal(before, PDD.B1);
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
            Assert.False(data.FindTemperatureCountData(log, 180, false));
            log.Add(new PressureDiskLog(t0.AddHours(1), 0, 0, (ushort)31000, (ushort)40000));
            Assert.True(data.FindTemperatureCountData(log, 180, false));
            Assert.Equal(31000, data.Points[1].Count);
        }

        [Fact]
        public void HeaderCellsOfThePressureGridAreNotColoured()
        {
            using (Calibration form = Open(Device()))
            {
                var style = new DataGridViewCellStyle();
                Call(form, "dgvPressureVsTemperature_CellFormatting", null, new DataGridViewCellFormattingEventArgs(2, -1, null, typeof(double), style));
                Call(form, "dgvPressureVsTemperature_CellFormatting", null, new DataGridViewCellFormattingEventArgs(-1, 2, null, typeof(double), style));
            }
        }
    }
}
