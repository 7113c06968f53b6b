/*
 * Runs the humidity-disk calibration workflow from a calibration form and offers helper actions on
 * the connected device. The Rotronic handler validates the certificate selections, loads the
 * reference logs into a Graph dialog, fits the device coefficients and an NTC offset, writes them
 * to the device, and builds and saves the certificate. All handlers share the form's device object
 * PDD and its E2ROM buffer, and the certificate object PDC. The other handlers save or load E2ROM
 * images, reset diagnostics, load mission files, pick reference instruments, paste tab data by
 * drag and drop, and convert between raw counts and physical units.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Globalization;
using System.Data;

using System.Management;

using ZalnoTec;

namespace PressureDisk
{
    public partial class Calibration : Form
    {
        private void bRotronic_Click(object sender, EventArgs e)
        {
            epError.Clear();
            // The checks run in a fixed order, so only the first missing selection is flagged on
            // the button and nothing else happens until it is supplied.
            if (ucItemHD.GetCode().Equals(string.Empty))
            {
                epError.SetError(bRotronic, "Select Type in certificate");
            }
            else if (CYNENIATemperatureInstrument == null)
            {
                epError.SetError(bRotronic, "Select Temperature instrument");
            }
            else if (CYNENIATemperatureReference == null)
            {
                epError.SetError(bRotronic, "Select Temperature refernce");
            }
            else if (CYNENIAHumidityInstrument == null)
            {
                epError.SetError(bRotronic, "Select Humidity instrument");
            }
            else if (CYNENIAHumidityReference == null)
            {
                epError.SetError(bRotronic, "Select Humidity reference");
            }
            else if (CYNENIAOperator == null)
            {
                epError.SetError(bRotronic, "Select Operator");
            }
            else
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.AddExtension = false;
                ofd.AutoUpgradeEnabled = true;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.DefaultExt = "XLS";
                ofd.Filter = "Rotronic log file (*.xls)|*.xls|Process log file (*.xml)|*.xml";
                ofd.FilterIndex = 1;
                ofd.Multiselect = true;
                ofd.RestoreDirectory = true;
                // When no folder is remembered yet, the dialog starts in the process's current
                // directory.
                if (Properties.Settings.Default.Folder_XLS_Rotronic.Equals(string.Empty)) Properties.Settings.Default.Folder_XLS_Rotronic = Directory.GetCurrentDirectory();
                ofd.InitialDirectory = Properties.Settings.Default.Folder_XLS_Rotronic;
                if (ofd.ShowDialog() != DialogResult.OK) return;
                if (!Path.GetFullPath(ofd.FileName).Equals(Properties.Settings.Default.Folder_XLS_Rotronic))
                {
                    Properties.Settings.Default.Folder_XLS_Rotronic = Path.GetFullPath(ofd.FileName);
                    Properties.Settings.Default.Save();
                }
                // Holding Shift while this line runs passes null instead of PDD to the first Graph
                // dialog.
                Graph hdTesting = new Graph(ofd.FileNames, string.Empty, ((Control.ModifierKeys == Keys.Shift) ? null : PDD));

                if (hdTesting.ShowDialog() != DialogResult.OK) return;
                // Data is indexed [temperature row][point in row][k], where k = 0 is the reference
                // temperature and k = 1 the reference humidity value; the stats array is flat, in
                // the same row-by-row order.
                ProcessLog = new PressureCalib.Process.PROCESSLOG();
                ProcessLog.data = hdTesting.getAverages();
                PressureDiskStat[] stats = hdTesting.getStats();

                int countEffective = 0;

                StringBuilder log = new StringBuilder();
                if (!hdTesting.cVerifyOnly.Checked)
                {
                    log.AppendLine("CALIBRATION PROCESS CMAG");
                    // Each function maps a point x = [temperature in K, averaged sensor count] to
                    // one term of the model value = c0·CAP² + c1·CAP·T + c2·CAP + c3·T² + c4·T +
                    // c5.
                    Func<double[], double>[] xy = new Func<double[], double>[]
					{
						x => x[1] * x[1], //CAP ^ 2
                        x => x[0] * x[1], //CAP * T
                        x => x[1],        //CAP
                        x => x[0] * x[0], //T ^ 2
                        x => x[0],        //T
                        x => 1            //At
};

                    // The loop below fills data.Length × data[0].Length rows, so stats must hold
                    // at least that many entries and every temperature row is taken to be as long
                    // as the first.
                    double[,] points = new double[stats.Length, 2];
                    double[] p = new double[stats.Length];

                    countEffective = 0;
                    for (int i = 0; i < ProcessLog.data.Length; i++)//point (temperature)
                    {
                        for (int f = 0; f < ProcessLog.data[0].Length; f++)//Pressure
                        {
                            // The fit uses absolute temperature: a reference average of 25.00 °C
                            // becomes 298.15 K.
                            points[countEffective, 0] = ProcessLog.data[i][f][0].whatAverage + 273.15;//Temperature in Kelvin
                            points[countEffective, 1] = stats[countEffective].AvgPCount;
                            p[countEffective] = ProcessLog.data[i][f][1].whatAverage;

                            countEffective++;
                        }
                    }
                    ZalnoTec.LinearLeastSquare lls = new ZalnoTec.LinearLeastSquare(xy);
                    lls.setPoints(points, p);
                    // The six results are read by position and stored as C0, B1, B0, A2, A1, A0,
                    // matching the term order CAP², CAP·T, CAP, T², T, 1 in xy.
                    double[] coefficients = lls.fit();

                    dump(coefficients);
                    dump(lls.calcErrors());

                    // Terms the model does not use (C1, B2, A3) and both resistors are set to
                    // zero; every value is also copied to its text box so the form shows what will
                    // be written.
                    PDD.parallelResistor = 0;
                    tbPR.Text = PDD.parallelResistor.ToString();
                    PDD.comparisonResistor = 0;
                    tbCR.Text = PDD.comparisonResistor.ToString();

                    PDD.C1 = 0;
                    tbC1.Text = PDD.C1.ToString();
                    PDD.C0 = (float)coefficients[0];
                    tbC0.Text = PDD.C0.ToString();
                    PDD.B2 = 0;
                    tbB2.Text = PDD.B2.ToString();
                    PDD.B1 = (float)coefficients[1];
                    tbB1.Text = PDD.B1.ToString();
                    PDD.B0 = (float)coefficients[2];
                    tbB0.Text = PDD.B0.ToString();
                    PDD.A3 = 0;
                    tbA3.Text = PDD.A3.ToString();
                    PDD.A2 = (float)coefficients[3];
                    tbA2.Text = PDD.A2.ToString();
                    PDD.A1 = (float)coefficients[4];
                    tbA1.Text = PDD.A1.ToString();
                    PDD.A0 = (float)coefficients[5];
                    tbA0.Text = PDD.A0.ToString();

                    double refMEdia = 0;
                    int countRef = 0;
                    PDD.ntcA = 1.0f;//Per calcolare senza correzione
                    tbA.Text = PDD.ntcA.ToString();
                    // countEffective is reused here as the temperature-row index; for each row the
                    // point with the smallest temperature Delta is chosen, and the difference
                    // between its reference temperature and the device's own conversion of its
                    // count is summed.
                    for (countEffective = 0; countEffective < ProcessLog.data.Length; countEffective++)
                    {
                        int found = 0;
                        double min = double.MaxValue;
                        for (int i = 0; i < ProcessLog.data[countEffective].Length; i++)
                        {
                            if (ProcessLog.data[countEffective][i][0].Delta < min)
                            {
                                min = ProcessLog.data[countEffective][i][0].Delta;
                                found = i;
                            }
                        }
                        // The flat stats index is found + row × rowLength: row 2, point 3, rows of
                        // 5 gives 13. The average count is truncated to ushort before conversion.
                        refMEdia += ProcessLog.data[countEffective][found][0].whatAverage - (float)PDD.HYTCount2Celsius((ushort)(stats[found + countEffective * ProcessLog.data[countEffective].Length].AvgTCount), false);
                        countRef++;
                    }
                    PDD.ntcA = 0.0f;//Non lo scrivo ma lo uso
                    tbA.Text = PDD.ntcA.ToString();
                    // ntcB is the mean offset over all rows: offsets of +0.15 and −0.05 give 0.05.
                    PDD.ntcB = (float)(refMEdia / countRef);
                    tbB.Text = PDD.ntcB.ToString();
                    PDD.ntcC = 1.0f;
                    tbC.Text = PDD.ntcC.ToString();
                    PDD.ntcD = 0.0f;
                    tbD.Text = PDD.ntcD.ToString();
                }
                else
                {
                    // In verify-only mode, only the resistors and ntcA are set; every other
                    // coefficient keeps the value PDD already held, and that set is still logged
                    // and written below.
                    log.AppendLine("NO CALIBRATION PROCESS RCUO");
                    PDD.parallelResistor = 1;
                    tbPR.Text = PDD.parallelResistor.ToString();
                    PDD.comparisonResistor = 1;
                    tbCR.Text = PDD.comparisonResistor.ToString();
                    PDD.ntcA = 1.0f;
                    tbA.Text = PDD.ntcA.ToString();
                }
                log.AppendLine("------------- PARAMETERS -------------------------");
                log.AppendLine("parallelResistor:" + PDD.parallelResistor.ToString());
                log.AppendLine("comparisonResistor:" + PDD.comparisonResistor.ToString());
                log.AppendLine("C1:" + PDD.C1.ToString());
                log.AppendLine("C0:" + PDD.C0.ToString());
                log.AppendLine("B2:" + PDD.B2.ToString());
                log.AppendLine("B1:" + PDD.B1.ToString());
                log.AppendLine("B0:" + PDD.B0.ToString());
                log.AppendLine("A3:" + PDD.A3.ToString());
                log.AppendLine("A2:" + PDD.A2.ToString());
                log.AppendLine("A1:" + PDD.A1.ToString());
                log.AppendLine("A0:" + PDD.A0.ToString());
                log.AppendLine("ntcA:" + PDD.ntcA.ToString());
                log.AppendLine("ntcB:" + PDD.ntcB.ToString());
                log.AppendLine("ntcC:" + PDD.ntcC.ToString());
                log.AppendLine("ntcD:" + PDD.ntcD.ToString());
                // The full parameter report replaces the clipboard contents, in both modes.
                Clipboard.SetText(log.ToString());

                // This second file is optional: cancelling leaves PathVerifyDataLog empty and the
                // workflow continues.
                string PathVerifyDataLog = string.Empty;
                OpenFileDialog ofdt = new OpenFileDialog();
                ofdt.AddExtension = false;
                ofdt.AutoUpgradeEnabled = true;
                ofdt.CheckFileExists = true;
                ofdt.CheckPathExists = true;
                ofdt.DefaultExt = "TXT";
                ofdt.Filter = "HD2107 log file (*.txt)|*.txt";
                ofdt.FilterIndex = 1;
                ofdt.Multiselect = false;
                ofdt.RestoreDirectory = true;
                // With no remembered folder, the dialog starts in the folder of the first selected
                // log file.
                if (Properties.Settings.Default.Folder_TXT_Rotronic.Equals(string.Empty)) Properties.Settings.Default.Folder_TXT_Rotronic = Path.GetDirectoryName(ofd.FileName);
                ofdt.InitialDirectory = Properties.Settings.Default.Folder_TXT_Rotronic;
                if (ofdt.ShowDialog() == DialogResult.OK) PathVerifyDataLog = ofdt.FileName;
                if (PathVerifyDataLog != string.Empty && !Path.GetFullPath(ofdt.FileName).Equals(Properties.Settings.Default.Folder_TXT_Rotronic))
                {
                    Properties.Settings.Default.Folder_TXT_Rotronic = Path.GetFullPath(ofdt.FileName);
                    Properties.Settings.Default.Save();
                }

                // The second Graph always receives PDD, whatever the Shift key state, plus the
                // optional verify log; cancelling here returns before anything is written to the
                // device.
                hdTesting = new Graph(ofd.FileNames, PathVerifyDataLog, PDD);
                if (hdTesting.ShowDialog() != DialogResult.OK) return;
                //Only work for HD

                bCalibrationDateNow_Click(null, null);

                // The wait cursor is reset on both the success path and the failure path.
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // writeE2ROM runs before writeCalibration; an exception from either marks
                    // bWrite with the message and returns, so no certificate is produced.
                    PDD.writeE2ROM();
                    PDD.writeCalibration();

                    string ExtXE2 = "PE2";
                    if (PDD.isHumyDisk) ExtXE2 = "RE2";
                    // The name is the serial padded to ten digits, then year, month, day, hour and
                    // minute joined by underscores; serial 4512 starts with 0000004512. The
                    // extension is RE2 for a humidity disk and PE2 otherwise.
                    string FileNameXE2 = PDD.serial.ToString("0000000000") + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Hour.ToString("00") + "_" + DateTime.Now.Minute.ToString("00") + "." + ExtXE2;
                    FileNameXE2 = Path.Combine(tbCertificateFolder.Text, FileNameXE2);
                    // A failed backup is reported, and the success message still follows, as the
                    // device was written.
                    try
                    {
                        using (Stream s = new FileStream(FileNameXE2, FileMode.Create))
                        {
                            s.Write(PDD.E2ROM, 0, PDD.E2ROM.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Calibration Written Succesfully", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    epError.SetIconAlignment(bWrite, ErrorIconAlignment.MiddleLeft);
                    epError.SetError(bWrite, ex.Message);
                    this.Cursor = Cursors.Default;
                    return;
                }
                this.Cursor = Cursors.Default;

                // Serial 1000012345 divided by 10⁹ gives 1, so the name gets "125", while a serial
                // below 10⁹ gets "80". Serial 20345 gives (20345 % 100000) / 10000 = 2, which adds
                // " XL".
                PDC.Model = PDD.model;
                PDC.Instrument = "RHTemp ";
                if ((byte)(PDD.serial / 1000000000) == 0) PDC.Instrument += "80"; else PDC.Instrument += "125";
                if ((byte)((PDD.serial % 100000) / 10000) == 2) PDC.Instrument += " XL";

                // One temperature point is built per temperature row, from the point with the
                // smallest temperature Delta, as in the offset loop above. Calibrated and Measured
                // differ only in the flag passed to HYTCount2Celsius.
                PDC.TemperaturePoints = new List<PressureDiskCertificate.TemperaturePoint>();
                for (int i = 0; i < ProcessLog.data.Length; i++)//point (temperature)
                {
                    int found = 0;
                    double min = double.MaxValue;
                    for (int f = 0; f < ProcessLog.data[i].Length; f++)
                    {
                        if (ProcessLog.data[i][f][0].Delta < min)
                        {
                            min = ProcessLog.data[i][f][0].Delta;
                            found = f;
                        }
                    }
                    PressureDiskCertificate.TemperaturePoint tp = new PressureDiskCertificate.TemperaturePoint();
                    tp.Temperature = ProcessLog.data[i][found][0].whatAverage;
                    tp.Calibrated = (float)PDD.HYTCount2Celsius((UInt16)(stats[found + i * ProcessLog.data[i].Length].AvgTCount), false);
                    tp.Measured = (float)PDD.HYTCount2Celsius((UInt16)(stats[found + i * ProcessLog.data[i].Length].AvgTCount), true);
                    tp.Counts = (UInt16)stats[found + i * ProcessLog.data[i].Length].AvgTCount;
                    // The timestamp is the midpoint of the stats window: FirstOn plus half the
                    // seconds between FirstOn and LastOn.
                    tp.When = stats[found + i * ProcessLog.data[i].Length].FirstOn.AddSeconds((stats[found + i * ProcessLog.data[i].Length].LastOn - stats[found + i * ProcessLog.data[i].Length].FirstOn).TotalSeconds / 2);

                    PDC.TemperaturePoints.Add(tp);
                }
                // Manually added points are appended after the computed ones; for these,
                // Calibrated and Measured are both the stored AvgT, and the time is the midpoint
                // taken through OLE automation dates.
                if (hdTesting.manualPoint != null)
                {
                    foreach (PressureDiskStat pds in hdTesting.manualPoint)
                    {
                        PressureDiskCertificate.TemperaturePoint tp = new PressureDiskCertificate.TemperaturePoint();

                        tp.Temperature = pds.AvgTT;
                        tp.Calibrated = pds.AvgT;
                        tp.Measured = pds.AvgT;
                        tp.Counts = pds.AvgTCount;
                        tp.When = DateTime.FromOADate((pds.FirstOn.ToOADate() + pds.LastOn.ToOADate()) / 2);

                        PDC.TemperaturePoints.Add(tp);
                    }
                }

                // One humidity point is made for every data entry, stored in the certificate's
                // pressure list; y is the row length used to index the flat stats array.
                PDC.PressurePoints = new List<PressureDiskCertificate.PressurePoint>();

                for (int f = 0; f < ProcessLog.data.Length; f++)//point (temperature)
                {
                    int y = ProcessLog.data[f].Length;
                    for (int i = 0; i < ProcessLog.data[f].Length; i++)
                    {
                        PressureDiskCertificate.PressurePoint pp = new PressureDiskCertificate.PressurePoint();

                        pp.Pressure = ProcessLog.data[f][i][1].whatAverage;
                        pp.Temperature = ProcessLog.data[f][i][0].whatAverage;
                        // The humidity conversion takes the device's own temperature for the same
                        // point, converted from Celsius to Kelvin.
                        pp.Calibrated = PDD.HYTCount2RH((UInt16)(stats[(f * y) + i].AvgPCount), (float)(PDD.HYTCount2Celsius((UInt16)(stats[(f * y) + i].AvgTCount), false) + 273.15), false);
                        pp.Measured = PDD.HYTCount2RH((UInt16)(stats[(f * y) + i].AvgPCount), (float)(PDD.HYTCount2Celsius((UInt16)(stats[(f * y) + i].AvgTCount), false) + 273.15), true);
                        pp.Counts = (UInt16)stats[(f * y) + i].AvgPCount;
                        pp.When = stats[(f * y) + i].FirstOn.AddSeconds((stats[(f * y) + i].LastOn - stats[(f * y) + i].FirstOn).TotalSeconds / 2);
                        // Error is the device's calibrated value minus the reference: 50.8 against
                        // a reference of 50.0 gives 0.8.
                        pp.Error = pp.Calibrated - pp.Pressure;

                        PDC.PressurePoints.Add(pp);
                    }
                }


                #region Thermometer
                // Fields the certificate already holds are kept; only empty ones are filled from
                // the form.
                if (PDC.TemperatureSystem.Length == 0) PDC.TemperatureSystem = tbTemperatureSystem.Text;
                if (PDC.TemperatureReference.Length == 0) PDC.TemperatureReference = tbTemperatureReference.Text;
                if (PDC.TemperatureSIT.Length == 0) PDC.TemperatureSIT = tbTemperatureSIT.Text;
                // Text that fails to parse leaves the previous TemperatureUncertainty unchanged
                // and raises no message.
                try
                {
                    PDC.TemperatureUncertainty = Double.Parse(tbTemperatureUncertanity.Text);
                }
                catch (Exception ex)
                {

                }
                #endregion

                #region Barometer
                try
                {
                    // An unparsable uncertainty leaves the previous PressureUncertainty in
                    // place.
                    PDC.PressureUncertainty = Double.Parse(tbHumidityUncertanity.Text);
                }
                catch (Exception ex)
                {

                }
                // Humidity system, reference and SIT text go into the certificate's Pressure
                // fields, which this workflow uses for the humidity quantity.
                if (PDC.PressureSystem.Length == 0) PDC.PressureSystem = tbHumiditySystem.Text;
                if (PDC.PressureReference.Length == 0) PDC.PressureReference = tbHumidityReference.Text;
                if (PDC.PressureSIT.Length == 0) PDC.PressureSIT = tbHumiditySIT.Text;
                #endregion

                #region Generic
                if (PDC.Technician.Length == 0) PDC.Technician = tbTechnician.Text;
                // Unlike the text fields above, both dates are always overwritten from the
                // pickers.
                PDC.CalibrationDate = dtpCalibrationDate.Value;
                PDC.Validity = dtpCalibrationDateExpiry.Value;
                #endregion

                // The certificate document is generated before the save below, from the same PDC.
                GenerateCertificate(tbCertificateFolder.Text, PDC, tbCHumidityTemplate.Text, true);

                string PDDCode = string.Empty;
                string PDDDescription = string.Empty;
                // The item code comes from the HD or PD selector depending on the disk type and is
                // remembered for later use, although the entry check at the top looks only at the
                // HD selector.
                if (PDD.isHumyDisk)
                {
                    PDDCode = ucItemHD.GetCode();
                    lastHDCode = PDDCode;
                    PDDDescription = ucItemHD.GetDescription();
                }
                else
                {
                    PDDCode = ucItemPD.GetCode();
                    lastPDCode = PDDCode;
                    PDDDescription = ucItemPD.GetDescription();
                }

                PDC.Save(true, tbCertificateFolder.Text, tbXMLCertificateFolder.Text, PDDCode, PDDDescription, cFirst.Checked, cbCustomTemplates.Text, PDD, CYNENIATemperatureInstrument, CYNENIATemperatureReference, CYNENIAHumidityInstrument, CYNENIAHumidityReference, CYNENIAOperator);
            }
        }

        private void tbPressureTollerance_ValueChanged(object sender, EventArgs e)
        {
            // A humidity disk uses a tenth of the slider value and a pressure disk the raw value.
            // Slider 7 gives 0.7 and a label of 1.4 for humidity, or 7 and a label of 14 for
            // pressure; in both cases the label shows twice the tolerance.
            if (PDD.isHumyDisk) PRESSURE_TOLLERANCE = (float)tbPressureTollerance.Value / 10; else PRESSURE_TOLLERANCE = tbPressureTollerance.Value;
            if (PDD.isHumyDisk) lPressureTolleranceValue.Text = (tbPressureTollerance.Value / 5d).ToString(); else lPressureTolleranceValue.Text = (tbPressureTollerance.Value * 2).ToString();
            // The derived tolerance values are refreshed only after PRESSURE_TOLLERANCE has been
            // updated.
            CalcPressureTollerance();
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            epError.Clear();
            double dMin = double.NaN;
            // TryParse accepts the text "NaN", so the extra IsNaN test is what rejects it.
            if (!double.TryParse(tbMinThresholdCelsius.Text, out dMin) || double.IsNaN(dMin))
            {
                epError.SetError(tbMinThresholdCelsius, "Invalid value");
                return;
            }
            double dMax = double.NaN;
            if (!double.TryParse(tbMaxThresholdCelsius.Text, out dMax) || double.IsNaN(dMax))
            {
                epError.SetError(tbMaxThresholdCelsius, "Invalid value");
                return;
            }
            // Nothing on the device changes unless the user confirms.
            if (MessageBox.Show("CONTINUE WITH DIAGNOSTIC RESET ?", "WARNING", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;
            // The diagnostic block is read, cleared, given the new limits converted from Celsius
            // to device counts, stored back and written to EEPROM, then read again so the display
            // shows what PDD now holds.
            DIAGNOSTIC d = PDD.getDIAGNOSTIC();
            d.reset();
            d.setCountMinimum((float)PDD.celsiusToCounts(dMin));
            d.setCountMaximum((float)PDD.celsiusToCounts(dMax));
            PDD.setDIAGNOSTIC(d);
            PDD.writeE2ROM();
            d = PDD.getDIAGNOSTIC();
            UpdateDiagnostic(d);
        }

        private void bSavePE2_Click(object sender, EventArgs e)
        {
            string PE2 = "PE2";
            if (PDD.isHumyDisk) PE2 = "RE2";

            // The proposed name uses the same serial-and-time pattern as the backup written after
            // calibration; the user may change it in the dialog.
            string FileName = PDD.serial.ToString("0000000000") + "_" + DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month.ToString("00") + "_" + DateTime.Now.Day.ToString("00") + "_" + DateTime.Now.Hour.ToString("00") + "_" + DateTime.Now.Minute.ToString("00") + "." + PE2;
            FileName = Path.Combine(tbCertificateFolder.Text, FileName);
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = PE2;
            sfd.FileName = FileName;
            sfd.Filter = PE2 + " files (*." + PE2 + ")|*." + PE2 + "|All files (*.*)|*.*";
            sfd.FilterIndex = 0;
            sfd.InitialDirectory = tbCertificateFolder.Text;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() != DialogResult.OK) return;
            FileName = sfd.FileName;
            try
            {
                // FileMode.Create overwrites an existing file; the whole E2ROM buffer is written
                // as raw bytes.
                using (Stream s = new FileStream(FileName, FileMode.Create))
                {
                    s.Write(PDD.E2ROM, 0, PDD.E2ROM.Length);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bLoadPE2_Click(object sender, EventArgs e)
        {
            string PE2 = "PE2";
            if (PDD.isHumyDisk) PE2 = "RE2";

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.DefaultExt = PE2;
            // The file name pattern pre-filters the dialog to images whose name starts with this
            // device's padded serial.
            ofd.FileName = PDD.serial.ToString("0000000000") + "_*." + PE2;
            ofd.Filter = PE2 + " files (*." + PE2 + ")|*." + PE2 + "|All files (*.*)|*.*";
            ofd.FilterIndex = 0;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            if (Properties.Settings.Default.Folder_XE2_LoadPE2.Equals(string.Empty)) Properties.Settings.Default.Folder_XE2_LoadPE2 = tbCertificateFolder.Text;
            ofd.InitialDirectory = Properties.Settings.Default.Folder_XE2_LoadPE2;
            if (ofd.ShowDialog() != DialogResult.OK) return;
            if (!Path.GetFullPath(ofd.FileName).Equals(Properties.Settings.Default.Folder_XE2_LoadPE2))
            {
                Properties.Settings.Default.Folder_XE2_LoadPE2 = Path.GetFullPath(ofd.FileName);
                Properties.Settings.Default.Save();
            }
            try
            {
                using (Stream s = new FileStream(ofd.FileName, FileMode.Open))
                {
                    // The file's bytes overwrite the E2ROM buffer in place, with at most the
                    // buffer's length read.
                    s.Read(PDD.E2ROM, 0, PDD.E2ROM.Length);
                }
                // The coefficients are rebuilt from the loaded image before the image and
                // calibration are written to the device, so both writes carry the file's contents.
                PDD.coeffsFromE2ROM();
                PDD.writeE2ROM();
                PDD.writeCalibration();
                // Setting DialogResult closes the form when it was opened with ShowDialog.
                DialogResult = DialogResult.Cancel;
                UpdateDeviceData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void dgvPressureVsTemperature_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and only when every dropped file ends in .txt,
            // compared case-insensitively.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                string[] files = null;
                files = (string[])e.Data.GetData(DataFormats.FileDrop);

                foreach (string file in files)
                {
                    if (!file.ToLower().EndsWith(".txt"))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }
        void dgvPressureVsTemperature_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = null;
            files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null) return;
            // Only the first dropped file is read.
            string[] lines = File.ReadAllLines(files[0]);
            int row = 0;
            // The en-US number format is used so that a dot is the decimal separator whatever the
            // machine's culture; with NumberStyles.Any, "1,013" is read as 1013.
            NumberFormatInfo nic = new CultureInfo("en-US", false).NumberFormat;
            nic.NumberDecimalSeparator = ".";
            foreach (string line in lines)
            {
                // Each line fills one grid row, split on semicolons: "23.5;;1013" sets column 0 to
                // 23.5, leaves column 1 unchanged and sets column 2 to 1013.
                string[] values = line.Split(';');
                int col = 0;
                foreach (string val in values)
                {
                    // Empty fields, and lines or fields beyond the grid's rows or columns, are
                    // skipped; a value that fails to parse also leaves its cell unchanged.
                    if (!val.Equals(string.Empty) && row < dgvPressureVsTemperature.Rows.Count && col < dgvPressureVsTemperature.Rows[row].Cells.Count)
                    {
                        double d = 0;
                        if (double.TryParse(val, NumberStyles.Any, nic, out d)) dgvPressureVsTemperature.Rows[row].Cells[col].Value = d;
                    }
                    col++;
                }
                row++;
            }
        }

        private void bLoadDAT_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.DefaultExt = "DAT";
            ofd.Filter = "mission files (*.dat)|*.dat";
            ofd.FilterIndex = 1;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            // The default folder is the application's subfolder under the common application data
            // folder.
            if (Properties.Settings.Default.Folder_DAT_LoadDAT.Equals(string.Empty)) Properties.Settings.Default.Folder_DAT_LoadDAT = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar + Application.ProductName;
            ofd.InitialDirectory = Properties.Settings.Default.Folder_DAT_LoadDAT;
            if (ofd.ShowDialog() != DialogResult.OK) return;
            if (!Path.GetFullPath(ofd.FileName).Equals(Properties.Settings.Default.Folder_DAT_LoadDAT))
            {
                Properties.Settings.Default.Folder_DAT_LoadDAT = Path.GetFullPath(ofd.FileName);
                Properties.Settings.Default.Save();
            }
            // The mission file is loaded into PDD, and the form is then refreshed from it.
            PDD.Load(ofd.FileName);
            UpdateDeviceData();
        }

        private void bCYNENIAPressure_Click(object sender, EventArgs e)
        {

            // Only certificates of the pressure type are offered.
            List<RalriLix.CYNENIA.REFERENCE> Reference = RalriLix.CYNENIA.getReference(RalriLix.CYNENIA.REFERENCE.TYPE.PRESSURE);
            if (Reference == null || Reference.Count == 0)
            {
                MessageBox.Show("Nessun certificato di riferimento valido");
                return;
            }
            // The field holds the first reference before the selector opens, so cancelling the
            // selector returns with that first entry kept but without updating the displayed
            // texts.
            CYNENIAPressureReference = Reference[0];
            if (Reference.Count > 1)
            {
                RalriLix.CYNENIASelector cyneniaS = new RalriLix.CYNENIASelector(Reference, -1, null, -1);
                if (cyneniaS.ShowDialog() != DialogResult.OK) return;
                CYNENIAPressureReference = cyneniaS.getSelectedReference();
            }
            else
            {
                // With a single candidate, it is taken without asking and the user is told.
                MessageBox.Show("Autoselected done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            ucCYNENIAPressureReference.Set(CYNENIAPressureReference);
            // The description is built from trimmed brand, description, model and serial.
            tbPressureReference.Text = CYNENIAPressureReference.Brand.Trim() + " " + CYNENIAPressureReference.Description.Trim() + " Model " + CYNENIAPressureReference.Model.Trim() + " S/N " + CYNENIAPressureReference.Serial.Trim();
            tbPressureSIT.Text = "Calibration certificate " + CYNENIAPressureReference.Certificate.Trim() + " of " + CYNENIAPressureReference.From.ToShortDateString();
        }

        private void bCYNENIAHumidity_Click(object sender, EventArgs e)
        {
            // Same flow as the pressure button, but for references of the RH_TEMP type.
            List<RalriLix.CYNENIA.REFERENCE> Reference = RalriLix.CYNENIA.getReference(RalriLix.CYNENIA.REFERENCE.TYPE.RH_TEMP);
            if (Reference == null || Reference.Count == 0)
            {
                MessageBox.Show("Nessun certificato di riferimento valido");
                return;
            }
            CYNENIAHumidityReference = Reference[0];
            if (Reference.Count > 1)
            {
                RalriLix.CYNENIASelector cyneniaS = new RalriLix.CYNENIASelector(Reference, -1, null, -1);
                if (cyneniaS.ShowDialog() != DialogResult.OK) return;
                CYNENIAHumidityReference = cyneniaS.getSelectedReference();
            }
            else
            {
                MessageBox.Show("Autoselected done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            ucCYNENIAHumidityReference.Set(CYNENIAHumidityReference);
            // The description names the probe and its serial first, then the instrument it is
            // connected to.
            tbHumidityReference.Text = CYNENIAHumidityReference.Sensor.Trim() + " S/N " + CYNENIAHumidityReference.SensorSerial.Trim() + " Connected To " + CYNENIAHumidityReference.Brand.Trim() + " " + CYNENIAHumidityReference.Description.Trim() + " Model " + CYNENIAHumidityReference.Model.Trim() + " S/N " + CYNENIAHumidityReference.Serial.Trim();
            tbHumiditySIT.Text = "Calibration certificate " + CYNENIAHumidityReference.Certificate + " of " + CYNENIAHumidityReference.From.ToShortDateString();
        }

        private void bCount2Celsius_Click(object sender, EventArgs e)
        {
            float fCount = float.NaN;
            // The count is parsed as a float and truncated when cast to ushort for the
            // humidity-disk conversions: 1234.7 becomes 1234.
            if (!float.TryParse(tbCount.Text, out fCount))
            {
                epError.SetError(tbCount, "Invalid value");
                return;
            }
            float fC = float.NaN;
            float fPointHC = float.NaN;
            // rC selects temperature. Otherwise the second quantity is computed, which needs the
            // point temperature from tbPHC in Celsius, passed on in Kelvin: 20 becomes 293.15.
            if (PDD.isHumyDisk)
            {
                if (rC.Checked)
                {
                    fC = (float)PDD.HYTCount2Celsius((ushort)fCount, false);
                }
                else
                {
                    if (!float.TryParse(tbPHC.Text, out fPointHC))
                    {
                        epError.SetError(tbPHC, "Invalid value");
                        return;
                    }
                    fC = (float)PDD.HYTCount2RH((ushort)fCount, fPointHC + 273.15f, false);
                }
            }
            else
            {
                if (rC.Checked)
                {
                    fC = PDD.countsToCelsius(fCount);
                }
                else
                {
                    if (!float.TryParse(tbPHC.Text, out fPointHC))
                    {
                        epError.SetError(tbPHC, "Invalid value");
                        return;
                    }
                    fC = PDD.countsToPascal(fCount, fPointHC + 273.15f);
                }
            }
            // The result goes to tbCelsius whichever quantity was computed, so it may hold a
            // humidity or a pressure value.
            tbCelsius.Text = fC.ToString();
        }
        private void bCelsius2Count_Click(object sender, EventArgs e)
        {
            float fC = float.NaN;
            if (!float.TryParse(tbCelsius.Text, out fC))
            {
                epError.SetError(tbCelsius, "Invalid value");
                return;
            }
            float fCount = float.NaN;
            // Only the temperature direction is supported; for the other quantity the count box
            // shows a message instead of a number.
            if (PDD.isHumyDisk)
            {
                if (rC.Checked)
                {
                    fCount = PDD.Celsius2HYTCount(fC);
                }
                else
                {
                    tbCount.Text = "Not Implemented";
                    return;
                }
            }
            else
            {
                if (rC.Checked)
                {
                    fCount = (float)PDD.celsiusToCounts(fC);
                }
                else
                {
                    tbCount.Text = "Not Implemented";
                    return;
                }
            }
            tbCount.Text = fCount.ToString();
        }

        private void cRead2Count_Click(object sender, EventArgs e)
        {
            PressureDiskRead currentRead = PDD.getCurrentRead();
            if (currentRead != null)
            {
                // value[0] is used for temperature and value[1] for the other quantity; the count
                // is then converted by the same handler as the conversion button. A null read
                // leaves the form unchanged.
                if (rC.Checked) tbCount.Text = currentRead.value[0].ToString(); else tbCount.Text = currentRead.value[1].ToString();
                bCount2Celsius_Click(null, null);
            }
        }
    }
}
