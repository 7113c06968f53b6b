/*
 * Modal dialog that gathers acquisition settings: start date and time, a sampling period in days,
 * hours, minutes and seconds, an optional stop duration, and manual start, temperature start and
 * calibration flags. The constructor splits the incoming period across the four period boxes and
 * stores the device capability flags, which the Load handler then uses to show or hide the
 * matching controls. On OK, the handler rebuilds totals in seconds into the public fields and
 * closes with DialogResult.OK. If a period or stop box does not parse, it returns and the dialog
 * stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PressureDisk
{
    /// <summary>
    /// Tasto Start --> Finestra di settaggio parametri di acquisizione, dove è possibile uscire senza fare fause di parametri
    /// </summary>
    public partial class Start : Form
    {
        /// <summary>
        /// Costruttore della classe 
        /// </summary>
        /// <param name="LastRate">Numero di secondi con cui lanciare l'acquisizione</param>
        public Start(UInt32 LastRate, bool ShowAverages, bool can_stop, bool can_trigger, bool can_start_manually)
        {
            // Inizializza i componenti
            InitializeComponent();

            // Inizializza le variabili
            tbPDays.Text = (LastRate / 86400).ToString();
            // Each step keeps only the remainder for the next unit, e.g. 90061 gives 1 day, then
            // 3661 gives 1 hour, then 61 gives 1 minute, and 1 second is left.
            LastRate %= 86400;
            tbPHours.Text = (LastRate / 3600).ToString();
            LastRate %= 3600;
            tbPMinutes.Text = (LastRate / 60).ToString();
            LastRate %= 60;
            tbPSec.Text = LastRate.ToString();

            // Mostra le medie solo se richiesto
            lAP.Visible = nudAP.Visible = lAT.Visible = nudAT.Visible = ShowAverages;

            // Inizializza i parametri
            Calib = false;
            // Defaults for a cancelled dialog: the flags read false and TemperatureStart reads
            // NaN, while Starting, Period and Stop keep their type defaults.
            ManualStart = false;
            TemperatureStart = double.NaN;

            // Kept only so that Start_Load can apply them to control visibility once the form
            // loads.
            this.can_start_manually = can_start_manually;
            this.can_stop = can_stop;
            this.can_trigger = can_trigger;
        }

        private bool can_stop;
        private bool can_trigger;
        private bool can_start_manually;

        /// <summary>
        /// Runs after the constructor. The calibration box appears only if Shift alone is held at
        /// the moment the form loads.
        /// </summary>
        private void Start_Load(object sender, EventArgs e)
        {
            // Mostra i parametri in funzione delle caratteristiche del dispositivo
            gbStopAfter.Visible = can_stop;
            cTemperatureStart.Visible = can_trigger; tbTemperatureStart.Visible = can_trigger;
            cManualStart.Visible = can_start_manually;

            // Visualizza il parametro di calibrazione solo nel caso in cui premo Shift
            cCalib.Visible = (ModifierKeys == Keys.Shift);
        }

        /// <summary>
        /// Memorizza i parametri di acquisizione
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            // Prelevo la data e l'ora inserita dall'utente
            Starting = new DateTime(dtStartDate.Value.Year, dtStartDate.Value.Month, dtStartDate.Value.Day, dtStartTime.Value.Hour, dtStartTime.Value.Minute, dtStartTime.Value.Second);

            // Controllo e prelevo i valori periodici di acquisizione
            try
            {
                // An empty box is written back as "0" so it counts as zero. Text that is not a
                // non-negative integer within UInt32 range makes Convert.ToUInt32 throw, which
                // lands in the catch.
                if (tbPDays.Text.Length == 0) tbPDays.Text = "0";
                if (tbPHours.Text.Length == 0) tbPHours.Text = "0";
                if (tbPMinutes.Text.Length == 0) tbPMinutes.Text = "0";
                if (tbPSec.Text.Length == 0) tbPSec.Text = "0";
                Period = Convert.ToUInt32(tbPDays.Text) * 86400 + Convert.ToUInt32(tbPHours.Text) * 3600 + Convert.ToUInt32(tbPMinutes.Text) * 60 + Convert.ToUInt32(tbPSec.Text);
            }
            catch (Exception)
            {
                // Leaving without setting DialogResult keeps the dialog open for correction, but
                // Starting has already been overwritten.
                return;
            }

            // Controllo e prelevo i valori della fine acquisizione
            try
            {
                // Stop remains UInt32.MaxValue whenever the stop group is hidden, that is, when
                // the device reported can_stop as false.
                Stop = UInt32.MaxValue;
                if (gbStopAfter.Visible)
                {
                    if (tbSHours.Text.Length == 0) tbSHours.Text = "0";
                    if (tbSMinutes.Text.Length == 0) tbSMinutes.Text = "0";
                    if (tbSSec.Text.Length == 0) tbSSec.Text = "0";
                    // Total in seconds, e.g. 1 h, 30 min and 0 s give 3600 + 1800 + 0 = 5400.
                    Stop = Convert.ToUInt32(tbSHours.Text) * 3600 + Convert.ToUInt32(tbSMinutes.Text) * 60 + Convert.ToUInt32(tbSSec.Text);
                }
            }
            catch (Exception)
            {
                return;
            }

            // Prelevo gli altri settaggi
            ManualStart = cManualStart.Checked;

            // Reset on every OK, so an unchecked box gives NaN.
            TemperatureStart = double.NaN;
            if (cTemperatureStart.Checked)
            {
                // TryParse writes 0 to its out argument on failure, so NaN is restored explicitly
                // to keep unparsable text distinct from a real zero.
                if (!double.TryParse(tbTemperatureStart.Text, out TemperatureStart)) TemperatureStart = double.NaN;
            }

            // Read even when the box is hidden, in which case it keeps whatever state it was given
            // at initialization.
            Calib = cCalib.Checked;

            // Chiudi con esito positivo
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Variabili pubbliche
        /// </summary>
        public DateTime Starting;
        /// <summary>
        /// Acquisition period in seconds.
        /// </summary>
        public uint Period;
        /// <summary>
        /// Stop duration in seconds, or UInt32.MaxValue when no stop duration could be entered.
        /// </summary>
        public uint Stop;
        public bool ManualStart;
        /// <summary>
        /// NaN when the temperature start is unchecked or its text does not parse as a double.
        /// </summary>
        public double TemperatureStart;
        public bool Calib;
        #region Codice generato da Progettazione Windows Form

        /*====================================================================================================================
         * == COMPONENTS ======================================================================================================
         * ====================================================================================================================*/

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Variabili designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Start));
            this.btnClose = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.gbStart = new System.Windows.Forms.GroupBox();
            this.lStart = new System.Windows.Forms.Label();
            this.dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.gbStep = new System.Windows.Forms.GroupBox();
            this.tbPDays = new System.Windows.Forms.TextBox();
            this.tbPSec = new System.Windows.Forms.TextBox();
            this.tbPMinutes = new System.Windows.Forms.TextBox();
            this.tbPHours = new System.Windows.Forms.TextBox();
            this.lStep = new System.Windows.Forms.Label();
            this.lPSeconds = new System.Windows.Forms.Label();
            this.lPMinutes = new System.Windows.Forms.Label();
            this.lPHour = new System.Windows.Forms.Label();
            this.lPDay = new System.Windows.Forms.Label();
            this.nudAP = new System.Windows.Forms.NumericUpDown();
            this.nudAT = new System.Windows.Forms.NumericUpDown();
            this.gbStopAfter = new System.Windows.Forms.GroupBox();
            this.tbSSec = new System.Windows.Forms.TextBox();
            this.tbSMinutes = new System.Windows.Forms.TextBox();
            this.tbSHours = new System.Windows.Forms.TextBox();
            this.lSSeconds = new System.Windows.Forms.Label();
            this.lSMinutes = new System.Windows.Forms.Label();
            this.lSHour = new System.Windows.Forms.Label();
            this.cManualStart = new System.Windows.Forms.CheckBox();
            this.lAT = new System.Windows.Forms.Label();
            this.lAP = new System.Windows.Forms.Label();
            this.cTemperatureStart = new System.Windows.Forms.CheckBox();
            this.tbTemperatureStart = new System.Windows.Forms.TextBox();
            this.cCalib = new System.Windows.Forms.CheckBox();
            this.gbStart.SuspendLayout();
            this.gbStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAT)).BeginInit();
            this.gbStopAfter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnClose.Image = global::PressureDisk.Properties.Resources.cross;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // bOk
            // 
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.BackColor = System.Drawing.Color.Transparent;
            this.bOk.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bOk.FlatAppearance.BorderSize = 0;
            this.bOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bOk.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.bOk.Image = global::PressureDisk.Properties.Resources.check;
            this.bOk.Name = "bOk";
            this.bOk.UseVisualStyleBackColor = false;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // gbStart
            // 
            this.gbStart.Controls.Add(this.lStart);
            this.gbStart.Controls.Add(this.dtStartTime);
            this.gbStart.Controls.Add(this.dtStartDate);
            resources.ApplyResources(this.gbStart, "gbStart");
            this.gbStart.Name = "gbStart";
            this.gbStart.TabStop = false;
            // 
            // lStart
            // 
            resources.ApplyResources(this.lStart, "lStart");
            this.lStart.ForeColor = System.Drawing.Color.Black;
            this.lStart.Name = "lStart";
            // 
            // dtStartTime
            // 
            resources.ApplyResources(this.dtStartTime, "dtStartTime");
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            // 
            // dtStartDate
            // 
            this.dtStartDate.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            this.dtStartDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(226)))));
            resources.ApplyResources(this.dtStartDate, "dtStartDate");
            this.dtStartDate.Name = "dtStartDate";
            // 
            // gbStep
            // 
            this.gbStep.Controls.Add(this.tbPDays);
            this.gbStep.Controls.Add(this.tbPSec);
            this.gbStep.Controls.Add(this.tbPMinutes);
            this.gbStep.Controls.Add(this.tbPHours);
            this.gbStep.Controls.Add(this.lStep);
            this.gbStep.Controls.Add(this.lPSeconds);
            this.gbStep.Controls.Add(this.lPMinutes);
            this.gbStep.Controls.Add(this.lPHour);
            this.gbStep.Controls.Add(this.lPDay);
            resources.ApplyResources(this.gbStep, "gbStep");
            this.gbStep.Name = "gbStep";
            this.gbStep.TabStop = false;
            // 
            // tbPDays
            // 
            this.tbPDays.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbPDays, "tbPDays");
            this.tbPDays.Name = "tbPDays";
            // 
            // tbPSec
            // 
            this.tbPSec.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbPSec, "tbPSec");
            this.tbPSec.Name = "tbPSec";
            // 
            // tbPMinutes
            // 
            this.tbPMinutes.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbPMinutes, "tbPMinutes");
            this.tbPMinutes.Name = "tbPMinutes";
            // 
            // tbPHours
            // 
            this.tbPHours.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbPHours, "tbPHours");
            this.tbPHours.Name = "tbPHours";
            // 
            // lStep
            // 
            resources.ApplyResources(this.lStep, "lStep");
            this.lStep.ForeColor = System.Drawing.Color.Black;
            this.lStep.Name = "lStep";
            // 
            // lPSeconds
            // 
            resources.ApplyResources(this.lPSeconds, "lPSeconds");
            this.lPSeconds.Name = "lPSeconds";
            // 
            // lPMinutes
            // 
            resources.ApplyResources(this.lPMinutes, "lPMinutes");
            this.lPMinutes.Name = "lPMinutes";
            // 
            // lPHour
            // 
            resources.ApplyResources(this.lPHour, "lPHour");
            this.lPHour.Name = "lPHour";
            // 
            // lPDay
            // 
            resources.ApplyResources(this.lPDay, "lPDay");
            this.lPDay.Name = "lPDay";
            // 
            // nudAP
            // 
            resources.ApplyResources(this.nudAP, "nudAP");
            this.nudAP.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudAP.Name = "nudAP";
            this.nudAP.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // nudAT
            // 
            resources.ApplyResources(this.nudAT, "nudAT");
            this.nudAT.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudAT.Name = "nudAT";
            this.nudAT.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // gbStopAfter
            // 
            this.gbStopAfter.Controls.Add(this.tbSSec);
            this.gbStopAfter.Controls.Add(this.tbSMinutes);
            this.gbStopAfter.Controls.Add(this.tbSHours);
            this.gbStopAfter.Controls.Add(this.lSSeconds);
            this.gbStopAfter.Controls.Add(this.lSMinutes);
            this.gbStopAfter.Controls.Add(this.lSHour);
            resources.ApplyResources(this.gbStopAfter, "gbStopAfter");
            this.gbStopAfter.Name = "gbStopAfter";
            this.gbStopAfter.TabStop = false;
            // 
            // tbSSec
            // 
            this.tbSSec.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbSSec, "tbSSec");
            this.tbSSec.Name = "tbSSec";
            // 
            // tbSMinutes
            // 
            this.tbSMinutes.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbSMinutes, "tbSMinutes");
            this.tbSMinutes.Name = "tbSMinutes";
            // 
            // tbSHours
            // 
            this.tbSHours.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tbSHours, "tbSHours");
            this.tbSHours.Name = "tbSHours";
            // 
            // lSSeconds
            // 
            resources.ApplyResources(this.lSSeconds, "lSSeconds");
            this.lSSeconds.Name = "lSSeconds";
            // 
            // lSMinutes
            // 
            resources.ApplyResources(this.lSMinutes, "lSMinutes");
            this.lSMinutes.Name = "lSMinutes";
            // 
            // lSHour
            // 
            resources.ApplyResources(this.lSHour, "lSHour");
            this.lSHour.Name = "lSHour";
            // 
            // cManualStart
            // 
            resources.ApplyResources(this.cManualStart, "cManualStart");
            this.cManualStart.Name = "cManualStart";
            this.cManualStart.UseVisualStyleBackColor = true;
            // 
            // lAT
            // 
            resources.ApplyResources(this.lAT, "lAT");
            this.lAT.Name = "lAT";
            // 
            // lAP
            // 
            resources.ApplyResources(this.lAP, "lAP");
            this.lAP.Name = "lAP";
            // 
            // cTemperatureStart
            // 
            resources.ApplyResources(this.cTemperatureStart, "cTemperatureStart");
            this.cTemperatureStart.Name = "cTemperatureStart";
            this.cTemperatureStart.UseVisualStyleBackColor = true;
            // 
            // tbTemperatureStart
            // 
            resources.ApplyResources(this.tbTemperatureStart, "tbTemperatureStart");
            this.tbTemperatureStart.Name = "tbTemperatureStart";
            // 
            // cCalib
            // 
            resources.ApplyResources(this.cCalib, "cCalib");
            this.cCalib.Name = "cCalib";
            this.cCalib.UseVisualStyleBackColor = true;
            // 
            // Start
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(241)))));
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cCalib);
            this.Controls.Add(this.tbTemperatureStart);
            this.Controls.Add(this.cTemperatureStart);
            this.Controls.Add(this.lAP);
            this.Controls.Add(this.lAT);
            this.Controls.Add(this.cManualStart);
            this.Controls.Add(this.nudAP);
            this.Controls.Add(this.gbStopAfter);
            this.Controls.Add(this.nudAT);
            this.Controls.Add(this.gbStep);
            this.Controls.Add(this.gbStart);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Start";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Start_Load);
            this.gbStart.ResumeLayout(false);
            this.gbStart.PerformLayout();
            this.gbStep.ResumeLayout(false);
            this.gbStep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAT)).EndInit();
            this.gbStopAfter.ResumeLayout(false);
            this.gbStopAfter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Set as the form's CancelButton with DialogResult.Cancel, so clicking it or pressing
        /// Escape closes the dialog without running bOk_Click.
        /// </summary>
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.GroupBox gbStart;
        private System.Windows.Forms.Label lStart;
        private System.Windows.Forms.DateTimePicker dtStartTime;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.GroupBox gbStep;
        private System.Windows.Forms.Label lStep;
        private System.Windows.Forms.Label lPSeconds;
        private System.Windows.Forms.TextBox tbPSec;
        private System.Windows.Forms.Label lPMinutes;
        private System.Windows.Forms.TextBox tbPMinutes;
        private System.Windows.Forms.Label lPHour;
        private System.Windows.Forms.TextBox tbPHours;
        private System.Windows.Forms.TextBox tbPDays;
        private System.Windows.Forms.Label lPDay;
        private System.Windows.Forms.GroupBox gbStopAfter;
        private System.Windows.Forms.TextBox tbSSec;
        private System.Windows.Forms.TextBox tbSMinutes;
        private System.Windows.Forms.TextBox tbSHours;
        private System.Windows.Forms.Label lSSeconds;
        private System.Windows.Forms.Label lSMinutes;
        private System.Windows.Forms.Label lSHour;
        /// <summary>
        /// Public so the caller can read them directly after the dialog closes. The designer limits
        /// them to 0 through 255, with starting values 2 and 3, and they are shown only when
        /// ShowAverages is true.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nudAP;
        public System.Windows.Forms.NumericUpDown nudAT;
        private System.Windows.Forms.CheckBox cManualStart;
        private System.Windows.Forms.Label lAT;
        private System.Windows.Forms.Label lAP;
        private System.Windows.Forms.TextBox tbTemperatureStart;
        private System.Windows.Forms.CheckBox cTemperatureStart;
        private CheckBox cCalib;
    }
}
