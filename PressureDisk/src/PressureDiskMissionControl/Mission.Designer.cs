using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PressureDisk;
using System.Windows.Forms.DataVisualization.Charting;

namespace PressureDiskMissionControl
{
    public partial class Mission : UserControl
    {
        PressureDiskDevice PDD;
        public List<PressureDiskLog> Data;
        private System.Windows.Forms.ListView lvData;
        private System.Windows.Forms.ColumnHeader ch1;
        private System.Windows.Forms.ColumnHeader ch2;
        private System.Windows.Forms.ColumnHeader ch3;
        private System.Windows.Forms.Button bExport;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        public Mission()
        {
            InitializeComponent();
            PDD = null;
        }
        public Mission(PressureDiskDevice PDD)
        {
            InitializeComponent();
            Set(PDD);

        }
        public void Set(PressureDiskDevice PDD)
        {
            this.PDD = PDD;

            chart1.SuppressExceptions = true;
            chart1.Series["Series1"].Points.Clear();
            chart1.Series["Series2"].Points.Clear();
            chart1.Series["Series3"].Points.Clear();
            if (!PDD.isPirani || (PDD.Mission.flags & 0x40) == 0) chart1.Series.Remove(chart1.Series[2]);
            lvData.BeginUpdate();
            lvData.Items.Clear();

            Data = new List<PressureDiskLog>();

            double X = 0; PressureDiskLog pdl = null;
            ListViewItem lvi = null;

            chart1.SuspendLayout();
            chart1.ChartAreas.SuspendUpdates();

            if (PDD.isPirani && (PDD.Mission.flags & 0x40) != 0)
            {
                lvData.Columns.Add("LPS");

            }

            for (ushort i = 0; ; i++)
            {
                pdl = PDD.getLoggedReading(i);
                if (pdl == null)
                {
                    break;
                }
                else
                {
                    Data.Add(pdl);

                    lvi = new ListViewItem();
                    lvi.Tag = pdl;

                    lvi.Text = pdl.When.ToString();
                    if ((PDD.model & PressureDiskDevice.DEVICE_MODEL_MASK) == PressureDiskDevice.MODEL_PRESSUREDISK05) lvi.SubItems.Add(""); else lvi.SubItems.Add(pdl.T.ToString("##0.00"));
                    


                    if (PDD.isPirani && (PDD.Mission.flags & 0x40) != 0)
                    {
                        if (pdl.PC >= 32768)
                        {
                            lvi.SubItems.Add("");
                            lvi.SubItems.Add(pdl.P.ToString("##0.0"));
                        }
                        else
                        {
                            lvi.SubItems.Add(pdl.P.ToString("##0.000"));
                            lvi.SubItems.Add("");
                        }
                    }

                    if (PDD.isHumyDisk) lvi.SubItems.Add(pdl.P.ToString("##0.0"));
                    else if (PDD.isPirani)
                    {
                        lvi.SubItems.Add(pdl.P.ToString("##0.000"));
                    }
                    else lvi.SubItems.Add((pdl.P / 100000).ToString("##0.000"));

                    lvData.Items.Add(lvi);


                    X = pdl.When.ToOADate();
                    if(!Double.IsNaN(pdl.T) && !Double.IsInfinity(pdl.T))chart1.Series[0].Points.AddXY(X, pdl.T);
                    if (PDD.isHumyDisk)
                    {
                        if (!Double.IsNaN(pdl.P) && !Double.IsInfinity(pdl.P))chart1.Series[1].Points.AddXY(X, pdl.P);
                    }
                    else if (PDD.isPirani)
                    {
                        if((PDD.Mission.flags & 0x40) != 0) {
                            if (pdl.PC >= 32768)
                            {
                                if (!Double.IsNaN(pdl.P) && !Double.IsInfinity(pdl.P)) chart1.Series[2].Points.AddXY(X, pdl.P);
                            }
                            else
                            {
                                if (!Double.IsNaN(pdl.P) && !Double.IsInfinity(pdl.P))chart1.Series[1].Points.AddXY(X, (pdl.P > 1000) ? 1000 : pdl.P);
                            }
                        }
                        else
                        {
                            if (!Double.IsNaN(pdl.P) && !Double.IsInfinity(pdl.P))chart1.Series[1].Points.AddXY(X, pdl.P);
                        }
                    }
                    else
                    {
                        if (!Double.IsNaN(pdl.P) && !Double.IsInfinity(pdl.P))chart1.Series[1].Points.AddXY(X, pdl.P / 100000);
                    }
                }
            }


            chart1.ChartAreas.ResumeUpdates();
            chart1.ResumeLayout();
            chart1.Update();
            chart1.Invalidate();

            lvData.EndUpdate();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mission));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.lvData = new System.Windows.Forms.ListView();
            this.ch1 = new System.Windows.Forms.ColumnHeader();
            this.ch2 = new System.Windows.Forms.ColumnHeader();
            this.ch3 = new System.Windows.Forms.ColumnHeader();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.bExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // lvData
            // 
            this.lvData.BackColor = System.Drawing.Color.White;
            this.lvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1,
            this.ch2,
            this.ch3});
            resources.ApplyResources(this.lvData, "lvData");
            this.lvData.FullRowSelect = true;
            this.lvData.GridLines = true;
            this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvData.Name = "lvData";
            this.lvData.ShowGroups = false;
            this.lvData.UseCompatibleStateImageBehavior = false;
            this.lvData.View = System.Windows.Forms.View.Details;
            this.lvData.SelectedIndexChanged += new System.EventHandler(this.lvData_SelectedIndexChanged);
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
            // chart1
            // 
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            this.chart1.BorderlineColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart1.BorderSkin.BackColor = System.Drawing.Color.CornflowerBlue;
            this.chart1.BorderSkin.BackSecondaryColor = System.Drawing.Color.CornflowerBlue;
            this.chart1.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LabelStyle.Format = "g";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.Title = "°C";
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY2.Title = "Bar";
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            chartArea1.ShadowOffset = 2;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.Name = "Default";
            legend1.ShadowOffset = 2;
            this.chart1.Legends.Add(legend1);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Default";
            series1.LegendText = "Temperature";
            series1.LegendToolTip = "Celsius";
            series1.MarkerBorderWidth = 0;
            series1.MarkerSize = 2;
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            series2.BorderWidth = 2;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Legend = "Default";
            series2.LegendText = "Pressure";
            series2.LegendToolTip = "Bar";
            series2.MarkerBorderWidth = 0;
            series2.MarkerSize = 2;
            series2.Name = "Series2";
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            series3.BorderWidth = 2;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Legend = "Default";
            series3.LegendText = "Pressure (LPS)";
            series3.LegendToolTip = "Bar";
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
            // 
            // bExport
            // 
            resources.ApplyResources(this.bExport, "bExport");
            this.bExport.BackColor = System.Drawing.Color.Transparent;
            this.bExport.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.bExport.FlatAppearance.BorderSize = 0;
            this.bExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(194, 224, 255);
            this.bExport.Image = global::PressureDisk.Properties.Resources.Floppy;
            this.bExport.Name = "bExport";
            this.bExport.UseVisualStyleBackColor = false;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // Mission
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.bExport);
            this.Controls.Add(this.lvData);
            this.Name = "Mission";
            this.Load += new System.EventHandler(this.Mission_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
