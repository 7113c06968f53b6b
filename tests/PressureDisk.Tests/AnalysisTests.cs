/*
 * Builds logger mission files and checks how the mission view charts and exports them. MakeDat
 * fills a device's flash image with one reading every four bytes and saves it to a .dat file in a
 * fresh temp folder from Dir; the tests load that file into a new PressureDiskDevice and hand it
 * to the Mission control. The reflection helpers Field and Call reach private controls and event
 * handlers. AnsweringDialogs keeps a timer ticking so that the modal save and message dialogs a
 * handler opens are filled in and closed while the handler waits on them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.HSSF.UserModel;
using Xunit;

namespace PressureDisk.Tests
{
    /// <summary>Mission analysis (UNI EN 13060 10.2), Mission list, statistics and exports.</summary>
    public partial class AnalysisTests
    {
        /// <summary>
        /// Epoch of every mission MakeDat saves. With a period of 1, reading i falls at Start plus
        /// i seconds; the export test and the calibration tests' At helper both rely on this.
        /// </summary>
        internal static readonly DateTime Start = new DateTime(2024, 3, 5, 14, 0, 0);

        internal static string Dir()
        {
            // The GUID in "N" form gives a new folder on each call, so no two tests share output
            // files.
            string dir = Path.Combine(Path.GetTempPath(), "AnalysisTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Saves a mission of n one-second readings through PressureDiskDevice.Save. The pressure
        /// logger (model 2) uses decimal counts, so reading i is 20 + i/10 °C; the humidity logger
        /// (model 3) gets rising raw counts.
        /// </summary>
        internal static string MakeDat(string dir, ushort model, int n = 600, ushort flags = 0, Func<int, ushort> tc = null, Func<int, ushort> pc = null)
        {
            // Four bytes per reading plus 64 spare bytes, e.g. 600 readings need 2464 bytes of
            // flash.
            var d = new PressureDiskDevice(model) { serial = 1234567, e2romSize = 1024, flashSize = (uint)(n * 4 + 64) };
            d.E2ROM = new byte[d.e2romSize];
            // Writes the device's coefficients into the E2ROM image before Save, so the saved file
            // carries coefficients for the loaded device to convert with.
            d.coeffsToE2ROM();
            // Bytes past the last reading keep the value 0xFF.
            d.FLASH = Enumerable.Repeat((byte)0xFF, (int)d.flashSize).ToArray();
            for (int i = 0; i < n; i++)
            {
                bool rh = (model & PressureDiskDevice.DEVICE_MODEL_MASK) == 3;
                // Reading i puts its temperature count at byte i*4 and its second count at i*4+2,
                // each a ushort in machine byte order. Without overrides, reading 10 of a pressure
                // logger gets 2950 and 20200 counts. tc and pc replace these per index.
                BitConverter.GetBytes(tc != null ? tc(i) : (ushort)(rh ? 5958 + i * 10 : 2940 + i)).CopyTo(d.FLASH, i * 4);
                BitConverter.GetBytes(pc != null ? pc(i) : (ushort)(rh ? 8192 + i * 5 : 20000 + 20 * i)).CopyTo(d.FLASH, i * 4 + 2);
            }
            // The epoch and the one-second period give each reading its time stamp.
            d.Mission.epoch = Start;
            d.Mission.period = 1;
            d.Mission.flags = flags;
            return d.Save(dir);
        }

        /// <summary>
        /// GetField and GetMethod return null when nothing matches, so a misspelt name fails as a
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>
        /// Yields c itself and then its descendants, depth first.
        /// </summary>
        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));

        /// <summary>
        /// Answers the modal dialogs a handler opens: types fileName into a file dialog and presses
        /// its Save/Open button, and presses OK on message boxes.
        /// </summary>
        static void AnsweringDialogs(string fileName, Action run)
        {
            // A Forms timer ticks on the UI thread's message loop, and a modal dialog keeps
            // pumping that loop, so ticks still arrive while run is blocked on the dialog.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only exact ComboBox instances count, not subclasses; the second one gets the
                    // file name, and a form with fewer than two gets nothing.
                    var name = All(f).Where(c => c.GetType() == typeof(ComboBox)).Skip(1).FirstOrDefault();
                    if (name != null) name.Text = fileName;
                    All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open" || b.Text == "OK")?.PerformClick();
                }
            };
            t.Start();
            // The finally block disposes the timer, so no ticks fire after run returns or throws.
            try { run(); } finally { t.Dispose(); }
        }

        static HSSFWorkbook ReadXls(string file)
        {
            // The workbook is read in full from the stream before the using block closes the file.
            using (var fs = File.OpenRead(file)) return new HSSFWorkbook(fs);
        }

        [Fact]
        public void MissionExportWritesTheReadingsToAnXlsThatReadsBack()
        {
            string dir = Dir();
            var pdd = new PressureDiskDevice(MakeDat(dir, 0x802, 30));
            var mission = new PressureDiskMissionControl.Mission(pdd);
            // One chart point per reading and two series for the pressure logger.
            Assert.Equal(30, mission.chart1.Series[0].Points.Count);
            Assert.Equal(2, mission.chart1.Series.Count);

            string xls = Path.Combine(dir, "mission.XLS");
            // The private click handler is called through reflection with the control as sender,
            // and the save dialog gets the .XLS path.
            AnsweringDialogs(xls, () => Call(mission, "bExport_Click", mission, EventArgs.Empty));

            var sheet = ReadXls(xls).GetSheetAt(0);
            // 31 rows: a header row plus one row per reading.
            Assert.Equal(31, sheet.PhysicalNumberOfRows);
            // Row 11 holds reading 10, ten seconds after the epoch.
            Assert.Equal(Start.AddSeconds(10), sheet.GetRow(11).GetCell(0).DateCellValue);
            Assert.Equal(pdd.getLoggedReading(10).T, sheet.GetRow(11).GetCell(1).NumericCellValue, 3);
            // Pressure is divided by 100000, converting pascal to bar, and compared to six
            // decimals.
            Assert.Equal(pdd.getLoggedReading(10).P / 100000, sheet.GetRow(11).GetCell(2).NumericCellValue, 6);
            // NPOI measures widths in 1/256 of a character, so 4096 is 16 characters.
            Assert.Equal(2 * 2048, sheet.GetColumnWidth(0));
        }

        [Fact]
        public void RhTempCalibrationHelperFollowsTheSelectedRow()
        {
            var pdd = new PressureDiskDevice(MakeDat(Dir(), 3, 30));
            using (var mission = new PressureDiskMissionControl.Mission(pdd))
            using (var form = new Form())
            {
                form.Controls.Add(mission);
                // Showing the form creates handles for the control and its children.
                form.Show();
                var helper = new global::PressureDisk.Controls.RHTempCalibrationHelper(pdd);
                // The helper is stored in the private RHTCH field so the selection handler has a
                // helper to update.
                mission.GetType().GetField("RHTCH", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mission, helper);
                helper.Show();
                Field<ListView>(mission, "lvData").Items[7].Selected = true;
                // The handler is called directly so the check does not depend on the selection
                // event firing.
                Call(mission, "lvData_SelectedIndexChanged", null, EventArgs.Empty);
                // Passes when some control of the helper shows the TC value of reading 7.
                Assert.Contains(All(helper), c => c.Text == pdd.getLoggedReading(7).TC.ToString());
                helper.Close();
            }
        }
    }
}
