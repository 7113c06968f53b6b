/*
 * Drives the mission analysis form through its real controls and checks what it shows against
 * statistics computed straight from PressureDiskDevice on the same generated file. Each test
 * builds a mission with MakeDat, opens the form with Open, reaches private controls and handlers
 * by name through Field and Call, and then compares chart series, list rows, labels, strips and
 * tables with expected values. The tests cover whole-run and dragged selections, calibration
 * strips with their drift and linearity tables, export, switching file, dropped Rotronic logs and
 * certificate import. Readings sit one second apart from Start, so a row index maps to a second
 * offset.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace PressureDisk.Tests
{
    /// <summary>The analysis form UNI_EN_13060_10_2 opened on missions made by PressureDiskDevice.Save.</summary>
    public partial class AnalysisTests
    {
        /// <summary>
        /// Shows the form and pumps the message queue once, so the work done when the form appears
        /// has finished before any assertion reads a control; the third constructor argument is
        /// passed as null.
        /// </summary>
        internal static UNI_EN_13060_10_2 Open(string file, bool calibrationMode)
        {
            var f = new UNI_EN_13060_10_2(file, calibrationMode, null);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Every chart assertion uses the first chart area of chart1, where the X cursor, strip
        /// lines and zoom view live.
        /// </summary>
        static ChartArea Area(UNI_EN_13060_10_2 f) => Field<Chart>(f, "chart1").ChartAreas[0];

        /// <summary>
        /// Reads a label's text from inside the statistics control on the form rather than from the
        /// form itself.
        /// </summary>
        static string Shown(UNI_EN_13060_10_2 f, string label) =>
            Field<Label>(Field<PressureDiskStatistics.PressureDiskStatistics>(f, "PressureDiskStatistics"), label).Text;

        [Fact]
        public void OpeningAMissionFillsChartListInfoAndWholeRunStatistics()
        {
            string file = MakeDat(Dir(), 0x802);
            using (var f = Open(file, false))
            {
                var pdd = new PressureDiskDevice(file);
                Chart chart = Field<Chart>(f, "chart1");
                Assert.Equal(600, chart.Series["Series1"].Points.Count);
                Assert.Equal(600, Field<ListView>(f, "lvData").Items.Count);
                // The window runs from one second before Start to 600 seconds after it, so the
                // first reading at Start falls well inside it and the result matches the form's
                // whole-run figures.
                var whole = pdd.GetStat(Start.AddSeconds(-1), Start.AddSeconds(600));
                Assert.Equal(whole.AvgT.ToString("##0.00"), Shown(f, "lTAvg"));
                Assert.Equal(whole.MaxT.ToString("##0.00"), Shown(f, "lTMax"));
                // All walks the info panel's controls, so the value may appear in any nested
                // control.
                Assert.Contains(All(Field<Control>(f, "pressureDiskInfo")), c => c.Text.Contains("1234567"));
            }
        }

        [Fact]
        public void FileThatIsNotAMissionOpensWithoutReadings()
        {
            // One file holds repeated plain text and the other is zero bytes; both must open in
            // calibration mode without throwing.
            string text = Path.Combine(Dir(), "notes.dat"), empty = Path.Combine(Dir(), "empty.dat");
            File.WriteAllText(text, string.Concat(Enumerable.Repeat("not a mission file ", 20)));
            File.WriteAllBytes(empty, new byte[0]);
            foreach (string file in new[] { text, empty })
                using (var f = Open(file, true))
                {
                    Assert.Empty(Field<Chart>(f, "chart1").Series["Series1"].Points);
                    Assert.Empty(Field<ListView>(f, "lvData").Items);
                    Assert.Equal("", Shown(f, "lTAvg"));
                    // With no readings loaded, no strip list is produced and Strips stays null.
                    Assert.Null(f.Strips);
                }
        }

        [Fact]
        public void SeriesThreeIsKeptOnlyForPiraniWithFlag40()
        {
            // A pressure logger with flag 0x40 drops Series3 like Mission.Set does, instead of throwing.
            using (var f = Open(MakeDat(Dir(), 0x802, 30, 0x40), false))
                Assert.Equal(new[] { "Series1", "Series2" }, Field<Chart>(f, "chart1").Series.Select(s => s.Name));
            // On a humidity logger the derived curves follow the two logged ones, on their own axes.
            using (var f = Open(MakeDat(Dir(), 3, 30), true))
            {
                var series = Field<Chart>(f, "chart1").Series;
                Assert.Equal(new[] { "Series1", "Series2", "°C Unc", "%RH Unc" }, series.Select(s => s.Name));
                Assert.Equal(AxisType.Primary, series[2].YAxisType);
                // The first point of the derived curve is checked to six decimal places against a
                // value the test computes from constants.
                Assert.Equal(5958 / 99.297 - 40, series[2].Points[0].YValues[0], 6);
                // One handler serves several check boxes and acts on its sender, so passing cS4
                // toggles series 3.
                Call(f, "cS1_CheckedChanged", Field<CheckBox>(f, "cS4"), EventArgs.Empty);
                Assert.Equal(Field<CheckBox>(f, "cS4").Checked, series[3].Enabled);
            }
        }

        [Fact]
        public void DraggingOnTheChartShowsTheSelectionStatistics()
        {
            string file = MakeDat(Dir(), 0x802);
            using (var f = Open(file, false))
            {
                Chart chart = Field<Chart>(f, "chart1");
                // Rendering once lays out the chart area, so the pixel positions of the mouse
                // events below can map onto axis values.
                chart.DrawToBitmap(new System.Drawing.Bitmap(chart.Width, chart.Height), chart.ClientRectangle);
                var mouse = new Func<string, int, int>((name, x) =>
                {
                    // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control, so they are
                    // reached by reflection with a left-button event at half the chart height.
                    typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, chart.Height / 2, 0) });
                    return x;
                });
                // Dragged right to left: the statistics still run from the earlier time.
                mouse("OnMouseDown", chart.Width * 3 / 4); mouse("OnMouseMove", chart.Width / 3); mouse("OnMouseUp", chart.Width / 3);
                ChartArea a = chart.ChartAreas[0];
                // The press at three quarters of the width and the release at one third leave
                // SelectionEnd earlier than SelectionStart, so the expected statistics pass End
                // first.
                var sel = new PressureDiskDevice(file).GetStat(DateTime.FromOADate(a.CursorX.SelectionEnd), DateTime.FromOADate(a.CursorX.SelectionStart));
                // The drag spans roughly five twelfths of the plot width, near 250 of the 600
                // seconds, but axis margins shift the exact count, hence a range.
                Assert.InRange(sel.LogCount, 100, 500);
                Assert.Equal(sel.AvgT.ToString("##0.00"), Shown(f, "lTAvg"));
                Assert.Equal(sel.MinT.ToString("##0.00"), Shown(f, "lTMin"));

                // A selection on the Y axis leaves the statistics as they are.
                Call(f, "chart1_SelectionRangeChanged", chart, new CursorEventArgs(a, a.AxisY, 20, 30));
                Assert.Equal(sel.AvgT.ToString("##0.00"), Shown(f, "lTAvg"));
            }
        }

        /// <summary>
        /// Converts second offsets from Start to OLE Automation dates, the unit the X cursor uses.
        /// </summary>
        static void Select(UNI_EN_13060_10_2 f, int from, int to)
        {
            Area(f).CursorX.SelectionStart = Start.AddSeconds(from).ToOADate();
            Area(f).CursorX.SelectionEnd = Start.AddSeconds(to).ToOADate();
        }

        [Fact]
        public void StripsFillDriftAndLinearityTablesAndFollowNudgeZoomAndOk()
        {
            string file = MakeDat(Dir(), 0x802);
            var pdd = new PressureDiskDevice(file);
            using (var f = Open(file, true))
            {
                ListBox pressures = Field<ListBox>(f, "lbPressures"), temperatures = Field<ListBox>(f, "lbTemperatures");
                pressures.Items.Clear(); pressures.Items.AddRange(new object[] { "1", "2", "3" });
                temperatures.Items.Clear(); temperatures.Items.AddRange(new object[] { "121", "134" });
                // Without a selection on the chart, Add strip adds nothing.
                Call(f, "AddStrip_Click", null, EventArgs.Empty);
                // Six 30-second strips at 10–40, 70–100 and so on up to 310–340, matching three
                // pressures in each of two temperatures; strip 1 is the 70–100 window checked
                // below.
                for (int i = 0; i < 6; i++)
                {
                    Select(f, 10 + 60 * i, 40 + 60 * i);
                    // Setting the cursor in code raises no selection event, so the handler is
                    // called directly with the same range on the X axis.
                    Call(f, "chart1_SelectionRangeChanged", null, new CursorEventArgs(Area(f), Area(f).AxisX, Area(f).CursorX.SelectionStart, Area(f).CursorX.SelectionEnd));
                    Call(f, "AddStrip_Click", null, EventArgs.Empty);
                }
                var strips = Area(f).AxisX.StripLines;
                Assert.Equal(6, strips.Count);
                var tags = strips.Select(s => (PressureDiskStat)s.Tag).ToList();
                Assert.Equal(pdd.GetStat(Start.AddSeconds(70), Start.AddSeconds(100)).AvgT, tags[1].AvgT);

                // Drift row i spans the i-th pressure of each temperature group (strips i and i+3).
                var drift = Field<DataGridView>(f, "dgvTemperatureDrift");
                // With three pressures, row 1 pairs strip 1 from the first temperature with strip
                // 4 from the second, averages their AvgPCount and formats it with "#.00".
                Assert.Equal(((tags[1].AvgPCount + tags[4].AvgPCount) / 2).ToString("#.00"), drift.Rows[1].Cells[1].Value);
                // Linearity row 1 steps through strips 3-4-5: the stride is the pressure count.
                var linearity = Field<DataGridView>(f, "dgvLinearity");
                double z1 = tags[4].AvgPCount - tags[3].AvgPCount, z2 = tags[5].AvgPCount - tags[4].AvgPCount;
                // z1 and z2 are the steps between strips 3, 4 and 5; their mean times 100000 is
                // formatted with "#.0000".
                Assert.Equal(((z1 + z2) / 2 * 100000).ToString("#.0000"), linearity.Rows[1].Cells[1].Value);

                // Nudging right moves strip 0 from 10 s to 15 s and recomputes its tag over the
                // shifted 15–45 window; nudging left restores 10 s.
                Call(f, "bStripRight_Click", null, EventArgs.Empty);
                Assert.Equal(Start.AddSeconds(15), DateTime.FromOADate(strips[0].IntervalOffset), TimeSpan.FromMilliseconds(1));
                Assert.Equal(pdd.GetStat(Start.AddSeconds(15), Start.AddSeconds(45)).AvgT, ((PressureDiskStat)strips[0].Tag).AvgT);
                Call(f, "bStripLeft_Click", null, EventArgs.Empty);
                Assert.Equal(Start.AddSeconds(10), DateTime.FromOADate(strips[0].IntervalOffset), TimeSpan.FromMilliseconds(1));

                Call(f, "bRemoveLastStrip_Click", null, EventArgs.Empty);
                Assert.Equal(5, strips.Count);
                // After strip 5 is removed the drift table is rebuilt and row 1 holds only strip
                // 1's value.
                Assert.Equal(tags[1].AvgPCount.ToString("#.00"), drift.Rows[1].Cells[1].Value);

                Select(f, 100, 200);
                Call(f, "bZoom_Click", null, EventArgs.Empty);
                Assert.Equal(Start.AddSeconds(100).ToOADate(), Area(f).AxisX.ScaleView.Position, 9);
                // OA dates count days, so a 100-second zoom is 100 / 86400 of a day wide and
                // starts at the selection start.
                Assert.Equal(100 / 86400.0, Area(f).AxisX.ScaleView.Size, 9);

                // OK hands the strips back ordered by temperature, as the Calibration form reads them.
                Call(f, "bOk_Click", null, EventArgs.Empty);
                // Only the first five tags remain after the removal, compared in ascending AvgT
                // order.
                Assert.Equal(tags.Take(5).OrderBy(t => t.AvgT), f.Strips);
            }
        }

        [Fact]
        public void ExportWritesTheDataListAndSwitchingFileReturnsTheNewName()
        {
            // The copy gives the file-switch test a second valid mission with the same 30
            // readings.
            string dir = Dir(), file = MakeDat(dir, 0x802, 30), other = Path.Combine(dir, "other.dat");
            File.Copy(file, other);
            using (var f = Open(file, true))
            {
                string xls = Path.Combine(dir, "data.XLS");
                AnsweringDialogs(xls, () => Call(f, "tsmiExportData_Click", null, EventArgs.Empty));
                var sheet = ReadXls(xls).GetSheetAt(0);
                var lv = Field<ListView>(f, "lvData");
                Assert.Equal(lv.Columns[1].Text, sheet.GetRow(0).GetCell(1).StringCellValue);
                // Row 0 of the sheet holds the column headers, so sheet row 30 is list item 29,
                // the last reading at Start plus 29 seconds.
                Assert.Equal(Start.AddSeconds(29), sheet.GetRow(30).GetCell(0).DateCellValue);
                Assert.Equal(double.Parse(lv.Items[29].SubItems[2].Text), sheet.GetRow(30).GetCell(2).NumericCellValue);

                // Choosing another mission file closes the form with OK and exposes the new path
                // through FileName.
                AnsweringDialogs(other, () => Call(f, "bMissionFile_Click", null, EventArgs.Empty));
                Assert.Equal(other, f.FileName);
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
        }

        [Fact]
        public void RotronicLogWithTwoDigitYearsIsImportedByDrop()
        {
            // A two-digit year in a tab-separated Rotronic line is read into the 2000s.
            Assert.Equal(new DateTime(2019, 1, 15, 14, 2, 32), new ZalnoTec.RotronicFile.RotronicPoint("01/15/19\t14:02:32\t33.88\t16.39").when);

            string dir = Dir(), file = MakeDat(dir, 3, 60), log = Path.Combine(dir, "rotronic.xls");
            // Twenty lines one second apart from Start plus 10 s, after two header lines; the
            // invariant culture keeps the slashes and colons literal. Line i carries 40+i.5 and
            // 20+i.25.
            File.WriteAllLines(log, new[] { "Rotronic", "[#D]" }.Concat(Enumerable.Range(0, 20).Select(i =>
                Start.AddSeconds(10 + i).ToString("MM/dd/yy\tHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\t" + (40 + i) + ".5\t" + (20 + i) + ".25")));
            using (var f = Open(file, true))
            {
                // The drop carries the log path in FileDrop format, as dragging a file from the
                // shell would.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { log }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                Call(f, "lvData_DragDrop", null, drop);
                Chart chart = Field<Chart>(f, "chart1");
                Assert.Equal(20, chart.Series["°C ROT"].Points.Count);
                var row = Field<ListView>(f, "lvData").Items[12];
                // List row 12 is the reading at Start plus 12 s, which matches log line i = 2, so
                // column 11 shows 42.5.
                Assert.Equal(42.5.ToString("##0.00"), row.SubItems[11].Text);
                // Column 12 is the value tagged on column 3 minus the logged 22.25 of that same
                // line.
                Assert.Equal(((double)row.SubItems[3].Tag - 22.25).ToString("##0.00"), row.SubItems[12].Text);
            }
        }

        [Fact]
        public void CertificateImportReplacesStripsAroundItsPressurePoints()
        {
            // A 300-reading mission and a certificate with pressure points at 100 s and 200 s
            // after Start.
            string dir = Dir(), file = MakeDat(dir, 0x802, 300), cal = Path.Combine(dir, "1234567-x.CAL.xml");
            var cert = new PressureDiskCertificate();
            foreach (int s in new[] { 100, 200 }) cert.PressurePoints.Add(new PressureDiskCertificate.PressurePoint { When = Start.AddSeconds(s) });
            using (var w = File.Create(cal)) new System.Xml.Serialization.XmlSerializer(typeof(PressureDiskCertificate)).Serialize(w, cert);
            using (var f = Open(file, true))
            {
                Call(f, "ImportCertificate", cal);
                var strips = Area(f).AxisX.StripLines;
                Assert.Equal(2, strips.Count);
                // The strip for the 200-second point starts 60 seconds before it, with a
                // StripWidth of 120, and the certificate's points replace any existing strips.
                Assert.Equal(Start.AddSeconds(140), DateTime.FromOADate(strips[1].IntervalOffset), TimeSpan.FromMilliseconds(1));
                Assert.Equal(120, strips[1].StripWidth);
                var items = Field<ListView>(f, "lvData").Items;
                // The rows marked LightSalmon are 101 and 201, the readings one second after each
                // pressure point.
                Assert.Equal(new[] { 101, 201 }, Enumerable.Range(0, items.Count).Where(i => items[i].BackColor == System.Drawing.Color.LightSalmon));
            }
        }
    }
}
