using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace PressureDisk
{
    partial class ucReferenceCheck
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lLTFrom = new System.Windows.Forms.Label();
            this.lVTFrom = new System.Windows.Forms.Label();
            this.lVTTo = new System.Windows.Forms.Label();
            this.lLTTo = new System.Windows.Forms.Label();
            this.lVVMin = new System.Windows.Forms.Label();
            this.lLVMin = new System.Windows.Forms.Label();
            this.lVVMax = new System.Windows.Forms.Label();
            this.lLVMax = new System.Windows.Forms.Label();
            this.lVVDelta = new System.Windows.Forms.Label();
            this.lLVDelta = new System.Windows.Forms.Label();
            this.lVVAverage = new System.Windows.Forms.Label();
            this.lLVAverage = new System.Windows.Forms.Label();
            this.lVCnt = new System.Windows.Forms.Label();
            this.lLCnt = new System.Windows.Forms.Label();
            this.lVCAverage = new System.Windows.Forms.Label();
            this.lLCAverage = new System.Windows.Forms.Label();
            this.lVCDelta = new System.Windows.Forms.Label();
            this.lLCDelta = new System.Windows.Forms.Label();
            this.lVCMin = new System.Windows.Forms.Label();
            this.lLCMin = new System.Windows.Forms.Label();
            this.lVCMax = new System.Windows.Forms.Label();
            this.lLCMax = new System.Windows.Forms.Label();
            this.lVTRef = new System.Windows.Forms.Label();
            this.lLTRef = new System.Windows.Forms.Label();
            this.lVDRef = new System.Windows.Forms.Label();
            this.lLDRef = new System.Windows.Forms.Label();
            this.alarmTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(67)))), ((int)(((byte)(95)))));
            this.chart1.BorderlineWidth = 0;
            this.chart1.BorderSkin.BorderWidth = 0;
            chartArea2.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea2.AxisX.LabelStyle.ForeColor = System.Drawing.Color.LightSkyBlue;
            chartArea2.AxisX.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            chartArea2.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisX.MajorTickMark.LineColor = System.Drawing.Color.SteelBlue;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelStyle.ForeColor = System.Drawing.Color.Green;
            chartArea2.AxisY.LineColor = System.Drawing.Color.Green;
            chartArea2.AxisY.MajorGrid.Enabled = false;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Green;
            chartArea2.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY2.IsStartedFromZero = false;
            chartArea2.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.DarkRed;
            chartArea2.AxisY2.LineColor = System.Drawing.Color.DarkRed;
            chartArea2.AxisY2.MajorGrid.Enabled = false;
            chartArea2.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.DarkRed;
            chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(67)))), ((int)(((byte)(95)))));
            chartArea2.BorderWidth = 0;
            chartArea2.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorX.LineColor = System.Drawing.Color.White;
            chartArea2.CursorY.IsUserEnabled = true;
            chartArea2.CursorY.IsUserSelectionEnabled = true;
            chartArea2.CursorY.LineColor = System.Drawing.Color.White;
            chartArea2.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea2);
            this.chart1.Location = new System.Drawing.Point(57, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SeaGreen;
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Teal;
            series2.Name = "Series1";
            series2.ShadowOffset = 1;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.IndianRed;
            series3.Name = "Series2";
            series3.ShadowOffset = 1;
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Size = new System.Drawing.Size(374, 253);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // lLTFrom
            // 
            this.lLTFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lLTFrom.ForeColor = System.Drawing.Color.SteelBlue;
            this.lLTFrom.Location = new System.Drawing.Point(3, 255);
            this.lLTFrom.Name = "lLTFrom";
            this.lLTFrom.Size = new System.Drawing.Size(96, 16);
            this.lLTFrom.TabIndex = 1;
            this.lLTFrom.Text = "From";
            this.lLTFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVTFrom
            // 
            this.lVTFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lVTFrom.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lVTFrom.Location = new System.Drawing.Point(3, 271);
            this.lVTFrom.Name = "lVTFrom";
            this.lVTFrom.Size = new System.Drawing.Size(96, 16);
            this.lVTFrom.TabIndex = 2;
            this.lVTFrom.Text = "--:--:--";
            this.lVTFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVTTo
            // 
            this.lVTTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lVTTo.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lVTTo.Location = new System.Drawing.Point(207, 271);
            this.lVTTo.Name = "lVTTo";
            this.lVTTo.Size = new System.Drawing.Size(96, 16);
            this.lVTTo.TabIndex = 4;
            this.lVTTo.Text = "--:--:--";
            this.lVTTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLTTo
            // 
            this.lLTTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lLTTo.ForeColor = System.Drawing.Color.SteelBlue;
            this.lLTTo.Location = new System.Drawing.Point(207, 255);
            this.lLTTo.Name = "lLTTo";
            this.lLTTo.Size = new System.Drawing.Size(96, 16);
            this.lLTTo.TabIndex = 3;
            this.lLTTo.Text = "To";
            this.lLTTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVVMin
            // 
            this.lVVMin.ForeColor = System.Drawing.Color.Teal;
            this.lVVMin.Location = new System.Drawing.Point(3, 48);
            this.lVVMin.Name = "lVVMin";
            this.lVVMin.Size = new System.Drawing.Size(48, 16);
            this.lVVMin.TabIndex = 8;
            this.lVVMin.Text = "----";
            this.lVVMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLVMin
            // 
            this.lLVMin.ForeColor = System.Drawing.Color.Green;
            this.lLVMin.Location = new System.Drawing.Point(3, 32);
            this.lLVMin.Name = "lLVMin";
            this.lLVMin.Size = new System.Drawing.Size(48, 16);
            this.lLVMin.TabIndex = 7;
            this.lLVMin.Text = "Min";
            this.lLVMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVVMax
            // 
            this.lVVMax.ForeColor = System.Drawing.Color.Teal;
            this.lVVMax.Location = new System.Drawing.Point(3, 16);
            this.lVVMax.Name = "lVVMax";
            this.lVVMax.Size = new System.Drawing.Size(48, 16);
            this.lVVMax.TabIndex = 6;
            this.lVVMax.Text = "-----";
            this.lVVMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLVMax
            // 
            this.lLVMax.ForeColor = System.Drawing.Color.Green;
            this.lLVMax.Location = new System.Drawing.Point(3, 0);
            this.lLVMax.Name = "lLVMax";
            this.lLVMax.Size = new System.Drawing.Size(48, 16);
            this.lLVMax.TabIndex = 5;
            this.lLVMax.Text = "Max";
            this.lLVMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVVDelta
            // 
            this.lVVDelta.ForeColor = System.Drawing.Color.Teal;
            this.lVVDelta.Location = new System.Drawing.Point(3, 80);
            this.lVVDelta.Name = "lVVDelta";
            this.lVVDelta.Size = new System.Drawing.Size(48, 16);
            this.lVVDelta.TabIndex = 10;
            this.lVVDelta.Text = "----";
            this.lVVDelta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLVDelta
            // 
            this.lLVDelta.ForeColor = System.Drawing.Color.Green;
            this.lLVDelta.Location = new System.Drawing.Point(3, 64);
            this.lLVDelta.Name = "lLVDelta";
            this.lLVDelta.Size = new System.Drawing.Size(48, 16);
            this.lLVDelta.TabIndex = 9;
            this.lLVDelta.Text = "Delta";
            this.lLVDelta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVVAverage
            // 
            this.lVVAverage.ForeColor = System.Drawing.Color.Teal;
            this.lVVAverage.Location = new System.Drawing.Point(3, 112);
            this.lVVAverage.Name = "lVVAverage";
            this.lVVAverage.Size = new System.Drawing.Size(48, 16);
            this.lVVAverage.TabIndex = 12;
            this.lVVAverage.Text = "----";
            this.lVVAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLVAverage
            // 
            this.lLVAverage.ForeColor = System.Drawing.Color.Green;
            this.lLVAverage.Location = new System.Drawing.Point(3, 96);
            this.lLVAverage.Name = "lLVAverage";
            this.lLVAverage.Size = new System.Drawing.Size(48, 16);
            this.lLVAverage.TabIndex = 11;
            this.lLVAverage.Text = "Average";
            this.lLVAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVCnt
            // 
            this.lVCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lVCnt.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lVCnt.Location = new System.Drawing.Point(105, 271);
            this.lVCnt.Name = "lVCnt";
            this.lVCnt.Size = new System.Drawing.Size(96, 16);
            this.lVCnt.TabIndex = 14;
            this.lVCnt.Text = "----";
            this.lVCnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLCnt
            // 
            this.lLCnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lLCnt.ForeColor = System.Drawing.Color.SteelBlue;
            this.lLCnt.Location = new System.Drawing.Point(105, 255);
            this.lLCnt.Name = "lLCnt";
            this.lLCnt.Size = new System.Drawing.Size(96, 16);
            this.lLCnt.TabIndex = 13;
            this.lLCnt.Text = "Count";
            this.lLCnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVCAverage
            // 
            this.lVCAverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lVCAverage.ForeColor = System.Drawing.Color.IndianRed;
            this.lVCAverage.Location = new System.Drawing.Point(437, 112);
            this.lVCAverage.Name = "lVCAverage";
            this.lVCAverage.Size = new System.Drawing.Size(48, 16);
            this.lVCAverage.TabIndex = 22;
            this.lVCAverage.Text = "----";
            this.lVCAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLCAverage
            // 
            this.lLCAverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lLCAverage.ForeColor = System.Drawing.Color.DarkRed;
            this.lLCAverage.Location = new System.Drawing.Point(437, 96);
            this.lLCAverage.Name = "lLCAverage";
            this.lLCAverage.Size = new System.Drawing.Size(48, 16);
            this.lLCAverage.TabIndex = 21;
            this.lLCAverage.Text = "Average";
            this.lLCAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVCDelta
            // 
            this.lVCDelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lVCDelta.ForeColor = System.Drawing.Color.IndianRed;
            this.lVCDelta.Location = new System.Drawing.Point(437, 80);
            this.lVCDelta.Name = "lVCDelta";
            this.lVCDelta.Size = new System.Drawing.Size(48, 16);
            this.lVCDelta.TabIndex = 20;
            this.lVCDelta.Text = "----";
            this.lVCDelta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLCDelta
            // 
            this.lLCDelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lLCDelta.ForeColor = System.Drawing.Color.DarkRed;
            this.lLCDelta.Location = new System.Drawing.Point(437, 64);
            this.lLCDelta.Name = "lLCDelta";
            this.lLCDelta.Size = new System.Drawing.Size(48, 16);
            this.lLCDelta.TabIndex = 19;
            this.lLCDelta.Text = "Delta";
            this.lLCDelta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVCMin
            // 
            this.lVCMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lVCMin.ForeColor = System.Drawing.Color.IndianRed;
            this.lVCMin.Location = new System.Drawing.Point(437, 48);
            this.lVCMin.Name = "lVCMin";
            this.lVCMin.Size = new System.Drawing.Size(48, 16);
            this.lVCMin.TabIndex = 18;
            this.lVCMin.Text = "----";
            this.lVCMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLCMin
            // 
            this.lLCMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lLCMin.ForeColor = System.Drawing.Color.DarkRed;
            this.lLCMin.Location = new System.Drawing.Point(437, 32);
            this.lLCMin.Name = "lLCMin";
            this.lLCMin.Size = new System.Drawing.Size(48, 16);
            this.lLCMin.TabIndex = 17;
            this.lLCMin.Text = "Min";
            this.lLCMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVCMax
            // 
            this.lVCMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lVCMax.ForeColor = System.Drawing.Color.IndianRed;
            this.lVCMax.Location = new System.Drawing.Point(437, 16);
            this.lVCMax.Name = "lVCMax";
            this.lVCMax.Size = new System.Drawing.Size(48, 16);
            this.lVCMax.TabIndex = 16;
            this.lVCMax.Text = "-----";
            this.lVCMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLCMax
            // 
            this.lLCMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lLCMax.ForeColor = System.Drawing.Color.DarkRed;
            this.lLCMax.Location = new System.Drawing.Point(437, 0);
            this.lLCMax.Name = "lLCMax";
            this.lLCMax.Size = new System.Drawing.Size(48, 16);
            this.lLCMax.TabIndex = 15;
            this.lLCMax.Text = "Max";
            this.lLCMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVTRef
            // 
            this.lVTRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lVTRef.ForeColor = System.Drawing.Color.Yellow;
            this.lVTRef.Location = new System.Drawing.Point(309, 269);
            this.lVTRef.Name = "lVTRef";
            this.lVTRef.Size = new System.Drawing.Size(96, 16);
            this.lVTRef.TabIndex = 24;
            this.lVTRef.Text = "--:--:--";
            this.lVTRef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLTRef
            // 
            this.lLTRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lLTRef.ForeColor = System.Drawing.Color.Gold;
            this.lLTRef.Location = new System.Drawing.Point(309, 253);
            this.lLTRef.Name = "lLTRef";
            this.lLTRef.Size = new System.Drawing.Size(96, 16);
            this.lLTRef.TabIndex = 23;
            this.lLTRef.Text = "Ref. Time";
            this.lLTRef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lVDRef
            // 
            this.lVDRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lVDRef.ForeColor = System.Drawing.Color.Yellow;
            this.lVDRef.Location = new System.Drawing.Point(411, 271);
            this.lVDRef.Name = "lVDRef";
            this.lVDRef.Size = new System.Drawing.Size(74, 16);
            this.lVDRef.TabIndex = 26;
            this.lVDRef.Text = "----";
            this.lVDRef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLDRef
            // 
            this.lLDRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lLDRef.ForeColor = System.Drawing.Color.Gold;
            this.lLDRef.Location = new System.Drawing.Point(411, 255);
            this.lLDRef.Name = "lLDRef";
            this.lLDRef.Size = new System.Drawing.Size(74, 16);
            this.lLDRef.TabIndex = 25;
            this.lLDRef.Text = "Ref. Delta";
            this.lLDRef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alarmTimer
            // 
            this.alarmTimer.Tick += new System.EventHandler(this.alarmTimer_Tick);
            // 
            // ucReferenceCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(67)))), ((int)(((byte)(95)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lVDRef);
            this.Controls.Add(this.lLDRef);
            this.Controls.Add(this.lVTRef);
            this.Controls.Add(this.lLTRef);
            this.Controls.Add(this.lVCAverage);
            this.Controls.Add(this.lLCAverage);
            this.Controls.Add(this.lVCDelta);
            this.Controls.Add(this.lLCDelta);
            this.Controls.Add(this.lVCMin);
            this.Controls.Add(this.lLCMin);
            this.Controls.Add(this.lVCMax);
            this.Controls.Add(this.lLCMax);
            this.Controls.Add(this.lVCnt);
            this.Controls.Add(this.lLCnt);
            this.Controls.Add(this.lVVAverage);
            this.Controls.Add(this.lLVAverage);
            this.Controls.Add(this.lVVDelta);
            this.Controls.Add(this.lLVDelta);
            this.Controls.Add(this.lVVMin);
            this.Controls.Add(this.lLVMin);
            this.Controls.Add(this.lVVMax);
            this.Controls.Add(this.lLVMax);
            this.Controls.Add(this.lVTTo);
            this.Controls.Add(this.lLTTo);
            this.Controls.Add(this.lVTFrom);
            this.Controls.Add(this.lLTFrom);
            this.Controls.Add(this.chart1);
            this.Name = "ucReferenceCheck";
            this.Size = new System.Drawing.Size(488, 287);
            this.Load += new System.EventHandler(this.ucReferenceCheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Chart chart1;
        private Label lLTFrom;
        private Label lVTFrom;
        private Label lVTTo;
        private Label lLTTo;
        private Label lVVMin;
        private Label lLVMin;
        private Label lVVMax;
        private Label lLVMax;
        private Label lVVDelta;
        private Label lLVDelta;
        private Label lVVAverage;
        private Label lLVAverage;
        private Label lVCnt;
        private Label lLCnt;
        private Label lVCAverage;
        private Label lLCAverage;
        private Label lVCDelta;
        private Label lLCDelta;
        private Label lVCMin;
        private Label lLCMin;
        private Label lVCMax;
        private Label lLCMax;
        private Label lVTRef;
        private Label lLTRef;
        private Label lVDRef;
        private Label lLDRef;
        private Timer alarmTimer;
    }
}
