/*
 * Drives the correction editors through their private handlers, and answers the modal windows they
 * open with OnModal. A timer polls the open forms, takes the most recent modal one, stops itself
 * and runs the answer once. A handler that opens a modal window blocks in its message loop until
 * the window closes, and the timer ticks inside that loop, so Answer or AnswerFile must be called
 * before the handler. Temp gives a fresh file path in a shared temp folder and All walks the
 * control tree. The data built by NewCalibration and RHTempDevice is what the asserts compare
 * against after saving and reloading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalsaVio;
using Xunit;

namespace PressureDisk.Tests
{
    using Calibration = TalsaVio.TalsaVio.Calibration;
    using Linearization = TalsaVio.TalsaVio.Linearization;

    /// <summary>
    /// The Corrections and MissionCheck dialogs and the TalsaVio controls, driven through their own
    /// handlers; modal windows (file dialogs, point/range dialogs, message boxes) are answered by a
    /// timer.
    /// </summary>
    public class TalsaVioTests
    {
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "TalsaVioTests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            // Deletes any file left by an earlier run, so no test loads a stale one; File.Delete
            // does nothing when the file is absent.
            File.Delete(path);
            return path;
        }

        /// <summary>
        /// Yields each control before its children, depth first, so First finds the earliest match
        /// in that order and Last the latest.
        /// </summary>
        static IEnumerable<Control> All(Control control)
        {
            foreach (Control c in control.Controls)
            {
                yield return c;
                foreach (Control k in All(c))
                    yield return k;
            }
        }

        static T Find<T>(Control control, string name) where T : Control
        {
            // Searches all descendants and throws IndexOutOfRangeException when no control has
            // that name.
            return (T)control.Controls.Find(name, true)[0];
        }

        static void Call(object target, string handler)
        {
            // Invokes a private (sender, EventArgs) handler with a null sender.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the answer on the next modal window, once it shows.</summary>
        static void OnModal(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // OpenForms keeps opening order, so LastOrDefault takes the newest modal form,
                // such as a message box shown over a dialog.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (form == null) return;
                // Disposing the timer before answering makes each call answer exactly one window,
                // even if the answer opens another.
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        static void Click(Form form, string button)
        {
            ((Button)All(form).First(c => c is Button && c.Text == button)).PerformClick();
        }

        /// <summary>Answers the next modal window: fills the named boxes, then clicks the button.</summary>
        static void Answer(string button, params string[] nameText)
        {
            OnModal(form =>
            {
                // nameText holds name and text pairs: Answer("OK", "tbValue", "40") sets tbValue
                // to 40 and clicks OK; an odd count runs past the array.
                for (int i = 0; i < nameText.Length; i += 2)
                    Find<Control>(form, nameText[i]).Text = nameText[i + 1];
                Click(form, button);
            });
        }

        /// <summary>Answers the next file dialog with the given path.</summary>
        static void AnswerFile(string path, string button)
        {
            OnModal(form =>
            {
                // The path goes into the last ComboBox in the dialog's tree, which these file
                // dialogs use for the file name.
                All(form).Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                Click(form, button);
            });
        }

        static Calibration NewCalibration(string serial, DateTime calibrated, DateTime when)
        {
            // Each calibration gets one linearization with the single point 20 → 20.5, which later
            // asserts read back after save and import.
            Calibration calibration = new Calibration { Serial = serial, Calibrated = calibrated, When = when };
            Linearization linearization = new Linearization();
            linearization.Points.Add(new TalsaVio.TalsaVio.Point(20, 20.5));
            calibration.Linearizations.Add(linearization);
            return calibration;
        }

        static PressureDiskDevice RHTempDevice()
        {
            // A device without a link; serial 700000123 is the one the Corrections test expects to
            // get a °C and a %RH linearization.
            PressureDiskDevice pdd = new PressureDiskDevice(0);
            pdd.serial = 700000123;
            pdd.E2ROM = new byte[256];
            pdd.E2Calibration = new DateTime(2024, 5, 6);
            return pdd;
        }

        [Fact]
        public void CorrectionsAddsEditsAndDeletesCalibrationsOfTheDeviceAndSavesThem()
        {
            string file = Temp("corrections.xcl");
            PressureDiskDevice pdd = RHTempDevice();
            TalsaVio.TalsaVio talsaVio = new TalsaVio.TalsaVio();
            talsaVio.Calibrations.Add(NewCalibration("800000001", pdd.E2Calibration, DateTime.Now));
            using (Corrections corrections = new Corrections())
            {
                // The data already holds another serial's calibration, which must survive the
                // later delete.
                corrections.Set(talsaVio, file, pdd);
                corrections.Show();
                Call(corrections, "bAdd_Click");
                Calibration added = corrections.GetSelectedCalibration();
                // bAdd creates a calibration for the device with one linearization per unit.
                Assert.Equal(new[] { "°C", "%RH" }, added.Linearizations.Select(l => l.Unit.Unit));
                TreeView tree = Find<TreeView>(corrections, "tvTalsaVio");
                // The node text is the serial followed by the calibration date in the long date
                // format "D".
                Assert.Equal("700000123 " + pdd.E2Calibration.ToString("D"), tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);

                ucLinearization linearization = Find<ucLinearization>(corrections, "ucLinearization1");
                ListView points = Find<ListView>(linearization, "lvPoints");
                // The edits end with one point. First 40 → 42 and 60 → 61 are added, then a 10 to
                // 90 range, then the first point is edited to 40 → 43 and the second is deleted.
                // Edit and delete act on the selected row, hence the selection changes.
                Answer("OK", "tbValue", "40", "tbReference", "42");
                Call(linearization, "bAddPoint_Click");
                Answer("OK", "tbValue", "60", "tbReference", "61");
                Call(linearization, "bAddPoint_Click");
                Answer("OK", "tbMinimum", "10", "tbMaximum", "90");
                Call(linearization, "bAddRange_Click");
                points.Items[0].Selected = true;
                Answer("OK", "tbValue", "40", "tbReference", "43");
                Call(linearization, "bEditPoint_Click");
                points.Items[0].Selected = false;
                points.Items[1].Selected = true;
                Call(linearization, "bDeletePoint_Click");
                Call(corrections, "bOk_Click");
            }
            TalsaVio.TalsaVio back = TalsaVio.TalsaVio.Load(file);
            Calibration saved = back.Calibrations.Single(c => c.Serial == "700000123");
            Assert.Equal(pdd.E2Calibration, saved.Calibrated);
            Linearization humidity = saved.Linearizations.Single(l => l.Channel == 1);
            Assert.Equal(43, humidity.Points.Single().Reference);
            Assert.Equal(new[] { 10.0, 90.0 }, new[] { humidity.Ranges[0].Minimum, humidity.Ranges[0].Maximum });
            // A range added in the editor carries channel 0's unit and gates on channel 0's value.
            Assert.Equal(new object[] { 0, "°C" }, new object[] { humidity.Ranges[0].Channel, humidity.Ranges[0].Unit.Unit });
            // Worked through the range: when channel 0 reads 50, inside 10 to 90, channel 1's 40
            // is corrected to 43; at 95 it is outside the range and 40 stays.
            Assert.Equal(43, saved.Calibrate(new[] { 50.0, 40.0 }, 1));
            Assert.Equal(40, saved.Calibrate(new[] { 95.0, 40.0 }, 1));
            // Between two points a reading is interpolated, the highest point included.
            humidity.Points.Add(new TalsaVio.TalsaVio.Point(60, 64));
            Assert.Equal(64, humidity.Calibrate(60.0));

            using (Corrections corrections = new Corrections())
            {
                // Passing saved preselects it, so bDelete removes that record and OK writes the
                // file again.
                corrections.Set(back, file, pdd, saved);
                corrections.Show();
                Assert.Same(saved, corrections.GetSelectedCalibration());
                Call(corrections, "bDelete_Click");
                Call(corrections, "bOk_Click");
            }
            // Only the other serial's calibration is left.
            Assert.Equal(new[] { "800000001" }, TalsaVio.TalsaVio.Load(file).Calibrations.Select(c => c.Serial));
        }

        [Fact]
        public void DeletingTheLastLinearizationSelectsTheOneLeftThenNothing()
        {
            Linearization temperature = new Linearization { Channel = 0, Unit = new TalsaVio.TalsaVio.UNIT("°C", "Temperature", "0.00") };
            Linearization pressure = new Linearization { Channel = 1, Unit = new TalsaVio.TalsaVio.UNIT("Pa", "Pressure", "0") };
            ucLinearization control = new ucLinearization();
            new Form { Controls = { control } }.Show();
            control.Set(new List<Linearization> { temperature, pressure }, null);
            ComboBox channel = Find<ComboBox>(control, "cbChannel");
            // The first delete takes pressure and leaves temperature selected; the second empties
            // the list, clears the combo box and disables the button.
            Call(control, "bDeleteLinearization_Click");
            Assert.Same(temperature, control.Get().Single());
            Assert.Same(temperature, channel.SelectedItem);
            Call(control, "bDeleteLinearization_Click");
            Assert.Empty(control.Get());
            Assert.Null(channel.SelectedItem);
            Assert.False(Find<Button>(control, "bDeleteLinearization").Enabled);
        }

        static void Drop(ucCalibration panel, string record, string file, DragDropEffects expected)
        {
            // One dropped file path, with Copy as the only allowed effect; DragEnter decides the
            // effect, and DragDrop runs only when it is Copy.
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            typeof(ucCalibration).GetMethod(record + "_DragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, e });
            Assert.Equal(expected, e.Effect);
            if (expected == DragDropEffects.Copy)
                typeof(ucCalibration).GetMethod(record + "_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, e });
        }

        [Fact]
        public void CalibrationPanelSavesLoadsClearsAndTakesDroppedRecords()
        {
            Calibration calibration = NewCalibration("700000123", new DateTime(2024, 5, 6), new DateTime(2024, 6, 1));
            calibration.Instrument = new RalriLix.RalriLix.INSTRUMENT { Brand = "Fluke", Model = "9142", Serial = "B1" };
            calibration.Reference = new RalriLix.RalriLix.REFERENCE { Brand = "Fluke", Model = "1524", Serial = "R7" };
            calibration.Operator = new RalriLix.RalriLix.OPERATOR { Name = "Mario Rossi", Tag = "MR" };
            ucCalibration panel = new ucCalibration();
            new Form { Controls = { panel } }.Show();
            panel.Set(calibration, null);
            foreach (string record in new[] { "Instrument", "Reference", "Operator" })
            {
                // The extensions are .xin for Instrument, .xri for Reference and .xop for
                // Operator.
                string file = Temp(record + ".x" + (record == "Reference" ? "ri" : record.Substring(0, 2).ToLower()));
                // Each record is saved, cleared and loaded back from its own file.
                AnswerFile(file, "Save");
                Call(panel, "tsmi" + record + "Save_Click");
                Call(panel, "tsmi" + record + "Clear_Click");
                // The Calibration property named like the record must be null after Clear.
                Assert.Null(typeof(Calibration).GetProperty(record).GetValue(panel.Get()));
                AnswerFile(file, "Open");
                Call(panel, "tsmi" + record + "Load_Click");
            }
            Calibration loaded = panel.Get();
            Assert.Equal(new[] { "B1", "R7", "Mario Rossi" }, new[] { loaded.Instrument.Serial, loaded.Reference.Serial, loaded.Operator.Name });
            // Get hands back the linearizations it was given.
            Assert.Equal(20.5, loaded.Linearizations.Single().Points.Single().Reference);

            string plain = Temp("operator.OP");
            new RalriLix.RalriLix.OPERATOR { Name = "Anna Bianchi" }.Save(plain);
            Assert.Contains("Anna Bianchi", File.ReadAllText(plain));
            // The operator control refuses a .xin path and takes the .OP file, and the instrument
            // control refuses a .xop path.
            Drop(panel, "ucCYNENIAOperator1", Temp("operator.xin"), DragDropEffects.None);
            Drop(panel, "ucCYNENIAOperator1", plain, DragDropEffects.Copy);
            Drop(panel, "ucCYNENIAInstrument1", Temp("Instrument.xin").Replace(".xin", ".xop"), DragDropEffects.None);
            // The dropped file replaced the operator loaded earlier.
            Assert.Equal("Anna Bianchi", panel.Get().Operator.Name);
        }

        [Fact]
        public void MissionCheckChecksEachReferencePointAndWarnsOnOkWhenADeltaIsOverOne()
        {
            PressureDiskDevice pdd = new PressureDiskDevice(0);
            pdd.serial = 1500000001;
            // 700 samples of 4 bytes each, all with the same bytes, so every logged reading has
            // the same temperature t.
            pdd.FLASH = new byte[4 * 700];
            for (int i = 0; i < pdd.FLASH.Length; i += 4)
                pdd.FLASH[i + 1] = pdd.FLASH[i + 3] = 0x40;
            // Only 600 of the 700 stored samples count as recorded.
            pdd.totalAcq = 600;
            pdd.Mission.epoch = new DateTime(2024, 5, 6, 12, 0, 0);
            pdd.Mission.period = 1;
            double t = pdd.getLoggedReading(0).T;
            CalibrationData cd = new CalibrationData();
            // Reference points sit 200, 300 and 400 s after the epoch, at t, NaN and 2 below t.
            // The NaN point gets no check, so the two reference checks give deltas 0 and 2, and
            // only the second, being over one, starts its alarm timer.
            cd.Points.Add(new CalibrationPoint(pdd.Mission.epoch.AddSeconds(200), t));
            cd.Points.Add(new CalibrationPoint(pdd.Mission.epoch.AddSeconds(300), double.NaN));
            cd.Points.Add(new CalibrationPoint(pdd.Mission.epoch.AddSeconds(400), t - 2));
            using (MissionCheck check = new MissionCheck(pdd, cd, 60, 30, 0.5, false, 0.2))
            {
                check.Show();
                Control[] checks = Find<FlowLayoutPanel>(check, "flpMain").Controls.Cast<Control>().ToArray();
                Assert.IsType<ucFullCheck>(checks.Last());
                ucReferenceCheck[] references = checks.OfType<ucReferenceCheck>().ToArray();
                Assert.Equal(new[] { 0.0, 2.0 }, references.Select(r => Math.Round(r.ReferenceDelta, 6)));
                Assert.Equal(new[] { false, true }, references.Select(r => ((Timer)typeof(ucReferenceCheck).GetField("alarmTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(r)).Enabled));
                // The warning on OK is answered No first, which leaves the result short of OK,
                // then Yes, which confirms it.
                Answer("No");
                Call(check, "Ok_Click");
                Assert.NotEqual(DialogResult.OK, check.DialogResult);
                Answer("Yes");
                Call(check, "Ok_Click");
                Assert.Equal(DialogResult.OK, check.DialogResult);
            }
        }

        [Fact]
        public void ViewerExportsTheSelectedCalibrationAndImportsItOnce()
        {
            string file = Temp("export.xcl");
            TalsaVio.TalsaVio talsaVio = new TalsaVio.TalsaVio();
            Calibration a = NewCalibration("700000123", new DateTime(2024, 5, 6), new DateTime(2024, 6, 1));
            talsaVio.Calibrations.Add(a);
            talsaVio.Calibrations.Add(NewCalibration("700000123", new DateTime(2024, 5, 6), new DateTime(2024, 7, 1)));
            ucTalsaVioViewer viewer = new ucTalsaVioViewer();
            viewer.Set(talsaVio, null, Temp("all.xcl"), "", 0, a);
            AnswerFile(file, "Save");
            Call(viewer, "bExport_Click");
            // Only the selected calibration a is exported; the check compares records by
            // HashString.
            Assert.Equal(new[] { a.HashString() }, TalsaVio.TalsaVio.Load(file).Calibrations.Select(c => c.HashString()));

            // Filtered on the logger's calibration, a record of a later calibration that day is left out.
            talsaVio.Calibrations.Add(NewCalibration("700000123", new DateTime(2024, 5, 6, 10, 0, 0), new DateTime(2024, 6, 15)));
            // a and the second record share the same calibration time exactly, while the record at
            // 10:00 does not match these ticks.
            viewer.Set(talsaVio, null, Temp("all.xcl"), "700000123", a.Calibrated.Ticks, a);
            Assert.Equal(2, Find<TreeView>(viewer, "tvTalsaVio").Nodes[0].Nodes[0].Nodes.Count);

            TalsaVio.TalsaVio other = new TalsaVio.TalsaVio();
            ucTalsaVioViewer importer = new ucTalsaVioViewer();
            new Form { Controls = { importer } }.Show();
            object selected = null;
            // Records the tag of the node the viewer reports as selected, or null when it passes
            // no event.
            importer.AfterSelect += (s, e) => selected = e == null ? null : e.Node.Tag;
            importer.Set(other, null, Temp("other.xcl"));
            AnswerFile(file, "Open");
            Call(importer, "bImport_Click");
            // Import adds the file's calibration and selects it.
            Assert.Same(other.Calibrations.Single(), selected);
            Assert.Equal(20.5, other.Calibrations[0].Linearizations[0].Points[0].Reference);
            AnswerFile(file, "Open");
            Call(importer, "bImport_Click");
            // Importing the same file again adds nothing; the one record still has a's hash.
            Assert.Equal(a.HashString(), other.Calibrations.Single().HashString());
        }
    }
}
