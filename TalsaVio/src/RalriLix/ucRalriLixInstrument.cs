/*
 * Shows one INSTRUMENT in a panel of disabled or read-only controls. Set copies the date, type,
 * brand, model, serial and description into them and picks a built-in picture, and Get hands back
 * the same object that was set. No edits flow back into the record, so Get returns it unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static RalriLix.RalriLix;

namespace RalriLix
{
    using Point = System.Drawing.Point; // global::Point is the point dialog of ucLinearization
    public class ucRalriLixInstrument : UserControl
    {
        private INSTRUMENT instrument;
        private PictureBox pbImage;
        private DateTimePicker dtpFrom;
        private ComboBox cbType;
        private TextBox tbBrand;
        private TextBox tbModel;
        private TextBox tbSerial;
        private TextBox tbDescription;
        private ImageList ilInstrument;
        private IContainer components = null;

        private void Init()
        {
            instrument = null;
        }

        public ucRalriLixInstrument()
        {
            InitializeComponent();
            Init();
        }

        private bool Check() { return true; }

        /// <summary>
        /// Returns the exact reference last passed to Set, or null before any Set.
        /// </summary>
        public INSTRUMENT Get()
        {
            return Check() ? instrument : null;
        }

        public void Set(INSTRUMENT I)
        {
            instrument = I;
            if (I != null)
            {
                // DateTimePicker rejects values outside its MinDate to MaxDate range; an
                // instrument whose From was never read keeps DateTime.MaxValue, so the assignment
                // throws and the picker keeps its previous date.
                try { dtpFrom.Value = I.From; } catch (Exception) { }
                // Indices follow the cbType item order, 0 for TEMPERATURE and 1 for
                // CLIMATICCHAMBER; any other type leaves the selection from the previous Set.
                switch (I.Type)
                {
                    case INSTRUMENT.INSTRUMENT_TYPE.TEMPERATURE: cbType.SelectedIndex = 0; break;
                    case INSTRUMENT.INSTRUMENT_TYPE.CLIMATICCHAMBER: cbType.SelectedIndex = 1; break;
                }
            }
            tbBrand.Text = I != null ? I.Brand : String.Empty;
            tbModel.Text = I != null ? I.Model : String.Empty;
            tbSerial.Text = I != null ? I.Serial : String.Empty;
            tbDescription.Text = I != null ? I.Description : String.Empty;
            if (I != null)
            {
                // The key is trimmed brand and model joined by " | " and upper-cased, so brand "
                // ab " with model "cd" gives "AB | CD". Each index must match the key name set in
                // InitializeComponent; two model keys share image 3, and any unmatched key clears
                // the picture.
                switch ((I.Brand.Trim() + " | " + I.Model.Trim()).ToUpper())
                {
                    case "BINDER | MKF 240":
                        pbImage.Image = ilInstrument.Images[0];
                        break;
                    case "GIUSSANI | BK40-M":
                        pbImage.Image = ilInstrument.Images[1];
                        break;
                    case "GIUSSANI | PULSAR":
                        pbImage.Image = ilInstrument.Images[2];
                        break;
                    case "KAYE | CTR-80":
                    case "KAYE | CTR-40":
                        pbImage.Image = ilInstrument.Images[3];
                        break;
                    case "MICHELL | S904":
                        pbImage.Image = ilInstrument.Images[4];
                        break;
                    case "WIKA | CTB9430":
                        pbImage.Image = ilInstrument.Images[5];
                        break;
                    case "BINDER | MKF 56":
                            pbImage.Image = ilInstrument.Images[6];
                            break;
                    default:
                        pbImage.Image = null;
                        break;
                }
            }
            else
            {
                pbImage.Image = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucRalriLixInstrument));
            pbImage = new PictureBox();
            dtpFrom = new DateTimePicker();
            cbType = new ComboBox();
            tbBrand = new TextBox();
            tbModel = new TextBox();
            tbSerial = new TextBox();
            tbDescription = new TextBox();
            ilInstrument = new ImageList(components);
            ((ISupportInitialize)pbImage).BeginInit();
            SuspendLayout();
            // pbImage
            pbImage.Location = new Point(3, 3);
            pbImage.Name = "pbImage";
            pbImage.Size = new Size(128, 128);
            pbImage.TabIndex = 0;
            pbImage.TabStop = false;
            // dtpFrom
            dtpFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtpFrom.Enabled = false;
            dtpFrom.Location = new Point(137, 3);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new Size(200, 20);
            dtpFrom.TabIndex = 2;
            // cbType
            cbType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.Enabled = false;
            cbType.FormattingEnabled = true;
            cbType.Items.AddRange(new object[] { "Thermostatic Bath", "Climatic Chamber" });
            cbType.Location = new Point(137, 29);
            cbType.Name = "cbType";
            cbType.Size = new Size(200, 21);
            cbType.TabIndex = 3;
            // tbBrand
            tbBrand.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbBrand.Location = new Point(137, 56);
            tbBrand.Name = "tbBrand";
            tbBrand.ReadOnly = true;
            tbBrand.Size = new Size(201, 20);
            tbBrand.TabIndex = 4;
            // tbModel
            tbModel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbModel.Location = new Point(137, 82);
            tbModel.Name = "tbModel";
            tbModel.ReadOnly = true;
            tbModel.Size = new Size(201, 20);
            tbModel.TabIndex = 5;
            // tbSerial
            tbSerial.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbSerial.Location = new Point(137, 108);
            tbSerial.Name = "tbSerial";
            tbSerial.ReadOnly = true;
            tbSerial.Size = new Size(201, 20);
            tbSerial.TabIndex = 6;
            // tbDescription
            tbDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbDescription.Location = new Point(3, 134);
            tbDescription.Name = "tbDescription";
            tbDescription.ReadOnly = true;
            tbDescription.Size = new Size(335, 20);
            tbDescription.TabIndex = 7;
            // ilInstrument
            ilInstrument.ImageStream = (ImageListStreamer)resources.GetObject("ilInstrument.ImageStream");
            ilInstrument.TransparentColor = Color.Transparent;
            ilInstrument.Images.SetKeyName(0, "il_binder.png");
            ilInstrument.Images.SetKeyName(1, "il_giussani.png");
            ilInstrument.Images.SetKeyName(2, "il_giussani2.png");
            ilInstrument.Images.SetKeyName(3, "il_kaye.png");
            ilInstrument.Images.SetKeyName(4, "il_michell.png");
            ilInstrument.Images.SetKeyName(5, "il_wika.png");
            ilInstrument.Images.SetKeyName(6, "il_binder2.png");
            // ucRalriLixInstrument
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tbDescription);
            Controls.Add(tbSerial);
            Controls.Add(tbModel);
            Controls.Add(tbBrand);
            Controls.Add(cbType);
            Controls.Add(dtpFrom);
            Controls.Add(pbImage);
            Name = "ucCYNENIAInstrument";
            Size = new Size(346, 159);
            ((ISupportInitialize)pbImage).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
