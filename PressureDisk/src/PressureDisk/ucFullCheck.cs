using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra.Double;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PressureDisk
{
    public partial class ucFullCheck : UserControl
    {
        /// <summary>
        /// This User control shows data as correct, error markup and mach calibration data
        /// </summary>    
        
        /// <summary>
        /// Pressure Disk device Class
        /// </summary>
        PressureDiskDevice pdd;
        /// <summary>
        /// Calibration task data
        /// </summary>
        CalibrationData cd;

        private void Init()
        {
            pdd = null;
            cd = null;
        }

        /// <summary>
        /// Construct a new control without any parameter, no data recorded
        /// </summary>
        public ucFullCheck()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Construct and initialize the usercontrol with Calibrator and PressureDisk Data
        /// </summary>
        /// <param name="pdd">PressureDisk Data</param>
        /// <param name="cd">Calibration task data</param>
        public ucFullCheck(PressureDiskDevice pdd, CalibrationData cd)
        {
            InitializeComponent();
            Init();
            this.pdd = pdd;
            this.cd = cd;
        }

        /// <summary>
        /// Nothing is drawn unless both the device and the calibration data were passed to the
        /// constructor.
        /// </summary>
        private void ucFullCheck_Load(object sender, EventArgs e)
        {
            // Not initialized => EXIT!
            if (pdd == null ||
                cd == null)
                return;

            // Start from the first logged reading
            PressureDiskLog dr = pdd.getLoggedReading(0);
            // No logged readings => EXIT!
            if (dr == null)
                return;
            DateTime from = dr.When.AddSeconds(0);
            DateTime to = DateTime.MinValue;

            // Calculate ending time of logger
            // Add calibrator points time
            for (int i = 0; i < cd.Points.Count; i++)
            {
                // The window ends one minute after the latest calibration point that has a value.
                // NaN points are ignored. For example, points at 10:00 and 10:05 give an end time
                // of 10:06.
                if (!double.IsNaN(cd.Points[i].Value) &&
                    cd.Points[i].When > to)
                    to = cd.Points[i].When.AddMinutes(1);
            }

            // From - To labels
            lVTFrom.Text = dr.When.ToLongTimeString();
            lVTTo.Text = to.ToLongTimeString();

            // Values
            double VVMax = double.MinValue;
            // These start values are replaced by the first reading in the window. If no reading
            // falls in the window, they stay as they are and the labels show them.
            double VVMin = double.MaxValue;
            double VVSum = 0;
            
            // Temperature 
            double VTMax = double.MinValue;
            double VTMin = double.MaxValue;
            double VTSum = 0;

            // Counter
            double cnt = 0;

            // Clear points
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();

            // No strip line in progress
            StripLine mysl = null;

           // Add each item to chart
            for (int i = 0; i < pdd.totalAcq; i++)
            {
                // The log is read by index, from 0 up to totalAcq.
                dr = pdd.getLoggedReading((ushort)i);
                // Reached the end
                if (dr == null)
                {
                    break;
                }
                ushort tag = dr.TC;
                // A reading whose tag has the high byte 0xFF is an error record, and the low byte
                // is the error number. For example, 0xFF07 becomes "E7".
                if ((tag & 0xFF00) == 0xFF00)
                {
                    // Create and insert a new stripline
                    if (mysl == null)
                    {
                        mysl = new StripLine();
                        mysl.TextAlignment = StringAlignment.Near;
                        mysl.TextLineAlignment = StringAlignment.Center;
                        mysl.TextOrientation = TextOrientation.Horizontal;
                        mysl.ForeColor = System.Drawing.Color.White;
                        mysl.IntervalOffset = dr.When.ToOADate();
                        mysl.Interval = 0;
                        mysl.StripWidthType = DateTimeIntervalType.Seconds;
                        mysl.BackColor = Color.FromArgb(100, Color.Orange);
                    }
                    // Each error reading in a row widens the band by one logging period, counted
                    // in seconds because StripWidthType is Seconds. Three error readings in a row
                    // with a period of 10 give a 30 s band starting at the first one.
                    mysl.StripWidth += pdd.Mission.period;
                    // Print error number
                    string txt = "E" + (tag & 0xFF).ToString();
                    // A band covering a run of mixed codes shows the code of the last reading in
                    // that run.
                    if (!mysl.Text.Equals(txt)) mysl.Text = txt;
                }        
                else
                {
                    // Add previous strip line
                    if (mysl != null)
                    {
                        // The first reading that is not an error closes the current band. The next
                        // error reading then starts a new one.
                        chart1.ChartAreas[0].AxisX.StripLines.Add(mysl);
                        mysl = null;
                    }
                }
                // Add temperature
                double tbh = dr.T;
                // Add voltage
                double vbat = (double)tag;

                // Only readings inside the calibration window are charted and counted in the
                // statistics. Error bands are built from every logged reading, even those outside
                // the window.
                if (dr.When >= from && dr.When <= to)
                {
                    // Add values to chart
                    chart1.Series[0].Points.AddXY(dr.When.ToOADate(), vbat);
                    chart1.Series[1].Points.AddXY(dr.When.ToOADate(), tbh);

                    // Min/Max voltage
                    if (vbat < VVMin) VVMin = vbat;
                    if (vbat > VVMax) VVMax = vbat;

                    // Add voltage
                    VVSum += vbat;

                    // Min/Max temperature
                    if (tbh < VTMin) VTMin = tbh;
                    if (tbh > VTMax) VTMax = tbh;

                    // Add Temperature
                    VTSum += tbh;

                    //  Inc samples
                    cnt++;
                }
            }
            // Add last strip line (if existing)
            if (mysl != null)
            {
                // A band still open when the log ends, whether by count or by a null reading, is
                // added here so it is not lost.
                chart1.ChartAreas[0].AxisX.StripLines.Add(mysl);
                mysl = null;
            }
            
            // Max Voltage
            lVVMax.Text = VVMax.ToString();
            lVVMin.Text = VVMin.ToString();
            // A range below 1 is shown with six decimals so that small differences stay visible.
            if (VVMax - VVMin < 1)
                lVVDelta.Text = (VVMax - VVMin).ToString("0.000000");
            else
                lVVDelta.Text = (VVMax - VVMin).ToString();
            // With no readings in the window, the average labels keep their previous text.
            if (cnt != 0)
            {
                lVVAverage.Text = (VVSum /cnt).ToString();
            }
            // Max Temperature
            lVCMax.Text = VTMax.ToString("##0.00");
            lVCMin.Text = VTMin.ToString("##0.00");
            // Delta temperature
            lVCDelta.Text = (VTMax - VTMin).ToString("##0.00");
            if (cnt != 0)
            {
                lVCAverage.Text = (VTSum/cnt).ToString("##0.00");
            }
            // Check errors
            foreach (StripLine sl in chart1.ChartAreas[0].AxisX.StripLines)
            {
                lErrors.Text += sl.Text + " ";
            }
            // The error label and the flashing timer are turned on only when at least one error
            // band was added.
            lErrors.Visible = alarmTimer.Enabled = (chart1.ChartAreas[0].AxisX.StripLines.Count > 0);
        }

        private void alarmTimer_Tick(object sender, EventArgs e)
        {
            // On each timer tick the label switches between red and the background of lLTFrom, so
            // it blinks.
            lErrors.BackColor = lErrors.BackColor == Color.Red ? lLTFrom.BackColor : Color.Red;
        }
    }
}
