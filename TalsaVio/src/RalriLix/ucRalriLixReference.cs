using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static RalriLix.RalriLix;

namespace RalriLix
{
    using Point = System.Drawing.Point; // global::Point is the point dialog of ucLinearization
    /// <summary>
    /// Shows one reference record, on the pattern of ucRalriLixInstrument; the picture is the
    /// record's own image (RIMAGE).
    /// </summary>
    public class ucRalriLixReference : UserControl
    {
        private REFERENCE reference;
        private PictureBox pbImage;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private ComboBox cbType;
        private TextBox tbBrand;
        private TextBox tbModel;
        private TextBox tbDescription;
        private TextBox tbSerial;
        private TextBox tbCertificate;
        private TextBox tbSensor;
        private TextBox tbSensorSerial;

        public ucRalriLixReference()
        {
            InitializeComponent();
            reference = null;
        }

        /// <summary>
        /// Returns the record last passed to Set, or null before the first call.
        /// </summary>
        public REFERENCE Get()
        {
            return reference;
        }

        public void Set(REFERENCE R)
        {
            reference = R;
            // A null record clears the text boxes and picture but leaves both dates and the type
            // as the previous record set them.
            if (R != null)
            {
                // As in ucRalriLixInstrument, unset dates are out of the pickers' range and are skipped.
                try { dtpFrom.Value = R.From; } catch (Exception) { }
                try { dtpTo.Value = R.To; } catch (Exception) { }
                // Indexes follow the order of cbType.Items: Temperature, Humidity, Pressure. Any
                // other type keeps the previous selection.
                switch (R.Type)
                {
                    case REFERENCE.REFERENCE_TYPE.TEMPERATURE: cbType.SelectedIndex = 0; break;
                    case REFERENCE.REFERENCE_TYPE.HUMIDITY: cbType.SelectedIndex = 1; break;
                    case REFERENCE.REFERENCE_TYPE.PRESSURE: cbType.SelectedIndex = 2; break;
                }
            }
            tbBrand.Text = R != null ? R.Brand : String.Empty;
            tbModel.Text = R != null ? R.Model : String.Empty;
            tbDescription.Text = R != null ? R.Description : String.Empty;
            tbSerial.Text = R != null ? R.Serial : String.Empty;
            tbCertificate.Text = R != null ? R.Certificate : String.Empty;
            tbSensor.Text = R != null ? R.Sensor : String.Empty;
            tbSensorSerial.Text = R != null ? R.SensorSerial : String.Empty;
            pbImage.Image = R != null ? R.Image : null;
        }

        /// <summary>
        /// Every text box shares anchoring, read-only state and a height of 20. Only name,
        /// position, width and tab index vary.
        /// </summary>
        private static TextBox Box(string name, int x, int y, int width, int tab)
        {
            return new TextBox { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(x, y), Name = name, ReadOnly = true, Size = new Size(width, 20), TabIndex = tab };
        }

        /// <summary>
        /// With no ImageList there is no components container or Dispose override. Child controls
        /// are disposed with the control.
        /// </summary>
        private void InitializeComponent()
        {
            pbImage = new PictureBox { Location = new Point(3, 3), Name = "pbImage", Size = new Size(128, 128), SizeMode = PictureBoxSizeMode.Zoom, TabStop = false };
            dtpFrom = new DateTimePicker { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Enabled = false, Location = new Point(137, 3), Name = "dtpFrom", Size = new Size(200, 20), TabIndex = 1 };
            dtpTo = new DateTimePicker { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Enabled = false, Location = new Point(137, 29), Name = "dtpTo", Size = new Size(200, 20), TabIndex = 2 };
            cbType = new ComboBox { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false, Location = new Point(137, 55), Name = "cbType", Size = new Size(200, 21), TabIndex = 3 };
            cbType.Items.AddRange(new object[] { "Temperature", "Humidity", "Pressure" });
            tbBrand = Box("tbBrand", 137, 82, 201, 4);
            tbModel = Box("tbModel", 137, 108, 201, 5);
            tbDescription = Box("tbDescription", 3, 134, 335, 6);
            tbSerial = Box("tbSerial", 3, 160, 165, 7);
            tbCertificate = Box("tbCertificate", 173, 160, 165, 8);
            tbSensor = Box("tbSensor", 3, 186, 165, 9);
            tbSensorSerial = Box("tbSensorSerial", 173, 186, 165, 10);
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            Name = "ucCYNENIAReference";
            Size = new Size(345, 211);
            Controls.AddRange(new Control[] { tbSensorSerial, tbSensor, tbCertificate, tbSerial, tbDescription, tbModel, tbBrand, cbType, dtpTo, dtpFrom, pbImage });
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
