namespace PressureDisk
{
    partial class ucFullCheck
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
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
            this.lVCAverage = new System.Windows.Forms.Label();
            this.lLCAverage = new System.Windows.Forms.Label();
            this.lVCDelta = new System.Windows.Forms.Label();
            this.lLCDelta = new System.Windows.Forms.Label();
            this.lVCMin = new System.Windows.Forms.Label();
            this.lLCMin = new System.Windows.Forms.Label();
            this.lVCMax = new System.Windows.Forms.Label();
            this.lLCMax = new System.Windows.Forms.Label();
            this.lErrors = new System.Windows.Forms.Label();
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
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.LightSkyBlue;
            chartArea1.AxisX.LineColor = System.Drawing.Color.SteelBlue;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.SteelBlue;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.Green;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Green;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Green;
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.DarkRed;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.DarkRed;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.DarkRed;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(67)))), ((int)(((byte)(95)))));
            chartArea1.BorderWidth = 0;
            chartArea1.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.White;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(57, 0);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.SeaGreen;
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Teal;
            series1.Name = "Series1";
            series1.ShadowOffset = 1;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.IndianRed;
            series2.Name = "Series2";
            series2.ShadowOffset = 1;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Time;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Size = new System.Drawing.Size(862, 253);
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
            this.lVTTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lVTTo.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lVTTo.Location = new System.Drawing.Point(877, 271);
            this.lVTTo.Name = "lVTTo";
            this.lVTTo.Size = new System.Drawing.Size(96, 16);
            this.lVTTo.TabIndex = 4;
            this.lVTTo.Text = "--:--:--";
            this.lVTTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lLTTo
            // 
            this.lLTTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lLTTo.ForeColor = System.Drawing.Color.SteelBlue;
            this.lLTTo.Location = new System.Drawing.Point(877, 255);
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
            // lVCAverage
            // 
            this.lVCAverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lVCAverage.ForeColor = System.Drawing.Color.IndianRed;
            this.lVCAverage.Location = new System.Drawing.Point(925, 112);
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
            this.lLCAverage.Location = new System.Drawing.Point(925, 96);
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
            this.lVCDelta.Location = new System.Drawing.Point(925, 80);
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
            this.lLCDelta.Location = new System.Drawing.Point(925, 64);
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
            this.lVCMin.Location = new System.Drawing.Point(925, 48);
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
            this.lLCMin.Location = new System.Drawing.Point(925, 32);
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
            this.lVCMax.Location = new System.Drawing.Point(925, 16);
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
            this.lLCMax.Location = new System.Drawing.Point(925, 0);
            this.lLCMax.Name = "lLCMax";
            this.lLCMax.Size = new System.Drawing.Size(48, 16);
            this.lLCMax.TabIndex = 15;
            this.lLCMax.Text = "Max";
            this.lLCMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lErrors
            // 
            this.lErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lErrors.BackColor = System.Drawing.Color.Red;
            this.lErrors.ForeColor = System.Drawing.Color.White;
            this.lErrors.Location = new System.Drawing.Point(105, 255);
            this.lErrors.Name = "lErrors";
            this.lErrors.Size = new System.Drawing.Size(766, 16);
            this.lErrors.TabIndex = 23;
            this.lErrors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lErrors.Visible = false;
            // 
            // alarmTimer
            // 
            this.alarmTimer.Interval = 500;
            this.alarmTimer.Tick += new System.EventHandler(this.alarmTimer_Tick);
            // 
            // ucFullCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(67)))), ((int)(((byte)(95)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lErrors);
            this.Controls.Add(this.lVCAverage);
            this.Controls.Add(this.lLCAverage);
            this.Controls.Add(this.lVCDelta);
            this.Controls.Add(this.lLCDelta);
            this.Controls.Add(this.lVCMin);
            this.Controls.Add(this.lLCMin);
            this.Controls.Add(this.lVCMax);
            this.Controls.Add(this.lLCMax);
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
            this.Name = "ucFullCheck";
            this.Size = new System.Drawing.Size(976, 287);
            this.Load += new System.EventHandler(this.ucFullCheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label lLTFrom;
        private System.Windows.Forms.Label lVTFrom;
        private System.Windows.Forms.Label lVTTo;
        private System.Windows.Forms.Label lLTTo;
        private System.Windows.Forms.Label lVVMin;
        private System.Windows.Forms.Label lLVMin;
        private System.Windows.Forms.Label lVVMax;
        private System.Windows.Forms.Label lLVMax;
        private System.Windows.Forms.Label lVVDelta;
        private System.Windows.Forms.Label lLVDelta;
        private System.Windows.Forms.Label lVVAverage;
        private System.Windows.Forms.Label lLVAverage;
        private System.Windows.Forms.Label lVCAverage;
        private System.Windows.Forms.Label lLCAverage;
        private System.Windows.Forms.Label lVCDelta;
        private System.Windows.Forms.Label lLCDelta;
        private System.Windows.Forms.Label lVCMin;
        private System.Windows.Forms.Label lLCMin;
        private System.Windows.Forms.Label lVCMax;
        private System.Windows.Forms.Label lLCMax;
        private System.Windows.Forms.Label lErrors;
        private System.Windows.Forms.Timer alarmTimer;
    }
}
