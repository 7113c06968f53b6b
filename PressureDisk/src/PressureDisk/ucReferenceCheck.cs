/*
 * Shows a reference check for one calibration point. On load it reads the device's logged
 * readings, charts the value and temperature of those near the point's time, and computes max,
 * min, delta and average over a reference window ending before the point. The average temperature
 * minus the point's value becomes ReferenceDelta. Exceeding the configured ranges sets alarm flags
 * that the timer turns into blinking labels. Only the parameterized constructor supplies pdd and
 * cd; without them Load returns and nothing is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TalsaVio;

namespace PressureDisk
{
    public partial class ucReferenceCheck : UserControl
    {
        PressureDiskDevice pdd;
        CalibrationData cd;
        int p;
        /// <summary>
        /// Both are in seconds: refernceMargin is the gap between the end of the reference window
        /// and the point's time, and averagePeriod is the window's length.
        /// </summary>
        int refernceMargin;
        int averagePeriod;
        /// <summary>
        /// Stays NaN unless Load finds at least one reading inside the reference window.
        /// </summary>
        double referenceDelta;
        double deltaRange;
        double referenceRange;
        /// <summary>
        /// While true, the reference alarm can never be raised; only the delta alarm applies.
        /// </summary>
        bool first;
        bool deltaAlarm;
        bool referenceAlarm;
        public double ReferenceDelta { get { return referenceDelta; } }

        void Init()
        {
            pdd = null;
            cd = null;
            p = 0;
            refernceMargin = 0;
            averagePeriod = 0;
            referenceDelta = double.NaN;
            deltaRange = 0.5;
            referenceRange = 0.2;
            first = true;
            deltaAlarm = false;
            referenceAlarm = false;

        }
        public ucReferenceCheck()
        {
            InitializeComponent();
            Init();
        }
        public ucReferenceCheck(PressureDiskDevice pdd, CalibrationData cd, int p, int refernceMargin, int averagePeriod,
            double deltaRange, bool first, double referenceRange)
        {
            InitializeComponent();
            // Init runs first so the arguments below replace its defaults.
            Init();
            this.pdd = pdd;
            this.cd = cd;
            this.p = p;
            this.refernceMargin = refernceMargin;
            this.averagePeriod = averagePeriod;
            this.deltaRange = deltaRange;
            this.first = first;
            this.referenceRange = referenceRange;
        }

        private void ucReferenceCheck_Load(object sender, EventArgs e)
        {
            if (pdd == null || cd == null) return;
            PressureDiskLog pdl = pdd.getLoggedReading(0);
            // The chart shows averagePeriod*10 seconds on each side of the point; with
            // averagePeriod 30 that is ±300 s.
            DateTime tempWhen = cd.Points[p].When.AddSeconds(-(this.averagePeriod * 10));
            DateTime when1 = cd.Points[p].When.AddSeconds(this.averagePeriod * 10);
            // With the point at 12:00:00, margin 60 and period 30, the window runs from 11:58:30
            // (W2) to 11:59:00 (W1), both ends inclusive.
            DateTime reference_W2 = cd.Points[p].When.AddSeconds(-(this.refernceMargin + this.averagePeriod));
            DateTime reference_W1 = reference_W2.AddSeconds(this.averagePeriod);
            DateTime reference_WT = cd.Points[p].When;
            lVTFrom.Text = reference_W2.ToLongTimeString();
            lVTTo.Text = reference_W1.ToLongTimeString();
            lVTRef.Text = reference_WT.ToLongTimeString();
            double max = double.MinValue;
            double min = double.MaxValue;
            double refSum = 0;
            double tempMax = double.MinValue;
            double tempMin = double.MaxValue;
            double tempSum = 0;
            double count = 0;
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();
            // The scan stops at the first null reading, even if totalAcq is larger.
            for (int q = 0; q < pdd.totalAcq; q++)
            {
                pdl = pdd.getLoggedReading((UInt16)q);
                if (pdl == null)
                {
                    break;
                }
                double temperature = pdl.T;
                double value = pdl.TC;
                if (pdl.When >= tempWhen && pdl.When <= when1)
                {
                    chart1.Series[0].Points.AddXY(pdl.When.ToOADate(), value);
                    chart1.Series[1].Points.AddXY(pdl.When.ToOADate(), temperature);
                }
                if (pdl.When >= reference_W2 && pdl.When <= reference_W1)
                {
                    if (value < min) min = value;
                    if (value > max) max = value;
                    refSum += value;
                    if (temperature < tempMin) tempMin = temperature;
                    if (temperature > tempMax) tempMax = temperature;
                    tempSum += temperature;
                    count++;
                }
            }
            // With no readings in the window, max and min keep their double.MinValue/MaxValue
            // starting values, and both averages keep their placeholder text.
            lVVMax.Text = max.ToString();
            lVVMin.Text = min.ToString();
            // A spread below 1 gets six decimals so small differences stay visible.
            if ((max - min) < 1) lVVDelta.Text = (max - min).ToString("0.000000");
            else lVVDelta.Text = (max - min).ToString();
            if (count != 0)
            {
                lVVAverage.Text = (refSum / count).ToString();
            }
            lVCMax.Text = tempMax.ToString("##0.00");
            lVCMin.Text = tempMin.ToString("##0.00");
            lVCDelta.Text = (tempMax - tempMin).ToString("##0.00");
            // With an empty window tempMax - tempMin is hugely negative, so this stays false.
            deltaAlarm = (tempMax - tempMin) > deltaRange;
            // The |= means Load only ever turns the timer on, never off.
            alarmTimer.Enabled |= deltaAlarm;
            if (count != 0)
            {
                lVCAverage.Text = (tempSum / count).ToString("##0.00");
                // An average of 25.30 against a point value of 25.00 gives 0.30, which alarms when
                // referenceRange is 0.2 and first is false.
                referenceDelta = (tempSum / count) - cd.Points[this.p].Value;
                lVDRef.Text = referenceDelta.ToString("##0.00");
                referenceAlarm = (first == false) && Math.Abs(referenceDelta) >= referenceRange;
                alarmTimer.Enabled |= referenceAlarm;
            }

            lVCnt.Text = count.ToString();
            // First strip: a 4-second yellow band at the point's time, labelled with the point's
            // value; Interval 0 draws it once, not repeated.
            StripLine sl2 = new StripLine();
            sl2.Text = cd.Points[this.p].Value.ToString("##0.00");
            sl2.TextAlignment = System.Drawing.StringAlignment.Near;
            sl2.TextLineAlignment = System.Drawing.StringAlignment.Center;
            sl2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            sl2.ForeColor = Color.FromArgb(60, Color.Yellow);
            sl2.IntervalOffset = cd.Points[this.p].When.ToOADate();
            sl2.Interval = 0;
            sl2.StripWidthType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            sl2.StripWidth = 4;
            sl2.BackColor = Color.FromArgb(200, Color.Yellow);
            this.chart1.ChartAreas[0].AxisX.StripLines.Add(sl2);
            // Second strip shades the reference window, starting at W2 and averagePeriod seconds
            // wide.
            sl2 = new StripLine();
            sl2.IntervalOffset = cd.Points[this.p].When.AddSeconds(-(this.refernceMargin + this.averagePeriod)).ToOADate();
            sl2.Interval = 0;
            sl2.StripWidthType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            sl2.StripWidth = this.averagePeriod;
            sl2.BackColor = Color.FromArgb(60, Color.LightBlue);
            this.chart1.ChartAreas[0].AxisX.StripLines.Add(sl2);
        }

        private void alarmTimer_Tick(object sender, EventArgs e)
        {
            // Each tick toggles the alarmed label pair between red and the back color of a label
            // that never blinks, so the pair flashes together.
            if (deltaAlarm) lLCDelta.BackColor = lVCDelta.BackColor = lVCDelta.BackColor == Color.Red ? lLCAverage.BackColor : Color.Red;
            if (referenceAlarm) lLDRef.BackColor = lVDRef.BackColor = lVDRef.BackColor == Color.Red ? lLTRef.BackColor : Color.Red;
        }
    }
}
