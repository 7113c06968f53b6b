namespace ZalnoTec
{
    partial class Graph
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph));
            this.cGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.tbTemperatureRange = new System.Windows.Forms.TextBox();
            this.lTemperatureRange = new System.Windows.Forms.Label();
            this.lTimeRange = new System.Windows.Forms.Label();
            this.tbTimeRange = new System.Windows.Forms.TextBox();
            this.bRecalc = new System.Windows.Forms.Button();
            this.bSaveTxt = new System.Windows.Forms.Button();
            this.lvData = new System.Windows.Forms.ListView();
            this.ch1 = new System.Windows.Forms.ColumnHeader();
            this.ch2 = new System.Windows.Forms.ColumnHeader();
            this.ch3 = new System.Windows.Forms.ColumnHeader();
            this.lvPoint = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.bDelete = new System.Windows.Forms.Button();
            this.lDeltaMax_MinValue = new System.Windows.Forms.Label();
            this.lDeltaMax_MinTitle = new System.Windows.Forms.Label();
            this.lDeltaMaxValue = new System.Windows.Forms.Label();
            this.lDeltaMaxTitle = new System.Windows.Forms.Label();
            this.lDeltaAvgValue = new System.Windows.Forms.Label();
            this.lDeltaAvgTitle = new System.Windows.Forms.Label();
            this.lDeltaMinValue = new System.Windows.Forms.Label();
            this.lDeltaMinTitle = new System.Windows.Forms.Label();
            this.lDeltaLastValue = new System.Windows.Forms.Label();
            this.lDeltaLastTitle = new System.Windows.Forms.Label();
            this.lDeltaLengthValue = new System.Windows.Forms.Label();
            this.lDeltaLengthTitle = new System.Windows.Forms.Label();
            this.lDeltaFirstValue = new System.Windows.Forms.Label();
            this.lDeltaFirstTitle = new System.Windows.Forms.Label();
            this.cAnimateSearch = new System.Windows.Forms.CheckBox();
            this.tbTimeMargin = new System.Windows.Forms.TextBox();
            this.lTimeMargin = new System.Windows.Forms.Label();
            this.tcDetails = new System.Windows.Forms.TabControl();
            this.tpDRotronic = new System.Windows.Forms.TabPage();
            this.tpDRHTemp = new System.Windows.Forms.TabPage();
            this.lRHTempMax_MinValue = new System.Windows.Forms.Label();
            this.lRHTempMax_MinTitle = new System.Windows.Forms.Label();
            this.lRHTempFirstValue = new System.Windows.Forms.Label();
            this.lRHTempFirstTitle = new System.Windows.Forms.Label();
            this.lRHTempMaxValue = new System.Windows.Forms.Label();
            this.lRHTempLengthValue = new System.Windows.Forms.Label();
            this.lRHTempMaxTitle = new System.Windows.Forms.Label();
            this.lRHTempLengthTitle = new System.Windows.Forms.Label();
            this.lRHTempAvgValue = new System.Windows.Forms.Label();
            this.lRHTempLastValue = new System.Windows.Forms.Label();
            this.lRHTempAvgTitle = new System.Windows.Forms.Label();
            this.lRHTempLastTitle = new System.Windows.Forms.Label();
            this.lRHTempMinValue = new System.Windows.Forms.Label();
            this.lRHTempMinTitle = new System.Windows.Forms.Label();
            this.lTLimit = new System.Windows.Forms.Label();
            this.tbTLimit = new System.Windows.Forms.TrackBar();
            this.tbRLimit = new System.Windows.Forms.TrackBar();
            this.lRLimit = new System.Windows.Forms.Label();
            this.lRotronic = new System.Windows.Forms.Label();
            this.bLoad = new System.Windows.Forms.Button();
            this.bAdd = new System.Windows.Forms.Button();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.cVerifyOnly = new System.Windows.Forms.CheckBox();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.cGraph)).BeginInit();
            this.tcDetails.SuspendLayout();
            this.tpDRotronic.SuspendLayout();
            this.tpDRHTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRLimit)).BeginInit();
            this.gbSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // cGraph
            // 
            this.cGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cGraph.BorderlineWidth = 0;
            this.cGraph.BorderSkin.BorderWidth = 0;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisX.LabelStyle.Format = "dd/MM/yyyy HH:mm";
            chartArea1.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(190)))), ((int)(((byte)(250)))));
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisY.Title = "Humidity (%RH)";
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(190)))), ((int)(((byte)(250)))));
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(53)))), ((int)(((byte)(6)))));
            chartArea1.AxisY2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            chartArea1.AxisY2.Title = "Temperature (C)";
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(53)))), ((int)(((byte)(6)))));
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            chartArea1.BackSecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(28)))), ((int)(((byte)(113)))));
            chartArea1.BorderWidth = 0;
            chartArea1.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            this.cGraph.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.ForeColor = System.Drawing.Color.White;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.Name = "Legend1";
            this.cGraph.Legends.Add(legend1);
            this.cGraph.Location = new System.Drawing.Point(269, 0);
            this.cGraph.Name = "cGraph";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.LegendText = "Rotronic RH%";
            series1.Name = "Series1";
            series1.ToolTip = "#VALY  #VALX{HH:mm:ss}";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.LegendText = "Rotronic °C";
            series2.Name = "Series2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.LegendText = "°C";
            series3.Name = "Series3";
            series3.ToolTip = "#VALY  #VALX{HH:mm:ss}";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Legend = "Legend1";
            series4.Name = "Series4";
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.cGraph.Series.Add(series1);
            this.cGraph.Series.Add(series2);
            this.cGraph.Series.Add(series3);
            this.cGraph.Series.Add(series4);
            this.cGraph.Size = new System.Drawing.Size(709, 556);
            this.cGraph.TabIndex = 17;
            this.cGraph.Text = "chart1";
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(809, 615);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 18;
            this.bOk.Text = "Accept";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(8, 622);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 19;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // tbTemperatureRange
            // 
            this.tbTemperatureRange.Location = new System.Drawing.Point(108, 17);
            this.tbTemperatureRange.Name = "tbTemperatureRange";
            this.tbTemperatureRange.Size = new System.Drawing.Size(53, 20);
            this.tbTemperatureRange.TabIndex = 20;
            this.tbTemperatureRange.Text = "8";
            this.tbTemperatureRange.TextChanged += new System.EventHandler(this.tbTemperatureRange_TextChanged);
            // 
            // lTemperatureRange
            // 
            this.lTemperatureRange.AutoSize = true;
            this.lTemperatureRange.Location = new System.Drawing.Point(20, 20);
            this.lTemperatureRange.Name = "lTemperatureRange";
            this.lTemperatureRange.Size = new System.Drawing.Size(82, 13);
            this.lTemperatureRange.TabIndex = 21;
            this.lTemperatureRange.Text = "Humidity Range";
            // 
            // lTimeRange
            // 
            this.lTimeRange.AutoSize = true;
            this.lTimeRange.Location = new System.Drawing.Point(167, 20);
            this.lTimeRange.Name = "lTimeRange";
            this.lTimeRange.Size = new System.Drawing.Size(105, 13);
            this.lTimeRange.TabIndex = 22;
            this.lTimeRange.Text = "Time range (minutes)";
            // 
            // tbTimeRange
            // 
            this.tbTimeRange.Location = new System.Drawing.Point(278, 18);
            this.tbTimeRange.Name = "tbTimeRange";
            this.tbTimeRange.Size = new System.Drawing.Size(53, 20);
            this.tbTimeRange.TabIndex = 23;
            this.tbTimeRange.Text = "15";
            this.tbTimeRange.TextChanged += new System.EventHandler(this.tbTimeRange_TextChanged);
            // 
            // bRecalc
            // 
            this.bRecalc.Location = new System.Drawing.Point(616, 15);
            this.bRecalc.Name = "bRecalc";
            this.bRecalc.Size = new System.Drawing.Size(75, 23);
            this.bRecalc.TabIndex = 24;
            this.bRecalc.Text = "Recalc";
            this.bRecalc.UseVisualStyleBackColor = true;
            this.bRecalc.Click += new System.EventHandler(this.bRecalc_Click);
            // 
            // bSaveTxt
            // 
            this.bSaveTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSaveTxt.Location = new System.Drawing.Point(170, 622);
            this.bSaveTxt.Name = "bSaveTxt";
            this.bSaveTxt.Size = new System.Drawing.Size(75, 23);
            this.bSaveTxt.TabIndex = 25;
            this.bSaveTxt.Text = "Save txt";
            this.bSaveTxt.UseVisualStyleBackColor = true;
            this.bSaveTxt.Click += new System.EventHandler(this.bSaveTxt_Click);
            // 
            // lvData
            // 
            this.lvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvData.BackColor = System.Drawing.Color.White;
            this.lvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1,
            this.ch2,
            this.ch3});
            this.lvData.FullRowSelect = true;
            this.lvData.GridLines = true;
            this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvData.Location = new System.Drawing.Point(0, 23);
            this.lvData.Name = "lvData";
            this.lvData.ShowGroups = false;
            this.lvData.Size = new System.Drawing.Size(263, 116);
            this.lvData.TabIndex = 26;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            // 
            // ch1
            // 
            this.ch1.Text = "Date Time";
            this.ch1.Width = 120;
            // 
            // ch2
            // 
            this.ch2.Text = "Hum.";
            this.ch2.Width = 67;
            // 
            // ch3
            // 
            this.ch3.Text = "Celsius";
            // 
            // lvPoint
            // 
            this.lvPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lvPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvPoint.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvPoint.FullRowSelect = true;
            this.lvPoint.GridLines = true;
            this.lvPoint.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPoint.Location = new System.Drawing.Point(0, 145);
            this.lvPoint.Name = "lvPoint";
            this.lvPoint.ShowGroups = false;
            this.lvPoint.Size = new System.Drawing.Size(263, 192);
            this.lvPoint.TabIndex = 27;
            this.lvPoint.UseCompatibleStateImageBehavior = false;
            this.lvPoint.View = System.Windows.Forms.View.Details;
            this.lvPoint.SelectedIndexChanged += new System.EventHandler(this.lvPoint_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date Time";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "%RH";
            this.columnHeader2.Width = 49;
            // 
            // bDelete
            // 
            this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDelete.Location = new System.Drawing.Point(8, 343);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(116, 23);
            this.bDelete.TabIndex = 28;
            this.bDelete.Text = "Delete";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // lDeltaMax_MinValue
            // 
            this.lDeltaMax_MinValue.AutoSize = true;
            this.lDeltaMax_MinValue.Location = new System.Drawing.Point(100, 87);
            this.lDeltaMax_MinValue.Name = "lDeltaMax_MinValue";
            this.lDeltaMax_MinValue.Size = new System.Drawing.Size(25, 13);
            this.lDeltaMax_MinValue.TabIndex = 13;
            this.lDeltaMax_MinValue.Text = "---.--";
            // 
            // lDeltaMax_MinTitle
            // 
            this.lDeltaMax_MinTitle.AutoSize = true;
            this.lDeltaMax_MinTitle.Location = new System.Drawing.Point(6, 87);
            this.lDeltaMax_MinTitle.Name = "lDeltaMax_MinTitle";
            this.lDeltaMax_MinTitle.Size = new System.Drawing.Size(47, 13);
            this.lDeltaMax_MinTitle.TabIndex = 12;
            this.lDeltaMax_MinTitle.Text = "Max-Min";
            // 
            // lDeltaMaxValue
            // 
            this.lDeltaMaxValue.AutoSize = true;
            this.lDeltaMaxValue.Location = new System.Drawing.Point(100, 74);
            this.lDeltaMaxValue.Name = "lDeltaMaxValue";
            this.lDeltaMaxValue.Size = new System.Drawing.Size(25, 13);
            this.lDeltaMaxValue.TabIndex = 11;
            this.lDeltaMaxValue.Text = "---.--";
            // 
            // lDeltaMaxTitle
            // 
            this.lDeltaMaxTitle.AutoSize = true;
            this.lDeltaMaxTitle.Location = new System.Drawing.Point(6, 74);
            this.lDeltaMaxTitle.Name = "lDeltaMaxTitle";
            this.lDeltaMaxTitle.Size = new System.Drawing.Size(27, 13);
            this.lDeltaMaxTitle.TabIndex = 10;
            this.lDeltaMaxTitle.Text = "Max";
            // 
            // lDeltaAvgValue
            // 
            this.lDeltaAvgValue.AutoSize = true;
            this.lDeltaAvgValue.Location = new System.Drawing.Point(100, 58);
            this.lDeltaAvgValue.Name = "lDeltaAvgValue";
            this.lDeltaAvgValue.Size = new System.Drawing.Size(25, 13);
            this.lDeltaAvgValue.TabIndex = 9;
            this.lDeltaAvgValue.Text = "---.--";
            // 
            // lDeltaAvgTitle
            // 
            this.lDeltaAvgTitle.AutoSize = true;
            this.lDeltaAvgTitle.Location = new System.Drawing.Point(6, 58);
            this.lDeltaAvgTitle.Name = "lDeltaAvgTitle";
            this.lDeltaAvgTitle.Size = new System.Drawing.Size(26, 13);
            this.lDeltaAvgTitle.TabIndex = 8;
            this.lDeltaAvgTitle.Text = "Avg";
            // 
            // lDeltaMinValue
            // 
            this.lDeltaMinValue.AutoSize = true;
            this.lDeltaMinValue.Location = new System.Drawing.Point(100, 42);
            this.lDeltaMinValue.Name = "lDeltaMinValue";
            this.lDeltaMinValue.Size = new System.Drawing.Size(25, 13);
            this.lDeltaMinValue.TabIndex = 7;
            this.lDeltaMinValue.Text = "---.--";
            // 
            // lDeltaMinTitle
            // 
            this.lDeltaMinTitle.AutoSize = true;
            this.lDeltaMinTitle.Location = new System.Drawing.Point(6, 42);
            this.lDeltaMinTitle.Name = "lDeltaMinTitle";
            this.lDeltaMinTitle.Size = new System.Drawing.Size(24, 13);
            this.lDeltaMinTitle.TabIndex = 6;
            this.lDeltaMinTitle.Text = "Min";
            // 
            // lDeltaLastValue
            // 
            this.lDeltaLastValue.AutoSize = true;
            this.lDeltaLastValue.Location = new System.Drawing.Point(100, 29);
            this.lDeltaLastValue.Name = "lDeltaLastValue";
            this.lDeltaLastValue.Size = new System.Drawing.Size(62, 13);
            this.lDeltaLastValue.TabIndex = 5;
            this.lDeltaLastValue.Text = "--/--/-- --:--:--";
            // 
            // lDeltaLastTitle
            // 
            this.lDeltaLastTitle.AutoSize = true;
            this.lDeltaLastTitle.Location = new System.Drawing.Point(6, 29);
            this.lDeltaLastTitle.Name = "lDeltaLastTitle";
            this.lDeltaLastTitle.Size = new System.Drawing.Size(27, 13);
            this.lDeltaLastTitle.TabIndex = 4;
            this.lDeltaLastTitle.Text = "Last";
            // 
            // lDeltaLengthValue
            // 
            this.lDeltaLengthValue.AutoSize = true;
            this.lDeltaLengthValue.Location = new System.Drawing.Point(100, 16);
            this.lDeltaLengthValue.Name = "lDeltaLengthValue";
            this.lDeltaLengthValue.Size = new System.Drawing.Size(62, 13);
            this.lDeltaLengthValue.TabIndex = 3;
            this.lDeltaLengthValue.Text = "--/--/-- --:--:--";
            // 
            // lDeltaLengthTitle
            // 
            this.lDeltaLengthTitle.AutoSize = true;
            this.lDeltaLengthTitle.Location = new System.Drawing.Point(6, 16);
            this.lDeltaLengthTitle.Name = "lDeltaLengthTitle";
            this.lDeltaLengthTitle.Size = new System.Drawing.Size(40, 13);
            this.lDeltaLengthTitle.TabIndex = 2;
            this.lDeltaLengthTitle.Text = "Length";
            // 
            // lDeltaFirstValue
            // 
            this.lDeltaFirstValue.AutoSize = true;
            this.lDeltaFirstValue.Location = new System.Drawing.Point(100, 3);
            this.lDeltaFirstValue.Name = "lDeltaFirstValue";
            this.lDeltaFirstValue.Size = new System.Drawing.Size(62, 13);
            this.lDeltaFirstValue.TabIndex = 1;
            this.lDeltaFirstValue.Text = "--/--/-- --:--:--";
            // 
            // lDeltaFirstTitle
            // 
            this.lDeltaFirstTitle.AutoSize = true;
            this.lDeltaFirstTitle.Location = new System.Drawing.Point(6, 3);
            this.lDeltaFirstTitle.Name = "lDeltaFirstTitle";
            this.lDeltaFirstTitle.Size = new System.Drawing.Size(26, 13);
            this.lDeltaFirstTitle.TabIndex = 0;
            this.lDeltaFirstTitle.Text = "First";
            // 
            // cAnimateSearch
            // 
            this.cAnimateSearch.AutoSize = true;
            this.cAnimateSearch.Location = new System.Drawing.Point(511, 19);
            this.cAnimateSearch.Name = "cAnimateSearch";
            this.cAnimateSearch.Size = new System.Drawing.Size(99, 17);
            this.cAnimateSearch.TabIndex = 30;
            this.cAnimateSearch.Text = "Animate search";
            this.cAnimateSearch.UseVisualStyleBackColor = true;
            this.cAnimateSearch.Visible = false;
            // 
            // tbTimeMargin
            // 
            this.tbTimeMargin.Location = new System.Drawing.Point(452, 18);
            this.tbTimeMargin.Name = "tbTimeMargin";
            this.tbTimeMargin.Size = new System.Drawing.Size(53, 20);
            this.tbTimeMargin.TabIndex = 32;
            this.tbTimeMargin.Text = "6";
            // 
            // lTimeMargin
            // 
            this.lTimeMargin.AutoSize = true;
            this.lTimeMargin.Location = new System.Drawing.Point(337, 20);
            this.lTimeMargin.Name = "lTimeMargin";
            this.lTimeMargin.Size = new System.Drawing.Size(109, 13);
            this.lTimeMargin.TabIndex = 31;
            this.lTimeMargin.Text = "Time margin (minutes)";
            // 
            // tcDetails
            // 
            this.tcDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tcDetails.Controls.Add(this.tpDRotronic);
            this.tcDetails.Controls.Add(this.tpDRHTemp);
            this.tcDetails.Location = new System.Drawing.Point(8, 372);
            this.tcDetails.Name = "tcDetails";
            this.tcDetails.SelectedIndex = 0;
            this.tcDetails.Size = new System.Drawing.Size(251, 133);
            this.tcDetails.TabIndex = 33;
            // 
            // tpDRotronic
            // 
            this.tpDRotronic.Controls.Add(this.lDeltaMax_MinValue);
            this.tpDRotronic.Controls.Add(this.lDeltaMax_MinTitle);
            this.tpDRotronic.Controls.Add(this.lDeltaFirstValue);
            this.tpDRotronic.Controls.Add(this.lDeltaFirstTitle);
            this.tpDRotronic.Controls.Add(this.lDeltaMaxValue);
            this.tpDRotronic.Controls.Add(this.lDeltaLengthValue);
            this.tpDRotronic.Controls.Add(this.lDeltaMaxTitle);
            this.tpDRotronic.Controls.Add(this.lDeltaLengthTitle);
            this.tpDRotronic.Controls.Add(this.lDeltaAvgValue);
            this.tpDRotronic.Controls.Add(this.lDeltaLastValue);
            this.tpDRotronic.Controls.Add(this.lDeltaAvgTitle);
            this.tpDRotronic.Controls.Add(this.lDeltaLastTitle);
            this.tpDRotronic.Controls.Add(this.lDeltaMinValue);
            this.tpDRotronic.Controls.Add(this.lDeltaMinTitle);
            this.tpDRotronic.Location = new System.Drawing.Point(4, 22);
            this.tpDRotronic.Name = "tpDRotronic";
            this.tpDRotronic.Padding = new System.Windows.Forms.Padding(3);
            this.tpDRotronic.Size = new System.Drawing.Size(243, 107);
            this.tpDRotronic.TabIndex = 0;
            this.tpDRotronic.Text = "Rotronic";
            this.tpDRotronic.UseVisualStyleBackColor = true;
            // 
            // tpDRHTemp
            // 
            this.tpDRHTemp.Controls.Add(this.lRHTempMax_MinValue);
            this.tpDRHTemp.Controls.Add(this.lRHTempMax_MinTitle);
            this.tpDRHTemp.Controls.Add(this.lRHTempFirstValue);
            this.tpDRHTemp.Controls.Add(this.lRHTempFirstTitle);
            this.tpDRHTemp.Controls.Add(this.lRHTempMaxValue);
            this.tpDRHTemp.Controls.Add(this.lRHTempLengthValue);
            this.tpDRHTemp.Controls.Add(this.lRHTempMaxTitle);
            this.tpDRHTemp.Controls.Add(this.lRHTempLengthTitle);
            this.tpDRHTemp.Controls.Add(this.lRHTempAvgValue);
            this.tpDRHTemp.Controls.Add(this.lRHTempLastValue);
            this.tpDRHTemp.Controls.Add(this.lRHTempAvgTitle);
            this.tpDRHTemp.Controls.Add(this.lRHTempLastTitle);
            this.tpDRHTemp.Controls.Add(this.lRHTempMinValue);
            this.tpDRHTemp.Controls.Add(this.lRHTempMinTitle);
            this.tpDRHTemp.Location = new System.Drawing.Point(4, 22);
            this.tpDRHTemp.Name = "tpDRHTemp";
            this.tpDRHTemp.Padding = new System.Windows.Forms.Padding(3);
            this.tpDRHTemp.Size = new System.Drawing.Size(243, 107);
            this.tpDRHTemp.TabIndex = 1;
            this.tpDRHTemp.Text = "RHTemp";
            this.tpDRHTemp.UseVisualStyleBackColor = true;
            // 
            // lRHTempMax_MinValue
            // 
            this.lRHTempMax_MinValue.AutoSize = true;
            this.lRHTempMax_MinValue.Location = new System.Drawing.Point(100, 87);
            this.lRHTempMax_MinValue.Name = "lRHTempMax_MinValue";
            this.lRHTempMax_MinValue.Size = new System.Drawing.Size(25, 13);
            this.lRHTempMax_MinValue.TabIndex = 27;
            this.lRHTempMax_MinValue.Text = "---.--";
            // 
            // lRHTempMax_MinTitle
            // 
            this.lRHTempMax_MinTitle.AutoSize = true;
            this.lRHTempMax_MinTitle.Location = new System.Drawing.Point(6, 87);
            this.lRHTempMax_MinTitle.Name = "lRHTempMax_MinTitle";
            this.lRHTempMax_MinTitle.Size = new System.Drawing.Size(47, 13);
            this.lRHTempMax_MinTitle.TabIndex = 26;
            this.lRHTempMax_MinTitle.Text = "Max-Min";
            // 
            // lRHTempFirstValue
            // 
            this.lRHTempFirstValue.AutoSize = true;
            this.lRHTempFirstValue.Location = new System.Drawing.Point(100, 3);
            this.lRHTempFirstValue.Name = "lRHTempFirstValue";
            this.lRHTempFirstValue.Size = new System.Drawing.Size(62, 13);
            this.lRHTempFirstValue.TabIndex = 15;
            this.lRHTempFirstValue.Text = "--/--/-- --:--:--";
            // 
            // lRHTempFirstTitle
            // 
            this.lRHTempFirstTitle.AutoSize = true;
            this.lRHTempFirstTitle.Location = new System.Drawing.Point(6, 3);
            this.lRHTempFirstTitle.Name = "lRHTempFirstTitle";
            this.lRHTempFirstTitle.Size = new System.Drawing.Size(26, 13);
            this.lRHTempFirstTitle.TabIndex = 14;
            this.lRHTempFirstTitle.Text = "First";
            // 
            // lRHTempMaxValue
            // 
            this.lRHTempMaxValue.AutoSize = true;
            this.lRHTempMaxValue.Location = new System.Drawing.Point(100, 74);
            this.lRHTempMaxValue.Name = "lRHTempMaxValue";
            this.lRHTempMaxValue.Size = new System.Drawing.Size(25, 13);
            this.lRHTempMaxValue.TabIndex = 25;
            this.lRHTempMaxValue.Text = "---.--";
            // 
            // lRHTempLengthValue
            // 
            this.lRHTempLengthValue.AutoSize = true;
            this.lRHTempLengthValue.Location = new System.Drawing.Point(100, 16);
            this.lRHTempLengthValue.Name = "lRHTempLengthValue";
            this.lRHTempLengthValue.Size = new System.Drawing.Size(62, 13);
            this.lRHTempLengthValue.TabIndex = 17;
            this.lRHTempLengthValue.Text = "--/--/-- --:--:--";
            // 
            // lRHTempMaxTitle
            // 
            this.lRHTempMaxTitle.AutoSize = true;
            this.lRHTempMaxTitle.Location = new System.Drawing.Point(6, 74);
            this.lRHTempMaxTitle.Name = "lRHTempMaxTitle";
            this.lRHTempMaxTitle.Size = new System.Drawing.Size(27, 13);
            this.lRHTempMaxTitle.TabIndex = 24;
            this.lRHTempMaxTitle.Text = "Max";
            // 
            // lRHTempLengthTitle
            // 
            this.lRHTempLengthTitle.AutoSize = true;
            this.lRHTempLengthTitle.Location = new System.Drawing.Point(6, 16);
            this.lRHTempLengthTitle.Name = "lRHTempLengthTitle";
            this.lRHTempLengthTitle.Size = new System.Drawing.Size(40, 13);
            this.lRHTempLengthTitle.TabIndex = 16;
            this.lRHTempLengthTitle.Text = "Length";
            // 
            // lRHTempAvgValue
            // 
            this.lRHTempAvgValue.AutoSize = true;
            this.lRHTempAvgValue.Location = new System.Drawing.Point(100, 58);
            this.lRHTempAvgValue.Name = "lRHTempAvgValue";
            this.lRHTempAvgValue.Size = new System.Drawing.Size(25, 13);
            this.lRHTempAvgValue.TabIndex = 23;
            this.lRHTempAvgValue.Text = "---.--";
            // 
            // lRHTempLastValue
            // 
            this.lRHTempLastValue.AutoSize = true;
            this.lRHTempLastValue.Location = new System.Drawing.Point(100, 29);
            this.lRHTempLastValue.Name = "lRHTempLastValue";
            this.lRHTempLastValue.Size = new System.Drawing.Size(62, 13);
            this.lRHTempLastValue.TabIndex = 19;
            this.lRHTempLastValue.Text = "--/--/-- --:--:--";
            // 
            // lRHTempAvgTitle
            // 
            this.lRHTempAvgTitle.AutoSize = true;
            this.lRHTempAvgTitle.Location = new System.Drawing.Point(6, 58);
            this.lRHTempAvgTitle.Name = "lRHTempAvgTitle";
            this.lRHTempAvgTitle.Size = new System.Drawing.Size(26, 13);
            this.lRHTempAvgTitle.TabIndex = 22;
            this.lRHTempAvgTitle.Text = "Avg";
            // 
            // lRHTempLastTitle
            // 
            this.lRHTempLastTitle.AutoSize = true;
            this.lRHTempLastTitle.Location = new System.Drawing.Point(6, 29);
            this.lRHTempLastTitle.Name = "lRHTempLastTitle";
            this.lRHTempLastTitle.Size = new System.Drawing.Size(27, 13);
            this.lRHTempLastTitle.TabIndex = 18;
            this.lRHTempLastTitle.Text = "Last";
            // 
            // lRHTempMinValue
            // 
            this.lRHTempMinValue.AutoSize = true;
            this.lRHTempMinValue.Location = new System.Drawing.Point(100, 42);
            this.lRHTempMinValue.Name = "lRHTempMinValue";
            this.lRHTempMinValue.Size = new System.Drawing.Size(25, 13);
            this.lRHTempMinValue.TabIndex = 21;
            this.lRHTempMinValue.Text = "---.--";
            // 
            // lRHTempMinTitle
            // 
            this.lRHTempMinTitle.AutoSize = true;
            this.lRHTempMinTitle.Location = new System.Drawing.Point(6, 42);
            this.lRHTempMinTitle.Name = "lRHTempMinTitle";
            this.lRHTempMinTitle.Size = new System.Drawing.Size(24, 13);
            this.lRHTempMinTitle.TabIndex = 20;
            this.lRHTempMinTitle.Text = "Min";
            // 
            // lTLimit
            // 
            this.lTLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lTLimit.AutoSize = true;
            this.lTLimit.Location = new System.Drawing.Point(9, 521);
            this.lTLimit.Name = "lTLimit";
            this.lTLimit.Size = new System.Drawing.Size(42, 13);
            this.lTLimit.TabIndex = 34;
            this.lTLimit.Text = "0.20 °C";
            // 
            // tbTLimit
            // 
            this.tbTLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbTLimit.LargeChange = 10;
            this.tbTLimit.Location = new System.Drawing.Point(64, 511);
            this.tbTLimit.Maximum = 10000;
            this.tbTLimit.Name = "tbTLimit";
            this.tbTLimit.Size = new System.Drawing.Size(191, 45);
            this.tbTLimit.TabIndex = 35;
            this.tbTLimit.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbTLimit.Value = 200;
            this.tbTLimit.ValueChanged += new System.EventHandler(this.tbTLimit_ValueChanged);
            // 
            // tbRLimit
            // 
            this.tbRLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbRLimit.LargeChange = 10;
            this.tbRLimit.Location = new System.Drawing.Point(64, 562);
            this.tbRLimit.Maximum = 1000;
            this.tbRLimit.Name = "tbRLimit";
            this.tbRLimit.Size = new System.Drawing.Size(191, 45);
            this.tbRLimit.TabIndex = 37;
            this.tbRLimit.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbRLimit.Value = 180;
            this.tbRLimit.ValueChanged += new System.EventHandler(this.tbRLimit_ValueChanged);
            // 
            // lRLimit
            // 
            this.lRLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lRLimit.AutoSize = true;
            this.lRLimit.Location = new System.Drawing.Point(9, 572);
            this.lRLimit.Name = "lRLimit";
            this.lRLimit.Size = new System.Drawing.Size(49, 13);
            this.lRLimit.TabIndex = 36;
            this.lRLimit.Text = "1.8 RH%";
            // 
            // lRotronic
            // 
            this.lRotronic.AutoSize = true;
            this.lRotronic.Location = new System.Drawing.Point(5, 7);
            this.lRotronic.Name = "lRotronic";
            this.lRotronic.Size = new System.Drawing.Size(71, 13);
            this.lRotronic.TabIndex = 38;
            this.lRotronic.Text = "Rotronic data";
            // 
            // bLoad
            // 
            this.bLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bLoad.Location = new System.Drawing.Point(89, 622);
            this.bLoad.Name = "bLoad";
            this.bLoad.Size = new System.Drawing.Size(75, 23);
            this.bLoad.TabIndex = 39;
            this.bLoad.Text = "Load";
            this.bLoad.UseVisualStyleBackColor = true;
            this.bLoad.Click += new System.EventHandler(this.bLoad_Click);
            // 
            // bAdd
            // 
            this.bAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bAdd.Location = new System.Drawing.Point(130, 343);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(133, 23);
            this.bAdd.TabIndex = 40;
            this.bAdd.Text = "Add Temperature";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // gbSearch
            // 
            this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSearch.Controls.Add(this.cAnimateSearch);
            this.gbSearch.Controls.Add(this.bRecalc);
            this.gbSearch.Controls.Add(this.tbTimeMargin);
            this.gbSearch.Controls.Add(this.lTimeMargin);
            this.gbSearch.Controls.Add(this.tbTimeRange);
            this.gbSearch.Controls.Add(this.lTimeRange);
            this.gbSearch.Controls.Add(this.tbTemperatureRange);
            this.gbSearch.Controls.Add(this.lTemperatureRange);
            this.gbSearch.Location = new System.Drawing.Point(269, 562);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(697, 51);
            this.gbSearch.TabIndex = 41;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Search";
            // 
            // cVerifyOnly
            // 
            this.cVerifyOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cVerifyOnly.AutoSize = true;
            this.cVerifyOnly.Location = new System.Drawing.Point(890, 620);
            this.cVerifyOnly.Name = "cVerifyOnly";
            this.cVerifyOnly.Size = new System.Drawing.Size(76, 17);
            this.cVerifyOnly.TabIndex = 42;
            this.cVerifyOnly.Text = "Verify Only";
            this.cVerifyOnly.UseVisualStyleBackColor = true;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "%RH E";
            this.columnHeader3.Width = 47;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "C";
            this.columnHeader4.Width = 38;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "C E";
            this.columnHeader5.Width = 39;
            // 
            // Graph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 649);
            this.Controls.Add(this.cVerifyOnly);
            this.Controls.Add(this.gbSearch);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.bLoad);
            this.Controls.Add(this.lRotronic);
            this.Controls.Add(this.tbRLimit);
            this.Controls.Add(this.lRLimit);
            this.Controls.Add(this.tbTLimit);
            this.Controls.Add(this.lTLimit);
            this.Controls.Add(this.tcDetails);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.lvPoint);
            this.Controls.Add(this.lvData);
            this.Controls.Add(this.bSaveTxt);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.cGraph);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Graph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Graph";
            this.Load += new System.EventHandler(this.Graph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cGraph)).EndInit();
            this.tcDetails.ResumeLayout(false);
            this.tpDRotronic.ResumeLayout(false);
            this.tpDRotronic.PerformLayout();
            this.tpDRHTemp.ResumeLayout(false);
            this.tpDRHTemp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRLimit)).EndInit();
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataVisualization.Charting.Chart cGraph;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.TextBox tbTemperatureRange;
        private System.Windows.Forms.Label lTemperatureRange;
        private System.Windows.Forms.Label lTimeRange;
        private System.Windows.Forms.TextBox tbTimeRange;
        private System.Windows.Forms.Button bRecalc;
        private System.Windows.Forms.Button bSaveTxt;
        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader ch1;
        private System.Windows.Forms.ColumnHeader ch2;
        private System.Windows.Forms.ListView lvPoint;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.ColumnHeader ch3;
        private System.Windows.Forms.Label lDeltaFirstValue;
        private System.Windows.Forms.Label lDeltaFirstTitle;
        private System.Windows.Forms.Label lDeltaLastValue;
        private System.Windows.Forms.Label lDeltaLastTitle;
        private System.Windows.Forms.Label lDeltaLengthValue;
        private System.Windows.Forms.Label lDeltaLengthTitle;
        private System.Windows.Forms.Label lDeltaMax_MinValue;
        private System.Windows.Forms.Label lDeltaMax_MinTitle;
        private System.Windows.Forms.Label lDeltaMaxValue;
        private System.Windows.Forms.Label lDeltaMaxTitle;
        private System.Windows.Forms.Label lDeltaAvgValue;
        private System.Windows.Forms.Label lDeltaAvgTitle;
        private System.Windows.Forms.Label lDeltaMinValue;
        private System.Windows.Forms.Label lDeltaMinTitle;
        private System.Windows.Forms.CheckBox cAnimateSearch;
        private System.Windows.Forms.TextBox tbTimeMargin;
        private System.Windows.Forms.Label lTimeMargin;
        private System.Windows.Forms.TabControl tcDetails;
        private System.Windows.Forms.TabPage tpDRotronic;
        private System.Windows.Forms.TabPage tpDRHTemp;
        private System.Windows.Forms.Label lRHTempMax_MinValue;
        private System.Windows.Forms.Label lRHTempMax_MinTitle;
        private System.Windows.Forms.Label lRHTempFirstValue;
        private System.Windows.Forms.Label lRHTempFirstTitle;
        private System.Windows.Forms.Label lRHTempMaxValue;
        private System.Windows.Forms.Label lRHTempLengthValue;
        private System.Windows.Forms.Label lRHTempMaxTitle;
        private System.Windows.Forms.Label lRHTempLengthTitle;
        private System.Windows.Forms.Label lRHTempAvgValue;
        private System.Windows.Forms.Label lRHTempLastValue;
        private System.Windows.Forms.Label lRHTempAvgTitle;
        private System.Windows.Forms.Label lRHTempLastTitle;
        private System.Windows.Forms.Label lRHTempMinValue;
        private System.Windows.Forms.Label lRHTempMinTitle;
        private System.Windows.Forms.Label lTLimit;
        private System.Windows.Forms.TrackBar tbTLimit;
        private System.Windows.Forms.TrackBar tbRLimit;
        private System.Windows.Forms.Label lRLimit;
        private System.Windows.Forms.Label lRotronic;
        private System.Windows.Forms.Button bLoad;
        private System.Windows.Forms.Button bAdd;
        private System.Windows.Forms.GroupBox gbSearch;
        public System.Windows.Forms.CheckBox cVerifyOnly;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
