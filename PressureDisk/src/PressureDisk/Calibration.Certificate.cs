/*
 * Builds a calibration certificate from an OpenDocument spreadsheet template, and also holds
 * several handlers of the Calibration form. GenerateCertificate extracts the template's
 * content.xml to the temp folder and swaps its marker text for the values of a
 * PressureDiskCertificate. It writes that file back, copies the template into the save folder
 * under a name built from serial number and calibration date, replaces the copy's content.xml with
 * the edited one, and can then print the result. bPrintSave_Click copies the form's text boxes
 * into the certificate and calls it. Other handlers track battery voltage on a timer, load a
 * pressure process log into the pressure-versus-temperature grid, and write a serial number to the
 * device.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ICSharpCode.SharpZipLib.Zip;
using MathNet.Numerics;

namespace PressureDisk
{
    public partial class Calibration : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Returns false as soon as a step fails: a missing template, failed extraction, empty
        /// content, or a failed write, copy or zip update. The copy and zip failures also show a
        /// message box. Print failures are ignored and still return true.
        /// </summary>
        public static bool GenerateCertificate(string SaveFolder, PressureDiskCertificate PDC, string ODS, bool Print)
        {
            if (!File.Exists(ODS))
                return false;
            string TemporalFolder = Path.GetTempPath();

            // The template's content.xml is extracted to a fixed name in the system temp folder,
            // so every call reuses the same file.
            string ODSContent = TemporalFolder + "content.xml";
            // Any earlier copy is removed first so the File.Exists check after extraction shows
            // this call produced the file; a delete error is ignored.
            try
            {
                File.Delete(ODSContent);
            }
            catch (Exception)
            {
            }

            try
            {
                FastZip FZ = new FastZip();
                // FastZip takes the third argument as a file filter, so only entries matching
                // content.xml are written to the temp folder.
                FZ.ExtractZip(ODS, TemporalFolder, "content.xml");
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return false;
            }
            if (!File.Exists(ODSContent))
                return false;
            
            // Numbers use an en-US format with the decimal separator forced to '.', so
            // office:value attributes get a dot whatever the machine culture. Dates below still
            // use the current culture.
            NumberFormatInfo Nfi = new CultureInfo("en-US", false).NumberFormat;
            Nfi.NumberDecimalSeparator = ".";
            
            string ReadLine="";
            
            StreamReader SRODS = new StreamReader(ODSContent);
            try
            {
                // The whole XML is held in one string and string.Replace swaps every occurrence of
                // a marker, so a marker that appears twice in the template is filled twice.
                ReadLine = SRODS.ReadToEnd();
                #region Reemplaza datos del certificado
                // Each header field sits in the template as a paragraph holding exactly "VF" plus
                // a field name. The whole paragraph, tags included, must match for the value to be
                // inserted.
                string Tag1 = "<text:p>VFInstrument</text:p>";
                string Tag2 = "<text:p>" + PDC.Instrument + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);
                
                Tag1 = "<text:p>VFManufacturer</text:p>";
                Tag2 = "<text:p>" + PDC.Manufacturer + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);
                
                Tag1 = "<text:p>VFModel</text:p>";
                Tag2 = "<text:p>" + PDC.Model + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);
                
                Tag1 = "<text:p>VFSerial</text:p>";
                // The serial is zero-padded to ten digits, e.g. 1234 becomes 0000001234. The same
                // format is used in the output file name.
                Tag2 = "<text:p>" + PDC.SerialNumber.ToString("0000000000") + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFBath</text:p>";
                // The free-text fields from the form go through SecurityElement.Escape, so
                // characters such as &, < and > become XML entities and do not break content.xml.
                Tag2 = "<text:p>" + SecurityElement.Escape(PDC.TemperatureSystem) + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFThermometer</text:p>";
                Tag2 = "<text:p>" + SecurityElement.Escape(PDC.TemperatureReference)+ " " + SecurityElement.Escape(PDC.TemperatureSIT) + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFChamber</text:p>";
                Tag2 = "<text:p>" + SecurityElement.Escape(PDC.PressureSystem) + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFPressure</text:p>";
                Tag2 = "<text:p>" + SecurityElement.Escape(PDC.PressureReference) + " " + SecurityElement.Escape(PDC.PressureSIT) + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFCalibrationDate</text:p>";
                // ToLongDateString follows the current culture, so the date wording depends on the
                // machine's regional settings.
                Tag2 = "<text:p>" + PDC.CalibrationDate.ToLongDateString() + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFCertificateNumber</text:p>";
                Tag2 = "<text:p>" + PDC.CertificateNumber + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFValidity</text:p>";
                Tag2 = "<text:p>" + PDC.Validity.ToLongDateString() + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);

                Tag1 = "<text:p>VFOperator</text:p>";
                Tag2 = "<text:p>" + SecurityElement.Escape(PDC.Technician) + "</text:p>";
                ReadLine = ReadLine.Replace(Tag1, Tag2);
                
                // k counts the filled temperature rows so the loop after this one can blank the
                // rest of the ten-row table. The *Every100 values carry hundredths as integers
                // into the difference column.
                int i;
                
                int k = 0;
                int tempEvery100 = 0;
                int standEvery100 = 0;
                
                string tempText = string.Empty;
                string standText = string.Empty;
                string miText = string.Empty;
                
                int suma=0;
                
                for (i = 0; i < PDC.TemperaturePoints.Count; i++)
                {
                    // Each temperature cell appears twice in the template: as the numeric
                    // attribute office:value="1.nm" and as the display text "1,nm" with a comma,
                    // where n is the row and m the column. Both forms get the same text; for the
                    // second point's first column they are "1.21" and "1,21".
                    Tag1 = "office:value=\"1." + (i + 1).ToString() + "1\"";
                    Tag2 = "<text:p>1," + (i + 1).ToString() + "1</text:p>";

                    if (!Double.IsNaN(PDC.TemperaturePoints[i].Temperature))
                    {
                        // Multiplying by 100 and casting to int truncates toward zero instead of
                        // rounding: 23.456 gives 2345 and "23.45", and -1.237 gives -123 and
                        // "-1.23". A NaN reading prints "---.--".
                        tempEvery100 = (int)(PDC.TemperaturePoints[i].Temperature*100);
                        tempText = (tempEvery100 / 100d).ToString("###0.00", Nfi);
                    }
                    else
                    {
                        tempText = "---.--";
                    }
                    string ValT1 = "office:value=\"" + tempText + "\"";
                    string ValT2 = "<text:p>" + tempText + "</text:p>";

                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    Tag1 = "office:value=\"1." + (i + 1).ToString() + "2\"";
                    Tag2 = "<text:p>1," + (i + 1).ToString() + "2</text:p>";

                    if (!Double.IsNaN(PDC.TemperaturePoints[i].Calibrated))
                    {
                        standEvery100 = (int)(PDC.TemperaturePoints[i].Calibrated*100);
                        standText = (standEvery100 / 100d).ToString("###0.00", Nfi);
                    }
                    else
                    {
                        standText = "---.--";
                    }
                    ValT1 = "office:value=\"" + standText + "\"";
                    ValT2 = "<text:p>" + standText + "</text:p>";

                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    Tag1 = "office:value=\"1." + (i + 1).ToString() + "3\"";
                    Tag2 = "<text:p>1," + (i + 1).ToString() + "3</text:p>";
                    // The difference is taken from the already truncated integers, so it matches
                    // the two printed values: calibrated 23.50 (2350) minus reading 23.45 (2345)
                    // gives 5, printed "0.05". It is computed only when both values are numbers;
                    // otherwise the integers could still hold an earlier point's values.
                    if (!Double.IsNaN(PDC.TemperaturePoints[i].Temperature) && !Double.IsNaN(PDC.TemperaturePoints[i].Calibrated))
                    {
                        suma = standEvery100 - tempEvery100;
                        miText = (suma / 100d).ToString("###0.00", Nfi);
                    }
                    else
                    {
                        miText = "---.--";
                    }
                    ValT1 = "office:value=\"" + miText + "\"";
                    ValT2 = "<text:p>" + miText + "</text:p>";

                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);


                    k++;
                }

                // Rows after the last temperature point, up to row 10, get empty values in both
                // marker forms so the marker numbers do not appear in the certificate. With 6
                // points, rows 7 to 10 are blanked.
                while (k < 10)
                {
                    Tag1 = "office:value=\"1." + (k + 1).ToString() + "1\"";
                    Tag2 = "<text:p>1," + (k + 1).ToString() + "1</text:p>";
                    string ValT1 = "office:value=\"\"";
                    string ValT2 = "<text:p></text:p>";

                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    Tag1 = "office:value=\"1." + (k + 1).ToString() + "2\"";
                    Tag2 = "<text:p>1," + (k + 1).ToString() + "2</text:p>";

                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    Tag1 = "office:value=\"1." + (k + 1).ToString() + "3\"";
                    Tag2 = "<text:p>1," + (k + 1).ToString() + "3</text:p>";

                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    k++;
                }

                i = 0;
                

                // The pressure table always has five rows. For HUMYDISK models row i shows
                // pressure point i. For other models the rows show points 5, 1, 17, 23 and 24 in
                // that order.
                for (i = 0; i < 5; i++)
                {
                    int j=i;
                    // Only the bits kept by DEVICE_MODEL_MASK decide which mapping applies; other
                    // bits of Model do not matter here.
                    if ((PDC.Model & PressureDiskDevice.DEVICE_MODEL_MASK) != PressureDiskDevice.MODEL_HUMYDISK)
                    {
                        switch (i)
                        {
                            case 0:
                                j = 5;
                                break;
                            case 1:
                                j = 1;
                                break;
                            case 2:
                                j = 17;
                                break;
                            case 3:
                                j = 23;
                                break;
                            case 4:
                                j = 24;
                                break;
                        }
                    }

                    Tag1 = "office:value=\"2." + (i + 1).ToString() + "1\"";
                    // The display-text markers for columns 1, 3 and 4 of this table end in an
                    // extra 0 (e.g. "2,110" for row 1, column 1), while column 2 does not
                    // ("2,12"). The template has to use these same forms.
                    Tag2 = "<text:p>2," + (i + 1).ToString() + "10</text:p>";
                    string ValT1 = "";
                    string ValT2 = "";

                    // A row whose mapped index is past the recorded points gets empty values in
                    // all four columns. A non-HUMYDISK log with 20 points fills rows 1 to 3
                    // (indices 5, 1, 17) and blanks rows 4 and 5 (23, 24).
                    if (PDC.PressurePoints.Count > j)
                    {
                        string preText="";
                        
                        if ((PDC.Model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_HUMYDISK)
                        {
                            // HUMYDISK values are truncated to tenths, e.g. 45.678 prints "45.6".
                            preText=(System.Math.Truncate(PDC.PressurePoints[j].Pressure*10)/10).ToString("##0.0", Nfi);
                            ValT1 = "office:value=\"" + preText + "\"";
                            ValT2 = "<text:p>" + preText + "</text:p>";
                        }
                        else
                        {
                            // Other models divide the raw value by 100000 and format it with three
                            // decimals. ToString rounds at this step, so 101325 becomes 1.01325
                            // and prints "1.013".
                            preText=(PDC.PressurePoints[j].Pressure / 100000d).ToString("##0.000", Nfi);
                            ValT1 = "office:value=\"" + preText + "\"";
                            ValT2 = "<text:p>" + preText + "</text:p>";
                        }
                    }
                    else
                    {
                        ValT1 = "office:value=\"\"";
                        ValT2 = "<text:p></text:p>";
                    }
                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    Tag1 = "office:value=\"2." + (i + 1).ToString() + "2\"";
                    Tag2 = "<text:p>2," + (i + 1).ToString() + "2</text:p>";
                    if (PDC.PressurePoints.Count > j)
                    {
                        // Temperature is truncated to hundredths as in the first table, e.g.
                        // 25.129 prints "25.12".
                        string preText=(System.Math.Truncate(PDC.PressurePoints[j].Temperature*100)/100).ToString("##0.00", Nfi);
                        ValT1 = "office:value=\"" + preText + "\"";
                        ValT2 = "<text:p>" + preText + "</text:p>";
                    }
                    else
                    {
                        ValT1 = "office:value=\"\"";
                        ValT2 = "<text:p></text:p>";
                    }
                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    Tag1 = "office:value=\"2." + (i + 1).ToString() + "3\"";
                    Tag2 = "<text:p>2," + (i + 1).ToString() + "30</text:p>";
                    if (PDC.PressurePoints.Count > j)
                    {
                        string preText="";

                        if ((PDC.Model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_HUMYDISK)
                        {
                            preText=(System.Math.Truncate(PDC.PressurePoints[j].Calibrated*10)/10).ToString("##0.0", Nfi);
                            ValT1 = "office:value=\"" + preText + "\"";
                            ValT2 = "<text:p>" + preText + "</text:p>";
                        }
                        else
                        {
                            preText=(PDC.PressurePoints[j].Calibrated / 100000d).ToString("##0.000", Nfi);
                            ValT1 = "office:value=\"" + preText + "\"";
                            ValT2 = "<text:p>" + preText + "</text:p>";
                        }
                    }
                    else
                    {
                        ValT1 = "office:value=\"\"";
                        ValT2 = "<text:p></text:p>";
                    }
                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);

                    Tag1 = "office:value=\"2." + (i + 1).ToString() + "4\"";
                    Tag2 = "<text:p>2," + (i + 1).ToString() + "40</text:p>";
                    if (PDC.PressurePoints.Count > j)
                    {
                        string preText="";

                        if ((PDC.Model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_HUMYDISK)
                        {
                           // For HUMYDISK the error is computed from the truncated tenths, so it
                           // equals the difference of the printed values: calibrated 45.67 (456)
                           // minus reading 45.12 (451) gives 0.5.
                           preText=((System.Math.Truncate(PDC.PressurePoints[j].Calibrated*10)-System.Math.Truncate(PDC.PressurePoints[j].Pressure*10))/10).ToString("#0.0", Nfi);
                           ValT1 = "office:value=\"" + preText + "\"";
                           ValT2 = "<text:p>" + preText + "</text:p>";
                        }
                        else
                        {
                           // Other models use the point's stored Error, scaled by 100000 and shown
                           // with four decimals.
                           preText = (PDC.PressurePoints[j].Error / 100000d).ToString("#0.0000", Nfi);
                           ValT1 = "office:value=\"" + preText + "\"";
                           ValT2 = "<text:p>" + preText + "</text:p>";
                        }
                    }
                    else
                    {
                        ValT1 = "office:value=\"\"";
                        ValT2 = "<text:p></text:p>";
                    }
                    ReadLine = ReadLine.Replace(Tag1, ValT1);
                    ReadLine = ReadLine.Replace(Tag2, ValT2);
                }

                #endregion
            }
            finally
            {
                // The reader is disposed in finally, so the file handle is released even if a
                // replacement throws. The overwrite below needs the file closed.
                if (SRODS != null)
                    SRODS.Dispose();
            }
            // An empty content.xml leaves nothing to write, so no certificate is produced.
            if (ReadLine.Length == 0)
                return false;
            try
            {
                // The edited XML overwrites the extracted temp file, which is then added to the
                // output archive.
                StreamWriter SWODS = new StreamWriter(ODSContent);
                try
                {
                    SWODS.Write(ReadLine);
                }
                finally
                {
                    if (SWODS != null)
                        SWODS.Dispose();
                }

            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return false;
            }
            if (!File.Exists(ODSContent))
                return false;

            // The name joins the ten-digit serial and the calibration time to the second, so a
            // later certificate for the same device and timestamp replaces the earlier file.
            string ODSGeneratedFileName = Path.Combine(SaveFolder,PDC.SerialNumber.ToString("0000000000") + "-" + PDC.CalibrationDate.ToString("yyyyMMddHHmmss") + ".CAL.ods");
            try
            {
                if (File.Exists(ODSGeneratedFileName))
                    File.Delete(ODSGeneratedFileName);
                // The untouched template is copied first and only its content.xml entry is swapped
                // below, so the template's styles and other entries are kept.
                File.Copy(ODS, ODSGeneratedFileName);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            try
            {
                using (ZipFile ODSZipFile = new ZipFile(ODSGeneratedFileName))
                {
                    // Zip64 is turned off for the rewritten archive. The delete and add happen
                    // between BeginUpdate and CommitUpdate, and CommitUpdate writes them to the
                    // file.
                    ODSZipFile.UseZip64 = UseZip64.Off;
                    ODSZipFile.BeginUpdate();

                    ZipEntry ODSZipEntry = ODSZipFile.GetEntry("content.xml");
                    // If the copied template has no content.xml entry, nothing is replaced; the
                    // saved file is a plain copy of the template and the method still goes on to
                    // return true.
                    if (ODSZipEntry != null)
                    {
                        ODSZipFile.Delete(ODSZipEntry);
                        ODSZipFile.Add(ODSContent, "content.xml");
                    }

                    ODSZipFile.CommitUpdate();
                    ODSZipFile.Close();
                }
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                MessageBox.Show(Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (Print)
            {
                try
                {
                    string sofficePath = GetSofficePath();
                    // The program at the path returned by GetSofficePath is started with -p and
                    // the quoted file name. A failure to start it is ignored.
                    Process.Start(new ProcessStartInfo(sofficePath) { Arguments = "-p \"" + ODSGeneratedFileName + "\"" });
                }
                catch (Exception)
                {
                }
            }
            return true;
        }


        /// <summary>
        /// Copies the bath, thermometer, chamber, pressure reference and operator text boxes into
        /// the form's certificate. It then generates and prints from the template in tbCTemplate
        /// into tbCertificateFolder. The button text turns green on success and returns to the
        /// normal control color on failure, which clears a green left from an earlier run.
        /// </summary>
        private void bPrintSave_Click(object sender, EventArgs e)
        {
            PDC.TemperatureSystem = tbTemperatureSystem.Text;
            PDC.TemperatureReference = tbTemperatureReference.Text;
            PDC.TemperatureSIT = tbTemperatureSIT.Text;

            PDC.PressureSystem = tbPressureSystem.Text;
            PDC.PressureReference = tbPressureReference.Text;
            PDC.PressureSIT = tbPressureSIT.Text;

            PDC.Technician = tbTechnician.Text;

            if (GenerateCertificate(tbCertificateFolder.Text, PDC, tbCTemplate.Text, true))
                bPrintSave.ForeColor = Color.Green;
            else
                bPrintSave.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
        }
        /// <summary>
        /// Polls the battery voltage on each timer tick while cBattery is checked. BatteryServing
        /// keeps a tick from entering while an earlier one is still running. A successful reading
        /// updates the current value, the lowest and highest values since the last reset, and their
        /// spread; a failed reading leaves the labels as they were.
        /// </summary>
        private void tBattery_Tick(object sender, EventArgs e)
        {
            if (!cBattery.Checked || BatteryServing)
                return;
            BatteryServing = true;
            if (PDD.GetBatteryLevel())
            {
                double bValue = PDD.BatteryLevel;
                lBattery.Text = bValue.ToString("#0.000");
                // NaN marks an unset extreme, so the first reading after a reset becomes both
                // maximum and minimum and the spread shows 0.000.
                if (double.IsNaN(BatteryMax) || BatteryMax < bValue)
                    BatteryMax = bValue;
                if (double.IsNaN(BatteryMin) || BatteryMin > bValue)
                    BatteryMin = bValue;
                lVMax.Text = BatteryMax.ToString("#0.000");
                lVMin.Text = BatteryMin.ToString("#0.000");
                lVMaxMin.Text = (BatteryMax - BatteryMin).ToString("#0.000");
            }
            BatteryServing = false;
        }

        /// <summary>
        /// Any toggle of the checkbox restarts tracking: both extremes return to NaN and the labels
        /// show "---.--" until the next successful tick.
        /// </summary>
        private void cBattery_CheckedChanged(object sender, EventArgs e)
        {
            BatteryMax = double.NaN;
            BatteryMin = double.NaN;
            lVMax.Text = "---.--";
            lVMin.Text = "---.--";
            lVMaxMin.Text = "---.--";
        }

        /// <summary>
        /// Runs the bPDevice_Click handler with null sender and event arguments.
        /// </summary>
        private void ProcessLogCalibration()
        {
            bPDevice_Click(null, null);
        }


        /// <summary>
        /// Lets the user pick a Process_*.xml pressure process log, loads it into the
        /// pressure-versus-temperature grid and then runs ProcessLogCalibration. The temperature
        /// separation box is checked before anything else.
        /// </summary>
        private void bPressureCalib_Click(object sender, EventArgs e)
        {
            // Text that is not a number in the current culture is marked and nothing else is done.
            // The setting is only written when the value changed.
            double separation;
            if (!double.TryParse(tbTemperatureSeparation.Text, out separation))
            {
                epError.SetError(tbTemperatureSeparation, "Invalid value");
                return;
            }
            epError.SetError(tbTemperatureSeparation, "");
            // The value is only stored in the settings object here. It reaches disk through the
            // Save call below, which runs only when a different log file is chosen.
            if(double.Parse(tbTemperatureSeparation.Text) != Properties.Settings.Default.TemperatureSeparation)
                Properties.Settings.Default.TemperatureSeparation = double.Parse(tbTemperatureSeparation.Text);

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AddExtension = true;
            ofd.AutoUpgradeEnabled = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.DefaultExt = "XML";
            ofd.Filter = "Pressure Calib files (Process_*.xml)|Process_*.xml";
            ofd.FilterIndex = 1;
            ofd.InitialDirectory = tbCertificateFolder.Text;
            // With no last log recorded, the dialog starts in the certificate folder; otherwise it
            // opens on the last chosen log file.
            if (!Properties.Settings.Default.LastPressureXMLProcess.Equals(string.Empty))
            {
                ofd.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.LastPressureXMLProcess);
                ofd.FileName = Path.GetFileName(Properties.Settings.Default.LastPressureXMLProcess);
            }
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            if (!Properties.Settings.Default.LastPressureXMLProcess.Equals(ofd.FileName))
            {
                Properties.Settings.Default.LastPressureXMLProcess = ofd.FileName;
                Properties.Settings.Default.Save();
            }

            // A null result from Load ends the handler and leaves the grid unchanged.
            ProcessLog = PressureCalib.Process.PROCESSLOG.Load(ofd.FileName);
            if(ProcessLog==null)
                return;

            #region Set Table's values to NaN

            int c, j;

            // Every cell except row 0 and column 0 is reset to NaN. That row and column hold the
            // pressure and temperature headers filled in below.
            for (c = 1; c < dgvPressureVsTemperature.Rows.Count; c++)
                for (j = 1; j < dgvPressureVsTemperature.Rows[c].Cells.Count; j++)
                    dgvPressureVsTemperature.Rows[c].Cells[j].Value = Double.NaN;
            #endregion

            #region Load Table Headers & Table Columns (Fill if could be possible)

            int i = 0;
            // Row 0 header cells get the reference values multiplied by 100. Values are taken up
            // to the first NaN and limited to the columns after the first. With 7 data columns and
            // references 1.0, 2.0, NaN, cells 1 and 2 get 100 and 200.
            if (ProcessLog.PressureReference != null)
            {
                for (i = 0; i < ProcessLog.PressureReference.Length; i++)
                    if (Double.IsNaN(ProcessLog.PressureReference[i]))
                        break;
                for (j = 0; j < System.Math.Min(dgvPressureVsTemperature.Rows[0].Cells.Count - 1,i); j++)
                    dgvPressureVsTemperature.Rows[0].Cells[1 + j].Value = ProcessLog.PressureReference[j]*100;
            }
            else
            {
                // Humidity references are used only when there are no pressure references. If both
                // are missing, i stays 0, so the loop below copies nothing and never reads the
                // null array.
                if (ProcessLog.HumidtyReference != null)
                {
                    for (i = 0; i < ProcessLog.HumidtyReference.Length; i++)
                        if (Double.IsNaN(ProcessLog.HumidtyReference[i]))
                            break;
                }
                for (j = 0; j < System.Math.Min(dgvPressureVsTemperature.Rows[0].Cells.Count - 1,i); j++)
                    dgvPressureVsTemperature.Rows[0].Cells[1 + j].Value = ProcessLog.HumidtyReference[j]*100;
            }
            // j ends where the copy stopped, and the remaining header cells are set to NaN; in the
            // example above, cells 3 to 7 become NaN.
            while (j < dgvPressureVsTemperature.Rows[0].Cells.Count - 1)
                dgvPressureVsTemperature.Rows[0].Cells[1 + j++].Value = Double.NaN;


            // Temperatures fill column 0 from row 1 onward in the same way: up to the first NaN,
            // limited to the rows after the header, with unused rows set to NaN. They are copied
            // without scaling.
            for (i = 0; i < ProcessLog.TemperatureReference.Length; i++)
                if (Double.IsNaN(ProcessLog.TemperatureReference[i]))
                    break;
            for (c = 0; c < System.Math.Min(dgvPressureVsTemperature.Rows.Count - 1, i); c++)
                dgvPressureVsTemperature.Rows[c + 1].Cells[0].Value = ProcessLog.TemperatureReference[c];
            while (c < dgvPressureVsTemperature.Rows.Count - 1)
                dgvPressureVsTemperature.Rows[1 + c++].Cells[0].Value = Double.NaN;

            #endregion

            // Runs only after the grid holds the new log's headers.
            ProcessLogCalibration();

        }
        /// <summary>
        /// Stores the serial from CheckSerial on PDD, calls writeE2ROM and then writeCalibration,
        /// and closes the form. A result of 0 stops the handler before PDD is touched.
        /// </summary>
        private void bSerialize_Click(object sender, EventArgs e)
        {
            uint serial = CheckSerial();
            if (serial == 0)
                return;
            PDD.E2serial = serial;
            PDD.writeE2ROM();
            PDD.writeCalibration();
            Close(); 
        }

        /// <summary>
        /// Prints the values on one console line, each followed by a space; an empty array prints
        /// only a line break.
        /// </summary>
        private static void dump(double[] v)
        {
            foreach (double value in v)
            {
                Console.Write(value);
                Console.Write(" ");
            }
            Console.WriteLine();
        }

    }
}
