/*
 * Adds the export button, load and selection handlers to the control that lists a device's logged
 * readings. The export button writes the Data list, which Set fills earlier, to an XLS workbook
 * through FlexCel with localized headers. With Control held and no helper created yet, it opens an
 * RHTempCalibrationHelper for the device instead. While that helper is visible, selecting a single
 * list row pushes that reading's raw temperature and humidity counts into it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using PressureDisk;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using PressureDisk.Controls;
using System.Drawing.Imaging;
using System.Reflection;
using System.Resources;

namespace PressureDiskMissionControl
{
    public partial class Mission : UserControl
    {
        /// <summary>
        /// Looks up localized header and message text by key from the PressureDisk.Strings
        /// resources. GetString returns null for a missing key, which concatenation turns into
        /// empty text.
        /// </summary>
        ResourceManager locRM = new ResourceManager("PressureDisk.Strings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Created at most once. Once it exists, a Control-click falls through to the export path.
        /// </summary>
        RHTempCalibrationHelper RHTCH = null;


        private void bExport_Click(object sender, EventArgs e)
        {
            // Control must be the only modifier held. Control+Shift matches neither this test nor
            // the Shift test below, so it gives a plain export.
            if(RHTCH == null && ModifierKeys == Keys.Control){
                RHTCH = new RHTempCalibrationHelper(PDD);
                RHTCH.Show();
            }
            else
            {
                // Shift alone adds columns 4 and 5, holding either the raw counts or a decoded
                // sensor status.
                bool extended = (ModifierKeys == Keys.Shift);

                SaveFileDialog sfd = new SaveFileDialog();

                // Default file name
                sfd.AddExtension = true;
                sfd.CheckPathExists = true;
                sfd.DefaultExt = "XLS";
                // The suggested name is the serial, a dash, and the mission epoch as
                // yyyyMMddHHmmss, so one mission always gets the same default name.
                sfd.FileName = PDD.serial.ToString() + "-" + PDD.Mission.epoch.ToString("yyyyMMddHHmmss") + ".XLS";
                sfd.Filter = "EXCEL FILE *.XLS|*.XLS";
                sfd.FilterIndex = 1;
                sfd.InitialDirectory = PressureDisk.Properties.Settings.Default.LastExportPath;
                sfd.OverwritePrompt = true;
                sfd.RestoreDirectory = true;

                // Cancelling returns before any setting or file is touched.
                if (sfd.ShowDialog() != DialogResult.OK) return;

                // The setting is saved only when the chosen folder differs, so repeated exports to
                // one folder skip the write.
                if (Path.GetDirectoryName(sfd.FileName) != PressureDisk.Properties.Settings.Default.LastExportPath)
                {
                    PressureDisk.Properties.Settings.Default.LastExportPath = Path.GetDirectoryName(sfd.FileName);
                    PressureDisk.Properties.Settings.Default.Save();
                }

                try
                {
                    // Both the success path and the catch path reset the cursor.
                    Cursor = Cursors.WaitCursor;

                    FlexCel.Core.ExcelFile xls = new FlexCel.XlsAdapter.XlsFile(true);
                    xls.NewFile(1);

                    FlexCel.Core.TFlxFormat fmt = xls.GetDefaultFormat;
                    // Date cells follow the current culture; for example, en-US gives M/d/yyyy
                    // h:mm:ss tt.
                    fmt.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                    fmt.HAlignment = FlexCel.Core.THFlxAlignment.left;
                    // AddFormat returns an index that each SetCellValue call below uses to style
                    // its cell.
                    int nDateFormat = xls.AddFormat(fmt);

                    fmt = xls.GetDefaultFormat;
                    fmt.HAlignment = FlexCel.Core.THFlxAlignment.left;
                    // Every numeric reading cell is shown with three decimals.
                    fmt.Format = "#.000";
                    int nValueFormat = xls.AddFormat(fmt);



                    xls.SetCellValue(1, 1, locRM.GetString("sDateTime"));
                    // Column 1 is doubled first, and columns 2 and 3 then copy that doubled width,
                    // so this order matters.
                    xls.SetColWidth(1, xls.GetColWidth(1) * 2);

                    // PressureDisk05 models get a blank temperature header and blank cells, which
                    // matches Set and Mission_Load.
                    if ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_PRESSUREDISK05) xls.SetCellValue(1, 2, ""); else xls.SetCellValue(1, 2, locRM.GetString("sTemperature") + " [" + locRM.GetString("sCelsius") + "]");
                    xls.SetColWidth(2, xls.GetColWidth(1));
                    

                    xls.SetColWidth(3, xls.GetColWidth(1));
                    if (PDD.isHumyDisk) xls.SetCellValue(1, 3, locRM.GetString("sHumidity") + " [" + locRM.GetString("sRH") + "]");
                    else xls.SetCellValue(1, 3, locRM.GetString("sPressure") + " [" + locRM.GetString("sBar") + "]");

                    if (extended)
                    {
                        xls.SetCellValue(1, 4, locRM.GetString("sTemperature") + " [COUNT]");
                        if (PDD.isHumyDisk) xls.SetCellValue(1, 5, locRM.GetString("sHumidity") + " [COUNT]");
                        else xls.SetCellValue(1, 5, locRM.GetString("sPressure") + " [COUNT]");
                    }

                    // Row 1 holds the headers, so readings start at row 2 in Data order.
                    int nRow = 2;
                    string SensorStatus;
                    foreach (PressureDiskLog p in Data)
                    {
                        xls.SetCellValue(nRow, 1, p.When, nDateFormat);
                        
                        if ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_PRESSUREDISK05) xls.SetCellValue(nRow, 2, ""); else xls.SetCellValue(nRow, 2, p.T, nValueFormat);
                        
                        // Humidity and Pirani values are written as stored. Other devices are
                        // divided by 100000 to match the bar header; for example, 101325 becomes
                        // 1.013.
                        if (PDD.isHumyDisk) xls.SetCellValue(nRow, 3, p.P, nValueFormat);
                        else if (PDD.isPirani) xls.SetCellValue(nRow, 3, p.P, nValueFormat);
                        else xls.SetCellValue(nRow, 3, p.P / 100000, nValueFormat);

                        if (extended)
                        {

                            // A high byte of 0xFF marks the count as a status code, and its low
                            // byte picks the label. For example, 0xFF03 gives E3 FAIL CHARGE and
                            // 0xFF2A gives E42; any other value is written as the plain count.
                            if ((p.TC & 0xFF00) == 0xFF00)
                            {
                                SensorStatus = string.Empty;
                                switch (p.TC & 0xFF)
                                {
                                    case 0x00: SensorStatus = "E0 OK"; break;
                                    case 0x01: SensorStatus = "E1 NOT STARTED"; break;
                                    case 0x02: SensorStatus = "E2 NOT DONE"; break;
                                    case 0x03: SensorStatus = "E3 FAIL CHARGE"; break;
                                    case 0x04: SensorStatus = "E4 FAIL DISCHARGE"; break;
                                    case 0x05: SensorStatus = "E5 FAIL REF"; break;
                                    case 0x06: SensorStatus = "E6 FAIL NTC1"; break;
                                    case 0x07: SensorStatus = "E7 FAIL UNKNOWN"; break;
                                    case 0x08: SensorStatus = "E8 FAIL OVERFLOW"; break;
                                    default: SensorStatus = "E" + (p.TC & 0xFF).ToString(); break;

                                }
                                xls.SetCellValue(nRow, 4, SensorStatus);
                            }
                            else
                            {
                                xls.SetCellValue(nRow, 4, p.TC);
                            }

                            // The same decoding is applied to the pressure or humidity count,
                            // written to column 5.
                            if ((p.PC & 0xFF00) == 0xFF00)
                            {
                                SensorStatus = string.Empty;
                                switch (p.PC & 0xFF)
                                {
                                    case 0x00: SensorStatus = "E0 OK"; break;
                                    case 0x01: SensorStatus = "E1 NOT STARTED"; break;
                                    case 0x02: SensorStatus = "E2 NOT DONE"; break;
                                    case 0x03: SensorStatus = "E3 FAIL CHARGE"; break;
                                    case 0x04: SensorStatus = "E4 FAIL DISCHARGE"; break;
                                    case 0x05: SensorStatus = "E5 FAIL REF"; break;
                                    case 0x06: SensorStatus = "E6 FAIL NTC1"; break;
                                    case 0x07: SensorStatus = "E7 FAIL UNKNOWN"; break;
                                    case 0x08: SensorStatus = "E8 FAIL OVERFLOW"; break;
                                    default: SensorStatus = "E" + (p.PC & 0xFF).ToString(); break;
                                }
                                xls.SetCellValue(nRow, 5, SensorStatus);
                            }
                            else
                            {
                                xls.SetCellValue(nRow, 5, p.PC);
                            }
                        }

                        nRow++;
                    }

                    // Freezing at A2 keeps the header row visible while scrolling.
                    xls.FreezePanes(new FlexCel.Core.TCellAddress("A2"));

                    xls.Save(sfd.FileName);

                    Cursor = Cursors.Default;

                    System.Windows.Forms.MessageBox.Show(locRM.GetString("sSavedTo") + sfd.FileName,
                        locRM.GetString("sInformation"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;

                    // A failure while building or saving shows only the exception message; nothing
                    // is retried.
                    System.Windows.Forms.MessageBox.Show(ex.Message,
                        string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void Mission_Load(object sender, EventArgs e)
        {
            if (PDD != null)
            {
                // For PressureDisk05 models, hides the temperature series and blanks its column
                // header, since Set leaves those cells empty.
                if ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_PRESSUREDISK05)
                {
                    chart1.Series[0].Enabled = false;
                    lvData.Columns[1].Text = "";
                }
            }
        }

        private void lvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only while the helper is open and exactly one row is selected. Set stored each
            // row's PressureDiskLog in its Tag.
            if (RHTCH != null && RHTCH.Visible && lvData.SelectedItems.Count == 1)
            {
                PressureDiskLog pdl = (PressureDiskLog)lvData.SelectedItems[0].Tag;
                if (pdl != null)
                {
                    // Raw counts, not converted values, are passed; the helper forwards them to
                    // its embedded calibration control.
                    RHTCH.TADC = pdl.TC;
                    RHTCH.HADC = pdl.PC;
                }
            }
        }
    }
}
