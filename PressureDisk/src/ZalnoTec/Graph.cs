/*
 * Draws humidity and temperature points loaded by RotronicFile against readings from a
 * PressureDiskDevice, finds stretches where the RotronicFile humidity stays flat, and compares the
 * device with them. Graph_Load fills the chart and data list from a live device or from chosen
 * mission files, then from the RotronicFile source (or an XML process log) and an HD2107File, and
 * ends by calling Recalc. Recalc runs FlatSearch over the RotronicFile points through getItem and
 * attaches device statistics to each flat Delta. It then redraws the chart bands (GraphUpdate) and
 * the result table (TableUpdate). The Delta list in flatPoints is the state shared by deleting,
 * saving, selection, getStats and getAverages, so Recalc has to fill it before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using PressureDisk;

namespace ZalnoTec
{
    public partial class Graph : Form
    {
        /// <summary>
        /// Files handed to RotronicFile; a single ".xml" entry is read as a process log instead
        /// (see Graph_Load).
        /// </summary>
        private String[] fileNames;
        private String temperatureFile;
        /// <summary>
        /// Source of the points that FlatSearch scans; Delta.first and Delta.last index into its
        /// points list.
        /// </summary>
        private RotronicFile rotronic;
        private HD2107File hd2107;

        /// <summary>
        /// Time window used to load the RotronicFile and HD2107File data; the device constructor
        /// and bLoad_Click derive it from the mission.
        /// </summary>
        private DateTime from;
        private DateTime to;
        /// <summary>
        /// Live or file-opened device; when it is null, device readings come from PDLL instead, and
        /// Recalc, setDelta, getStats and bAdd_Click all branch on that.
        /// </summary>
        private PressureDiskDevice pdd;
        /// <summary>
        /// Readings merged and sorted from every file picked in Graph_Load when no device was
        /// given.
        /// </summary>
        private List<PressureDiskLog> PDLL;
        /// <summary>
        /// Points collected by bAdd_Click, each a device statistic whose AvgTT holds the mean
        /// HD2107File temperature over the same span.
        /// </summary>
        public List<PressureDiskStat> manualPoint;


        /// <summary>
        /// Flat stretches found by the last Recalc, in search order; stays null until Recalc has
        /// run.
        /// </summary>
        private List<FlatSearch.Delta> flatPoints = null;


        public Graph(String[] fileNames, String temperatureFile, DateTime from, DateTime to)
        {
            InitializeComponent();

            this.fileNames = fileNames;
            this.temperatureFile = temperatureFile;
            this.rotronic = null;
            this.hd2107 = null;
            this.flatPoints = null;

            this.from = from;
            this.to = to;

            this.pdd = null;
        }

        /// <summary>
        /// Takes the load window from the mission: from = epoch + start seconds, and to adds period
        /// × totalAcq seconds, so start 0, period 60 and 100 acquisitions span 6000 s.
        /// </summary>
        public Graph(String[] fileNames, String temperatureFile, PressureDiskDevice pdd)
        {
            InitializeComponent();

            this.fileNames = fileNames;
            this.temperatureFile = temperatureFile;
            this.pdd = pdd;
            this.rotronic = null;
            this.hd2107 = null;
            this.flatPoints = null;

            this.from = DateTime.MinValue;
            this.to = DateTime.MaxValue;

            if (pdd != null)
            {
                from = pdd.Mission.epoch.AddSeconds(pdd.Mission.start);
                to = pdd.Mission.epoch.AddSeconds(pdd.Mission.start + (pdd.Mission.period * pdd.totalAcq));
            }
        }

        /// <summary>
        /// Adapter handed to FlatSearch: value is humidity and value2 is Celsius. A null return for
        /// any index outside the list is how FlatSearch knows it has run past the end.
        /// </summary>
        private FlatSearch.Point getItem(int i)
        {
            if (rotronic == null || rotronic.points == null || i >= rotronic.points.Count || i < 0) return null;
            else return new FlatSearch.Point(rotronic.points[i].when, rotronic.points[i].humidity, rotronic.points[i].celsius);
        }

        private void Graph_Load(object sender, EventArgs e)
        {
            cGraph.Series[0].Points.Clear();
            cGraph.Series[1].Points.Clear();
            cGraph.Series[2].Points.Clear();
            cGraph.Series[3].Points.Clear();
            // Colours each Y axis line like its first series so the two scales can be told apart.
            cGraph.ChartAreas[0].AxisY.LineColor = cGraph.Series[0].Color;
            cGraph.ChartAreas[0].AxisY2.LineColor = cGraph.Series[1].Color;

            if (pdd != null)
            {
                this.Cursor = Cursors.WaitCursor;
                // Messages are pumped while the download runs so the form keeps repainting;
                // readings are read only once the status leaves DNL_RUNNING.
                pdd.StartDownload();
                while (pdd.DownloadStatus == PressureDiskDevice.DOWNLOAD_STATUS.DNL_RUNNING)
                    Application.DoEvents();
                this.Cursor = Cursors.Default;

                cGraph.Series[2].LegendText = pdd.serial.ToString() + " RH%";
                cGraph.Series[3].LegendText = pdd.serial.ToString() + " °C";

                // Reads logs in order and stops at the first missing one; the device's P goes on
                // the humidity axis and T on the secondary (temperature) axis.
                for (int i = 0; i < pdd.totalAcq; i++)
                {
                    PressureDiskLog log = pdd.getLoggedReading((UInt16)i);
                    if (log == null)
                    {
                        break;
                    }
                    this.cGraph.Series[2].Points.AddXY(log.When.ToOADate(), log.P);
                    this.cGraph.Series[3].Points.AddXY(log.When.ToOADate(), log.T);
                }
            }
            else
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Multiselect = true;
                // Cancelling here returns before any reference data is loaded or Recalc runs, so
                // flatPoints stays null.
                if (dlg.ShowDialog() != DialogResult.OK) return;

                PDLL = new List<PressureDiskLog>();

                foreach (String file in dlg.FileNames)
                {
                    try
                    {
                        // Each file is opened as its own device. A file that throws is reported
                        // and skipped, and the readings of the files before it are kept.
                        pdd = new PressureDiskDevice(file);

                        for (int i = 0; i < pdd.totalAcq; i++)
                        {
                            PressureDiskLog log = pdd.getLoggedReading((UInt16)i);
                            if (log == null)
                            {
                                break;
                            }
                            PDLL.Add(log);
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                // Merged readings from several files are put in the order defined by
                // PressureDiskLog's own comparison before plotting.
                PDLL.Sort();
                foreach (PressureDiskLog log in PDLL)
                {
                    this.cGraph.Series[2].Points.AddXY(log.When.ToOADate(), log.P);
                    this.cGraph.Series[3].Points.AddXY(log.When.ToOADate(), log.T);
                }
                // The legend takes the serial of the last file opened.
                if (pdd != null)
                {
                    cGraph.Series[2].LegendText = pdd.serial.ToString() + " RH%";
                    cGraph.Series[3].LegendText = pdd.serial.ToString() + " °C";
                }
                // Cleared so the rest of the form treats this as file data and uses PDLL.
                pdd = null;
            }

            if (fileNames.Length == 1 && fileNames[0].ToLower().EndsWith(".xml"))
            {
                rotronic = new RotronicFile();
                PressureCalib.Process.PROCESSLOG p = PressureCalib.Process.PROCESSLOG.Load(fileNames[0]);
                if (p != null)
                {
                    for (int r = 0; r < p.data.Length; r++)
                    {
                        for (int q = 0; q < p.data[r].Length; q++)
                        {
                            // Only entries with a temperature average at [0] are expanded; [1]
                            // supplies the humidity average and the time span.
                            if (p.data[r][q][0] != null)
                            {
                                // Turns each averaged block into constant 15-second samples from
                                // first up to, but not including, last; a block from 10:00:00 to
                                // 10:01:00 gives samples at :00, :15, :30 and :45.
                                for (DateTime sampleDate = new DateTime(p.data[r][q][1].first.Ticks); sampleDate < p.data[r][q][1].last;
                                    sampleDate = sampleDate.AddSeconds(15))
                                {
                                    RotronicFile.RotronicPoint point = new RotronicFile.RotronicPoint();
                                    point.when = sampleDate;
                                    point.humidity = p.data[r][q][1].whatAverage;
                                    point.celsius = p.data[r][q][0].whatAverage;
                                    rotronic.points.Add(point);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                rotronic = new RotronicFile(fileNames);
                rotronic.Load(from, to);
            }

            if (rotronic != null)
            {
                foreach (RotronicFile.RotronicPoint point in rotronic.points)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = point.when.ToString();
                    lvi.SubItems.Add(point.humidity.ToString("##0.0"));
                    lvi.SubItems.Add(point.celsius.ToString("##0.0"));

                    lvData.Items.Add(lvi);

                    cGraph.Series[0].Points.AddXY(point.when.ToOADate(), point.humidity);
                    cGraph.Series[1].Points.AddXY(point.when.ToOADate(), point.celsius);
                }
            }

            // HD2107File temperatures go into the Celsius series shared with the RotronicFile
            // data, and their list rows leave the humidity column empty.
            hd2107 = new HD2107File(temperatureFile);
            if (hd2107.Load(from, to))
            {
                foreach (HD2107File.HD2107Point point in hd2107.points)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = point.when.ToString();
                    lvi.SubItems.Add("");
                    lvi.SubItems.Add(point.celsius.ToString("##0.0"));

                    lvData.Items.Add(lvi);

                    cGraph.Series[1].Points.AddXY(point.when.ToOADate(), point.celsius);
                }
            }


            Recalc();
        }

        /// <summary>
        /// Rebuilds the X-axis strip lines from flatPoints, so flatPoints must be non-null here.
        /// Each strip is tagged with its Delta so lvPoint_SelectedIndexChanged can find it.
        /// </summary>
        private void GraphUpdate()
        {
            cGraph.ChartAreas[0].AxisX.StripLines.Clear();

            StripLine primary = new StripLine();
            primary.Interval = 0;
            primary.StripWidthType = DateTimeIntervalType.Seconds;
            primary.BackColor = Color.FromArgb(60, Color.Orange);
            cGraph.ChartAreas[0].AxisX.StripLines.Add(primary);

            // Two strips per Delta: a gray band over the whole window and a 5-second green mark
            // starting 1 s before the window's middle point.
            foreach (FlatSearch.Delta rd in flatPoints)
            {
                StripLine sl = new StripLine();
                sl.IntervalOffset = getItem(rd.first).when.ToOADate();
                sl.Interval = 0;
                sl.StripWidthType = DateTimeIntervalType.Seconds;
                // Band width is the time between the first and last reference point, in seconds to
                // match StripWidthType.
                sl.StripWidth = (getItem(rd.last).when - getItem(rd.first).when).TotalSeconds;
                sl.BackColor = Color.FromArgb(60, Color.Gray);
                sl.Tag = rd;
                cGraph.ChartAreas[0].AxisX.StripLines.Add(sl);

                sl = new StripLine();
                sl.IntervalOffset = rd.measurePoint.when.AddSeconds(-1).ToOADate();
                sl.Interval = 0;
                sl.StripWidthType = DateTimeIntervalType.Seconds;
                sl.StripWidth = 5;
                sl.BackColor = Color.FromArgb(60, Color.Green);
                sl.Tag = rd;
                cGraph.ChartAreas[0].AxisX.StripLines.Add(sl);
            }
        }

        /// <summary>
        /// Lists one row per flat stretch. The columns are time, mean humidity, device P minus that
        /// mean, mean Celsius, and device T minus that Celsius.
        /// </summary>
        private void TableUpdate()
        {
            lvPoint.Items.Clear();
            if (flatPoints == null) return;

            foreach (FlatSearch.Delta rd in flatPoints)
            {
                ListViewItem lvi = new ListViewItem();
                // Needed so the two delta cells can take their own back colours.
                lvi.UseItemStyleForSubItems = false;
                lvi.Text = rd.measurePoint.when.ToShortTimeString();
                lvi.SubItems.Add(rd.measurePoint.value.ToString("##0.00"));
                lvi.Tag = rd;

                // Without device statistics the deltas are NaN; Math.Abs(NaN) > limit is false, so
                // such cells show green.
                double deltaP = rd.pressureDiskStat != null ? rd.pressureDiskStat.AvgP - rd.measurePoint.value : double.NaN;
                double deltaT = rd.pressureDiskStat != null ? rd.pressureDiskStat.AvgT - rd.measurePoint.value2 : double.NaN;

                lvi.SubItems.Add((deltaP).ToString("##0.00"));
                lvi.SubItems.Add(rd.measurePoint.value2.ToString("#.0"));
                lvi.SubItems.Add(deltaT.ToString("#0.0"));

                // The trackbar holds thousandths of a degree: the default 200 gives a 0.20 °C
                // limit.
                if (Math.Abs(deltaT) > tbTLimit.Value / 1000.0)
                {
                    lvi.SubItems[4].BackColor = Color.FromArgb(255, 0, 0);
                }
                else
                {
                    lvi.SubItems[4].BackColor = Color.FromArgb(0, 255, 0);
                }


                // This trackbar holds hundredths: the default 180 gives a 1.8 RH% limit.
                if (Math.Abs(deltaP) > tbRLimit.Value / 100.0)
                {
                    lvi.SubItems[2].BackColor = Color.FromArgb(255, 0, 0);
                }
                else
                {
                    lvi.SubItems[2].BackColor = Color.FromArgb(0, 255, 0);
                }

                lvPoint.Items.Add(lvi);


            }
            // Clearing the items drops the selection, so the detail labels are emptied to match.
            setDelta(null);
        }

        private void tbTLimit_ValueChanged(object sender, EventArgs e)
        {
            lTLimit.Text = (tbTLimit.Value / 1000.0).ToString("0.00") + "°C";
            TableUpdate();
        }

        private void tbRLimit_ValueChanged(object sender, EventArgs e)
        {
            lRLimit.Text = (tbRLimit.Value / 100.0).ToString("#0.0") + "RH%";
            TableUpdate();
        }

        /// <summary>
        /// Sends the Delete key to bDelete_Click from anywhere on the form, before the focused
        /// control gets it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete)
            {
                bDelete_Click(null, null);
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (lvPoint.SelectedItems.Count <= 0) return;

            // Lowest index among the removed rows, used to select the row that moves up into its
            // place once the table is rebuilt.
            int first = int.MaxValue;

            foreach (ListViewItem lvi in lvPoint.SelectedItems)
            {
                if (lvi.Tag != null && lvi.Tag is FlatSearch.Delta)
                {
                    flatPoints.Remove((FlatSearch.Delta)lvi.Tag);
                    if (lvi.Index < first) first = lvi.Index;
                }
            }

            GraphUpdate();
            TableUpdate();

            // Deleting rows 2 and 3 out of 6 selects the old row 4, now at index 2; when the
            // deleted rows were at the end, the count check leaves nothing selected.
            if (first != int.MaxValue && lvPoint.Items.Count > first)
            {
                lvPoint.SelectedIndices.Clear();
                lvPoint.SelectedIndices.Add(first);
                lvPoint.FocusedItem = lvPoint.Items[first];
            }
        }

        /// <summary>
        /// Reads the three search settings, runs FlatSearch, and pairs each found stretch with
        /// device statistics over the same times.
        /// </summary>
        private void Recalc()
        {
            // Disabled first so that any early return on unparsable input leaves Accept
            // unavailable.
            bOk.Enabled = false;

            double valueRange = 1;

            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";

            // A comma is turned into a dot and parsed with a dot separator, so "8,5" and "8.5"
            // both give 8.5 whatever the culture.
            String str = tbTemperatureRange.Text.Replace(',', '.');
            if (!double.TryParse(str, System.Globalization.NumberStyles.Any, nfi, out valueRange)) return;

            int minute = 15;
            if (!int.TryParse(tbTimeRange.Text, out minute)) return;

            int mmargin = 0;
            if (!int.TryParse(tbTimeMargin.Text, out mmargin)) return;

                FlatSearch search = new FlatSearch(valueRange, new TimeSpan(0, minute, 0), new TimeSpan(0, mmargin, 0), new FlatSearch.GetItem(getItem));
                flatPoints = search.search();
            int i;
            if (pdd != null)
            {
                // Statistics cover the device readings between the times of the window's first and
                // last reference point.
                for (i = 0; i < flatPoints.Count; i++)
                {
                    flatPoints[i].pressureDiskStat = pdd.GetStat(rotronic.points[flatPoints[i].first].when, rotronic.points[flatPoints[i].last].when);
                }
            }
            else
            {
                for (i = 0; i < flatPoints.Count; i++)
                {
                    flatPoints[i].pressureDiskStat = PressureDiskDevice.GetStat(PDLL,rotronic.points[flatPoints[i].first].when, rotronic.points[flatPoints[i].last].when);
                }
            }

            // Accept is allowed only when at least one flat stretch was found.
            bOk.Enabled = flatPoints != null && flatPoints.Count > 0;

            GraphUpdate();
            TableUpdate();
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void bRecalc_Click(object sender, EventArgs e)
        {
            Recalc();
        }

        private void tbTemperatureRange_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the search settings requires a new Recalc before Accept.
            if (bOk.Enabled) bOk.Enabled = false;
        }

        private void tbTimeRange_TextChanged(object sender, EventArgs e)
        {
            if (bOk.Enabled) bOk.Enabled = false;
        }

        private void bSaveTxt_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "txt";
            // The suggested name uses the date of the first reference point, e.g. calib150324.txt
            // for 15 March 2024.
            sfd.FileName = "calib" + rotronic.points[0].when.ToString("ddMMyy") + ".txt";
            sfd.OverwritePrompt = true;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";

            using (StreamWriter sw = new StreamWriter(sfd.FileName))
            {
                for (int i = 0; i < flatPoints.Count; i++)
                {
                    FlatSearch.Delta rd = flatPoints[i];
                    DateTime updated = new DateTime(rd.measurePoint.when.Year, rd.measurePoint.when.Month, rd.measurePoint.when.Day,
                                                    rd.measurePoint.when.Hour, rd.measurePoint.when.Minute, 00);
                    // Rounds to the nearest minute, with exactly 30 s rounding down: 10:14:45 is
                    // written as 10:15 and 10:14:30 as 10:14.
                    if (rd.measurePoint.when.Second > 30)
                        updated = updated.AddMinutes(1);
                    // The "/" in the date format is the current culture's date separator; only the
                    // value uses the dot-decimal nfi.
                    sw.WriteLine(updated.ToString("dd/MM/yyyy HH.mm.00") + ";" + rd.measurePoint.value.ToString("0.00", nfi));
                }
            }            
        }

        /// <summary>
        /// Fills the two detail tabs for one flat stretch, or clears them for null. The second tab
        /// is filled only with a live or mission-loaded device, not for PDLL data.
        /// </summary>
        private void setDelta(FlatSearch.Delta delta)
        {
            if (delta == null)
            {
                lDeltaFirstValue.Text = string.Empty;
                lDeltaLengthValue.Text = string.Empty;
                lDeltaLastValue.Text = string.Empty;

                lDeltaMinValue.Text = string.Empty;
                lDeltaAvgValue.Text = string.Empty;
                lDeltaMaxValue.Text = string.Empty;
                lDeltaMax_MinValue.Text = string.Empty;
            }
            else
            {
                lDeltaFirstValue.Text = rotronic.points[delta.first].when.ToString();
                lDeltaLengthValue.Text = (rotronic.points[delta.last].when - rotronic.points[delta.first].when).ToString();
                lDeltaLastValue.Text = rotronic.points[delta.last].when.ToString();

                lDeltaMinValue.Text = delta.min.ToString();
                // Avg shows the mean humidity of the window, the same number as the table's %RH
                // column.
                lDeltaAvgValue.Text = delta.measurePoint.value.ToString();
                lDeltaMaxValue.Text = delta.max.ToString();
                lDeltaMax_MinValue.Text = (delta.max - delta.min).ToString();
            }

            if (delta == null || pdd == null || delta.pressureDiskStat == null)
            {
                lRHTempFirstValue.Text = string.Empty;
                lRHTempLengthValue.Text = string.Empty;
                lRHTempLastValue.Text = string.Empty;

                lRHTempMinValue.Text = string.Empty;
                lRHTempAvgValue.Text = string.Empty;
                lRHTempMaxValue.Text = string.Empty;
                lRHTempMax_MinValue.Text = string.Empty;
            }
            else
            {
                lRHTempFirstValue.Text = delta.pressureDiskStat.FirstOn.ToString();
                lRHTempLengthValue.Text = (delta.pressureDiskStat.LastOn - delta.pressureDiskStat.FirstOn).ToString();
                lRHTempLastValue.Text = delta.pressureDiskStat.LastOn.ToString();

                lRHTempMinValue.Text = delta.pressureDiskStat.MinPCount.ToString();
                lRHTempAvgValue.Text = delta.pressureDiskStat.AvgPCount.ToString();
                lRHTempMaxValue.Text = delta.pressureDiskStat.MaxPCount.ToString();
                lRHTempMax_MinValue.Text = (delta.pressureDiskStat.MaxPCount - delta.pressureDiskStat.MinPCount).ToString();
            }
        }

        private void lvPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPoint.SelectedItems == null || lvPoint.SelectedItems.Count <= 0)
            {
                setDelta(null);
            }
            else
            {
                // The detail tabs follow the first selected row.
                setDelta((FlatSearch.Delta)lvPoint.SelectedItems[0].Tag);

                foreach (ListViewItem lvi in lvPoint.SelectedItems)
                {
                    // Every pass recolours every strip, including the untagged and green ones, so
                    // with several rows selected only the strips of the last selected row stay
                    // light blue.
                    for (int indexStrip = 0; indexStrip < cGraph.ChartAreas[0].AxisX.StripLines.Count; indexStrip++)
                    {
                        if (cGraph.ChartAreas[0].AxisX.StripLines[indexStrip].Tag == lvi.Tag)
                        {
                            cGraph.ChartAreas[0].AxisX.StripLines[indexStrip].BackColor = Color.FromArgb(60, Color.LightBlue);
                        }
                        else
                        {
                            cGraph.ChartAreas[0].AxisX.StripLines[indexStrip].BackColor = Color.FromArgb(60, Color.Gray);
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Returns statistics in the same order as flatPoints; entries can be null, and the result
        /// is null whenever there is no device object.
        /// </summary>
        public PressureDiskStat[] getStats()
        {
            if (pdd == null) return null;
            PressureDiskStat[] stats = new PressureDiskStat[flatPoints.Count];
            for (int i = 0; i < flatPoints.Count; i++) stats[i] = flatPoints[i].pressureDiskStat;
            return stats;
        }

        /// <summary>
        /// Groups consecutive flat stretches by temperature. A new group starts whenever value2
        /// differs by 2 or more from the value2 that opened the current group.
        /// </summary>
        public PressureCalib.Process.AVERAGE[][][] getAverages()
        {
            PressureCalib.Process.AVERAGE[][][] output = null;

            if (flatPoints == null || flatPoints.Count == 0) return output;

            double sampleTemp = flatPoints[0].measurePoint.value2;
            int i = 0;
            int maxI = 0;
            int length = 0;
            int depth = 1;

            // First pass counts groups (depth) and the largest group size (maxI) so the jagged
            // array can be sized. For value2 of 20.1, 20.9, 25.0, 25.5 and 30.2 this gives depth 3
            // and maxI 2.
            while (i < flatPoints.Count)
            {
                if (Math.Abs(sampleTemp - flatPoints[i].measurePoint.value2) < 2)
                {
                    length++;
                }
                else
                {
                    if (length > maxI) maxI = length;
                    length = 1;
                    depth++;
                    sampleTemp = flatPoints[i].measurePoint.value2;
                }
                i++;
            }
            if (length > maxI) maxI = length;

            // Every group gets maxI slots; slots past a shorter group's size keep two null
            // entries, as output[2][1] does in that example.
            output = new PressureCalib.Process.AVERAGE[depth][][];
            for (i = 0; i < depth; i++)
            {
                output[i] = new PressureCalib.Process.AVERAGE[maxI][];
                for (int ii = 0; ii < maxI; ii++) output[i][ii] = new PressureCalib.Process.AVERAGE[2];
            }

            sampleTemp = flatPoints[0].measurePoint.value2;
            i = 0;
            length = 0;
            depth = 1;

            // Second pass repeats the same grouping and stores temperature at [0] and humidity at
            // [1], averaged over indices first to last - 1.
            while (i < flatPoints.Count)
            {
                if (Math.Abs(sampleTemp - flatPoints[i].measurePoint.value2) < 2)
                {
                    PressureCalib.Process.AVERAGE humidity = new PressureCalib.Process.AVERAGE();
                    PressureCalib.Process.AVERAGE temperature = new PressureCalib.Process.AVERAGE();
                    for (int ii = flatPoints[i].first; ii < flatPoints[i].last; ii++)
                    {
                        humidity.Add(rotronic.points[ii].when, rotronic.points[ii].humidity);
                        temperature.Add(rotronic.points[ii].when, rotronic.points[ii].celsius);
                    }
                    output[depth - 1][length][0] = temperature;
                    output[depth - 1][length][1] = humidity;
                    length++;
                }
                else
                {
                    length = 0;
                    depth++;
                    PressureCalib.Process.AVERAGE humidity = new PressureCalib.Process.AVERAGE();
                    PressureCalib.Process.AVERAGE temperature = new PressureCalib.Process.AVERAGE();
                    for (int ii = flatPoints[i].first; ii < flatPoints[i].last; ii++)
                    {
                        humidity.Add(rotronic.points[ii].when, rotronic.points[ii].humidity);
                        temperature.Add(rotronic.points[ii].when, rotronic.points[ii].celsius);
                    }
                    output[depth - 1][length][0] = temperature;
                    output[depth - 1][length][1] = humidity;
                    length++;

                    sampleTemp = flatPoints[i].measurePoint.value2;
                }
                i++;
            }

            return output;
        }

        /// <summary>
        /// Picks a mission file from the application's common data folder and reloads the whole
        /// form around it.
        /// </summary>
        private void bLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "DAT";
            ofd.CheckFileExists = true;
            ofd.Filter = "mission files (*.dat)|*.dat";
            ofd.FilterIndex = 1;
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + System.IO.Path.DirectorySeparatorChar + Application.ProductName;
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() != DialogResult.OK) return;

            pdd = new PressureDiskDevice(ofd.FileName);

            rotronic = null;
            flatPoints = null;

            // The load window comes from the mission, the same way as in the device constructor.
            from = pdd.Mission.epoch.AddSeconds(pdd.Mission.start);
            to = pdd.Mission.epoch.AddSeconds(pdd.Mission.start + (pdd.Mission.period * pdd.totalAcq));

            Graph_Load(null, null);
        }

        /// <summary>
        /// Adds a manual point at the chart cursor by pairing device statistics with HD2107File
        /// temperatures over the same span.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            if (hd2107 == null) return;
            if (manualPoint == null) manualPoint = new List<PressureDiskStat>();

            double posX = cGraph.ChartAreas[0].CursorX.Position;
            DateTime posXDT = DateTime.FromOADate(posX);

            // The span is 5 minutes centred on the cursor, i.e. 2.5 minutes on each side.
            double range = 5;
            range = range / 2;
            PressureDiskStat pdStat = pdd != null ? pdd.GetStat(posXDT.AddMinutes(-range), posXDT.AddMinutes(range))
                : (PDLL != null ? PressureDiskDevice.GetStat(PDLL, posXDT.AddMinutes(-range), posXDT.AddMinutes(range)) : null);
            if (pdStat == null) return;

            double c = double.NaN;
            int n = 0;
            // Walking the points in order and breaking at the first one after LastOn relies on the
            // HD2107File points being sorted by time.
            for (int i = 0; i < hd2107.points.Count; i++)
            {
                if (hd2107.points[i].when > pdStat.LastOn) break;
                if (hd2107.points[i].when < pdStat.FirstOn) continue;

                // The sum starts from the first reading in range, so readings of 21.0, 21.2 and
                // 21.4 average to 21.2; with no reading in range, nothing is added.
                if (double.IsNaN(c)) c = hd2107.points[i].celsius;
                else c += hd2107.points[i].celsius;

                n++;
            }
            if (n > 0)
            {
                c = c / n;
                pdStat.AvgTT = c;
                manualPoint.Add(pdStat);
                MessageBox.Show("Point Added");
            }
        }

        /// <summary>
        /// Finds windows over an indexed series, read through getItem, whose value spread stays
        /// below valueRange for longer than timeRange.
        /// </summary>
        public class FlatSearch
        {
            public GetItem getItem = null;

            private double valueRange = double.NaN;
            private TimeSpan timeRange = new TimeSpan();
            private TimeSpan timeMargin = new TimeSpan();

            private List<Delta> foundPoints = null;

            private void Init()
            {
                getItem = null;
                valueRange = double.NaN;
                timeRange = new TimeSpan();
            }

            public FlatSearch(double valueRange, TimeSpan timeRange, TimeSpan timeMargin, GetItem getItem)
            {
                Init();
                this.valueRange = valueRange;
                this.timeRange = timeRange;
                this.timeMargin = timeMargin;
                this.getItem = getItem;
            }

            /// <summary>
            /// Summarises the inclusive window a..b. For a = 10 and b = 13 its time is taken from
            /// index 11, the middle by integer division.
            /// </summary>
            private Delta getDelta(int a, int b)
            {
                Point p = null;

                Delta delta = new Delta();
                // Sums start at 0 rather than Point's NaN default, because NaN would make every
                // sum NaN.
                delta.measurePoint = new Point(getItem(((a + b) / 2)).when, 0, 0);

                int n1 = 0;
                int n2 = 0;

                for (int i = a; i <= b; i++)
                {
                    p = getItem(i);
                    if (p == null) continue;
                    // NaN values are left out of both the mean and the count, and their min/max
                    // comparisons are false, so they never move the spread.
                    if (!double.IsNaN(p.value))
                    {
                        n1++;
                        delta.measurePoint.value += p.value;
                    }
                    if (!double.IsNaN(p.value2))
                    {
                        n2++;
                        delta.measurePoint.value2 += p.value2;
                    }
                    if (p.value < delta.min) delta.min = p.value;
                    if (p.value > delta.max) delta.max = p.value;
                }
                // Each mean uses its own count, because humidity and temperature can be missing at
                // different indices.
                if (n1 > 0) delta.measurePoint.value = delta.measurePoint.value / n1;
                if (n2 > 0) delta.measurePoint.value2 = delta.measurePoint.value2 / n2;
                delta.deltaTime = getItem(b).when - getItem(a).when;
                delta.first = a;
                delta.last = b;

                return delta;
            }

            /// <summary>
            /// Slides the window back one index at a time, both ends together. It returns the first
            /// shifted window that ends more than timeMargin before the original end while its
            /// spread stays under valueRange.
            /// </summary>
            private Delta backMargin(Delta delta)
            {
                if (timeMargin.TotalSeconds == 0) return delta;

                int last = delta.last;
                int first = delta.first;
                DateTime lastTime = getItem(last).when;

                while (first > 0)
                {
                    first--;
                    last--;
                    Delta temp = getDelta(first, last);
                    if (temp.deltaValue >= valueRange) break;
                    // With 15-second points and a 6-minute margin this takes 25 shifts: 375 s
                    // exceeds 360 s, but 24 shifts give exactly 360 s.
                    if (lastTime - getItem(temp.last).when > timeMargin) return temp;
                }

                // The unshifted window is kept when the spread breaks first or index 0 is reached.
                return delta;
            }

            /// <summary>
            /// Moves a window [first, last] along the series. Outside a plateau the window grows
            /// until it is flat and longer than timeRange. Inside one, it slides while both still
            /// hold, and the last such window is recorded once either fails.
            /// </summary>
            public List<Delta> search()
            {
                bool canSearch = false;

                int first = 0;
                int last = 0;
                Delta backup = null;

                foundPoints = new List<Delta>();

                // Stops at the first index for which getItem returns null; any exception from
                // getDelta also ends the scan.
                while (getItem(last) != null)
                {
                    Delta delta = null;
                    try
                    {
                        delta = getDelta(first, last);
                    }
                    catch (Exception)
                    {
                        break;
                    }

                    if (!canSearch)
                    {
                        if (delta.deltaValue < valueRange)
                        {
                            // With 15-second points and a 15-minute range, the window must span 62
                            // points (915 s) before this holds.
                            if (delta.deltaTime > timeRange)
                            {
                                canSearch = true;
                                backup = delta;
                                first++;
                            }
                            last++;
                        }
                        else
                        {
                            // A spread at or above valueRange shrinks the window from the left;
                            // a single point that is already out of range (valueRange zero or
                            // less) moves the window on.
                            if (first < last) first++;
                            else { first++; last++; }
                        }
                    }
                    else
                    {
                        if (delta.deltaValue < valueRange)
                        {
                            if (delta.deltaTime <= timeRange)
                            {
                                foundPoints.Add(backMargin(backup));
                                // The next search starts from the point that ended the plateau, so
                                // found windows do not overlap.
                                first = last;
                                canSearch = false;
                            }
                            else
                            {
                                backup = delta;
                                last++;
                                first++;
                            }
                        }
                        else
                        {
                            foundPoints.Add(backMargin(backup));
                            first = last;
                            canSearch = false;
                        }
                    }
                }

                // A plateau still running at the end of the data is recorded too.
                if (canSearch)
                {
                    foundPoints.Add(backMargin(backup));
                }

                return foundPoints;
            }

            public class Point
            {
                public DateTime when;
                public double value;
                public double value2;

                private void Init()
                {
                    when = new DateTime();
                    value = double.NaN;
                    value2 = double.NaN;
                }

                public Point()
                {
                    Init();
                }

                public Point(double value, double value2)
                {
                    Init();
                    this.value = value;
                    this.value2 = value2;
                }

                public Point(DateTime when, double value)
                {
                    Init();
                    this.when = when;
                    this.value = value;
                }

                public Point(DateTime when, double value, double value2)
                {
                    Init();
                    this.when = when;
                    this.value = value;
                    this.value2 = value2;
                }
            }

            /// <summary>
            /// Summary of one window: first and last are inclusive indices for getItem, and min/max
            /// track value only.
            /// </summary>
            public class Delta
            {
                public int first = -1;
                public int last = -1;
                public double max = double.MinValue;
                public double min = double.MaxValue;
                public double max2 = double.MinValue;
                public double min2 = double.MaxValue;
                public TimeSpan deltaTime = new TimeSpan();
                public Point measurePoint = new Point();
                public PressureDiskStat pressureDiskStat = null;

                /// <summary>
                /// If a window has no numeric value, max and min keep their starting extremes, so
                /// this comes out negative and the window counts as flat.
                /// </summary>
                public double deltaValue
                {
                    get
                    {
                        return max - min;
                    }
                }
            }

            /// <summary>
            /// Must return null for indices past the end, since search uses that to stop.
            /// </summary>
            public delegate Point GetItem(int index);
        }
    }
}
