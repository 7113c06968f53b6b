/*
 * Runs the CYNENIA lookups, the pickers and controls built on them, the Calibration form's
 * instrument choice and the saved certificate against a live database. Each instance draws a
 * random tag, and every row it inserts carries that tag, either as the operator tag or as the
 * start of a serial. Results are therefore filtered down to the test's own rows, and Dispose
 * deletes them afterwards. Insert runs one statement on a fresh connection and returns the new row
 * id, which the asserts compare with the ids the library reports.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using RalriLix;
using Xunit;

namespace PressureDisk.Tests
{
    // Needs MariaDB with db/CYNENIA.sql loaded and the user of the default CYNENIADatabase setting.
    public class CyneniaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own tag; serials append a
        /// letter to it, e.g. tag + "A", and Dispose matches them all with LIKE tag%.
        /// </summary>
        private readonly string tag = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

        private long Insert(string sql, params object[] values)
        {
            using (var cn = new MySqlConnection("Server=127.0.0.1;Port=3306;Uid=labuser;Pwd=labuser;Database=CYNENIA"))
            {
                cn.Open();
                var command = new MySqlCommand(sql, cn);
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
                return command.LastInsertedId;
            }
        }

        /// <summary>
        /// Deleting by tag instead of by saved id also removes rows that were inserted before a
        /// failed assert.
        /// </summary>
        public void Dispose()
        {
            Insert("DELETE FROM REFERENCE WHERE RSERIAL LIKE @p0", tag + "%");
            Insert("DELETE FROM INSTRUMENT WHERE ISERIAL LIKE @p0", tag + "%");
            Insert("DELETE FROM OPERATOR WHERE OTAG=@p0", tag);
        }

        /// <summary>
        /// Validity runs from a year ago to `to`. The certificate text is fixed, which is what the
        /// certificate test finds, and RMIN -50 is read back as Min.
        /// </summary>
        private long Reference(string type, string serial, DateTime to)
        {
            return Insert("INSERT INTO REFERENCE (RTYPE, RFROM, RTO, RBRAND, RMODEL, RSERIAL, RCERTIFICATE, RMIN) VALUES (@p0, @p1, @p2, 'Fluke', '1524', @p3, 'LAT 123', -50.0)",
                type, DateTime.Today.AddYears(-1), to, serial);
        }

        [Fact]
        public void ChoosesRecordsFromTheDatabaseThroughPickersAndControls()
        {
            long first = Reference("T", tag + "A", DateTime.Today.AddYears(1));
            long second = Reference("T", tag + "B", DateTime.Today.AddYears(1));
            long chamber = Insert("INSERT INTO INSTRUMENT (ITYPE, IBRAND, IMODEL, ISERIAL) VALUES ('C', 'Binder', 'MKF 240', @p0)", tag + "C");
            long op = Insert("INSERT INTO OPERATOR (OTAG, ONAME) VALUES (@p0, 'Mario Rossi')", tag);

            // Other rows of this type may exist, so only this test's serials are compared; the
            // assert expects them in insertion order.
            var references = CYNENIA.getReference(CYNENIA.REFERENCE.TYPE.Temperature).Where(r => r.Serial.StartsWith(tag)).ToList();
            Assert.Equal(new[] { first, second }, references.Select(r => (long)r.Id));
            Assert.Equal(-50.0, references[0].Min);
            // Given second's id, no instrument list and -1, OK must return that reference and no
            // instrument.
            using (var selector = new CYNENIASelector(references, (int)second, null, -1))
            {
                // PerformClick raises Click only on a button that can be selected, which needs the
                // form to be visible.
                selector.Show();
                ((Button)selector.Controls["bOk"]).PerformClick();
                Assert.Equal(second, selector.getSelectedReference().Id);
                Assert.Null(selector.getSelectedInstrument());
            }
            // The 'C' row is expected under ClimaticChamber, just as the 'T' rows are expected
            // under Temperature above.
            var instrument = CYNENIA.getInstrument(CYNENIA.INSTRUMENT.TYPE.ClimaticChamber).Single(i => i.Serial == tag + "C");
            Assert.Equal("MKF 240", CYNENIA.getInstrument(chamber).Model);
            var operators = CYNENIA.getOperator().FindAll(o => o.Tag == tag);
            // The operator is now in the list twice, once from FindAll and once by id; either
            // entry has the same name.
            operators.Add(CYNENIA.getOperator(op));
            using (var picker = new CYNENIAOperators(operators, (int)op))
            {
                picker.Show();
                ((Button)picker.Controls["bOk"]).PerformClick();
                Assert.Equal("Mario Rossi", picker.getSelectedOperator().Name);
            }
            using (var control = new ucCYNENIAReference())
            {
                // Get returns the very object passed to Set, and Set(null) empties the serial box.
                control.Set(references[1]);
                Assert.Same(references[1], control.Get());
                Assert.Equal(tag + "B", control.Controls["tbSerial"].Text);
                control.Set(null);
                Assert.Equal("", control.Controls["tbSerial"].Text);
            }
            Assert.Equal("Binder", instrument.Brand);
        }

        [Fact]
        public void ListsOnlyUnexpiredReferencesOfTheAskedType()
        {
            // The first row expired yesterday and the second expires tomorrow; the 'H' row must
            // stay out of the pressure list.
            long expired = Reference("P", tag + "E", DateTime.Today.AddDays(-1));
            long valid = Reference("P", tag + "V", DateTime.Today.AddDays(1));
            Reference("H", tag + "H", DateTime.Today.AddDays(1));

            var pressure = CYNENIA.getReference(CYNENIA.REFERENCE.TYPE.PRESSURE).Where(r => r.Serial.StartsWith(tag));
            Assert.Equal(new[] { valid }, pressure.Select(r => (long)r.Id));
            // The expired row is still found by its id.
            Assert.Equal(tag + "E", CYNENIA.getReference(expired).Serial);
            Assert.Single(CYNENIA.getReference(CYNENIA.REFERENCE.TYPE.RH_TEMP), r => r.Serial.StartsWith(tag));
            Assert.Null(CYNENIA.getReference(-1));
        }

        [Fact]
        public void CalibrationFormTakesThePickedInstrumentAndReloadsItNextTime()
        {
            Insert("INSERT INTO INSTRUMENT (ITYPE, IBRAND, IDESCRIPTION, IMODEL, ISERIAL) VALUES ('T', 'Fluke', 'Bath', '9142', @p0)", tag + "A");
            long picked = Insert("INSERT INTO INSTRUMENT (ITYPE, IBRAND, IDESCRIPTION, IMODEL, ISERIAL) VALUES ('T', 'Fluke', 'Bath', '9143', @p0)", tag + "B");
            // Private handlers and fields are reached by reflection; call passes the form itself
            // as sender.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<Calibration, string, object> field = (f, name) => typeof(Calibration).GetField(name, flags).GetValue(f);
            Action<Calibration, string, EventArgs> call = (f, name, e) => typeof(Calibration).GetMethod(name, flags).Invoke(f, new object[] { f, e });
            var pdd = new PressureDiskDevice((ushort)0x802) { serial = 1500110042, e2romSize = 1024, flashSize = 4096 };
            pdd.E2ROM = new byte[pdd.e2romSize];
            pdd.coeffsToE2ROM();
            using (var form = new Calibration(pdd, null))
            using (var timer = new Timer { Interval = 100 })
            {
                // The form is never shown, so its Load handler is raised by hand.
                call(form, "Calibration_Load", EventArgs.Empty);
                // The selector shows with more than one record: the second one is picked, and on
                // a second try the selector is cancelled, which keeps it.
                bool cancel = false;
                // The button handler shows the selector modally and blocks until it closes. This
                // timer ticks inside that modal loop and does nothing until a selector is open.
                timer.Tick += (s, e) =>
                {
                    var selector = Application.OpenForms.OfType<CYNENIASelector>().FirstOrDefault();
                    if (selector == null) return;
                    if (cancel) { selector.Close(); return; }
                    var list = (ListBox)selector.Controls.Find("lbInstrument", true)[0];
                    list.SelectedItem = list.Items.Cast<CYNENIA.INSTRUMENT>().Single(i => i.Id == picked);
                    ((Button)selector.Controls.Find("bOk", true)[0]).PerformClick();
                };
                timer.Start();
                call(form, "bCertificateTemperatureInstrument_Click", EventArgs.Empty);
                timer.Stop();
                Assert.Equal(tag + "B", ((ucCYNENIAInstrument)field(form, "ucCYNENIATemperatureInstrument")).Get().Serial);
                // Brand, description, model, "S/N" and serial, joined by spaces.
                Assert.Equal("Fluke Bath 9143 S/N " + tag + "B", ((TextBox)field(form, "tbTemperatureSystem")).Text);
                cancel = true;
                timer.Start();
                call(form, "bCertificateTemperatureInstrument_Click", EventArgs.Empty);
                timer.Stop();
                Assert.Equal(picked, ((CYNENIA.INSTRUMENT)field(form, "CYNENIATemperatureInstrument")).Id);
                // The new form below finds the pick, so this closing handler is what stores it in
                // the settings that the finally block resets.
                call(form, "Calibration_FormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            try
            {
                using (var again = new Calibration(pdd, null))
                    Assert.Equal(picked, ((CYNENIA.INSTRUMENT)field(again, "CYNENIATemperatureInstrument")).Id);
            }
            finally
            {
                // Reset and saved so that the stored pick does not reach later runs.
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(Calibration).Assembly.GetType("PressureDisk.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["CYNENIATemperatureInstrument"] = -1;
                settings["TemperatureSystem"] = "";
                settings.Save();
            }
        }

        [Fact]
        public void ChosenRecordsGoIntoTheSavedCertificate()
        {
            long reference = Reference("T", tag + "R", DateTime.Today.AddYears(1));
            long instrument = Insert("INSERT INTO INSTRUMENT (ITYPE, IBRAND, IDESCRIPTION, IMODEL, ISERIAL) VALUES ('T', 'Fluke', 'Bath', '9142', @p0)", tag + "I");
            long op = Insert("INSERT INTO OPERATOR (OTAG, ONAME) VALUES (@p0, 'Mario Rossi')", tag);
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CyneniaTests", tag);
            System.IO.Directory.CreateDirectory(dir);
            var pdc = new PressureDiskCertificate(1500110042);
            pdc.PressurePoints.Add(new PressureDiskCertificate.PressurePoint(121, 100000, 30000));
            pdc.Save(true, dir, dir, "TS13PRD", "PressureDisk 13", false, "", null,
                CYNENIA.getInstrument(instrument), CYNENIA.getReference(reference), null, null, CYNENIA.getOperator(op));
            // Save is expected to write exactly one file, into a PD subfolder.
            string certificate = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(System.IO.Path.Combine(dir, "PD")).Single());
            Assert.Contains("<Serial>" + tag + "I</Serial>", certificate);
            // The reference shows up with its fixed certificate text, not its RSERIAL.
            Assert.Contains("<Serial>LAT 123</Serial>", certificate);
            Assert.Contains("<Name>Mario Rossi</Name>", certificate);
        }
    }
}
