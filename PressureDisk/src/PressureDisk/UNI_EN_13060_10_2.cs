using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using ZalnoTec;

namespace PressureDisk
{
    public partial class UNI_EN_13060_10_2 : Form
    {
        public string FileName;

        PressureDiskDevice PDD;
        PressureDiskStat PDS;
        public List<PressureDiskStat> Strips;

        private PressureCalib.Process.PROCESSLOG ProcessLog;
        
        #region protected override void Dispose(bool disposing)

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UNI_EN_13060_10_2));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpMission = new System.Windows.Forms.TabPage();
            this.pMission = new System.Windows.Forms.Panel();
            this.mission = new PressureDiskMissionControl.Mission();
            this.tbMissionFile = new System.Windows.Forms.TextBox();
            this.lFileNameL = new System.Windows.Forms.Label();
            this.bMissionFile = new System.Windows.Forms.Button();
            this.tpAnalysis = new System.Windows.Forms.TabPage();
            this.cS6 = new System.Windows.Forms.CheckBox();
            this.cS5 = new System.Windows.Forms.CheckBox();
            this.cS4 = new System.Windows.Forms.CheckBox();
            this.cS3 = new System.Windows.Forms.CheckBox();
            this.rZY2 = new System.Windows.Forms.RadioButton();
            this.rZY = new System.Windows.Forms.RadioButton();
            this.bStripRight = new System.Windows.Forms.Button();
            this.bStripLeft = new System.Windows.Forms.Button();
            this.bZoom = new System.Windows.Forms.Button();
            this.bAddStrip = new System.Windows.Forms.Button();
            this.bRemoveLastStrip = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.PressureDiskStatistics = new PressureDiskStatistics.PressureDiskStatistics();
            this.tpInfo = new System.Windows.Forms.TabPage();
            this.gbPressureDiskDevice = new System.Windows.Forms.GroupBox();
            this.pressureDiskInfo = new PressureDiskInfo.PressureDiskInfo();
            this.tpDiagnostic = new System.Windows.Forms.TabPage();
            this.lvData = new System.Windows.Forms.ListView();
            this.ch1 = new System.Windows.Forms.ColumnHeader();
            this.ch2 = new System.Windows.Forms.ColumnHeader();
            this.ch3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cmsData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImportData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImportCertificate = new System.Windows.Forms.ToolStripMenuItem();
            this.gbLinearity = new System.Windows.Forms.GroupBox();
            this.dgvLinearity = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.lbTemperatures = new System.Windows.Forms.ListBox();
            this.lbPressures = new System.Windows.Forms.ListBox();
            this.gbTemperatureDrift = new System.Windows.Forms.GroupBox();
            this.dgvTemperatureDrift = new System.Windows.Forms.DataGridView();
            this.cTDMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTDAvg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTDMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTDDeviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.bCalibrate = new System.Windows.Forms.Button();
            this.tcMain.SuspendLayout();
            this.tpMission.SuspendLayout();
            this.pMission.SuspendLayout();
            this.tpAnalysis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tpInfo.SuspendLayout();
            this.gbPressureDiskDevice.SuspendLayout();
            this.tpDiagnostic.SuspendLayout();
            this.cmsData.SuspendLayout();
            this.gbLinearity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinearity)).BeginInit();
            this.gbSettings.SuspendLayout();
            this.gbTemperatureDrift.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemperatureDrift)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Controls.Add(this.tpMission);
            this.tcMain.Controls.Add(this.tpAnalysis);
            this.tcMain.Controls.Add(this.tpInfo);
            this.tcMain.Controls.Add(this.tpDiagnostic);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            this.tcMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcMain_Selecting);
            // 
            // tpMission
            // 
            resources.ApplyResources(this.tpMission, "tpMission");
            this.tpMission.Controls.Add(this.pMission);
            this.tpMission.Controls.Add(this.tbMissionFile);
            this.tpMission.Controls.Add(this.lFileNameL);
            this.tpMission.Controls.Add(this.bMissionFile);
            this.tpMission.Name = "tpMission";
            this.tpMission.UseVisualStyleBackColor = true;
            // 
            // pMission
            // 
            resources.ApplyResources(this.pMission, "pMission");
            this.pMission.Controls.Add(this.mission);
            this.pMission.Name = "pMission";
            // 
            // mission
            // 
            resources.ApplyResources(this.mission, "mission");
            this.mission.Name = "mission";
            // 
            // tbMissionFile
            // 
            resources.ApplyResources(this.tbMissionFile, "tbMissionFile");
            this.tbMissionFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
            this.tbMissionFile.Name = "tbMissionFile";
            this.tbMissionFile.ReadOnly = true;
            // 
            // lFileNameL
            // 
            resources.ApplyResources(this.lFileNameL, "lFileNameL");
            this.lFileNameL.Name = "lFileNameL";
            // 
            // bMissionFile
            // 
            resources.ApplyResources(this.bMissionFile, "bMissionFile");
            this.bMissionFile.BackColor = System.Drawing.Color.Transparent;
            this.bMissionFile.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bMissionFile.FlatAppearance.BorderSize = 0;
            this.bMissionFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bMissionFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bMissionFile.Image = global::PressureDisk.Properties.Resources.folder;
            this.bMissionFile.Name = "bMissionFile";
            this.bMissionFile.UseVisualStyleBackColor = false;
            this.bMissionFile.Click += new System.EventHandler(this.bMissionFile_Click);
            // 
            // tpAnalysis
            // 
            resources.ApplyResources(this.tpAnalysis, "tpAnalysis");
            this.tpAnalysis.Controls.Add(this.cS6);
            this.tpAnalysis.Controls.Add(this.cS5);
            this.tpAnalysis.Controls.Add(this.cS4);
            this.tpAnalysis.Controls.Add(this.cS3);
            this.tpAnalysis.Controls.Add(this.rZY2);
            this.tpAnalysis.Controls.Add(this.rZY);
            this.tpAnalysis.Controls.Add(this.bStripRight);
            this.tpAnalysis.Controls.Add(this.bStripLeft);
            this.tpAnalysis.Controls.Add(this.bZoom);
            this.tpAnalysis.Controls.Add(this.bAddStrip);
            this.tpAnalysis.Controls.Add(this.bRemoveLastStrip);
            this.tpAnalysis.Controls.Add(this.chart1);
            this.tpAnalysis.Controls.Add(this.PressureDiskStatistics);
            this.tpAnalysis.Name = "tpAnalysis";
            this.tpAnalysis.UseVisualStyleBackColor = true;
            // 
            // cS6
            // 
            resources.ApplyResources(this.cS6, "cS6");
            this.cS6.Checked = true;
            this.cS6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cS6.Name = "cS6";
            this.cS6.UseVisualStyleBackColor = true;
            this.cS6.CheckedChanged += new System.EventHandler(this.cS1_CheckedChanged);
            // 
            // cS5
            // 
            resources.ApplyResources(this.cS5, "cS5");
            this.cS5.Checked = true;
            this.cS5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cS5.Name = "cS5";
            this.cS5.UseVisualStyleBackColor = true;
            this.cS5.CheckedChanged += new System.EventHandler(this.cS1_CheckedChanged);
            // 
            // cS4
            // 
            resources.ApplyResources(this.cS4, "cS4");
            this.cS4.Checked = true;
            this.cS4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cS4.Name = "cS4";
            this.cS4.UseVisualStyleBackColor = true;
            this.cS4.CheckedChanged += new System.EventHandler(this.cS1_CheckedChanged);
            // 
            // cS3
            // 
            resources.ApplyResources(this.cS3, "cS3");
            this.cS3.Checked = true;
            this.cS3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cS3.Name = "cS3";
            this.cS3.UseVisualStyleBackColor = true;
            this.cS3.CheckedChanged += new System.EventHandler(this.cS1_CheckedChanged);
            // 
            // rZY2
            // 
            resources.ApplyResources(this.rZY2, "rZY2");
            this.rZY2.Name = "rZY2";
            this.rZY2.UseVisualStyleBackColor = true;
            this.rZY2.CheckedChanged += new System.EventHandler(this.rZY2_CheckedChanged);
            // 
            // rZY
            // 
            resources.ApplyResources(this.rZY, "rZY");
            this.rZY.Checked = true;
            this.rZY.Name = "rZY";
            this.rZY.TabStop = true;
            this.rZY.UseVisualStyleBackColor = true;
            this.rZY.CheckedChanged += new System.EventHandler(this.rZY_CheckedChanged);
            // 
            // bStripRight
            // 
            resources.ApplyResources(this.bStripRight, "bStripRight");
            this.bStripRight.Name = "bStripRight";
            this.bStripRight.UseVisualStyleBackColor = true;
            this.bStripRight.Click += new System.EventHandler(this.bStripRight_Click);
            // 
            // bStripLeft
            // 
            resources.ApplyResources(this.bStripLeft, "bStripLeft");
            this.bStripLeft.Name = "bStripLeft";
            this.bStripLeft.UseVisualStyleBackColor = true;
            this.bStripLeft.Click += new System.EventHandler(this.bStripLeft_Click);
            // 
            // bZoom
            // 
            resources.ApplyResources(this.bZoom, "bZoom");
            this.bZoom.BackColor = System.Drawing.Color.Transparent;
            this.bZoom.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bZoom.FlatAppearance.BorderSize = 0;
            this.bZoom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bZoom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bZoom.Image = global::PressureDisk.Properties.Resources.magnify;
            this.bZoom.Name = "bZoom";
            this.bZoom.UseVisualStyleBackColor = false;
            this.bZoom.Click += new System.EventHandler(this.bZoom_Click);
            // 
            // bAddStrip
            // 
            resources.ApplyResources(this.bAddStrip, "bAddStrip");
            this.bAddStrip.BackColor = System.Drawing.Color.Transparent;
            this.bAddStrip.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bAddStrip.FlatAppearance.BorderSize = 0;
            this.bAddStrip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bAddStrip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bAddStrip.Image = global::PressureDisk.Properties.Resources.add;
            this.bAddStrip.Name = "bAddStrip";
            this.bAddStrip.UseVisualStyleBackColor = false;
            this.bAddStrip.Click += new System.EventHandler(this.AddStrip_Click);
            // 
            // bRemoveLastStrip
            // 
            resources.ApplyResources(this.bRemoveLastStrip, "bRemoveLastStrip");
            this.bRemoveLastStrip.BackColor = System.Drawing.Color.Transparent;
            this.bRemoveLastStrip.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bRemoveLastStrip.FlatAppearance.BorderSize = 0;
            this.bRemoveLastStrip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bRemoveLastStrip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bRemoveLastStrip.Image = global::PressureDisk.Properties.Resources.eraser;
            this.bRemoveLastStrip.Name = "bRemoveLastStrip";
            this.bRemoveLastStrip.UseVisualStyleBackColor = false;
            this.bRemoveLastStrip.Click += new System.EventHandler(this.bRemoveLastStrip_Click);
            // 
            // chart1
            // 
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            this.chart1.BorderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart1.BorderSkin.BackColor = System.Drawing.Color.CornflowerBlue;
            this.chart1.BorderSkin.BackSecondaryColor = System.Drawing.Color.CornflowerBlue;
            this.chart1.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.Format = "g";
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisX.Title = "DD HH:MM:SS";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.None;
            chartArea1.AxisY.LabelStyle.Format = "N2";
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisY.Title = "Temperature [°C]";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.None;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.ScaleView.Zoomable = false;
            chartArea1.AxisY2.Title = "Pressure [Bar]";
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.CursorX.Interval = 0D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.SelectionColor = System.Drawing.SystemColors.Highlight;
            chartArea1.CursorY.Interval = 0D;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.SelectionColor = System.Drawing.SystemColors.Highlight;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 2;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            legend1.Enabled = false;
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.chart1.Legends.Add(legend1);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Default";
            series1.MarkerBorderWidth = 0;
            series1.MarkerSize = 2;
            series1.Name = "Series1";
            series1.ToolTip = "#VALY{F2} #VALX";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Legend = "Default";
            series2.MarkerBorderWidth = 0;
            series2.MarkerSize = 2;
            series2.Name = "Series2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Legend = "Default";
            series3.MarkerBorderWidth = 0;
            series3.MarkerSize = 2;
            series3.Name = "Series3";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            title1.Name = "Title1";
            this.chart1.Titles.Add(title1);
            this.chart1.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_SelectionRangeChanged);
            // 
            // PressureDiskStatistics
            // 
            resources.ApplyResources(this.PressureDiskStatistics, "PressureDiskStatistics");
            this.PressureDiskStatistics.Name = "PressureDiskStatistics";
            // 
            // tpInfo
            // 
            resources.ApplyResources(this.tpInfo, "tpInfo");
            this.tpInfo.Controls.Add(this.gbPressureDiskDevice);
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.UseVisualStyleBackColor = true;
            // 
            // gbPressureDiskDevice
            // 
            resources.ApplyResources(this.gbPressureDiskDevice, "gbPressureDiskDevice");
            this.gbPressureDiskDevice.Controls.Add(this.pressureDiskInfo);
            this.gbPressureDiskDevice.Name = "gbPressureDiskDevice";
            this.gbPressureDiskDevice.TabStop = false;
            // 
            // pressureDiskInfo
            // 
            resources.ApplyResources(this.pressureDiskInfo, "pressureDiskInfo");
            this.pressureDiskInfo.Name = "pressureDiskInfo";
            // 
            // tpDiagnostic
            // 
            resources.ApplyResources(this.tpDiagnostic, "tpDiagnostic");
            this.tpDiagnostic.Controls.Add(this.lvData);
            this.tpDiagnostic.Controls.Add(this.gbLinearity);
            this.tpDiagnostic.Controls.Add(this.gbSettings);
            this.tpDiagnostic.Controls.Add(this.gbTemperatureDrift);
            this.tpDiagnostic.Name = "tpDiagnostic";
            this.tpDiagnostic.UseVisualStyleBackColor = true;
            // 
            // lvData
            // 
            resources.ApplyResources(this.lvData, "lvData");
            this.lvData.AllowDrop = true;
            this.lvData.BackColor = System.Drawing.Color.White;
            this.lvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1,
            this.ch2,
            this.ch3,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lvData.ContextMenuStrip = this.cmsData;
            this.lvData.FullRowSelect = true;
            this.lvData.GridLines = true;
            this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvData.Name = "lvData";
            this.lvData.ShowGroups = false;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvData_DragDrop);
            this.lvData.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvData_DragEnter);
            // 
            // ch1
            // 
            resources.ApplyResources(this.ch1, "ch1");
            // 
            // ch2
            // 
            resources.ApplyResources(this.ch2, "ch2");
            // 
            // ch3
            // 
            resources.ApplyResources(this.ch3, "ch3");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // cmsData
            // 
            resources.ApplyResources(this.cmsData, "cmsData");
            this.cmsData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportData,
            this.tsmiImportData,
            this.tsmiImportCertificate});
            this.cmsData.Name = "cmsData";
            // 
            // tsmiExportData
            // 
            resources.ApplyResources(this.tsmiExportData, "tsmiExportData");
            this.tsmiExportData.Name = "tsmiExportData";
            this.tsmiExportData.Click += new System.EventHandler(this.tsmiExportData_Click);
            // 
            // tsmiImportData
            // 
            resources.ApplyResources(this.tsmiImportData, "tsmiImportData");
            this.tsmiImportData.Name = "tsmiImportData";
            this.tsmiImportData.Click += new System.EventHandler(this.tsmiImportData_Click);
            // 
            // tsmiImportCertificate
            // 
            resources.ApplyResources(this.tsmiImportCertificate, "tsmiImportCertificate");
            this.tsmiImportCertificate.Name = "tsmiImportCertificate";
            this.tsmiImportCertificate.Click += new System.EventHandler(this.tsmiImportCertificate_Click);
            // 
            // gbLinearity
            // 
            resources.ApplyResources(this.gbLinearity, "gbLinearity");
            this.gbLinearity.Controls.Add(this.dgvLinearity);
            this.gbLinearity.Name = "gbLinearity";
            this.gbLinearity.TabStop = false;
            // 
            // dgvLinearity
            // 
            resources.ApplyResources(this.dgvLinearity, "dgvLinearity");
            this.dgvLinearity.AllowUserToAddRows = false;
            this.dgvLinearity.AllowUserToDeleteRows = false;
            this.dgvLinearity.AllowUserToResizeRows = false;
            this.dgvLinearity.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLinearity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLinearity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgvLinearity.Name = "dgvLinearity";
            this.dgvLinearity.ReadOnly = true;
            this.dgvLinearity.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvLinearity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // gbSettings
            // 
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Controls.Add(this.lbTemperatures);
            this.gbSettings.Controls.Add(this.lbPressures);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // lbTemperatures
            // 
            resources.ApplyResources(this.lbTemperatures, "lbTemperatures");
            this.lbTemperatures.FormattingEnabled = true;
            this.lbTemperatures.Items.AddRange(new object[] {
            resources.GetString("lbTemperatures.Items"),
            resources.GetString("lbTemperatures.Items1"),
            resources.GetString("lbTemperatures.Items2"),
            resources.GetString("lbTemperatures.Items3"),
            resources.GetString("lbTemperatures.Items4")});
            this.lbTemperatures.Name = "lbTemperatures";
            // 
            // lbPressures
            // 
            resources.ApplyResources(this.lbPressures, "lbPressures");
            this.lbPressures.FormattingEnabled = true;
            this.lbPressures.Items.AddRange(new object[] {
            resources.GetString("lbPressures.Items"),
            resources.GetString("lbPressures.Items1"),
            resources.GetString("lbPressures.Items2"),
            resources.GetString("lbPressures.Items3"),
            resources.GetString("lbPressures.Items4")});
            this.lbPressures.Name = "lbPressures";
            // 
            // gbTemperatureDrift
            // 
            resources.ApplyResources(this.gbTemperatureDrift, "gbTemperatureDrift");
            this.gbTemperatureDrift.Controls.Add(this.dgvTemperatureDrift);
            this.gbTemperatureDrift.Name = "gbTemperatureDrift";
            this.gbTemperatureDrift.TabStop = false;
            // 
            // dgvTemperatureDrift
            // 
            resources.ApplyResources(this.dgvTemperatureDrift, "dgvTemperatureDrift");
            this.dgvTemperatureDrift.AllowUserToAddRows = false;
            this.dgvTemperatureDrift.AllowUserToDeleteRows = false;
            this.dgvTemperatureDrift.AllowUserToResizeRows = false;
            this.dgvTemperatureDrift.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTemperatureDrift.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTemperatureDrift.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cTDMin,
            this.cTDAvg,
            this.cTDMax,
            this.cTDDeviation});
            this.dgvTemperatureDrift.Name = "dgvTemperatureDrift";
            this.dgvTemperatureDrift.ReadOnly = true;
            this.dgvTemperatureDrift.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvTemperatureDrift.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // cTDMin
            // 
            resources.ApplyResources(this.cTDMin, "cTDMin");
            this.cTDMin.Name = "cTDMin";
            this.cTDMin.ReadOnly = true;
            // 
            // cTDAvg
            // 
            resources.ApplyResources(this.cTDAvg, "cTDAvg");
            this.cTDAvg.Name = "cTDAvg";
            this.cTDAvg.ReadOnly = true;
            // 
            // cTDMax
            // 
            resources.ApplyResources(this.cTDMax, "cTDMax");
            this.cTDMax.Name = "cTDMax";
            this.cTDMax.ReadOnly = true;
            // 
            // cTDDeviation
            // 
            resources.ApplyResources(this.cTDDeviation, "cTDDeviation");
            this.cTDDeviation.Name = "cTDDeviation";
            this.cTDDeviation.ReadOnly = true;
            // 
            // bOk
            // 
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.BackColor = System.Drawing.Color.Transparent;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bOk.FlatAppearance.BorderSize = 0;
            this.bOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bOk.Image = global::PressureDisk.Properties.Resources.check;
            this.bOk.Name = "bOk";
            this.bOk.UseVisualStyleBackColor = false;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.btnClose.Image = global::PressureDisk.Properties.Resources.cross;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // bCalibrate
            // 
            resources.ApplyResources(this.bCalibrate, "bCalibrate");
            this.bCalibrate.BackColor = System.Drawing.Color.Transparent;
            this.bCalibrate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCalibrate.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bCalibrate.FlatAppearance.BorderSize = 0;
            this.bCalibrate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bCalibrate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.bCalibrate.Name = "bCalibrate";
            this.bCalibrate.UseVisualStyleBackColor = false;
            this.bCalibrate.Click += new System.EventHandler(this.bCalibrate_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bCalibrate);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tcMain);
            this.Name = "UNI_EN_13060_10_2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.UNI_EN_13060_10_2_Load);
            this.tcMain.ResumeLayout(false);
            this.tpMission.ResumeLayout(false);
            this.tpMission.PerformLayout();
            this.pMission.ResumeLayout(false);
            this.tpAnalysis.ResumeLayout(false);
            this.tpAnalysis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tpInfo.ResumeLayout(false);
            this.gbPressureDiskDevice.ResumeLayout(false);
            this.tpDiagnostic.ResumeLayout(false);
            this.cmsData.ResumeLayout(false);
            this.gbLinearity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLinearity)).EndInit();
            this.gbSettings.ResumeLayout(false);
            this.gbTemperatureDrift.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTemperatureDrift)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private TabControl tcMain;
        private TabPage tpInfo;
        private TabPage tpMission;
        private TabPage tpAnalysis;
        private Button bOk;
        private Button btnClose;
        private Label lFileNameL;
        private Button bMissionFile;
        private TextBox tbMissionFile;
        private Panel pMission;
        private PressureDiskMissionControl.Mission mission;
        private Chart chart1;
        private GroupBox gbPressureDiskDevice;
        private PressureDiskInfo.PressureDiskInfo pressureDiskInfo;
        private PressureDiskStatistics.PressureDiskStatistics PressureDiskStatistics;
        private Button bAddStrip;
        private Button bRemoveLastStrip;
        private Button bZoom;
        private TabPage tpDiagnostic;
        private GroupBox gbTemperatureDrift;
        private DataGridView dgvTemperatureDrift;
        private GroupBox gbSettings;
        private ListBox lbPressures;
        private ListBox lbTemperatures;
        private GroupBox gbLinearity;
        private DataGridView dgvLinearity;
        private DataGridViewTextBoxColumn cTDMin;
        private DataGridViewTextBoxColumn cTDAvg;
        private DataGridViewTextBoxColumn cTDMax;
        private DataGridViewTextBoxColumn cTDDeviation;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ListView lvData;
        private ColumnHeader ch1;
        private ColumnHeader ch2;
        private ColumnHeader ch3;
        private Button bStripRight;
        private Button bStripLeft;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ContextMenuStrip cmsData;
        private ToolStripMenuItem tsmiExportData;
        private RadioButton rZY2;
        private RadioButton rZY;
        private ToolStripMenuItem tsmiImportData;
        private CheckBox cS6;
        private CheckBox cS5;
        private CheckBox cS4;
        private CheckBox cS3;
        private ToolStripMenuItem tsmiImportCertificate;
        private Button bCalibrate;


        ResourceManager locRM = new ResourceManager("PressureDisk.Strings", Assembly.GetExecutingAssembly());
        public UNI_EN_13060_10_2(string FileName, bool CalibrationMode, PressureCalib.Process.PROCESSLOG ProcessLog)
        {
            this.ProcessLog = ProcessLog;
            InitializeComponent();
            Set(FileName);

            bAddStrip.Visible = CalibrationMode;
            bRemoveLastStrip.Visible = CalibrationMode;
            PressureDiskStatistics.ttCount.Active = CalibrationMode;
            bStripLeft.Visible = CalibrationMode;
            bStripRight.Visible = CalibrationMode;
            // In normal mode the diagnostic tab is removed, which also hides the data table,
            // import and export.
            if (!CalibrationMode) tcMain.TabPages.Remove(tpDiagnostic);
        }
        
        private void fentanor(string filename)
        {
            string ext = "PE2";
            if (PDD.isHumyDisk) ext = "RE2";

            #region Open dialog

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.DefaultExt = ext;
            ofd.FileName = PDD.serial.ToString("0000000000") + "_*." + ext;
            ofd.Filter = ext + " files (*." + ext + ")|*." + ext + "|All files (*.*)|*.*";
            ofd.FilterIndex = 0;
            ofd.InitialDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), System.Windows.Forms.Application.ProductName);
            ofd.Multiselect = false;
            ofd.RestoreDirectory = true;

            #endregion

            if (ofd.ShowDialog() != DialogResult.OK) return;

            try
            {
                Stream stream = null;
                if ((stream = new FileStream(ofd.FileName, FileMode.Open)) != null)
                {
                    using (stream)
                    {
                        // The selected file overwrites the device's E2ROM buffer up to its length,
                        // and the device is then saved next to the mission file with a ".fentanor.DAT"
                        // suffix.
                        stream.Read(PDD.E2ROM, 0, PDD.E2ROM.Length);
                    }
                    PDD.Save(filename + ".fentanor.DAT");
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void Set(string FileName)
        {
            this.FileName = FileName;
            Cursor = Cursors.WaitCursor;

            tbMissionFile.Text = FileName;
            PDD = new PressureDiskDevice(tbMissionFile.Text); 
            
            mission.Set(PDD);

            pressureDiskInfo.Set(PDD);

            chart1.SuppressExceptions = true;
            chart1.Series["Series1"] = mission.chart1.Series[0];
            chart1.Series["Series2"] = mission.chart1.Series[1];
            // Series3 is taken from the mission chart only when Mission.Set kept it (Pirani with
            // flag bit 0x40); otherwise the empty designer series is dropped, as Mission.Set does.
            if (PDD.isPirani && (PDD.Mission.flags & PressureDiskMission.ACQ_FLAG_CALIB) != 0) chart1.Series["Series3"] = mission.chart1.Series[2];
            else chart1.Series.Remove(chart1.Series["Series3"]);

            // Statistics and the strip list need more than two points. Otherwise both stay null,
            // and bOk skips collecting strips.
            if (chart1.Series["Series1"].Points.Count > 2)
            {
                // The range is widened by one second on each side so the first and last readings
                // fall inside it.
                PDS = PDD.GetStat(PDD.getLoggedReading(0).When.AddSeconds(-1), PDD.getLoggedReading((ushort)(chart1.Series["Series1"].Points.Count - 1)).When.AddSeconds(1));
                PressureDiskStatistics.Set(PDS, PDD.model);

                Strips = new List<PressureDiskStat>();
            }
            else
            {
                PDS = null;
                Strips = null;
            }

            ZalnoTecUpdate();

            Cursor = Cursors.Default;
        }

        void ZalnoTecUpdate()
        {

            if (PDD.isHumyDisk)
            {
                // The two derived series are created only on the first call. Later calls clear
                // their points instead of adding duplicate series, so Series[2] and [3] always
                // hold the derived curves.
                if (chart1.Series.Count < 4)
                {
                    Series Tcalc = new Series("°C Unc");
                    Tcalc.ChartType = SeriesChartType.FastLine;
                    Tcalc.YAxisType = AxisType.Primary;
                    Tcalc.XValueType = ChartValueType.DateTime;
                    Tcalc.XValueType = ChartValueType.Double;
                    
                    chart1.Series.Add(Tcalc);

                    Series Hcalc = new Series("%RH Unc");
                    Hcalc.ChartType = SeriesChartType.FastLine;
                    Hcalc.YAxisType = AxisType.Secondary;
                    Hcalc.XValueType = ChartValueType.DateTime;
                    Hcalc.XValueType = ChartValueType.Double;

                    chart1.Series.Add(Hcalc);

                    // cS3 and cS4 switch series 2 and 3 on and off in cS1_CheckedChanged, so their
                    // labels must follow the series order.
                    cS3.Text = chart1.Series[2].Name;
                    cS4.Text = chart1.Series[3].Name;
                }
                else
                {
                    chart1.Series[2].Points.Clear();
                    chart1.Series[3].Points.Clear();
                }
            }

            lvData.Items.Clear();
            for (int index = 0; index < PDD.totalAcq; index++)
            {
                PressureDiskLog log = PDD.getLoggedReading((ushort)index);

                // A missing reading stops the whole fill, so any rows after the gap are never
                // listed.
                if (log == null) return;

                ListViewItem lvi = new ListViewItem();
                lvi.Tag = log.When;
                lvi.Text = log.When.ToString();
                lvi.UseItemStyleForSubItems = false;

                ListViewItem.ListViewSubItem sub = new ListViewItem.ListViewSubItem();
                sub.Text = log.TC.ToString();
                sub.Tag = log.TC;
                lvi.SubItems.Add(sub);

                sub = new ListViewItem.ListViewSubItem();
                sub.Text = log.PC.ToString();
                sub.Tag = log.PC;
                lvi.SubItems.Add(sub);

                if (PDD.isHumyDisk)
                {
                    double t = log.T;
                    sub = new ListViewItem.ListViewSubItem();
                    sub.Text = t.ToString("##0.00");
                    sub.Tag = t;
                    lvi.SubItems.Add(sub);

                    double h = log.P;
                    sub = new ListViewItem.ListViewSubItem();
                    sub.Text = h.ToString("##0.00");
                    sub.Tag = h;
                    lvi.SubItems.Add(sub);

                    // Raw temperature counts map linearly to °C. For example, TC 5958 gives about
                    // 60.00 - 40 = 20.00 °C.
                    double uT = log.TC / 99.297 - 40;
                    sub = new ListViewItem.ListViewSubItem();
                    sub.Text = uT.ToString("##0.00");
                    sub.Tag = uT;
                    lvi.SubItems.Add(sub);
                    chart1.Series[2].Points.AddXY(log.When.ToOADate(), uT);

                    // Raw humidity counts map linearly to %RH. For example, PC 8192 gives 50.00
                    // %RH.
                    double uH = log.PC / 163.84;
                    sub = new ListViewItem.ListViewSubItem();
                    sub.Text = uH.ToString("##0.00");
                    sub.Tag = uH;
                    lvi.SubItems.Add(sub);
                    chart1.Series[3].Points.AddXY(log.When.ToOADate(), uH);

                    // These two columns hold the device's value minus the value derived from raw
                    // counts, so Import reads them back by position.
                    lvi.SubItems.Add((t - uT).ToString("##0.00"));
                    lvi.SubItems.Add((h - uH).ToString("##0.00"));
                }

                lvData.Items.Add(lvi);
            }
        }


        #region UNI_EN_13060_10_2_Load(object sender, EventArgs e) 

        private void UNI_EN_13060_10_2_Load(object sender, EventArgs e)
        {
            if (ProcessLog != null)
            {
                tcMain.SelectedTab = tpAnalysis;
                // This assumes the run has at least one reading. The index of the last point comes
                // from the Series1 point count, not from PDD.totalAcq.
                DateTime minWhen = PDD.getLoggedReading(0).When;
                DateTime maxWhen = PDD.getLoggedReading((ushort)(chart1.Series["Series1"].Points.Count - 1)).When;

                foreach (PressureCalib.Process.AVERAGE[][] v1x in ProcessLog.data)
                foreach (PressureCalib.Process.AVERAGE[] v0x in v1x)
                {
                    // Only element [1] of each process-log entry is used, and entries without it
                    // are skipped.
                    if (v0x == null || v0x[1] == null) continue;
                    if (double.IsNaN(v0x[1].whatAverage)) continue;
                    // Windows that touch or pass either end of the logged run are skipped, so
                    // GetStat only sees spans fully inside the recording.
                    if (v0x[1].first <= minWhen) continue;
                    if (v0x[1].last >= maxWhen) continue;
                    // The averaging window is trimmed asymmetrically: 1/20 of its length is
                    // dropped at the start and 1/5 at the end. For a 100 s window, 5 s are cut
                    // from the start and 20 s from the end, leaving 75 s.
                    double windowSeconds = (v0x[1].last - v0x[1].first).TotalSeconds;
                    DateTime pStart = v0x[1].first.AddSeconds(windowSeconds / 20);
                    DateTime pEnd = v0x[1].last.AddSeconds(-windowSeconds / 5);
                    
                    // AddStrip stores the current PDS in the strip's Tag, so PDS must be computed
                    // for this window before AddStrip is called.
                    PDS = PDD.GetStat(pStart, pEnd);
                    AddStrip(pStart, (pEnd - pStart).TotalSeconds);
                }
            }

            if (PDD.isHumyDisk)
            {
                chart1.ChartAreas[0].AxisY2.Title = locRM.GetString("sHumidity") + " [" + locRM.GetString("sRH") + "]";
                dataGridViewTextBoxColumn1.HeaderText = "Min [ADC/%RH]";
                dataGridViewTextBoxColumn2.HeaderText = "Avg [ADC/%RH]";
                dataGridViewTextBoxColumn3.HeaderText = "Max [ADC/%RH]";
                gbPressureDiskDevice.Text = locRM.GetString("sRHTemp");
            }

            rZY.Text = chart1.ChartAreas[0].AxisY.Title;
            rZY2.Text = chart1.ChartAreas[0].AxisY2.Title;
            
            // The calibrate button appears only when Shift is held while the form loads.
            bCalibrate.Visible = (ModifierKeys == Keys.Shift);

            // The series check boxes are shown only in calibration mode, which is the only mode
            // that keeps the diagnostic tab.
            cS3.Visible = tcMain.TabPages.Contains(tpDiagnostic);
            cS4.Visible = tcMain.TabPages.Contains(tpDiagnostic);
            cS5.Visible = tcMain.TabPages.Contains(tpDiagnostic);
            cS6.Visible = tcMain.TabPages.Contains(tpDiagnostic);
        }

        #endregion


        #region private void bMissionFile_Click(object sender, EventArgs e)

        private void bMissionFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog missionFile = new OpenFileDialog();
            missionFile.DefaultExt = "DAT";
            missionFile.CheckFileExists = true;
            missionFile.Filter = "mission files (*.dat)|*.dat";
            missionFile.FilterIndex = 1;
            missionFile.InitialDirectory = Path.GetDirectoryName(this.tbMissionFile.Text);
            missionFile.Multiselect = false;
            missionFile.RestoreDirectory = true;
            if (missionFile.ShowDialog() != DialogResult.OK) return;

            this.FileName = missionFile.FileName;
            // A new file does not reload this form. It closes with OK, and FileName carries the
            // choice back to the caller.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region private void chart1_SelectionRangeChanged(object sender, CursorEventArgs e)

        private void chart1_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            // Selections on the Y axes also raise this event, so only X-axis selections drive the
            // statistics.
            if (double.IsNaN(e.NewSelectionStart) || double.IsNaN(e.NewSelectionEnd)
                || !e.Axis.AxisName.Equals(chart1.ChartAreas[0].AxisX.AxisName))
                return;

            DateTime dtStart = DateTime.FromOADate(e.NewSelectionStart);
            DateTime dtEnd = DateTime.FromOADate(e.NewSelectionEnd);

            // GetStat is always called with the earlier time first, because a drag from right to
            // left gives a start after the end.
            if (dtStart < dtEnd)
                PDS = PDD.GetStat(dtStart, dtEnd);
            else
                PDS = PDD.GetStat(dtEnd, dtStart);

            PressureDiskStatistics.Set(PDS, PDD.model);
        }

        #endregion

        #region private void tcMain_Selecting(object sender, TabControlCancelEventArgs e)

        private void tcMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
        }
        #endregion

        #region private void tcMain_SelectedIndexChanged(object sender, EventArgs e)

        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }
        #endregion

        void AddStrip(DateTime start, double width)
        {
            try
            {
                StripLine stripline = new StripLine();
                stripline.IntervalOffset = start.ToOADate();
                stripline.Interval = 0;
                stripline.StripWidthType = DateTimeIntervalType.Seconds;
                stripline.StripWidth = width;
                stripline.BackColor = Color.FromArgb(60, Color.Gray);
                stripline.Tag = PDS;
                if (PDS != null) stripline.ToolTip = PDS.AvgT.ToString() + " " + PDS.AvgP.ToString();



                this.chart1.ChartAreas[0].AxisX.StripLines.Add(stripline);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            UpdateDiagnostics();
        }

        private void AddStrip_Click(object sender, EventArgs e)
        {
            // Without a selection on the chart there is no strip to add.
            if (double.IsNaN(chart1.ChartAreas[0].CursorX.SelectionStart)) return;
            AddStrip(DateTime.FromOADate(chart1.ChartAreas[0].CursorX.SelectionStart), (DateTime.FromOADate(chart1.ChartAreas[0].CursorX.SelectionEnd) - DateTime.FromOADate(chart1.ChartAreas[0].CursorX.SelectionStart)).TotalSeconds);
        }

        private void bRemoveLastStrip_Click(object sender, EventArgs e)
        {
            if (this.chart1.ChartAreas[0].AxisX.StripLines.Count > 0) this.chart1.ChartAreas[0].AxisX.StripLines.RemoveAt(this.chart1.ChartAreas[0].AxisX.StripLines.Count - 1);

            UpdateDiagnostics();
        }

        public int CompareByTemperature(PressureDiskStat x, PressureDiskStat y)
        {
            // Stats whose average temperatures are more than 5 degrees apart are ordered by
            // temperature. Closer ones are treated as the same temperature level and ordered by
            // average pressure count.
            if (Math.Abs(x.AvgT - y.AvgT) > 5) 
                return x.AvgT.CompareTo(y.AvgT);
            else
                return x.AvgPCount.CompareTo(y.AvgPCount);
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            if (Strips != null)
            {
                Strips.Clear();
                // Strips is rebuilt from the chart strips, so it reflects whatever was added,
                // moved or removed before OK.
                foreach(StripLine i in chart1.ChartAreas[0].AxisX.StripLines)
                    Strips.Add((PressureDiskStat)i.Tag);

                // Only pressure devices are sorted. Humidity strips keep the order in which they
                // were added.
                if (!(PDD.isHumyDisk))
                Strips.Sort(CompareByTemperature);
            }
        }

        private void bZoom_Click(object sender, EventArgs e)
        {
            #region Zoom X if Y.SelectionStart and Y.SelectionEnd has value
            
            // Zoom needs an X selection. The Y zoom is applied only when a Y range is also
            // selected, and only on the axis the Y cursor is tied to.
            if (double.IsNaN(chart1.ChartAreas[0].CursorX.SelectionStart)) return;

            double selStart = Math.Min(chart1.ChartAreas[0].CursorX.SelectionStart, chart1.ChartAreas[0].CursorX.SelectionEnd);
            double selEnd = Math.Max(chart1.ChartAreas[0].CursorX.SelectionStart, chart1.ChartAreas[0].CursorX.SelectionEnd);

            chart1.ChartAreas[0].AxisX.ScaleView.Zoom(selStart, selEnd);

            chart1.ChartAreas[0].AxisX.ScaleView.Position = selStart;

            if (double.IsNaN(chart1.ChartAreas[0].CursorY.SelectionStart)) return;

            double yr0, yr1;

            if (chart1.ChartAreas[0].CursorY.AxisType == AxisType.Primary)
            {
                yr0 = Math.Min(chart1.ChartAreas[0].CursorY.SelectionStart, chart1.ChartAreas[0].CursorY.SelectionEnd);
                yr1 = Math.Max(chart1.ChartAreas[0].CursorY.SelectionStart, chart1.ChartAreas[0].CursorY.SelectionEnd);

                chart1.ChartAreas[0].AxisY.ScaleView.Zoom(yr0, yr1, DateTimeIntervalType.Number, true);
                chart1.ChartAreas[0].AxisY.ScaleView.Size = (yr1 - yr0);
                chart1.ChartAreas[0].AxisY.ScaleView.Position = yr0;
            }

            if (chart1.ChartAreas[0].CursorY.AxisType == AxisType.Secondary)
            {
                yr0 = Math.Min(chart1.ChartAreas[0].CursorY.SelectionStart, chart1.ChartAreas[0].CursorY.SelectionEnd);
                yr1 = Math.Max(chart1.ChartAreas[0].CursorY.SelectionStart, chart1.ChartAreas[0].CursorY.SelectionEnd);

                chart1.ChartAreas[0].AxisY2.ScaleView.Zoom(yr0, yr1, DateTimeIntervalType.Number, true);
                chart1.ChartAreas[0].AxisY2.ScaleView.Size = (yr1 - yr0);
                chart1.ChartAreas[0].AxisY2.ScaleView.Position = yr0;
            }
            #endregion
        }

        void UpdateDiagnostics()
        {
            #region Temperature drift
            dgvTemperatureDrift.SuspendLayout();

            int iRow;

            try
            {
                dgvTemperatureDrift.Rows.Clear();
                foreach (string item in lbPressures.Items)
                {
                    iRow = dgvTemperatureDrift.Rows.Add("", "", "", "");
                    if (iRow == -1) continue;
                    dgvTemperatureDrift.Rows[iRow].HeaderCell.Value = item;

                }


                if (lbPressures.Items.Count > 0)
                {
                    double[] cmi = new double[lbPressures.Items.Count]; for (int i = 0; i < cmi.Length; i++) cmi[i] = Double.MaxValue;
                    double[] cmu = new double[lbPressures.Items.Count]; for (int i = 0; i < cmu.Length; i++) cmu[i] = 0;
                    double[] cmc = new double[lbPressures.Items.Count]; for (int i = 0; i < cmc.Length; i++) cmc[i] = 0;
                    double[] cmm = new double[lbPressures.Items.Count]; for (int i = 0; i < cmm.Length; i++) cmm[i] = Double.MinValue;

                    for (int i = 0; i < lbPressures.Items.Count; i++)
                    {
                        // Zero strips, or fewer strips than pressures, makes the bound 0, so no
                        // column is filled and every row keeps its empty cells.
                        for (int j = 0; j < chart1.ChartAreas[0].AxisX.StripLines.Count / lbPressures.Items.Count; j++)
                        {
                            // Strips are assumed to be added in groups of one per pressure
                            // setpoint, so strip xx = i + pressureCount * j is the i-th pressure
                            // of the j-th group. With 5 pressures and 12 strips, j runs 0..1 and
                            // the last 2 strips are ignored because the integer division drops the
                            // partial group.
                            int xx = i + lbPressures.Items.Count * j;
                            if (xx < chart1.ChartAreas[0].AxisX.StripLines.Count)
                            {
                                PressureDiskStat stat = (PressureDiskStat)chart1.ChartAreas[0].AxisX.StripLines[xx].Tag;

                                if (stat.AvgPCount < cmi[i]) cmi[i] = stat.AvgPCount;
                                if (stat.AvgPCount > cmm[i]) cmm[i] = stat.AvgPCount;
                                cmu[i] += stat.AvgPCount;
                                cmc[i]++;
                            }
                        }
                    }

                    for (int i = 0; i < lbPressures.Items.Count; i++)
                    {
                        if (cmc[i] > 0)
                        {
                            dgvTemperatureDrift.Rows[i].Cells[0].Value = cmi[i].ToString();
                            dgvTemperatureDrift.Rows[i].Cells[1].Value = (cmu[i] / cmc[i]).ToString("#.00");
                            dgvTemperatureDrift.Rows[i].Cells[2].Value = cmm[i].ToString();
                            // The deviation is the spread relative to the mean: (max - min) / avg.
                            // For example, min 1000, max 1010 and avg 1005 give about 0.01.
                            dgvTemperatureDrift.Rows[i].Cells[3].Value = ((cmm[i] - cmi[i]) / (cmu[i] / cmc[i])).ToString("#.00");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            dgvTemperatureDrift.ResumeLayout();
            #endregion

            #region Linearity
            dgvLinearity.SuspendLayout();

            try
            {
                dgvLinearity.Rows.Clear();
                foreach (string item in lbTemperatures.Items)
                {
                    iRow = dgvLinearity.Rows.Add("", "", "", "");
                    if (iRow == -1) continue;
                    dgvLinearity.Rows[iRow].HeaderCell.Value = item;

                }


                if (lbTemperatures.Items.Count > 0)
                {
                    double[] cmi = new double[lbTemperatures.Items.Count]; for (int i = 0; i < cmi.Length; i++) cmi[i] = Double.MaxValue;
                    double[] cmu = new double[lbTemperatures.Items.Count]; for (int i = 0; i < cmu.Length; i++) cmu[i] = 0;
                    double[] cmc = new double[lbTemperatures.Items.Count]; for (int i = 0; i < cmc.Length; i++) cmc[i] = 0;
                    double[] cmm = new double[lbTemperatures.Items.Count]; for (int i = 0; i < cmm.Length; i++) cmm[i] = Double.MinValue;
                    
                    // This needs at least one pressure item. An empty pressure list gives a
                    // negative array length, which throws, and the catch below then leaves the
                    // table blank.
                    double[] dP = new double[lbPressures.Items.Count - 1]; 
                    for (int i = 0; i < dP.Length; i++)
                     { 
                        // The pressure items must parse as numbers in the current culture. A
                        // failure here also ends in the empty catch, so no linearity values are
                        // shown.
                        double par0 = Double.Parse(lbPressures.Items[i].ToString());
                        double par1 = Double.Parse(lbPressures.Items[i + 1].ToString());
                        dP[i] = par1 - par0;
                     }

                    for (int j = 0; j < lbTemperatures.Items.Count; j++)
                    {
                        for (int i = 0; i < lbPressures.Items.Count - 1; i++)
                        {
                            // Strips come in groups of one per pressure setpoint, so the j-th
                            // temperature group starts at strip pressureCount * j.
                            int xx = i + lbPressures.Items.Count * j;
                            // The bound is Count - 1 because each step also reads the next strip
                            // (xx + 1) to form a difference.
                            if (xx < chart1.ChartAreas[0].AxisX.StripLines.Count - 1)
                            {
                                PressureDiskStat cur = (PressureDiskStat)chart1.ChartAreas[0].AxisX.StripLines[xx].Tag;
                                PressureDiskStat nxt = (PressureDiskStat)chart1.ChartAreas[0].AxisX.StripLines[xx + 1].Tag;

                                // Z is the count change per unit of pressure between two
                                // neighbouring setpoints. For example, counts 1000 and 1500 over a
                                // step of 0.5 give Z = 1000.
                                double Z = (nxt.AvgPCount - cur.AvgPCount) / dP[i];
                                // For these two model codes the slope is scaled by 100000 before
                                // it is tabulated.
                                if ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_PRESSUREDISK || (PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_PRESSUREDISK05) Z *= 100000;
                                if (Z < cmi[j]) cmi[j] = Z;
                                if (Z > cmm[j]) cmm[j] = Z;
                                cmu[j] += Z;
                                cmc[j]++;
                            }
                        }  
                    }

                    for (int j = 0; j < lbTemperatures.Items.Count; j++)
                    {
                        if (cmc[j] > 0)
                        {
                            dgvLinearity.Rows[j].Cells[0].Value = cmi[j].ToString();
                            dgvLinearity.Rows[j].Cells[1].Value = (cmu[j] / cmc[j]).ToString("#.0000");
                            dgvLinearity.Rows[j].Cells[2].Value = cmm[j].ToString();
                            dgvLinearity.Rows[j].Cells[3].Value = ((cmm[j] - cmi[j]) / (cmu[j] / cmc[j])).ToString("#.0000");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            dgvLinearity.ResumeLayout();
            #endregion

        }

        private void bStripLeft_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chart1.ChartAreas[0].AxisX.StripLines.Count; i++)
            {
                DateTime chs = DateTime.FromOADate(chart1.ChartAreas[0].AxisX.StripLines[i].IntervalOffset);
                // Every strip moves 5 seconds earlier, and its Tag statistics are recomputed so
                // the diagnostics follow the new position.
                chs = chs.AddSeconds(-5);
                chart1.ChartAreas[0].AxisX.StripLines[i].IntervalOffset = chs.ToOADate();

                // The new statistics use the shifted start and the unchanged width. StripWidth is
                // in seconds because StripWidthType is set to Seconds when a strip is made.
                DateTime che = chs.AddSeconds(chart1.ChartAreas[0].AxisX.StripLines[i].StripWidth);

                if (chs < che)
                    PDS = PDD.GetStat(chs, che);
                else
                    PDS = PDD.GetStat(che, chs);

                chart1.ChartAreas[0].AxisX.StripLines[i].Tag = PDS;
            }

            UpdateDiagnostics();
        }

        private void bStripRight_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chart1.ChartAreas[0].AxisX.StripLines.Count; i++)
            {
                DateTime chs = DateTime.FromOADate(chart1.ChartAreas[0].AxisX.StripLines[i].IntervalOffset);
                // Every strip moves 5 seconds later, and its Tag statistics are recomputed.
                chs = chs.AddSeconds(+5);
                chart1.ChartAreas[0].AxisX.StripLines[i].IntervalOffset = chs.ToOADate();

                DateTime che = chs.AddSeconds(chart1.ChartAreas[0].AxisX.StripLines[i].StripWidth);

                if (chs < che)
                    PDS = PDD.GetStat(chs, che);
                else
                    PDS = PDD.GetStat(che, chs);

                chart1.ChartAreas[0].AxisX.StripLines[i].Tag = PDS;
            }

            UpdateDiagnostics();
        }

        private void tsmiExportData_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "XLS";
            sfd.FileName = PDD.serial.ToString() + "-" + PDD.Mission.epoch.ToString("yyyyMMddHHmmss") + ".XLS";
            sfd.Filter = "EXCEL FILE *.XLS|*.XLS";
            sfd.FilterIndex = 1;
            sfd.OverwritePrompt = true;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            try
            {
                Cursor = Cursors.WaitCursor;

                ExcelFile xlsx = new XlsFile(true);

                xlsx.NewFile(1);


                FlexCel.Core.TFlxFormat DateFormat = xlsx.GetDefaultFormat;
                DateFormat.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                DateFormat.HAlignment = THFlxAlignment.left;
                int cfid = xlsx.AddFormat(DateFormat);

                DateFormat = xlsx.GetDefaultFormat;
                DateFormat.HAlignment = THFlxAlignment.left;
                DateFormat.Format = "#.000";
                int nfid = xlsx.AddFormat(DateFormat);

                for (int j = 0; j < lvData.Columns.Count; j++)
                {
                    xlsx.SetCellValue(1, j + 1, lvData.Columns[j].Text);
                }

                int i = 2;
                double val = Double.NaN;
                foreach (ListViewItem rowValue in lvData.Items)
                {
                    // Column 1 is written from the row Tag, which holds the DateTime, rather than
                    // from the displayed text.
                    xlsx.SetCellValue(i, 1, (DateTime)rowValue.Tag, cfid);
                    for (int j = 1; j < lvData.Columns.Count; j++)
                    {
                        // Only cells that parse as numbers are written. Placeholder cells such as
                        // "---" leave the spreadsheet cell blank.
                        if (j < rowValue.SubItems.Count && Double.TryParse(rowValue.SubItems[j].Text, out val))
                                xlsx.SetCellValue(i, j + 1, double.Parse(rowValue.SubItems[j].Text), nfid);
                    }
                    i++;
                }

                xlsx.Save(sfd.FileName);

                Cursor = Cursors.Default;
                MessageBox.Show(locRM.GetString("sSavedTo") + sfd.FileName, locRM.GetString("sInformation"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rZY_CheckedChanged(object sender, EventArgs e)
        {
            chart1.ChartAreas[0].CursorY.AxisType = AxisType.Primary;
            // Switching the Y axis clears both cursor selections, so bZoom cannot apply a range
            // picked on the other axis.
            chart1.ChartAreas[0].CursorY.SelectionStart = double.NaN;
            chart1.ChartAreas[0].CursorY.SelectionEnd = double.NaN;
            chart1.ChartAreas[0].CursorX.SelectionStart = double.NaN;
            chart1.ChartAreas[0].CursorX.SelectionEnd = double.NaN;
        }
        private void rZY2_CheckedChanged(object sender, EventArgs e)
        {
            chart1.ChartAreas[0].CursorY.AxisType = AxisType.Secondary;
            chart1.ChartAreas[0].CursorY.SelectionStart = double.NaN;
            chart1.ChartAreas[0].CursorY.SelectionEnd = double.NaN;
            chart1.ChartAreas[0].CursorX.SelectionStart = double.NaN;
            chart1.ChartAreas[0].CursorX.SelectionEnd = double.NaN;
        }

        void Import(string[] files)
        {
            chart1.Legends[0].Enabled = true;

            ZalnoTec.RotronicFile rFile = new RotronicFile(files);

           
            DateTime minWhen = PDD.getLoggedReading(0).When;
            DateTime maxWhen = PDD.getLoggedReading((ushort)(chart1.Series["Series1"].Points.Count - 1)).When;

            if (!rFile.Load(minWhen, maxWhen)) return;

            TimeSpan logInterval = PDD.getLoggedReading(1).When - PDD.getLoggedReading(0).When;
            lvData.SuspendLayout();
            try
            {
                // Each import appends seven more columns and two more series, so importing again
                // widens the table further.
                lvData.Columns.Add("When ROT");
                lvData.Columns.Add("°C ROT");
                lvData.Columns.Add("%Rh ROT");
                lvData.Columns.Add("°C Cal - °C ROT");
                lvData.Columns.Add("%Rh Cal - %Rh ROT");
                lvData.Columns.Add("°C - °C ROT");
                lvData.Columns.Add("%Rh - %Rh ROT");
                Series c = new Series("°C ROT");
                c.ChartType = SeriesChartType.FastLine;
                c.YAxisType = AxisType.Primary;
                c.XValueType = ChartValueType.DateTime;
                c.XValueType = ChartValueType.Double;
                Series d = new Series("%RH ROT");
                d.ChartType = SeriesChartType.FastLine;
                d.YAxisType = AxisType.Secondary;
                d.XValueType = ChartValueType.DateTime;
                d.XValueType = ChartValueType.Double;

                cS5.Text = c.Name;
                cS6.Text = d.Name;

                ListViewItem.ListViewSubItem lvsi = null;

                int pidx = 0;
                for (int lvi = 0; lvi < lvData.Items.Count; lvi++)
                {
                    // Once the reference points run out, the loop stops and the remaining rows get
                    // no extra cells at all.
                    if (pidx >= rFile.points.Count) break;

                    DateTime cWhen = (DateTime)lvData.Items[lvi].Tag;

                    // A reference point counts as matching a reading when it falls within half the
                    // logging interval of that reading. The interval is taken from the first two
                    // readings, so the run needs at least two.
                    if (rFile.points[pidx].when < cWhen.AddSeconds(-logInterval.TotalSeconds / 2))
                    {
                        // Seven placeholder cells keep the columns aligned with the seven headers
                        // added above, for rows that have no reference point.
                        for (int j = 0; j < 7; j++)
                        {
                            lvsi = new ListViewItem.ListViewSubItem();
                            lvsi.Text = "---";
                            lvsi.BackColor = Color.LightGray;
                            lvData.Items[lvi].SubItems.Add(lvsi);
                        }
                    }
                    else
                        if (rFile.points[pidx].when < cWhen.AddSeconds(logInterval.TotalSeconds / 2))
                        {
                            lvsi = new ListViewItem.ListViewSubItem();
                            lvsi.Text = rFile.points[pidx].when.ToString();
                            lvsi.Tag = rFile.points[pidx].when;
                            lvData.Items[lvi].SubItems.Add(lvsi);


                            lvsi = new ListViewItem.ListViewSubItem();
                            lvsi.Text = rFile.points[pidx].celsius.ToString("##0.00");
                            lvsi.Tag = rFile.points[pidx].celsius;
                            lvData.Items[lvi].SubItems.Add(lvsi);

                            lvsi = new ListViewItem.ListViewSubItem();
                            lvsi.Text = rFile.points[pidx].humidity.ToString("##0.00");
                            lvsi.Tag = rFile.points[pidx].humidity;
                            c.Points.AddXY(rFile.points[pidx].when.ToOADate(), rFile.points[pidx].celsius);
                            d.Points.AddXY(rFile.points[pidx].when.ToOADate(), rFile.points[pidx].humidity);
                            lvData.Items[lvi].SubItems.Add(lvsi);
                            
                            // Sub-items 3 to 6 hold the double Tags set in ZalnoTecUpdate, which
                            // exist only for humidity devices. For any other device the cast fails
                            // and the empty catch ends the import.
                            double ut = (double)lvData.Items[lvi].SubItems[3].Tag; 
                            double uh = (double)lvData.Items[lvi].SubItems[4].Tag;
                            lvData.Items[lvi].SubItems.Add((ut - rFile.points[pidx].celsius).ToString("##0.00"));
                            lvData.Items[lvi].SubItems.Add((uh - rFile.points[pidx].humidity).ToString("##0.00"));

                            ut = (double)lvData.Items[lvi].SubItems[5].Tag;
                            uh = (double)lvData.Items[lvi].SubItems[6].Tag;
                            lvData.Items[lvi].SubItems.Add((ut - rFile.points[pidx].celsius).ToString("##0.00"));
                            lvData.Items[lvi].SubItems.Add((uh - rFile.points[pidx].humidity).ToString("##0.00"));


                            while ((pidx < rFile.points.Count) && (rFile.points[pidx].when < cWhen.AddSeconds(logInterval.TotalSeconds / 2))) pidx++;
                        }
                        else
                        {
                            for (int j = 0; j < 7; j++)
                            {
                                lvsi = new ListViewItem.ListViewSubItem();
                                lvsi.Text = "---";
                                lvsi.BackColor = Color.LightGray;
                                lvData.Items[lvi].SubItems.Add(lvsi);
                            }
                        }
                }

                chart1.Series.Add(c);
                chart1.Series.Add(d);
            }
            catch (Exception ex)
            {
            }

            lvData.ResumeLayout();
        }

        private void tsmiImportData_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = false;
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "XLS";
            openFileDialog.Filter = "Rotronic log file (*.xls)|*.xls";
            openFileDialog.FilterIndex = 1;
            openFileDialog.InitialDirectory = Path.GetDirectoryName(this.tbMissionFile.Text);
            openFileDialog.Multiselect = true;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() != DialogResult.OK) return;


            Import(openFileDialog.FileNames);
        }

        void ImportCertificate(string file)
        {
            PressureDiskCertificate cert = PressureDiskCertificate.Load(file);
            if (cert == null) return;


            // All existing strips are replaced, and these new strips carry no Tag statistics.
            this.chart1.ChartAreas[0].AxisX.StripLines.Clear();

            for (int i = 0; i < cert.PressurePoints.Count; i++)
            {
                StripLine sl = new StripLine();
                // Each certificate point gets a 120-second strip centred on it, starting one
                // minute before.
                sl.IntervalOffset = cert.PressurePoints[i].When.AddMinutes(-1).ToOADate();
                sl.Interval = 0;
                sl.StripWidthType = DateTimeIntervalType.Seconds;
                sl.StripWidth = 120;
                sl.BackColor = Color.FromArgb(60, Color.Gray);
                this.chart1.ChartAreas[0].AxisX.StripLines.Add(sl);
            }
            int j = 0;
            for (int i = 0; i < lvData.Items.Count; i++)
            {
                // Certificate points are assumed to be in time order. Each one marks only the
                // first reading after its time.
                if (j >= cert.PressurePoints.Count) return;

                DateTime cWhen = (DateTime)lvData.Items[i].Tag;
                if (cWhen > cert.PressurePoints[j].When)
                {
                    lvData.Items[i].BackColor = Color.LightSalmon;
                    j++;

                }
            }

        }

        private void tsmiImportCertificate_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AddExtension = false;
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "XML";
            openFileDialog.Filter = "Certficate file (*.CAL.xml)|*.CAL.xml|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.InitialDirectory = Path.GetDirectoryName(this.tbMissionFile.Text);
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FileName = PDD.serial.ToString("0000000000") + "*.CAL.xml";

            if (openFileDialog.ShowDialog() != DialogResult.OK) return;


            ImportCertificate(openFileDialog.FileName);
        }

        private void lvData_DragEnter(object sender, DragEventArgs e)
        {
            // Check for FileDrop format in DataObject. 
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
                // No FileDrop format, so don't allow dragging.
                e.Effect = DragDropEffects.None;

            else
            {
                // FileDrop format is present, so allow moving files.
                string[] files = null;
                files = (string[])e.Data.GetData(DataFormats.FileDrop);

                foreach (string s in files)
                {
                    // Files other than .xls and .xml refuse the whole drop. The drop itself picks
                    // the action from the first file only.
                    if (!s.ToLower().EndsWith(".xls") && !s.ToLower().EndsWith(".xml"))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }

                e.Effect = DragDropEffects.Copy;
            }
        }

        private void lvData_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = null;
            files = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (files == null) return;

            // Dropped .xls files are all imported together, while for a .xml drop only the first
            // file is loaded as a certificate.
            if (files[0].ToLower().EndsWith(".xls"))
                Import(files);
            else
                if (files[0].ToLower().EndsWith(".xml"))
                    ImportCertificate(files[0]);
        }

        private void cS1_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender == cS3) && (chart1.Series.Count > 2)) chart1.Series[2].Enabled = ((CheckBox)sender).Checked;
            if ((sender == cS4) && (chart1.Series.Count > 3)) chart1.Series[3].Enabled = ((CheckBox)sender).Checked;
            if ((sender == cS5) && (chart1.Series.Count > 4)) chart1.Series[4].Enabled = ((CheckBox)sender).Checked;
            if ((sender == cS6) && (chart1.Series.Count > 5)) chart1.Series[5].Enabled = ((CheckBox)sender).Checked;
        }

        private void bCalibrate_Click(object sender, EventArgs e)
        {
            new Calibration(PDD, ProcessLog).ShowDialog();
        }
    }
}
