using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using PressureDiskMissionControl;
using TempstickManager;
using RalriLix;

namespace PressureDisk
{
    public partial class Calibration : Form
    {
        #region TEMPERATURE
        private void bCertificateTemperatureInstrument_Click(object sender, EventArgs e)
        {
            List<CYNENIA.INSTRUMENT> Instruments = CYNENIA.getInstrument(CYNENIA.INSTRUMENT.TYPE.Temperature);
            if ((Instruments == null) ||
                (Instruments.Count == 0))
            {
                MessageBox.Show("Nessun Strumento trovato");
                return;
            }

            // With a single match it is used directly. With several, a cancelled selector returns
            // early, and the field keeps the earlier choice, as the controls below do.
            if (Instruments.Count > 1)
            {
                // The selector receives only an instrument list, with a null reference list, so it
                // offers instruments alone.
                CYNENIASelector CYNENIASelector = new CYNENIASelector(null, -1, Instruments, -1);
                if (CYNENIASelector.ShowDialog() != DialogResult.OK) return;
                CYNENIATemperatureInstrument = CYNENIASelector.getSelectedInstrument();
            }
            else
            {
                CYNENIATemperatureInstrument = Instruments[0];
                MessageBox.Show("Autoselected done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ucCYNENIATemperatureInstrument.Set(CYNENIATemperatureInstrument);

            tbTemperatureSystem.Text = CYNENIATemperatureInstrument.Brand.Trim() + " " +
                                       CYNENIATemperatureInstrument.Description.Trim() + " " +
                                       CYNENIATemperatureInstrument.Model.Trim() + " S/N " +
                                       CYNENIATemperatureInstrument.Serial.Trim();
        }

        private void bCYNENIATemperature_Click_1(object sender, EventArgs e)
        {
            List<CYNENIA.REFERENCE> References = CYNENIA.getReference(CYNENIA.REFERENCE.TYPE.Temperature);
            if ((References == null) ||
                (References.Count == 0))
            {
                MessageBox.Show("Nessun Strumento trovato");
                return;
            }

            // A cancelled choice leaves CYNENIATemperatureReference and the text boxes as they
            // were.
            if (References.Count > 1)
            {
                // Here the selector receives only references, with a null instrument list.
                CYNENIASelector CYNENIASelector = new CYNENIASelector(References, -1, null, -1);
                if (CYNENIASelector.ShowDialog() != DialogResult.OK) return;
                CYNENIATemperatureReference = CYNENIASelector.getSelectedReference();
            }
            else
            {
                CYNENIATemperatureReference = References[0];
                MessageBox.Show("Autoselected done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ucCYNENIATemperatureReference.Set(CYNENIATemperatureReference);

            tbTemperatureReference.Text = CYNENIATemperatureReference.Sensor.Trim() + " S/N " +
                                         CYNENIATemperatureReference.SensorSerial.Trim() + " Connected To " +
                                         CYNENIATemperatureReference.Brand.Trim() + " " +
                                         CYNENIATemperatureReference.Description.Trim() + " Model " +
                                         CYNENIATemperatureReference.Model.Trim() + " S/N " +
                                         CYNENIATemperatureReference.Serial.Trim();

            // The certificate line uses the reference's From date in short date form, which
            // follows the current culture.
            tbTemperatureSIT.Text = "Calibration certificate " + CYNENIATemperatureReference.Certificate +
                                    " of " + CYNENIATemperatureReference.From.ToShortDateString();
        }
        #endregion

        #region PRESSURE
        private void button1_Click(object sender, EventArgs e)
        {
            List<CYNENIA.INSTRUMENT> Instruments = CYNENIA.getInstrument(CYNENIA.INSTRUMENT.TYPE.Pressure);
            if ((Instruments == null) ||
                (Instruments.Count == 0))
            {
                MessageBox.Show("Nessun Strumento trovato");
                return;
            }

            if (Instruments.Count > 1)
            {
                CYNENIASelector CYNENIASelector = new CYNENIASelector(null, -1, Instruments, -1);
                if (CYNENIASelector.ShowDialog() != DialogResult.OK) return;
                CYNENIAPressureInstrument = CYNENIASelector.getSelectedInstrument();
            }
            else
            {
                CYNENIAPressureInstrument = Instruments[0];
                MessageBox.Show("Autoselected done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ucCYNENIAPressureInstrument.Set(CYNENIAPressureInstrument);

            tbPressureSystem.Text = CYNENIAPressureInstrument.Brand.Trim() + " " +
                                    CYNENIAPressureInstrument.Description.Trim() + " Model " +
                                    CYNENIAPressureInstrument.Model.Trim() + " S/N " +
                                    CYNENIAPressureInstrument.Serial.Trim();
        }
        #endregion

        #region HUMIDITY
        private void bCertificateHumidityInstrument_Click(object sender, EventArgs e)
        {
            List<CYNENIA.INSTRUMENT> Instruments = CYNENIA.getInstrument(CYNENIA.INSTRUMENT.TYPE.ClimaticChamber);
            if ((Instruments == null) || (Instruments.Count == 0))
            {
                MessageBox.Show("Nessun Strumento trovato");
                return;
            }

            if (Instruments.Count > 1)
            {
                CYNENIASelector CYNENIASelector = new CYNENIASelector(null, -1, Instruments, -1);
                if (CYNENIASelector.ShowDialog() != DialogResult.OK) return;
                CYNENIAHumidityInstrument = CYNENIASelector.getSelectedInstrument();
            }
            else
            {
                CYNENIAHumidityInstrument = Instruments[0];
                MessageBox.Show("Autoselected done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ucCYNENIAHumidityInstrument.Set(CYNENIAHumidityInstrument);

            tbHumiditySystem.Text = CYNENIAHumidityInstrument.Brand.Trim() + " " +
                                    CYNENIAHumidityInstrument.Description.Trim() + " " +
                                    CYNENIAHumidityInstrument.Model.Trim() + " S/N " +
                                    CYNENIAHumidityInstrument.Serial.Trim();
        }
        #endregion

        #region OPERATOR
        private void bOperator_Click(object sender, EventArgs e)
        {
            List<CYNENIA.OPERATOR> Operators = CYNENIA.getOperator();
            if ((Operators == null) ||
                (Operators.Count == 0))
            {
                MessageBox.Show("Nessun Operatore trovato");
                return;
            }

            // Cancelling the selector leaves the operator and tbTechnician as they were.
            if (Operators.Count > 1)
            {
                CYNENIAOperators CYNENIAOperators = new CYNENIAOperators(Operators, -1);
                if (CYNENIAOperators.ShowDialog() != DialogResult.OK) return;
                CYNENIAOperator = CYNENIAOperators.getSelectedOperator();
            }
            else
            {
                CYNENIAOperator = Operators[0];
                MessageBox.Show("Autoselected done", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            ucCYNENIAOperator1.Set(CYNENIAOperator);
            
            tbTechnician.Text = CYNENIAOperator.Name;
        }
        #endregion

        #region CERTIFICATE FOLDER
        private void bCertificateSaveFolderBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
            // The browser opens at the current folder text. The setting is saved only when OK is
            // pressed.
            FolderBrowserDialog.SelectedPath = tbCertificateFolder.Text;
            if (FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbCertificateFolder.Text = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.CertificateSaveFolder = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region PRODUCT CODES
        /// <summary>
        /// Reads product codes as comma-separated lines of at least three fields; the first three
        /// become the code entry. A missing file gives an empty list rather than an error. Lines
        /// with fewer than three fields are skipped, and extra fields are ignored. Quoted commas
        /// are not handled.
        /// </summary>
        private List<ucItem.ProductCode> LoadproductCodeList(string fileName)
        {
            List<ucItem.ProductCode> productCodes = new List<ucItem.ProductCode>();

            if (!System.IO.File.Exists(fileName))
                return productCodes;

            string[] lines = System.IO.File.ReadAllLines(fileName);

            foreach (string line in lines)
            {
                string[] cols = line.Split(',');
                if (cols.Length > 2)
                {
                    productCodes.Add(new TempstickManager.ucItem.ProductCode(cols[0], cols[1], cols[2]));
                }
            }
            return productCodes;
        }

        /// <summary>
        /// Update all controls that use the product codes list
        /// </summary>
        private void UpdateProductCodes()
        {
            // The code lists and image folder are reloaded first, then the serial and the last
            // chosen code are reapplied. This restores the selection after a folder change.
            ucItemPD.Set(tbProductImages.Text, ucItem.TYPE_MODE.IMAGE, LoadproductCodeList(System.IO.Path.Combine(tbProductCodes.Text, "pd.csv")));
            // The serial is zero-padded to ten digits; for example, 1234 is shown as "0000001234".
            ucItemPD.Set(PDD.serial.ToString("0000000000"));
            ucItemPD.SetCode(lastPDCode);

            ucItemHD.Set(tbProductImages.Text, ucItem.TYPE_MODE.IMAGE, LoadproductCodeList(System.IO.Path.Combine(tbProductCodes.Text, "hd.csv")));
            ucItemHD.Set(PDD.serial.ToString("0000000000"));
            ucItemHD.SetCode(lastHDCode);
        }

        /// <summary>
        /// Select product codes folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bProductCodes_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
            FolderBrowserDialog.SelectedPath = tbProductCodes.Text;
            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbProductCodes.Text = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.ProductCodesPath = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.Save();

                // Product controls are rebuilt only after the new path is saved, so they read
                // pd.csv and hd.csv from the folder just chosen.
                UpdateProductCodes();
            }
        }

        /// <summary>
        /// Select product images folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bProductImages_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
            FolderBrowserDialog.SelectedPath = tbProductImages.Text;
            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbProductImages.Text = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.ProductImagesPath = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.Save();

                // Images are loaded from the new folder by rebuilding both product controls.
                UpdateProductCodes();
            }
        }
        #endregion

        #region XML CERTIFICATE PATH
        private void bXMLCertificateFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
            FolderBrowserDialog.SelectedPath = tbXMLCertificateFolder.Text;
            if (FolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbXMLCertificateFolder.Text = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.XMLCertificatePath = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region CANCEL
        /// <summary>
        /// Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bCancel_Click(object sender, EventArgs e)
        {
            // The codes currently chosen are kept in lastPDCode and lastHDCode, so that the next
            // UpdateProductCodes can restore them.
            lastPDCode = ucItemPD.GetCode();
            lastHDCode = ucItemHD.GetCode();
        }
        #endregion

        #region TEMPLATE PATH
        private void bTemplatePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
            FolderBrowserDialog.SelectedPath = tbTemplatePath.Text;
            if (FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbTemplatePath.Text = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.TemplatePath = FolderBrowserDialog.SelectedPath;
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region PIR FILE
        private void bPirFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.CheckFileExists = true;
            OFD.CheckPathExists = true;
            OFD.DefaultExt = "txt";
            OFD.Filter = "TEXT FILE *.TXT|*.TXT";
            OFD.FilterIndex = 1;
            OFD.Multiselect = false;
            OFD.RestoreDirectory = true;
            // An empty stored folder falls back to the process's current directory, so the dialog
            // always opens in a real location.
            if (Properties.Settings.Default.Folder_TXT_CFile.Equals(string.Empty))
                Properties.Settings.Default.Folder_TXT_CFile = System.IO.Directory.GetCurrentDirectory();
            OFD.InitialDirectory = Properties.Settings.Default.Folder_TXT_CFile;
            if (OFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The full path is resolved before taking the directory so that a relative file
                // name still yields an absolute folder.
                string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(OFD.FileName));
                // Settings are written to disk only when the folder actually changes, which avoids
                // a save on every load.
                if (!folder.Equals(Properties.Settings.Default.Folder_TXT_CFile))
                {
                    Properties.Settings.Default.Folder_TXT_CFile = folder;
                    Properties.Settings.Default.Save();
                }

                // The selected tab decides how the text file is read. Controls[1] is the pressure
                // page and fills Pirani and LPS tables; Controls[0] is the temperature page. If
                // these tab pages are reordered, the file is parsed the wrong way.
                if (tcPirani.SelectedTab == tcPirani.Controls[1])
                {
                    // The same reference file is parsed twice; the boolean chooses which set of
                    // points each instance keeps. The Pirani instance is built with true and the
                    // LPS instance with false.
                    PiraniCalibrationData = new CalibrationData(OFD.FileName, true);
                    LpsCalibrationData    = new CalibrationData(OFD.FileName, false);

                    // The boxes are cleared first so that a file with fewer points than the last
                    // one leaves no stale values. The date pickers are not cleared and keep their
                    // earlier dates.
                    tbPR0.Text = "";
                    tbPR1.Text = "";
                    tbPR2.Text = "";
                    tbPR3.Text = "";
                    tbPR4.Text = "";
                    tbPR5.Text = "";
                    tbPR6.Text = "";
                    tbPR7.Text = "";
                    tbPR8.Text = "";
                    tbPR9.Text = "";
                    // At most ten points are shown, one per text box and date picker pair. Extra
                    // points stay in PiraniCalibrationData but are not displayed.
                    for (int i = 0; i < Math.Min(10, PiraniCalibrationData.Points.Count); i++)
                    {
                        switch (i)
                        {
                            case 0:
                                // "##0.000" always gives three decimals and at least one integer
                                // digit: 3.14159 becomes "3.142" and 0.5 becomes "0.500".
                                tbPR0.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres0.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 1:
                                tbPR1.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres1.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 2:
                                tbPR2.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres2.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 3:
                                tbPR3.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres3.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 4:
                                tbPR4.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres4.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 5:
                                tbPR5.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres5.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 6:
                                tbPR6.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres6.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 7:
                                tbPR7.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres7.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 8:
                                tbPR8.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres8.Value = PiraniCalibrationData.Points[i].When;
                                break;
                            case 9:
                                tbPR9.Text = PiraniCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpPres9.Value = PiraniCalibrationData.Points[i].When;
                                break;
                        }
                    }
                    tbLpsR0.Text = "";
                    tbLpsR1.Text = "";
                    tbLpsR2.Text = "";
                    tbLpsR3.Text = "";
                    tbLpsR4.Text = "";
                    tbLpsR5.Text = "";
                    tbLpsR6.Text = "";

                    for (int i = 0; i < Math.Min(10, LpsCalibrationData.Points.Count); i++)
                    {
                        switch (i)
                        {
                            case 0:
                                tbLpsR0.Text = LpsCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpLps0.Value = LpsCalibrationData.Points[i].When;
                                break;
                            case 1:
                                tbLpsR1.Text = LpsCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpLps1.Value = LpsCalibrationData.Points[i].When;
                                break;
                            case 2:
                                tbLpsR2.Text = LpsCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpLps2.Value = LpsCalibrationData.Points[i].When;
                                break;
                            case 3:
                                tbLpsR3.Text = LpsCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpLps3.Value = LpsCalibrationData.Points[i].When;
                                break;
                            case 4:
                                tbLpsR4.Text = LpsCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpLps4.Value = LpsCalibrationData.Points[i].When;
                                break;
                            case 5:
                                tbLpsR5.Text = LpsCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpLps5.Value = LpsCalibrationData.Points[i].When;
                                break;
                            case 6:
                                tbLpsR6.Text = LpsCalibrationData.Points[i].Value.ToString("##0.000");
                                dtpLps6.Value = LpsCalibrationData.Points[i].When;
                                break;
                        }
                    }
                    // The same dialog object is reused for the mission file. The filter, extension
                    // and start folder are reset here so the second prompt lists .dat mission
                    // files, not the text file's folder.
                    OFD.CheckFileExists = true;
                    OFD.CheckPathExists = true;
                    OFD.DefaultExt = "DAT";
                    OFD.Filter = "mission files (*.dat)|*.dat";
                    OFD.FilterIndex = 1;
                    // Mission files are looked for under the common application data folder, in a
                    // subfolder named after this application.
                    OFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                            System.IO.Path.DirectorySeparatorChar + Application.ProductName;
                    OFD.Multiselect = false;
                    OFD.RestoreDirectory = true;
                    // If the mission dialog is cancelled, the reference values above stay filled
                    // but the counts columns are left untouched.
                    if (OFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Mission M = new Mission(new PressureDiskDevice(OFD.FileName));
                        List<PressureDiskLog> PiraniData = new List<PressureDiskLog>();
                        List<PressureDiskLog> LpsData = new List<PressureDiskLog>();

                        // The mission logs must be split before matching, because each
                        // CalibrationData instance is searched only against its own sensor's logs.
                        SortPiraniLpsData(M, PiraniData, LpsData);

                        // The count and measured boxes are refreshed only when matching succeeds.
                        // On failure, those from a previous run stay on screen next to the new
                        // reference values.
                        if (PiraniCalibrationData.FindPressureCountData(PiraniData, 180.0))
                        {

                            tbPCnt0.Text = "";
                            tbPCnt1.Text = "";
                            tbPCnt2.Text = "";
                            tbPCnt3.Text = "";
                            tbPCnt4.Text = "";
                            tbPCnt5.Text = "";
                            tbPCnt6.Text = "";
                            tbPCnt7.Text = "";
                            tbPCnt8.Text = "";
                            tbPCnt9.Text = "";
                            tbPM0.Text = "";
                            tbPM1.Text = "";
                            tbPM2.Text = "";
                            tbPM3.Text = "";
                            tbPM4.Text = "";
                            tbPM5.Text = "";
                            tbPM6.Text = "";
                            tbPM7.Text = "";
                            tbPM8.Text = "";
                            tbPM9.Text = "";
                            for (int i = 0; i < Math.Min(10, PiraniCalibrationData.Points.Count); i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        tbPCnt0.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        // Count and TempCount are cast to UInt16 for the
                                        // conversion, so only their low 16 bits are used. Without
                                        // a loaded PDD device, the measured column shows NaN
                                        // instead of a pressure.
                                        tbPM0.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 1:
                                        tbPCnt1.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM1.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 2:
                                        tbPCnt2.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM2.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 3:
                                        tbPCnt3.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM3.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 4:
                                        tbPCnt4.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM4.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 5:
                                        tbPCnt5.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM5.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 6:
                                        tbPCnt6.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM6.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 7:
                                        tbPCnt7.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM7.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 8:
                                        tbPCnt8.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM8.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 9:
                                        tbPCnt9.Text = PiraniCalibrationData.Points[i].Count.ToString();
                                        tbPM9.Text = PDD != null ? PDD.countsToPascal((UInt16)PiraniCalibrationData.Points[i].Count, (UInt16)PiraniCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                }
                            }
                        }

                        // LPS points are matched on their own. A failure here leaves the Pirani
                        // results above unaffected.
                        if (LpsCalibrationData.FindPressureCountData(LpsData, 180.0))
                        {
                            tbLpsCnt0.Text = "";
                            tbLpsCnt1.Text = "";
                            tbLpsCnt2.Text = "";
                            tbLpsCnt3.Text = "";
                            tbLpsCnt4.Text = "";
                            tbLpsCnt5.Text = "";
                            tbLpsCnt6.Text = "";
                            tbLpsM0.Text = "";
                            tbLpsM1.Text = "";
                            tbLpsM2.Text = "";
                            tbLpsM3.Text = "";
                            tbLpsM4.Text = "";
                            tbLpsM5.Text = "";
                            tbLpsM6.Text = "";
                            for (int i = 0; i < Math.Min(10, LpsCalibrationData.Points.Count); i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        tbLpsCnt0.Text = LpsCalibrationData.Points[i].Count.ToString();
                                        tbLpsM0.Text = PDD != null ? PDD.countsToPascal((UInt16)LpsCalibrationData.Points[i].Count, (UInt16)LpsCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 1:
                                        tbLpsCnt1.Text = LpsCalibrationData.Points[i].Count.ToString();
                                        tbLpsM1.Text = PDD != null ? PDD.countsToPascal((UInt16)LpsCalibrationData.Points[i].Count, (UInt16)LpsCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();

                                        break;
                                    case 2:
                                        tbLpsCnt2.Text = LpsCalibrationData.Points[i].Count.ToString();
                                        tbLpsM2.Text = PDD != null ? PDD.countsToPascal((UInt16)LpsCalibrationData.Points[i].Count, (UInt16)LpsCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 3:
                                        tbLpsCnt3.Text = LpsCalibrationData.Points[i].Count.ToString();
                                        tbLpsM3.Text = PDD != null ? PDD.countsToPascal((UInt16)LpsCalibrationData.Points[i].Count, (UInt16)LpsCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 4:
                                        tbLpsCnt4.Text = LpsCalibrationData.Points[i].Count.ToString();
                                        tbLpsM4.Text = PDD != null ? PDD.countsToPascal((UInt16)LpsCalibrationData.Points[i].Count, (UInt16)LpsCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 5:
                                        tbLpsCnt5.Text = LpsCalibrationData.Points[i].Count.ToString();
                                        tbLpsM5.Text = PDD != null ? PDD.countsToPascal((UInt16)LpsCalibrationData.Points[i].Count, (UInt16)LpsCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 6:
                                        tbLpsCnt6.Text = LpsCalibrationData.Points[i].Count.ToString();
                                        tbLpsM6.Text = PDD != null ? PDD.countsToPascal((UInt16)LpsCalibrationData.Points[i].Count, (UInt16)LpsCalibrationData.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                }
                            }
                        }
                    }
                }
                else if (tcPirani.SelectedTab == tcPirani.Controls[0])
                {
                    // The temperature page reads the file with the single-argument constructor. No
                    // Pirani/LPS split is made for temperature points.
                    CalibrationData Tu = new CalibrationData(OFD.FileName);

                    tbPirTR0.Text = "";
                    tbPirTR1.Text = "";
                    tbPirTR2.Text = "";
                    tbPirTR3.Text = "";
                    tbPirTR4.Text = "";
                    tbPirTR5.Text = "";
                    tbPirTR6.Text = "";
                    tbPirTR7.Text = "";
                    tbPirTR8.Text = "";
                    tbPirTR9.Text = "";
                    for (int i = 0; i < Math.Min(10, Tu.Points.Count); i++)
                    {
                        switch (i)
                        {
                            case 0:
                                tbPirTR0.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp0.Value = Tu.Points[i].When;
                                break;
                            case 1:
                                tbPirTR1.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp1.Value = Tu.Points[i].When;
                                break;
                            case 2:
                                tbPirTR2.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp2.Value = Tu.Points[i].When;
                                break;
                            case 3:
                                tbPirTR3.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp3.Value = Tu.Points[i].When;
                                break;
                            case 4:
                                tbPirTR4.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp4.Value = Tu.Points[i].When;
                                break;
                            case 5:
                                tbPirTR5.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp5.Value = Tu.Points[i].When;
                                break;
                            case 6:
                                tbPirTR6.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp6.Value = Tu.Points[i].When;
                                break;
                            case 7:
                                tbPirTR7.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp7.Value = Tu.Points[i].When;
                                break;
                            case 8:
                                tbPirTR8.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp8.Value = Tu.Points[i].When;
                                break;
                            case 9:
                                tbPirTR9.Text = Tu.Points[i].Value.ToString("##0.000");
                                dtpPirTemp9.Value = Tu.Points[i].When;
                                break;
                        }
                    }

                    OFD.CheckFileExists = true;
                    OFD.CheckPathExists = true;
                    OFD.DefaultExt = "DAT";
                    OFD.Filter = "mission files (*.dat)|*.dat";
                    OFD.FilterIndex = 1;
                    OFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                            System.IO.Path.DirectorySeparatorChar + Application.ProductName;
                    OFD.Multiselect = false;
                    OFD.RestoreDirectory = true;
                    if (OFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Mission M = new Mission(new PressureDiskDevice(OFD.FileName));

                        // Temperature matching runs on all mission logs, not the sorted lists; the
                        // extra true argument selects this mode.
                        if (Tu.FindPressureCountData(M.Data, 180, true))
                        {
                            tbPirTCC0.Text = "";
                            tbPirTCC1.Text = "";
                            tbPirTCC2.Text = "";
                            tbPirTCC3.Text = "";
                            tbPirTCC4.Text = "";
                            tbPirTCC5.Text = "";
                            tbPirTCC6.Text = "";
                            tbPirTCC7.Text = "";
                            tbPirTCC8.Text = "";
                            tbPirTCC9.Text = "";
                            for (int i = 0; i < Math.Min(10, Tu.Points.Count); i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        tbPirTCC0.Text = Tu.Points[i].TempCount.ToString();
                                        // Only TempCount feeds the Celsius conversion, truncated
                                        // to UInt16, and NaN is shown when no PDD is loaded.
                                        tbPirTM0.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 1:
                                        tbPirTCC1.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM1.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 2:
                                        tbPirTCC2.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM2.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 3:
                                        tbPirTCC3.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM3.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 4:
                                        tbPirTCC4.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM4.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 5:
                                        tbPirTCC5.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM5.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 6:
                                        tbPirTCC6.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM6.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 7:
                                        tbPirTCC7.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM7.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 8:
                                        tbPirTCC8.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM8.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                    case 9:
                                        tbPirTCC9.Text = Tu.Points[i].TempCount.ToString();
                                        tbPirTM9.Text = PDD != null ? PDD.countsToCelsius((UInt16)Tu.Points[i].TempCount).ToString() : double.NaN.ToString();
                                        break;
                                }
                            }
                        }
                        // The temperature parameters are retrieved even when matching failed, as
                        // long as a mission file was chosen.
                        retreiveTemperatureParams(Tu);
                    }
                }
            }
        }

        /// <summary>
        /// Trova quali logs sono di pirani e quali di LPS
        /// </summary>
        /// <param name="M"></param>
        /// <param name="PiraniData"></param>
        /// <param name="LpsData"></param>
        private void SortPiraniLpsData(Mission M, List<PressureDiskLog> PiraniData, List<PressureDiskLog> LpsData)
        {
            // A log goes to the LPS list when bit 0x8000 of PC is set; otherwise it goes to the
            // Pirani list only when PC is above 1000. Logs matching neither are dropped. For
            // example, PC = 0x8123 goes to LPS, PC = 1500 goes to Pirani, and PC = 850 is
            // discarded. Both output lists are appended to, not cleared, so callers must pass
            // empty lists.
            foreach (PressureDiskLog P in M.Data)
            {
                if ((P.PC & 0x8000) == 0x8000)
                    LpsData.Add(P);
                else if (P.PC > 1000)
                    PiraniData.Add(P);
            }
        }
        #endregion
    }
}
