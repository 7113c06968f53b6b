/*
 * Fills the calibration form from a connected device and from the last certificate saved for its
 * serial, and can also run a pressure calibration without user input. The constructor stores the
 * device and process log and restores the instruments, references and operator chosen in settings.
 * It then calls UpdateDeviceData, which copies coefficients, serial digits, mission state, memory
 * use and the diagnostic extremes into the controls, leaving the min/max panel to
 * UpdateDiagnostic. Next it builds the pressure-versus-temperature matrix and up to ten
 * temperature rows from the certificate. Calibration_Load runs later, when the form loads: it
 * copies folder, template and technician settings into the form and, when a process log was given,
 * calibrates, saves and closes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;

namespace PressureDisk
{
    public partial class Calibration : Form
    {
        
        #region methods

        #region update fields

        /// <summary>
        /// Shows the recorded extremes and thresholds as raw counts and as Celsius from
        /// PDD.countsToCelsius, formatted "##0.00" so 5.3 becomes "5.30" and 0.5 becomes "0.50". A
        /// null or invalid diagnostic only disables bReset; every other box keeps the text it
        /// already had.
        /// </summary>
        private void UpdateDiagnostic(DIAGNOSTIC diagnostic)
        {
            if (diagnostic != null && diagnostic.isValid())
            {
                tbAbsoluteMaxCounts.Text = diagnostic.getMaximum().ToString();
                tbAbsoluteMaxCelsius.Text = PDD.countsToCelsius(diagnostic.getMaximum()).ToString("##0.00");
                // Alarm colours are only ever set here, never cleared, so once a maximum or
                // minimum alarm colours the boxes they stay coloured for the life of the form.
                if (diagnostic.MaximumAlarm())
                {
                    tbAbsoluteMaxCelsius.BackColor = Color.LightSalmon;
                    tbAbsoluteMaxCounts.BackColor = Color.LightSalmon;
                }
                uint s = diagnostic.getSecAboveMaximum();
                // The seconds counter becomes a TimeSpan so it reads as days and clock time, e.g.
                // 90061 s gives "1.01:01:01" and 3725 s gives "01:02:05".
                tbMaxTime.Text = new TimeSpan((long)s * TimeSpan.TicksPerSecond).ToString();

                tbMaxThresholdCounts.Text = diagnostic.getMaximumThreshold().ToString();
                tbMaxThresholdCelsius.Text = PDD.countsToCelsius(diagnostic.getMaximumThreshold()).ToString("##0.00");

                tbMinThresholdCounts.Text = diagnostic.getMinimumThreshold().ToString();
                tbMinThresholdCelsius.Text = PDD.countsToCelsius(diagnostic.getMinimumThreshold()).ToString("##0.00");
                // The same variable is reused for the time spent below the minimum threshold,
                // shown the same way as the time above the maximum.
                s = diagnostic.getSecBelowMinimum();
                tbMinTime.Text = new TimeSpan((long)s * TimeSpan.TicksPerSecond).ToString();

                tbAbsoluteMinCounts.Text = diagnostic.getMinimum().ToString();
                tbAbsoluteMinCelsius.Text = PDD.countsToCelsius(diagnostic.getMinimum()).ToString("##0.00");
                if (diagnostic.MinimumAlarm())
                {
                    tbAbsoluteMinCelsius.BackColor = Color.LightBlue;
                    tbAbsoluteMinCounts.BackColor = Color.LightBlue;
                }
            }
            else
            {
                bReset.Enabled = false;
            }
        }

        /// <summary>
        /// Copies every device value the form shows into its controls. Does nothing when PDD is
        /// null. Pirani fields are filled only for Pirani devices, and the diagnostic panel is
        /// filled through UpdateDiagnostic.
        /// </summary>
        private void UpdateDeviceData()
        {
            if (PDD != null)
            {
                tbRC0.Text = PDD.rc0.ToString();
                tbRC1.Text = PDD.rc1.ToString();
                tbRC2.Text = PDD.rc2.ToString();
                tbRC3.Text = PDD.rc3.ToString();
                tbA0.Text = PDD.A0.ToString();
                tbA1.Text = PDD.A1.ToString();
                tbA2.Text = PDD.A2.ToString();
                tbA3.Text = PDD.A3.ToString();
                tbB0.Text = PDD.B0.ToString();
                tbB1.Text = PDD.B1.ToString();
                tbB2.Text = PDD.B2.ToString();
                tbC0.Text = PDD.C0.ToString();
                tbC1.Text = PDD.C1.ToString();

                // The four NTC coefficients and the two resistors are shown as stored, with
                // default float formatting.
                tbA.Text = PDD.ntcA.ToString();
                tbB.Text = PDD.ntcB.ToString();
                tbC.Text = PDD.ntcC.ToString();
                tbD.Text = PDD.ntcD.ToString();
                tbPR.Text = PDD.parallelResistor.ToString();
                tbCR.Text = PDD.comparisonResistor.ToString();
                tbDescription.Text = PDD.E2description;

                // The serial is split into decimal digit fields: the billions digit, then five
                // single digits, then the last four digits padded to four places. For 1234567890
                // this gives SR "1", SM "2", SF "3", ST "4", SE "5", SL "6" and SSSSS "7890". A
                // serial of 5 gives zeros in all the single-digit boxes and "0005".
                UInt32 cal = PDD.E2serial;
                tbSR.Text = (cal / 1000000000).ToString();
                tbSM.Text = ((cal % 1000000000) / 100000000).ToString();
                tbSF.Text = ((cal % 100000000) / 10000000).ToString();
                tbST.Text = ((cal % 10000000) / 1000000).ToString();
                tbSE.Text = ((cal % 1000000) / 100000).ToString();
                tbSL.Text = ((cal % 100000) / 10000).ToString();
                tbSSSSS.Text = (cal % 10000).ToString("0000");

                // A DateTimePicker throws ArgumentOutOfRangeException when Value is outside its
                // MinDate..MaxDate, so the stored dates must lie in that range.
                dtpCalibrationDate.Value = PDD.E2Calibration;
                dtpCalibrationDateExpiry.Value = PDD.E2Expiry;

                UpdateDiagnostic(PDD.getDIAGNOSTIC());

                // The model is shown as four hex digits, e.g. 0x1A2 as "01A2". The same value is
                // tested bit by bit further down for battery measurement, high speed and float
                // counts.
                tbModel.Text = PDD.model.ToString("X4");
                tbVersion.Text = PDD.Version;
                tbFlash.Text = PDD.flashSize.ToString();
                tbE2Rom.Text = PDD.e2romSize.ToString();

                tbType.Text = PDD.ToString();
                cbQuartzed.Checked = PDD.IsQuarzed;
                cbTrigger.Checked = PDD.Mission.can_trigger;
                cbStop.Checked = PDD.Mission.can_stop;
                cbMeasureBattery.Checked = ((PDD.model & PressureDiskDevice.BATTERY_MEASURE) != 0);
                cbHiSpeed.Checked = ((PDD.model & PressureDiskDevice.HI_SPEED) != 0);
                cbFloatPrecision.Checked = ((PDD.model & PressureDiskDevice.FLOAT_COUNT) != 0);
                cbManualStart.Checked = PDD.Mission.can_start_manually;
                cbCanRecover.Checked = PDD.can_recover;
                cbRecoverable.Checked = PDD.recover_available;
                // Checked when the serial maps to a PT sensor or when the parallel resistor is
                // exactly 0.0.
                cPT2K.Checked = (PressureDiskDevice.sensorFromSerial(PDD.serial) == PressureDiskDevice.SENSOR.PT) || (PDD.parallelResistor == 0.0f);

                tbMissionEpoch.Text = PDD.Mission.epoch.ToString();
                tbMissionStartSeconds.Text = PDD.Mission.start.ToString();
                // Mission start, next and time are seconds counted from Mission.epoch. Both the
                // raw seconds and the resulting date are shown, e.g. epoch plus 3600 is one hour
                // after epoch.
                tbMissionStartDateTime.Text = PDD.Mission.epoch.AddSeconds(PDD.Mission.start).ToString();
                tbMissionPeriod.Text = PDD.Mission.period.ToString();
                tbMissionAverages.Text = PDD.Mission.averages.ToString();
                tbMissionNext.Text = PDD.Mission.epoch.AddSeconds(PDD.Mission.next).ToString();
                tbMissionCheckPeriod.Text = PDD.Mission.checkPeriod.ToString();
                tbMissionCheckTrigger.Text = PDD.Mission.checkTrigger.ToString();
                tbDTime.Text = PDD.Mission.time.ToString();
                // Gives the same instant as epoch plus Mission.time seconds, shown as the device's
                // current time.
                tbDNow.Text = new DateTime(PDD.Mission.epoch.Ticks).AddSeconds(PDD.Mission.time).ToString();

                // Each mission checkbox reflects one bit of Mission.flags, so several can be
                // checked at once.
                cMissionStarted.Checked = ((PDD.Mission.flags & PressureDiskDevice.XMR_FLAGS.IS_STARTED) != 0);
                cMissionStopped.Checked = ((PDD.Mission.flags & PressureDiskDevice.XMR_FLAGS.IS_STOPPED) != 0);
                cMissionMemFull.Checked = ((PDD.Mission.flags & PressureDiskDevice.XMR_FLAGS.IS_MEM_FULL) != 0);
                cMissionManualStart.Checked = ((PDD.Mission.flags & PressureDiskDevice.XMR_FLAGS.IS_MANUAL_START) != 0);
                cMissionRadio.Checked = ((PDD.Mission.flags & PressureDiskDevice.XMR_FLAGS.HAS_RADIO) != 0);
                cMissionStartAbove.Checked = ((PDD.Mission.flags & PressureDiskDevice.XMR_FLAGS.START_ABOVE) != 0);
                cMissionStartBelow.Checked = ((PDD.Mission.flags & PressureDiskDevice.XMR_FLAGS.START_BELOW) != 0);

                // Capacity is taken as flashSize / 4 acquisitions, and its duration is that count
                // times the mission period in seconds. With flashSize 65536 and period 60, that is
                // 16384 acquisitions and 983040 s, shown as "11.09:04:00".
                tbMemoryMaxAcq.Text = (PDD.flashSize / 4).ToString();
                TimeSpan ts = new TimeSpan(TimeSpan.TicksPerSecond * (PDD.flashSize / 4) * PDD.Mission.period);
                tbMemoryMaxAcqLength.Text = ts.ToString();

                tbMemoryTotalAcq.Text = PDD.totalAcq.ToString();
                ts = new TimeSpan(TimeSpan.TicksPerSecond * (PDD.totalAcq) * PDD.Mission.period);
                tbMemoryTotalAcqLength.Text = ts.ToString();

                // Remaining acquisitions are capacity minus totalAcq, and their duration uses the
                // same period multiplication as above.
                tbMemoryRemainingAcq.Text = (PDD.flashSize / 4 - PDD.totalAcq).ToString();
                ts = new TimeSpan(TimeSpan.TicksPerSecond * (PDD.flashSize / 4 - PDD.totalAcq) * PDD.Mission.period);
                tbMemoryRemainingAcqLength.Text = ts.ToString();

                // Fill level in whole percent, rounded down by integer division, e.g. 4096 of
                // 16384 gives 25. It is capped at 100, so 20000 of 16384 (122) shows as 100,
                // because ProgressBar.Value throws above its Maximum.
                uint percentage = PDD.totalAcq * 100 / (uint)(PDD.flashSize / 4);
                if (percentage > 100) percentage = 100;
                if (percentage < 0) percentage = 0;
                pbMemory.Value = (int)percentage;

                // Humidity devices get a tolerance slider up to 100 in steps of 1, and pressure
                // devices one up to 7500 in steps of 100. The tolerance label later shows twice
                // the slider value.
                if (PDD.isHumyDisk)
                {
                    tbPressureTollerance.Maximum = 100;
                    tbPressureTollerance.SmallChange = 1; 
                }
                else
                {
                    tbPressureTollerance.Maximum = 7500;
                    tbPressureTollerance.SmallChange = 100;
                }

                // The Pirani boxes are written only for Pirani devices; for others they keep
                // whatever text they had.
                if(PDD.isPirani)
                {
                    tbRefTemp.Text = PDD.piraniCalibration.Ref_20deg.ToString();
                    tbRefPres.Text = PDD.piraniCalibration.Pirani_20deg.ToString();
                    tbCoverDeg.Text = PDD.piraniCalibration.cont_per_deg.ToString();
                    tbP0.Text = PDD.piraniCalibration.p0.ToString();
                    tbP1.Text = PDD.piraniCalibration.p1.ToString();
                    tbP2.Text = PDD.piraniCalibration.p2.ToString();
                    tbP3.Text = PDD.piraniCalibration.p3.ToString();
                    tbP4.Text = PDD.piraniCalibration.p4.ToString();
                    tbLps0.Text = PDD.piraniCalibration.lps0.ToString();
                    tbLps1.Text = PDD.piraniCalibration.lps1.ToString();
                    tbLps2.Text = PDD.piraniCalibration.lps2.ToString();
                    tbLps3.Text = PDD.piraniCalibration.lps3.ToString();
                    tbPirA0.Text = PDD.piraniCalibration.a0.ToString();
                    tbPirA1.Text = PDD.piraniCalibration.a1.ToString();
                    tbPirA2.Text = PDD.piraniCalibration.a2.ToString();
                    tbPirA3.Text = PDD.piraniCalibration.a3.ToString();
                }

            }
        }

        #endregion 

        /// <summary>
        /// Built once per form, as the common application data folder plus the product name. It is
        /// the same path that Calibration_Load uses as the default certificate folder.
        /// </summary>
        private string MissionDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar + System.Windows.Forms.Application.ProductName;

        private float PRESSURE_TOLLERANCE = 500;

       private StringBuilder TRSB = null;
       private StringBuilder HRSB = null;
       private StringBuilder CMSB = null;
       private StringBuilder TMSB = null;
       private bool savexmlc = false;
       bool BatteryServing = false;
       double BatteryMax = Double.NaN;
       double BatteryMin = Double.NaN;

        /// <summary>
        /// Order matters here. The device and log are stored first, InitializeComponent creates the
        /// controls, the saved selections are restored, the device fields are filled, and then the
        /// certificate data and derived values are loaded.
        /// </summary>
        public Calibration(PressureDiskDevice PDD, PressureCalib.Process.PROCESSLOG ProcessLog)
        {
            this.PDD = PDD;
            this.ProcessLog = ProcessLog;
            PDC = null;
            // InitializeComponent must run before the ucCYNENIA controls below are used. The
            // instrument fields are cleared again after it, so any value it left behind is
            // dropped.
            InitializeComponent();
            CYNENIATemperatureInstrument = null;
            CYNENIATemperatureReference = null;
            CYNENIAPressureInstrument = null;
            CYNENIAPressureReference = null;
            CYNENIAHumidityInstrument = null;
            CYNENIAHumidityReference = null;
            CYNENIAOperator = null;
            // A setting of -1 means nothing was chosen, so that field stays null. Otherwise the
            // item is looked up and shown in its matching user control. All seven lookups share
            // one try, so an exception skips every lookup after it; if the pressure instrument
            // throws, the humidity and operator fields stay null, and the error is discarded.
            try
            {
                if (Properties.Settings.Default.CYNENIATemperatureInstrument != -1)
                {
                    CYNENIATemperatureInstrument = RalriLix.CYNENIA.getInstrument(Properties.Settings.Default.CYNENIATemperatureInstrument);
                    ucCYNENIATemperatureInstrument.Set(CYNENIATemperatureInstrument);
                }
                if (Properties.Settings.Default.CYNENIATemperatureReference != -1)
                {
                    CYNENIATemperatureReference = RalriLix.CYNENIA.getReference(Properties.Settings.Default.CYNENIATemperatureReference);
                    ucCYNENIATemperatureReference.Set(CYNENIATemperatureReference);
                }
                if (Properties.Settings.Default.CYNENIAPressureInstrument != -1)
                {
                    CYNENIAPressureInstrument = RalriLix.CYNENIA.getInstrument(Properties.Settings.Default.CYNENIAPressureInstrument);
                    ucCYNENIAPressureInstrument.Set(CYNENIAPressureInstrument);
                }
                if (Properties.Settings.Default.CYNENIAPressureReference != -1)
                {
                    CYNENIAPressureReference = RalriLix.CYNENIA.getReference(Properties.Settings.Default.CYNENIAPressureReference);
                    ucCYNENIAPressureReference.Set(CYNENIAPressureReference);
                }
                if (Properties.Settings.Default.CYNENIAHumidityInstrument != -1)
                {
                    CYNENIAHumidityInstrument = RalriLix.CYNENIA.getInstrument(Properties.Settings.Default.CYNENIAHumidityInstrument);
                    ucCYNENIAHumidityInstrument.Set(CYNENIAHumidityInstrument);
                }
                if (Properties.Settings.Default.CYNENIAHumidityReference != -1)
                {
                    CYNENIAHumidityReference = RalriLix.CYNENIA.getReference(Properties.Settings.Default.CYNENIAHumidityReference);
                    ucCYNENIAHumidityReference.Set(CYNENIAHumidityReference);
                }
                if (Properties.Settings.Default.CYNENIAOperator != -1)
                {
                    CYNENIAOperator = RalriLix.CYNENIA.getOperator(Properties.Settings.Default.CYNENIAOperator);
                    ucCYNENIAOperator1.Set(CYNENIAOperator);
                }
            }
            catch (Exception) { }
            // TBCC starts out pointing at the counts box of the first temperature row.
            TBCC=tbCC0;
            // Device fields are filled before the certificate is read, so the boxes and slider
            // ranges set there are in place for the calculations at the end of the constructor.
            UpdateDeviceData();

            BindingSource source = new BindingSource();
            // Loads the last certificate saved for this serial from the certificate folder; when
            // none is found, an empty certificate for the serial is used.
            PDC = PressureDiskCertificate.Last(Properties.Settings.Default.CertificateSaveFolder, PDD.serial);
            if (PDC == null)
                PDC = new PressureDiskCertificate(PDD.serial);
            // The matrix always has 8 rows. Row 0 holds the set points in columns 1-5, rows 1-5
            // hold a temperature in column 0 and counts in columns 1-5, and the last two rows are
            // NaN. Saved points are restored only when there are exactly 25 (5 temperatures by 5
            // set points); any other count gives the defaults.
            if (PDC.PressurePoints.Count != 25)
            {
                if (PDD.isHumyDisk)
                {
                    // Humidity defaults use set points 0, 30, 50, 80 and temperatures 30, 60, 80,
                    // with two blank rows so there are 6 rows before the common two below.
                    source.Add(new MatrixRow(0, 30, 50, 80, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(30, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(60, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(80, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                }
                else
                {
                    // Pressure defaults use set points 10000 to 400000 and the five temperatures
                    // 30, 60, 90, 121 and 135.
                    source.Add(new MatrixRow(0, 10000, 100000, 200000, 300000, 400000, double.NaN));
                    source.Add(new MatrixRow(30, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(60, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(90, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(121, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                    source.Add(new MatrixRow(135, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));

                }
                // Added in both default branches, padding the matrix to 8 rows.
                source.Add(new MatrixRow(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                source.Add(new MatrixRow(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
            }
            else
            {
                // Point index is 5 × (temperature row - 1) + (column - 1), so PressurePoints[7]
                // lands in the second temperature row, column 3. The header row takes its set
                // points from the first five points only.
                source.Add(new MatrixRow(0, PDC.PressurePoints[0].Pressure, PDC.PressurePoints[1].Pressure, PDC.PressurePoints[2].Pressure, PDC.PressurePoints[3].Pressure, PDC.PressurePoints[4].Pressure, double.NaN));
                source.Add(new MatrixRow(PDC.PressurePoints[0].Temperature, PDC.PressurePoints[0].Counts, PDC.PressurePoints[1].Counts, PDC.PressurePoints[2].Counts, PDC.PressurePoints[3].Counts, PDC.PressurePoints[4].Counts, double.NaN));
                source.Add(new MatrixRow(PDC.PressurePoints[5].Temperature, PDC.PressurePoints[5].Counts, PDC.PressurePoints[6].Counts, PDC.PressurePoints[7].Counts, PDC.PressurePoints[8].Counts, PDC.PressurePoints[9].Counts, double.NaN));
                source.Add(new MatrixRow(PDC.PressurePoints[10].Temperature, PDC.PressurePoints[10].Counts, PDC.PressurePoints[11].Counts, PDC.PressurePoints[12].Counts, PDC.PressurePoints[13].Counts, PDC.PressurePoints[14].Counts, double.NaN));
                source.Add(new MatrixRow(PDC.PressurePoints[15].Temperature, PDC.PressurePoints[15].Counts, PDC.PressurePoints[16].Counts, PDC.PressurePoints[17].Counts, PDC.PressurePoints[18].Counts, PDC.PressurePoints[19].Counts, double.NaN));
                source.Add(new MatrixRow(PDC.PressurePoints[20].Temperature, PDC.PressurePoints[20].Counts, PDC.PressurePoints[21].Counts, PDC.PressurePoints[22].Counts, PDC.PressurePoints[23].Counts, PDC.PressurePoints[24].Counts, double.NaN));
                source.Add(new MatrixRow(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
                source.Add(new MatrixRow(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
            }

            dgvPressureVsTemperature.AutoSize = true;
            // The grid builds its columns from MatrixRow. Column 0 holds temperatures and columns
            // 1-6 hold set points, so only those six headers are renamed for humidity.
            dgvPressureVsTemperature.DataSource = source;
            if (PDD.isHumyDisk)
            {
                dgvPressureVsTemperature.Columns[1].HeaderText = "Humidity0";
                dgvPressureVsTemperature.Columns[2].HeaderText = "Humidity1";
                dgvPressureVsTemperature.Columns[3].HeaderText = "Humidity2";
                dgvPressureVsTemperature.Columns[4].HeaderText = "Humidity3";
                dgvPressureVsTemperature.Columns[5].HeaderText = "Humidity4";
                dgvPressureVsTemperature.Columns[6].HeaderText = "Humidity5";
                bDefault.Text = "Default NTC - Quartz - Default Humidity";
            }
            else
            {
                // Temperature rows are filled only for non-humidity devices. Only indices 0-9 have
                // boxes, so any point past the tenth is ignored. Each row shows calibrated,
                // measured and reference values, counts and the time of the point.
                for (int i = 0; i < PDC.TemperaturePoints.Count; ++i)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                tbTC0.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM0.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR0.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC0.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT0.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 1:
                            {
                                tbTC1.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM1.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR1.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC1.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT1.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 2:
                            {
                                tbTC2.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM2.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR2.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC2.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT2.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 3:
                            {
                                tbTC3.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM3.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR3.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC3.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT3.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 4:
                            {
                                tbTC4.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM4.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR4.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC4.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT4.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 5:
                            {
                                tbTC5.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM5.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR5.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC5.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT5.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 6:
                            {
                                tbTC6.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM6.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR6.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC6.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT6.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 7:
                            {
                                tbTC7.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM7.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR7.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC7.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT7.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 8:
                            {
                                tbTC8.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM8.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR8.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC8.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT8.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                        case 9:
                            {
                                tbTC9.Text = PDC.TemperaturePoints[i].Calibrated.ToString();
                                tbTM9.Text = PDC.TemperaturePoints[i].Measured.ToString();
                                tbTR9.Text = PDC.TemperaturePoints[i].Temperature.ToString();
                                tbCC9.Text = PDC.TemperaturePoints[i].Counts.ToString();
                                dtpT9.Value = PDC.TemperaturePoints[i].When;
                                break;
                            }
                    }
                }
            }
            // These run only after the device and certificate data are in the controls, since they
            // read those values.
            TempTypeButtons();
            CalcPrecision();
            // The label shows twice the slider value, e.g. a slider at 500 shows "1000".
            lPressureTolleranceValue.Text = (tbPressureTollerance.Value * 2).ToString();
            CalcPressureTollerance();
            tbOfficePath.Text = GetSofficePath();
        }

        /// <summary>
        /// Runs when the form loads, after the constructor. It copies settings into the form, runs
        /// the unattended path when a process log was given, then fills the product codes and the
        /// template list.
        /// </summary>
        private void Calibration_Load(object sender, EventArgs e)
        {
            tbTemperatureSeparation.Text = Properties.Settings.Default.TemperatureSeparation.ToString();
            tbTemperatureSystem.Text = Properties.Settings.Default.TemperatureSystem;
            tbTemperatureReference.Text = Properties.Settings.Default.TemperatureReference;
            tbTemperatureSIT.Text = Properties.Settings.Default.TemperatureSIT;
            tbPressureSystem.Text = Properties.Settings.Default.PressureSystem;
            tbPressureReference.Text = Properties.Settings.Default.PressureReference;
            tbPressureSIT.Text = Properties.Settings.Default.PressureSIT;
            tbTechnician.Text = Properties.Settings.Default.Technician;
            String CTemplate = Properties.Settings.Default.CertificateTemplate;
            // An empty or missing template path falls back to Certificate.ods in the current
            // working directory, which is not necessarily the program's folder.
            if (CTemplate.Equals(String.Empty) || !File.Exists(CTemplate))
                CTemplate = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "Certificate.ods";
            tbCTemplate.Text = CTemplate;
            tbHumiditySystem.Text = Properties.Settings.Default.HumiditySystem;
            tbHumidityReference.Text = Properties.Settings.Default.HumidityReference;
            tbHumiditySIT.Text = Properties.Settings.Default.HumiditySIT;
            CTemplate = Properties.Settings.Default.CertificateHumidityTemplate;
            // The humidity template falls back the same way, to CertificateH.ods.
            if (CTemplate.Equals(String.Empty) || !File.Exists(CTemplate))
                CTemplate = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "CertificateH.ods";
            tbCHumidityTemplate.Text = CTemplate;
            // An empty certificate folder is replaced with the common application data path in
            // memory only; Save is not called in this method.
            if (Properties.Settings.Default.CertificateSaveFolder.Equals(String.Empty))
                Properties.Settings.Default.CertificateSaveFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + Application.ProductName;
            tbTemplatePath.Text = Properties.Settings.Default.TemplatePath;
            tbXMLCertificateFolder.Text = Properties.Settings.Default.XMLCertificatePath;
            tbCertificateFolder.Text = Properties.Settings.Default.CertificateSaveFolder;
            tbProductCodes.Text = Properties.Settings.Default.ProductCodesPath;
            tbProductImages.Text = Properties.Settings.Default.ProductImagesPath;
            if (PDD.isHumyDisk)
            {
                // Humidity devices reuse the pressure tab, with the tab and group titles renamed.
                tpPressure.Text = "Humidity";
                gbPressureParameters.Text = "Parameters (%RH)";
                // On humidity devices these header cells are overwritten with the set points, as
                // numbers: the cells are bound to double columns.
                dgvPressureVsTemperature.Rows[0].Cells[1].Value = 30d;
                dgvPressureVsTemperature.Rows[0].Cells[2].Value = 50d;
                dgvPressureVsTemperature.Rows[0].Cells[3].Value = 80d;
            }

            if (ProcessLog != null)
            {
                // With a process log the form runs unattended. It selects the pressure tab and,
                // only when DevicePressureCalibration returns true, calls the calibrate and
                // print/save handlers directly with null sender and arguments. The form is closed
                // whether the calibration succeeded or not.
                tcMain.SelectedTab = tpPressure;
                if (DevicePressureCalibration())
                {
                    bPCalibrate_Click(null, null);
                    bPrintSave_Click(null, null);
                }
                this.Close();
            }
            UpdateProductCodes();
            // Cleared first so that loading again does not add duplicate entries. The list is then
            // filled with the keys of the template map read from the template path.
            cbCustomTemplates.Items.Clear();
            XMLCertificate.Template t=new XMLCertificate.Template(tbTemplatePath.Text);
            foreach(string key in t.Template2PDF.Keys)
                cbCustomTemplates.Items.Add(key);
        }
        #endregion
    }
}
