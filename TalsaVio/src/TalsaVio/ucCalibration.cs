/*
 * Edits one calibration record in a Windows Forms user control. Set copies the record's serial,
 * date, mode, operator, instrument, reference and linearizations into read-only fields and child
 * panels. Get writes the operator, instrument, reference and linearizations back into the same
 * record. The calibration and units fields hold what Set received, so Get returns that record, or
 * a new one if Set was never called. The operator, instrument and reference panels each have a
 * context menu to save, load or clear them through file dialogs, and each accepts drag-and-drop of
 * a single file with a matching extension.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace TalsaVio
{
    using static global::TalsaVio.TalsaVio;
    using static global::TalsaVio.TalsaVio.Calibration;
    public partial class ucCalibration : UserControl
    {
        public ucCalibration()
        {
            InitializeComponent();
            // Starts with no record and no units, so a Get before any Set builds a new
            // Calibration.
            this.Init();
        }

        private void Init()
        {
            this.calibration = null;
            this.units = null;
        }

        /// <summary>
        /// Requires a non-null calibration, since its properties are read without a check; units is
        /// only stored and handed on to the linearization panel.
        /// </summary>
        public void Set(Calibration calibration, System.Collections.Generic.Dictionary<int, UNIT> units)
        {
            this.calibration = calibration;
            this.units = units;
            tbSerial.Text = calibration.Serial;
            dtpWhen.Value = calibration.When;
            // Mode is shown as text: PRECAL gives "PRE-CAL", POSTCAL gives "POST-CAL", and any
            // other value leaves the box empty.
            switch (calibration.Mode)
            {
                case Calibration.CALIBRATION_MODE.PRECAL:
                    tbMode.Text = "PRE-CAL";
                    break;
                case Calibration.CALIBRATION_MODE.POSTCAL:
                    tbMode.Text = "POST-CAL";
                    break;
                default:
                    tbMode.Text = String.Empty;
                    break;
            }
            ucCYNENIAOperator1.Set(calibration.Operator);
            ucCYNENIAInstrument1.Set(calibration.Instrument);
            ucCYNENIAReference1.Set(calibration.Reference);
            ucLinearization1.Set(calibration.Linearizations, units);
        }

        private bool Check()
        {
            return true;
        }

        public Calibration Get()
        {
            // Check as written returns true, so Get goes on to fill the record.
            if (Check() == false) return null;

            // Serial, When and Mode are not written here; a record from Set keeps its own values,
            // while a new one keeps whatever its constructor gave them.
            if (this.calibration == null) this.calibration = new Calibration();

            this.calibration.Operator = ucCYNENIAOperator1.Get();
            this.calibration.Instrument = ucCYNENIAInstrument1.Get();
            this.calibration.Reference = ucCYNENIAReference1.Get();

            if (this.calibration.Linearizations == null) this.calibration.Linearizations = new List<Linearization>();
            // The linearization panel edits the record's own list (given by Set) and hands it back.
            this.calibration.Linearizations = ucLinearization1.Get();

            // The returned object is the same instance Set received, so the caller's record is
            // changed in place.
            return this.calibration;
        }

        private void tsmiInstrumentSave_Click(object sender, EventArgs e)
        {
            // When the panel's Get returns null, nothing is saved and no dialog opens.
            RalriLix.RalriLix.INSTRUMENT instrument = this.ucCYNENIAInstrument1.Get();
            if (instrument == null) return;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            // With AddExtension on, a name typed without an extension gets this default one
            // appended.
            sfd.DefaultExt = "XIN";
            sfd.Filter = "Instrument file (*.xin)|*.xin";
            sfd.FilterIndex = 0;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            instrument.Save(sfd.FileName);
        }

        private void tsmiInstrumentLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AddExtension = true;
            ofd.CheckFileExists = true;
            ofd.DefaultExt = "XIN";
            ofd.Filter = "Instrument file (*.xin)|*.xin";
            ofd.FilterIndex = 0;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() != DialogResult.OK) return;

            // Only a non-null result replaces the panel's contents; otherwise the panel is left as
            // it was.
            RalriLix.RalriLix.INSTRUMENT instrument = RalriLix.RalriLix.INSTRUMENT.Load(ofd.FileName);
            if (instrument != null) this.ucCYNENIAInstrument1.Set(instrument);
        }

        private void tsmiInstrumentClear_Click(object sender, EventArgs e)
        {
            // Passes null to the panel's Set, the same call the drop handler can make with
            // whatever Load returns.
            ucCYNENIAInstrument1.Set(null);
        }

        private void ucCYNENIAInstrument1_DragEnter(object sender, DragEventArgs e)
        {
            // Only a file-list drag (FileDrop) can be accepted; anything else shows the no-drop
            // cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == false)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                string[] filenames = null;
                filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Exactly one file whose upper-cased extension is .XIN or .IN is accepted:
                // "unit.xin" gives ".xin", then ".XIN", so the effect is Copy, while two files or
                // a ".txt" give None.
                if (filenames.Length != 1 ||
                    (System.IO.Path.GetExtension(filenames[0]).ToUpper().Equals(".XIN") == false &&
                    System.IO.Path.GetExtension(filenames[0]).ToUpper().Equals(".IN") == false))
                {
                    e.Effect = DragDropEffects.None;
                }
                else e.Effect = DragDropEffects.Copy;
            }
        }

        private void ucCYNENIAInstrument1_DragDrop(object sender, DragEventArgs e)
        {
            string[] filenames = null;
            filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

            // The count is checked again here but not the extension, which was already filtered in
            // DragEnter.
            if (filenames == null || filenames.Length != 1) return;

            RalriLix.RalriLix.INSTRUMENT instrument = RalriLix.RalriLix.INSTRUMENT.Load(filenames[0]);
            // Unlike the menu Load, the Load result goes to Set without a null check.
            this.ucCYNENIAInstrument1.Set(instrument);
        }

        private void tsmiReferenceSave_Click(object sender, EventArgs e)
        {
            RalriLix.RalriLix.REFERENCE reference = this.ucCYNENIAReference1.Get();
            // A null from the reference panel ends the handler before any dialog is shown.
            if (reference == null) return;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            // The .xri extension is appended when the typed name has none.
            sfd.DefaultExt = "XRI";
            sfd.Filter = "Reference file (*.xri)|*.xri";
            sfd.FilterIndex = 0;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            reference.Save(sfd.FileName);

        }

        private void tsmiReferenceLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AddExtension = true;
            ofd.CheckFileExists = true;
            ofd.DefaultExt = "XRI";
            ofd.Filter = "Reference file (*.xri)|*.xri";
            ofd.FilterIndex = 0;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() != DialogResult.OK) return;

            RalriLix.RalriLix.REFERENCE reference = RalriLix.RalriLix.REFERENCE.Load(ofd.FileName);
            // The panel keeps its contents when Load gives null.
            if (reference != null) this.ucCYNENIAReference1.Set(reference);
        }

        private void tsmiReferenceClear_Click(object sender, EventArgs e)
        {
            // Empties the reference panel through its Set, as the instrument Clear does.
            ucCYNENIAReference1.Set(null);
        }

        private void ucCYNENIAReference1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == false)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                string[] filenames = null;
                filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Same rule as the instrument drop, for a single .XRI or .RI file, compared
                // case-insensitively by upper-casing.
                if (filenames.Length != 1 ||
                    (System.IO.Path.GetExtension(filenames[0]).ToUpper().Equals(".XRI") == false &&
                    System.IO.Path.GetExtension(filenames[0]).ToUpper().Equals(".RI") == false))
                {
                    e.Effect = DragDropEffects.None;
                }
                else e.Effect = DragDropEffects.Copy;
            }
        }

        private void ucCYNENIAReference1_DragDrop(object sender, DragEventArgs e)
        {
            string[] filenames = null;
            filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

            // A drop of zero or several files is ignored; the extension was filtered in DragEnter.
            if (filenames == null || filenames.Length != 1) return;

            RalriLix.RalriLix.REFERENCE reference = RalriLix.RalriLix.REFERENCE.Load(filenames[0]);
            // The Load result reaches Set unchecked, as in the instrument drop.
            this.ucCYNENIAReference1.Set(reference);
        }

        private void tsmiOperatorSave_Click(object sender, EventArgs e)
        {
            RalriLix.RalriLix.OPERATOR op = this.ucCYNENIAOperator1.Get();
            // Same flow as the instrument save: nothing happens when the operator panel returns
            // null or the dialog is cancelled.
            if (op == null) return;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "XOP";
            sfd.Filter = "Operator file (*.xop)|*.xop";
            sfd.FilterIndex = 0;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            op.Save(sfd.FileName);
        }

        private void tsmiOperatorLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AddExtension = true;
            ofd.CheckFileExists = true;
            ofd.DefaultExt = "XOP";
            ofd.Filter = "Operator file (*.xop)|*.xop";
            ofd.FilterIndex = 0;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() != DialogResult.OK) return;

            RalriLix.RalriLix.OPERATOR op = RalriLix.RalriLix.OPERATOR.Load(ofd.FileName);
            // Only a non-null operator replaces the panel's contents.
            if (op != null) this.ucCYNENIAOperator1.Set(op);
        }

        private void tsmiOperatorClear_Click(object sender, EventArgs e)
        {
            // Passes null to the operator panel's Set, as the other Clear items do.
            ucCYNENIAOperator1.Set(null);
        }

        private void ucCYNENIAOperator1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == false)
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                string[] filenames = null;
                filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Accepts one .XOP or .OP file; more files or any other extension give None.
                if (filenames.Length != 1 ||
                    (System.IO.Path.GetExtension(filenames[0]).ToUpper().Equals(".XOP") == false &&
                    System.IO.Path.GetExtension(filenames[0]).ToUpper().Equals(".OP") == false))
                {
                    e.Effect = DragDropEffects.None;
                }
                else e.Effect = DragDropEffects.Copy;
            }
        }

        private void ucCYNENIAOperator1_DragDrop(object sender, DragEventArgs e)
        {
            string[] filenames = null;
            filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

            // The count is checked again because the drop handler runs on its own after DragEnter.
            if (filenames == null || filenames.Length != 1) return;

            RalriLix.RalriLix.OPERATOR op = RalriLix.RalriLix.OPERATOR.Load(filenames[0]);
            // As with the other drops, the Load result is passed to Set without a null check.
            this.ucCYNENIAOperator1.Set(op);
        }
    }
}
