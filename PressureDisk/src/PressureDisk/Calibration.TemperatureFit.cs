/*
 * Handles the temperature part of a calibration form. Reference temperatures and times are read
 * from a text file. Matching raw counts come from a mission downloaded from the connected device
 * or loaded from a .dat file, and the pairs are shown in ten rows of text boxes. The calibrate
 * handler collects each row where both the reference and the count parse, stores them as
 * certificate temperature points, and passes them to either a thermistor fit or a polynomial fit;
 * the fit writes its coefficients to the A to D, PR and CR boxes. The handlers share the device
 * field PDD, which may be null, and the certificate PDC, while the file dialogs remember their
 * last choice in application settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using ZalnoTec;

namespace PressureDisk
{
    public partial class Calibration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the reference rows from a text file, then, when a device is connected, downloads
        /// its mission and fills the count rows from it. Without a device the method stops after
        /// the references and leaves the count boxes as they were.
        /// </summary>
        private void bCDevice_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdTXTFile = new OpenFileDialog();
            ofdTXTFile.CheckFileExists = true;
            ofdTXTFile.CheckPathExists = true;
            ofdTXTFile.DefaultExt = "txt";
            ofdTXTFile.Filter = "TEXT FILE *.TXT|*.TXT";
            ofdTXTFile.FilterIndex = 1;
            ofdTXTFile.Multiselect = false;
            ofdTXTFile.RestoreDirectory = true;
            // An empty setting falls back to the process's current directory before it is used as
            // the dialog's start folder.
            if (global::PressureDisk.Properties.Settings.Default.Folder_TXT_CDevice == "") global::PressureDisk.Properties.Settings.Default.Folder_TXT_CDevice = Directory.GetCurrentDirectory();
            ofdTXTFile.InitialDirectory = global::PressureDisk.Properties.Settings.Default.Folder_TXT_CDevice;
            if (ofdTXTFile.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            // The setting receives the full path of the chosen file, not only its folder. It is
            // saved to disk only when that path differs from the stored one, so reopening the same
            // file writes nothing.
            string aPath = Path.GetFullPath(ofdTXTFile.FileName);
            if (!aPath.Equals(global::PressureDisk.Properties.Settings.Default.Folder_TXT_CDevice))
            {
                global::PressureDisk.Properties.Settings.Default.Folder_TXT_CDevice = Path.GetFullPath(ofdTXTFile.FileName);
                global::PressureDisk.Properties.Settings.Default.Save();
            }
            // Everything below reads from this parsed reference file. Its Points list supplies
            // Value and When for the reference rows and, after the match further down, Count for
            // the count rows.
            CalibrationData cData = new CalibrationData(ofdTXTFile.FileName);
            // All ten reference boxes are cleared first so that a file with fewer points leaves no
            // stale values. The date pickers are not reset, so unused rows keep their earlier
            // times.
            tbTR0.Text = "";
            tbTR1.Text = "";
            tbTR2.Text = "";
            tbTR3.Text = "";
            tbTR4.Text = "";
            tbTR5.Text = "";
            tbTR6.Text = "";
            tbTR7.Text = "";
            tbTR8.Text = "";
            tbTR9.Text = "";
            // Only the first ten points fit the form, and extra points in the file are ignored.
            // The format keeps three decimals and at least one integer digit, so 25.4 shows as
            // 25.400 and 0.5 as 0.500.
            for (int i = 0; i < Math.Min(10, cData.Points.Count); i++)
            {
                switch (i)
                {
                    case 0:
                        tbTR0.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT0.Value = cData.Points[i].When;
                        break;
                    case 1:
                        tbTR1.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT1.Value = cData.Points[i].When;
                        break;
                    case 2:
                        tbTR2.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT2.Value = cData.Points[i].When;
                        break;
                    case 3:
                        tbTR3.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT3.Value = cData.Points[i].When;
                        break;
                    case 4:
                        tbTR4.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT4.Value = cData.Points[i].When;
                        break;
                    case 5:
                        tbTR5.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT5.Value = cData.Points[i].When;
                        break;
                    case 6:
                        tbTR6.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT6.Value = cData.Points[i].When;
                        break;
                    case 7:
                        tbTR7.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT7.Value = cData.Points[i].When;
                        break;
                    case 8:
                        tbTR8.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT8.Value = cData.Points[i].When;
                        break;
                    case 9:
                        tbTR9.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT9.Value = cData.Points[i].When;
                        break;
                }
            }
            // Counts cannot be read without a device, so only the reference rows are updated.
            if (PDD == null) return;
            // An exception from starting or polling the download is discarded. The status check
            // after the cursor is reset then decides whether to continue.
            try
            {
                // The cursor is restored after the catch block, so it goes back to normal whether
                // the polling ends normally or by an exception.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                PDD.StartDownload();
                // The first loop waits until the download has left its idle state; a download that
                // already failed or finished ends it too. The second loop polls every 100 ms until
                // it leaves the running state. Both loops block the form thread.
                do
                {
                } while (PDD.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_NONE);
                while (PDD.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING)
                {
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Only a finished download goes on. Any other final status leaves the count rows
            // untouched.
            if (PDD.DownloadStatus != PressureDiskDevice.DOWNLOAD_STATUS.DNL_DONE) return;
            // The downloaded mission is written to MissionDataPath before it is decoded into a
            // Mission, whose Data is matched against the reference times.
            PDD.Save(MissionDataPath);
            PressureDiskMissionControl.Mission lMission = new PressureDiskMissionControl.Mission(PDD);
            // The last argument is true when the device model has every bit of FLOAT_COUNT set.
            // The count rows are refilled only when the match reports success.
            if (cData.FindTemperatureCountData(lMission.Data, 180, (PDD.model & PressureDiskDevice.FLOAT_COUNT) == PressureDiskDevice.FLOAT_COUNT))
            {

                // Only the count boxes are cleared here. Each TM box is overwritten only for rows
                // that have a point, so rows past Points.Count keep their earlier text.
                tbCC0.Text = "";
                tbCC1.Text = "";
                tbCC2.Text = "";
                tbCC3.Text = "";
                tbCC4.Text = "";
                tbCC5.Text = "";
                tbCC6.Text = "";
                tbCC7.Text = "";
                tbCC8.Text = "";
                tbCC9.Text = "";
                // Each row shows the matched raw count and the device's own Celsius conversion of
                // that count, which is computed after the count is cast to UInt16.
                for (int i = 0; i < Math.Min(10, cData.Points.Count); i++)
                {
                    switch (i)
                    {
                        case 0:
                            tbCC0.Text = cData.Points[i].Count.ToString();
                            tbTM0.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 1:
                            tbCC1.Text = cData.Points[i].Count.ToString();
                            tbTM1.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 2:
                            tbCC2.Text = cData.Points[i].Count.ToString();
                            tbTM2.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 3:
                            tbCC3.Text = cData.Points[i].Count.ToString();
                            tbTM3.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 4:
                            tbCC4.Text = cData.Points[i].Count.ToString();
                            tbTM4.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 5:
                            tbCC5.Text = cData.Points[i].Count.ToString();
                            tbTM5.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 6:
                            tbCC6.Text = cData.Points[i].Count.ToString();
                            tbTM6.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 7:
                            tbCC7.Text = cData.Points[i].Count.ToString();
                            tbTM7.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 8:
                            tbCC8.Text = cData.Points[i].Count.ToString();
                            tbTM8.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                        case 9:
                            tbCC9.Text = cData.Points[i].Count.ToString();
                            tbTM9.Text = PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the device handler, but takes the counts from a mission file chosen in a
        /// second dialog instead of from a download. It can therefore run with no device connected.
        /// </summary>
        private void bCFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdTXTFile = new OpenFileDialog();
            ofdTXTFile.CheckFileExists = true;
            ofdTXTFile.CheckPathExists = true;
            ofdTXTFile.DefaultExt = "txt";
            ofdTXTFile.Filter = "TEXT FILE *.TXT|*.TXT";
            ofdTXTFile.FilterIndex = 1;
            ofdTXTFile.Multiselect = false;
            ofdTXTFile.RestoreDirectory = true;
            // This handler keeps its own remembered path in Folder_TXT_CFile, separate from the
            // device handler's.
            if (global::PressureDisk.Properties.Settings.Default.Folder_TXT_CFile == "") global::PressureDisk.Properties.Settings.Default.Folder_TXT_CFile = Directory.GetCurrentDirectory();
            ofdTXTFile.InitialDirectory = global::PressureDisk.Properties.Settings.Default.Folder_TXT_CFile;
            if (ofdTXTFile.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            string aPath = Path.GetFullPath(ofdTXTFile.FileName);
            if (!aPath.Equals(global::PressureDisk.Properties.Settings.Default.Folder_TXT_CFile))
            {
                global::PressureDisk.Properties.Settings.Default.Folder_TXT_CFile = Path.GetFullPath(ofdTXTFile.FileName);
                global::PressureDisk.Properties.Settings.Default.Save();
            }
            CalibrationData cData = new CalibrationData(ofdTXTFile.FileName);
            tbTR0.Text = "";
            tbTR1.Text = "";
            tbTR2.Text = "";
            tbTR3.Text = "";
            tbTR4.Text = "";
            tbTR5.Text = "";
            tbTR6.Text = "";
            tbTR7.Text = "";
            tbTR8.Text = "";
            tbTR9.Text = "";
            for (int i = 0; i < Math.Min(10, cData.Points.Count); i++)
            {
                switch (i)
                {
                    case 0:
                        tbTR0.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT0.Value = cData.Points[i].When;
                        break;
                    case 1:
                        tbTR1.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT1.Value = cData.Points[i].When;
                        break;
                    case 2:
                        tbTR2.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT2.Value = cData.Points[i].When;
                        break;
                    case 3:
                        tbTR3.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT3.Value = cData.Points[i].When;
                        break;
                    case 4:
                        tbTR4.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT4.Value = cData.Points[i].When;
                        break;
                    case 5:
                        tbTR5.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT5.Value = cData.Points[i].When;
                        break;
                    case 6:
                        tbTR6.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT6.Value = cData.Points[i].When;
                        break;
                    case 7:
                        tbTR7.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT7.Value = cData.Points[i].When;
                        break;
                    case 8:
                        tbTR8.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT8.Value = cData.Points[i].When;
                        break;
                    case 9:
                        tbTR9.Text = cData.Points[i].Value.ToString("##0.000");
                        dtpT9.Value = cData.Points[i].When;
                        break;
                }
            }
            // The same dialog object is reconfigured for the mission file. Its start folder is the
            // product folder under the common application data path, and that folder is not stored
            // in the settings.
            ofdTXTFile.CheckFileExists = true;
            ofdTXTFile.CheckPathExists = true;
            ofdTXTFile.DefaultExt = "DAT";
            ofdTXTFile.Filter = "mission files (*.dat)|*.dat";
            ofdTXTFile.FilterIndex = 1;
            ofdTXTFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar + Application.ProductName;
            ofdTXTFile.Multiselect = false;
            ofdTXTFile.RestoreDirectory = true;
            // Cancelling here keeps the reference rows just loaded but leaves the count rows
            // unchanged.
            if (ofdTXTFile.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            // The mission is decoded from a device object built from the chosen file, not from
            // PDD, so the connected device plays no part in reading the counts.
            PressureDiskMissionControl.Mission lMission = new PressureDiskMissionControl.Mission(new PressureDiskDevice(ofdTXTFile.FileName));
            // Without a connected device the float-count flag is passed as false, whatever format
            // the file holds.
            if (cData.FindTemperatureCountData(lMission.Data, 180, PDD != null && (PDD.model & PressureDiskDevice.FLOAT_COUNT) == PressureDiskDevice.FLOAT_COUNT))
            {
                tbCC0.Text = "";
                tbCC1.Text = "";
                tbCC2.Text = "";
                tbCC3.Text = "";
                tbCC4.Text = "";
                tbCC5.Text = "";
                tbCC6.Text = "";
                tbCC7.Text = "";
                tbCC8.Text = "";
                tbCC9.Text = "";
                // When PDD is null the measured column shows the text of Double.NaN, since the
                // Celsius conversion comes from the connected device.
                for (int i = 0; i < Math.Min(10, cData.Points.Count); i++)
                {
                    switch (i)
                    {
                        case 0:
                            tbCC0.Text = cData.Points[i].Count.ToString();
                            tbTM0.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 1:
                            tbCC1.Text = cData.Points[i].Count.ToString();
                            tbTM1.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 2:
                            tbCC2.Text = cData.Points[i].Count.ToString();
                            tbTM2.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 3:
                            tbCC3.Text = cData.Points[i].Count.ToString();
                            tbTM3.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 4:
                            tbCC4.Text = cData.Points[i].Count.ToString();
                            tbTM4.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 5:
                            tbCC5.Text = cData.Points[i].Count.ToString();
                            tbTM5.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 6:
                            tbCC6.Text = cData.Points[i].Count.ToString();
                            tbTM6.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 7:
                            tbCC7.Text = cData.Points[i].Count.ToString();
                            tbTM7.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 8:
                            tbCC8.Text = cData.Points[i].Count.ToString();
                            tbTM8.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                        case 9:
                            tbCC9.Text = cData.Points[i].Count.ToString();
                            tbTM9.Text = (PDD != null) ? PDD.countsToCelsius((UInt16)cData.Points[i].Count).ToString() : Double.NaN.ToString();
                            break;
                    }
                }

            }
        }

        // NTC version
        // TC = thermistor counts array
        // RT = reference temperature array
        public bool PDCalibrateQNTC(Double[] TC, Double[] RT)
        {
            // Get the valid points
            try
            {
                // j stops at the index of the first NaN reference, or at RT.Length if there is
                // none, so only the leading run of valid points is fitted. For RT = {20, 25, NaN,
                // 30}, j is 2 and the 30 is dropped. TC needs at least j entries; a shorter array
                // throws inside the try and the method returns false.
                int j;
                for (j = 0; j < RT.Length; j++) if (Double.IsNaN(RT[j])) break;

                // The fitter is told whether the device stores float counts, using the same model
                // bit test as the download handlers. A null PDD throws here and the method returns
                // false.
                Simplex.SteinhartHartFitI bestFit = new Simplex.SteinhartHartFitI((PDD.model & PressureDiskDevice.FLOAT_COUNT) == PressureDiskDevice.FLOAT_COUNT);
                bestFit.counts = new Double[j];
                bestFit.temperature = new Double[j];
                for (int i = 0; i < j; i++)
                {
                    bestFit.counts[i] = TC[i];
                    bestFit.temperature[i] = RT[i];
                }
                // The result array is read at indices 0 to 5: entries 2 to 5 go to A to D, entry 0
                // to PR and entry 1 to CR. A shorter array throws and returns false, possibly
                // after some boxes have already been written.
                Double[] res = bestFit.findBestFit();
                tbA.Text = res[2].ToString();
                tbB.Text = res[3].ToString();
                tbC.Text = res[4].ToString();
                tbD.Text = res[5].ToString();
                tbPR.Text = res[0].ToString();
                tbCR.Text = res[1].ToString();
            }
            catch (Exception)
            {
                // Any failure, including a null array or a null PDD, is reported as false rather
                // than rethrown.
                return false;
            }
            return true;
        }

        // PT100 version
        // TC = thermistor counts array
        // RT = reference temperature array
        public bool PDCalibrateQRTD(Double[] TC, Double[] RT)
        {
            // Get the valid points
            try
            {
                int j;
                // As in the thermistor fit, only the points before the first NaN reference are
                // used.
                for (j = 0; j < RT.Length; j++) if (Double.IsNaN(RT[j])) break;
                Double[] scaledCounts = new Double[j];
                Double[] referenceTemps = new Double[j];
                for (int i = 0; i < j; i++)
                {
                    // Counts are divided by 32768 before fitting, so a count of 16384 becomes 0.5
                    // and 32768 becomes 1.0. The coefficients therefore apply to scaled counts.
                    scaledCounts[i] = TC[i] / 32768.0;
                    referenceTemps[i] = RT[i];
                }
                // The third argument is one less than the number of points, capped at 4: 3 points
                // give 2 and 7 points give 4. With no valid points it is -1.
                double[] result = ZalnoTec.PT100Fit.calcBestFitPolynomial(scaledCounts, referenceTemps, (j < 5) ? j - 1 : 4);
                // Coefficient boxes past the returned length are set to 0, so a short result also
                // overwrites the values left by an earlier, longer one. The mapping differs from
                // the thermistor fit: entry 4 goes to CR and entry 5 to PR.
                if (result.Length > 0) tbA.Text = result[0].ToString(); else tbA.Text = "0";
                if (result.Length > 1) tbB.Text = result[1].ToString(); else tbB.Text = "0";
                if (result.Length > 2) tbC.Text = result[2].ToString(); else tbC.Text = "0";
                if (result.Length > 3) tbD.Text = result[3].ToString(); else tbD.Text = "0";
                if (result.Length > 4) tbCR.Text = result[4].ToString(); else tbCR.Text = "0";
                if (result.Length > 5) tbPR.Text = result[5].ToString(); else tbPR.Text = "0";
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the certificate's temperature points from the form rows and runs one of the two
        /// fits, chosen by the sender. It then shows the converted temperature of each point and
        /// updates the precision display.
        /// </summary>
        private void bCCalibrate_Click(object sender, EventArgs e)
        {
            double[] TempRef, AdcWord;
            int NumOfValues;
            double tr = 0, cc = 0;
            // The save button's text colour is reset to the normal control colour at the start of
            // every calibration.
            bPrintSave.ForeColor = SystemColors.ControlText;
            // Conto quanti punti e lo popolo
            NumOfValues = 0;
            // This first pass only counts the rows where both the reference and the count parse,
            // so the arrays can be sized exactly. A row with either box empty or unparsable is
            // skipped.
            if (double.TryParse(tbTR0.Text, out tr) && double.TryParse(tbCC0.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR1.Text, out tr) && double.TryParse(tbCC1.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR2.Text, out tr) && double.TryParse(tbCC2.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR3.Text, out tr) && double.TryParse(tbCC3.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR4.Text, out tr) && double.TryParse(tbCC4.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR5.Text, out tr) && double.TryParse(tbCC5.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR6.Text, out tr) && double.TryParse(tbCC6.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR7.Text, out tr) && double.TryParse(tbCC7.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR8.Text, out tr) && double.TryParse(tbCC8.Text, out cc)) NumOfValues++;
            if (double.TryParse(tbTR9.Text, out tr) && double.TryParse(tbCC9.Text, out cc)) NumOfValues++;
            AdcWord = new Double[NumOfValues];
            TempRef = new Double[NumOfValues];
            // The certificate's previous temperature points are discarded. The list is rebuilt
            // from the current rows even when no device is connected.
            PDC.TemperaturePoints = new List<PressureDiskCertificate.TemperaturePoint>();

            // The second pass repeats the same tests and packs the valid rows together. If only
            // rows 0, 2 and 5 parse, they land at indices 0, 1 and 2, and each point is paired
            // with its own row's date picker.
            NumOfValues = 0;
            if (double.TryParse(tbTR0.Text, out tr) && double.TryParse(tbCC0.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT0.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR1.Text, out tr) && double.TryParse(tbCC1.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT1.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR2.Text, out tr) && double.TryParse(tbCC2.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT2.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR3.Text, out tr) && double.TryParse(tbCC3.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT3.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR4.Text, out tr) && double.TryParse(tbCC4.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT4.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR5.Text, out tr) && double.TryParse(tbCC5.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT5.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR6.Text, out tr) && double.TryParse(tbCC6.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT6.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR7.Text, out tr) && double.TryParse(tbCC7.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT7.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR8.Text, out tr) && double.TryParse(tbCC8.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT8.Value, tr, cc));
                NumOfValues++;
            }
            if (double.TryParse(tbTR9.Text, out tr) && double.TryParse(tbCC9.Text, out cc))
            {
                AdcWord[NumOfValues] = cc;
                TempRef[NumOfValues] = tr;
                PDC.TemperaturePoints.Add(new PressureDiskCertificate.TemperaturePoint(dtpT9.Value, tr, cc));
                NumOfValues++;
            }
            // Without a device the points stay in the certificate, but they get no measured or
            // calibrated temperatures and no fit is run.
            if (PDD == null) return;
            // Measured holds the device's Celsius conversion of each count, taken before the fit
            // runs.
            for (int i = 0; i < PDC.TemperaturePoints.Count; i++)
            {
                PDC.TemperaturePoints[i].Measured = PDD.countsToCelsius((UInt16)PDC.TemperaturePoints[i].Counts);
            }

            // The main calibrate button chooses by serial number: a quotient of 3 after dividing
            // by 1000000000 selects the polynomial fit. For an integer serial, 3123456789 uses the
            // polynomial fit and 2123456789 the thermistor fit. Any other sender chooses by
            // button: bCCalibratePT10K selects the polynomial fit, and anything else the
            // thermistor fit.
            if (sender == bCCalibrate)
            {
                if (PDD.serial / 1000000000 == 3) PDCalibrateQRTD(AdcWord, TempRef); else PDCalibrateQNTC(AdcWord, TempRef);
            }
            else
            {
                if (sender == bCCalibratePT10K) PDCalibrateQRTD(AdcWord, TempRef); else PDCalibrateQNTC(AdcWord, TempRef);
            }
            // Metto in memoria i risultati
            for (int i = 0; i < 10; i++)
            {
                string Result = String.Empty;
                // Calibrated is the same conversion, evaluated after the fit. Output row i shows
                // the i-th valid point, so gaps in the input shift the results upward, and rows
                // past the point count are cleared.
                if (i < NumOfValues)
                {
                    PDC.TemperaturePoints[i].Calibrated = PDD.countsToCelsius((UInt16)PDC.TemperaturePoints[i].Counts);
                    Result = PDC.TemperaturePoints[i].Calibrated.ToString();
                }
                switch (i)
                {
                    case 0:
                        tbTC0.Text = Result;
                        break;
                    case 1:
                        tbTC1.Text = Result;
                        break;
                    case 2:
                        tbTC2.Text = Result;
                        break;
                    case 3:
                        tbTC3.Text = Result;
                        break;
                    case 4:
                        tbTC4.Text = Result;
                        break;
                    case 5:
                        tbTC5.Text = Result;
                        break;
                    case 6:
                        tbTC6.Text = Result;
                        break;
                    case 7:
                        tbTC7.Text = Result;
                        break;
                    case 8:
                        tbTC8.Text = Result;
                        break;
                    case 9:
                        tbTC9.Text = Result;
                        break;
                }
            } // for (int i...)
            // These four boxes are reset to 1, 0, 0, 0, the same values bTimeDefault_Click writes.
            tbRC0.Text = (1).ToString();
            tbRC1.Text = (0).ToString();
            tbRC2.Text = (0).ToString();
            tbRC3.Text = (0).ToString();
            // Rendo visibili i risultati! ^_^
            CalcPrecision();
        }

        private void bTollerances_Click(object sender, EventArgs e)
        {
            CalcPrecision();
        }

        private void bTimeDefault_Click(object sender, EventArgs e)
        {
            tbRC0.Text = "1";
            tbRC1.Text = "0";
            tbRC2.Text = "0";
            tbRC3.Text = "0";
        }

        /// <summary>
        /// Resets the time, pressure and NTC temperature defaults in that order by calling their
        /// click handlers directly. The time handler does not read its arguments, so passing null
        /// does not affect it.
        /// </summary>
        private void bDefault_Click(object sender, EventArgs e)
        {
            bTimeDefault_Click(null, null);
            bPressureDefault_Click(null, null);
            bTemperatureNTCDefault_Click(null, null);
        }

        private void bCTemplate_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdODSFile = new OpenFileDialog();
            ofdODSFile.CheckFileExists = true;
            ofdODSFile.CheckPathExists = true;
            ofdODSFile.DefaultExt = "ODS";
            ofdODSFile.Filter = "Open office files (*.ods)|*.ods";
            ofdODSFile.FilterIndex = 1;
            // An empty setting starts the dialog in the product folder under the common
            // application data path.
            if (global::PressureDisk.Properties.Settings.Default.Folder_ODS_CTemplate == "") global::PressureDisk.Properties.Settings.Default.Folder_ODS_CTemplate = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar + Application.ProductName;
            ofdODSFile.InitialDirectory = global::PressureDisk.Properties.Settings.Default.Folder_ODS_CTemplate;
            ofdODSFile.Multiselect = false;
            ofdODSFile.RestoreDirectory = true;
            if (ofdODSFile.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            // As with the text-file dialogs, the setting stores the full file path and is saved
            // only when it changes. The chosen path is then shown in the template box.
            string aPath = Path.GetFullPath(ofdODSFile.FileName);
            if (!aPath.Equals(global::PressureDisk.Properties.Settings.Default.Folder_ODS_CTemplate))
            {
                global::PressureDisk.Properties.Settings.Default.Folder_ODS_CTemplate = Path.GetFullPath(ofdODSFile.FileName);
                global::PressureDisk.Properties.Settings.Default.Save();
            }
            tbCTemplate.Text = ofdODSFile.FileName;
        }

        private void bCHumidityTemplate_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdODSFile = new OpenFileDialog();
            ofdODSFile.CheckFileExists = true;
            ofdODSFile.CheckPathExists = true;
            ofdODSFile.DefaultExt = "ODS";
            ofdODSFile.Filter = "Open office files (*.ods)|*.ods";
            ofdODSFile.FilterIndex = 1;
            ofdODSFile.Multiselect = false;
            ofdODSFile.RestoreDirectory = true;
            // The humidity template keeps its own remembered path, with the same product-folder
            // default as the calibration template.
            if (global::PressureDisk.Properties.Settings.Default.Folder_ODS_CHumidity == "") global::PressureDisk.Properties.Settings.Default.Folder_ODS_CHumidity = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar + Application.ProductName;
            ofdODSFile.InitialDirectory = global::PressureDisk.Properties.Settings.Default.Folder_ODS_CHumidity;
            if (ofdODSFile.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            string aPath = Path.GetFullPath(ofdODSFile.FileName);
            if (!aPath.Equals(global::PressureDisk.Properties.Settings.Default.Folder_ODS_CHumidity))
            {
                global::PressureDisk.Properties.Settings.Default.Folder_ODS_CHumidity = Path.GetFullPath(ofdODSFile.FileName);
                global::PressureDisk.Properties.Settings.Default.Save();
            }
            tbCHumidityTemplate.Text = ofdODSFile.FileName;
        }

        /// <summary>
        /// Looks for the most recent LibreOffice or, failing that,
        /// OpenOffice.org installation in the program files directory.
        /// </summary>
        /// <returns>the soffice path, or an empty string if none is found on Windows</returns>
        private static string GetSofficePath()
        {
            string programPath = "";
            // A pointer size of 4 means a 32-bit process, whose ProgramFiles folder is the 32-bit
            // one. A 64-bit process asks for ProgramFilesX86 directly, so both cases search the
            // 32-bit program folder.
            if (IntPtr.Size == 4)
                programPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            else
                programPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // Off Windows there is no program files folder: LibreOffice's own program, else
            // soffice from the PATH.
            if (!Directory.Exists(programPath))
                return File.Exists("/usr/lib/libreoffice/program/soffice") ? "/usr/lib/libreoffice/program/soffice" : "soffice";
            // The largest directory name by string comparison wins, and any match beats the empty
            // start value. For LibreOffice 6 and LibreOffice 7, the latter is chosen.
            string[] dirs = Directory.GetDirectories(programPath, "LibreOffice*");
            string path = "";
            foreach (string dir in dirs)
                if (dir.CompareTo(path) > 0) path = dir;
            if (path == "")
            {
                // OpenOffice.org folders are searched only when no LibreOffice folder exists,
                // using the same selection rule.
                dirs = Directory.GetDirectories(programPath, "OpenOffice.org*");
                foreach (string dir in dirs)
                    if (dir.CompareTo(path) > 0) path = dir;
                // When neither program is installed on Windows, the empty string is returned, and
                // callers must check for it.
                if (path == "") return "";
            }
            // The executable path is built by appending program and soffice.exe to the chosen
            // folder, joined with the platform's directory separator.
            path += $"{Path.DirectorySeparatorChar}program{Path.DirectorySeparatorChar}soffice.exe";
            return path;
        }
    }
}
