using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PressureDisk
{
    public partial class Calibration : Form
    {
        /// <summary>
        /// Lays out the tabs; tbTR0, tbTR1, tbCC0 and tbCC1 share tbCC0_Leave.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            this.tbCC1.Leave += new System.EventHandler(this.tbCC0_Leave);

            this.tbTR1.Location = new System.Drawing.Point(310, 50);
            this.tbTR1.Name = "tbTR1";
            this.tbTR1.Size = new System.Drawing.Size(100, 22);
            this.tbTR1.TabIndex = 21;
            this.tbTR1.Text = "40";
            this.tbTR1.Leave += new System.EventHandler(this.tbCC0_Leave);

            this.lTCount.AutoSize = true;
            this.lTCount.Location = new System.Drawing.Point(445, 3);
            this.lTCount.Name = "lTCount";
            this.lTCount.Size = new System.Drawing.Size(45, 16);
            this.lTCount.TabIndex = 20;
            this.lTCount.Text = "Count";

            this.tbCC0.Location = new System.Drawing.Point(416, 22);
            this.tbCC0.Name = "tbCC0";
            this.tbCC0.Size = new System.Drawing.Size(100, 22);
            this.tbCC0.TabIndex = 19;
            this.tbCC0.Leave += new System.EventHandler(this.tbCC0_Leave);

            this.lReference.AutoSize = true;
            this.lReference.Location = new System.Drawing.Point(325, 2);
            this.lReference.Name = "lReference";
            this.lReference.Size = new System.Drawing.Size(73, 16);
            this.lReference.TabIndex = 18;
            this.lReference.Text = "Reference";

            this.tbTR0.Location = new System.Drawing.Point(310, 22);
            this.tbTR0.Name = "tbTR0";
            this.tbTR0.Size = new System.Drawing.Size(100, 22);
            this.tbTR0.TabIndex = 17;
            this.tbTR0.Text = "20";
            this.tbTR0.Leave += new System.EventHandler(this.tbCC0_Leave);

            this.gbTemperatureParameters.Controls.Add(this.bTollerances);
            this.gbTemperatureParameters.Controls.Add(this.bTemperatureNTCDefault);
            this.gbTemperatureParameters.Controls.Add(this.tbCR);
            this.gbTemperatureParameters.Controls.Add(this.lCR);
            this.gbTemperatureParameters.Controls.Add(this.tbPR);
            this.gbTemperatureParameters.Controls.Add(this.lPR);
            this.gbTemperatureParameters.Controls.Add(this.bTemperaturePT10KDefault);
            this.gbTemperatureParameters.Controls.Add(this.tbD);
            this.gbTemperatureParameters.Controls.Add(this.lD);
            this.gbTemperatureParameters.Controls.Add(this.tbC);
            this.gbTemperatureParameters.Controls.Add(this.lC);
            this.gbTemperatureParameters.Controls.Add(this.tbB);
            this.gbTemperatureParameters.Controls.Add(this.lB);
            this.gbTemperatureParameters.Controls.Add(this.tbA);
            this.gbTemperatureParameters.Controls.Add(this.lA);
            this.gbTemperatureParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbTemperatureParameters.Location = new System.Drawing.Point(3, 3);
            this.gbTemperatureParameters.Name = "gbTemperatureParameters";
            this.gbTemperatureParameters.Size = new System.Drawing.Size(173, 639);
            this.gbTemperatureParameters.TabIndex = 1;
            this.gbTemperatureParameters.TabStop = false;
            this.gbTemperatureParameters.Text = "Parameters";
            // 
            // bTollerances
            // 
            this.bTollerances.Location = new System.Drawing.Point(3, 189);
            this.bTollerances.Name = "bTollerances";
            this.bTollerances.Size = new System.Drawing.Size(162, 23);
            this.bTollerances.TabIndex = 57;
            this.bTollerances.Text = "Tollerances >>";
            this.bTollerances.UseVisualStyleBackColor = true;
            this.bTollerances.Click += new System.EventHandler(this.bTollerances_Click);
            // 
            // bTemperatureNTCDefault
            // 
            this.bTemperatureNTCDefault.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bTemperatureNTCDefault.Location = new System.Drawing.Point(3, 590);
            this.bTemperatureNTCDefault.Name = "bTemperatureNTCDefault";
            this.bTemperatureNTCDefault.Size = new System.Drawing.Size(167, 23);
            this.bTemperatureNTCDefault.TabIndex = 22;
            this.bTemperatureNTCDefault.Text = "Default NTC";
            this.bTemperatureNTCDefault.UseVisualStyleBackColor = true;
            this.bTemperatureNTCDefault.Click += new System.EventHandler(this.bTemperatureNTCDefault_Click);
            // 
            // tbCR
            // 
            this.tbCR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCR.Location = new System.Drawing.Point(67, 161);
            this.tbCR.Name = "tbCR";
            this.tbCR.Size = new System.Drawing.Size(100, 22);
            this.tbCR.TabIndex = 21;
            // 
            // lCR
            // 
            this.lCR.AutoSize = true;
            this.lCR.Location = new System.Drawing.Point(6, 164);
            this.lCR.Name = "lCR";
            this.lCR.Size = new System.Drawing.Size(34, 16);
            this.lCR.TabIndex = 20;
            this.lCR.Text = "C.R.";
            // 
            // tbPR
            // 
            this.tbPR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPR.Location = new System.Drawing.Point(67, 133);
            this.tbPR.Name = "tbPR";
            this.tbPR.Size = new System.Drawing.Size(100, 22);
            this.tbPR.TabIndex = 19;
            // 
            // lPR
            // 
            this.lPR.AutoSize = true;
            this.lPR.Location = new System.Drawing.Point(6, 136);
            this.lPR.Name = "lPR";
            this.lPR.Size = new System.Drawing.Size(32, 16);
            this.lPR.TabIndex = 18;
            this.lPR.Text = "P.R.";
            // 
            // bTemperaturePT10KDefault
            // 
            this.bTemperaturePT10KDefault.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bTemperaturePT10KDefault.Location = new System.Drawing.Point(3, 613);
            this.bTemperaturePT10KDefault.Name = "bTemperaturePT10KDefault";
            this.bTemperaturePT10KDefault.Size = new System.Drawing.Size(167, 23);
            this.bTemperaturePT10KDefault.TabIndex = 17;
            this.bTemperaturePT10KDefault.Text = "Default PT1K";
            this.bTemperaturePT10KDefault.UseVisualStyleBackColor = true;
            this.bTemperaturePT10KDefault.Click += new System.EventHandler(this.bTemperaturePT10KDefault_Click);
            // 
            // tbD
            // 
            this.tbD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbD.Location = new System.Drawing.Point(67, 105);
            this.tbD.Name = "tbD";
            this.tbD.Size = new System.Drawing.Size(100, 22);
            this.tbD.TabIndex = 16;
            // 
            // lD
            // 
            this.lD.AutoSize = true;
            this.lD.Location = new System.Drawing.Point(6, 108);
            this.lD.Name = "lD";
            this.lD.Size = new System.Drawing.Size(17, 16);
            this.lD.TabIndex = 15;
            this.lD.Text = "D";
            // 
            // tbC
            // 
            this.tbC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbC.Location = new System.Drawing.Point(67, 77);
            this.tbC.Name = "tbC";
            this.tbC.Size = new System.Drawing.Size(100, 22);
            this.tbC.TabIndex = 14;
            // 
            // lC
            // 
            this.lC.AutoSize = true;
            this.lC.Location = new System.Drawing.Point(6, 80);
            this.lC.Name = "lC";
            this.lC.Size = new System.Drawing.Size(17, 16);
            this.lC.TabIndex = 13;
            this.lC.Text = "C";
            // 
            // tbB
            // 
            this.tbB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbB.Location = new System.Drawing.Point(67, 49);
            this.tbB.Name = "tbB";
            this.tbB.Size = new System.Drawing.Size(100, 22);
            this.tbB.TabIndex = 12;
            // 
            // lB
            // 
            this.lB.AutoSize = true;
            this.lB.Location = new System.Drawing.Point(6, 52);
            this.lB.Name = "lB";
            this.lB.Size = new System.Drawing.Size(17, 16);
            this.lB.TabIndex = 11;
            this.lB.Text = "B";
            // 
            // tbA
            // 
            this.tbA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbA.Location = new System.Drawing.Point(67, 21);
            this.tbA.Name = "tbA";
            this.tbA.Size = new System.Drawing.Size(100, 22);
            this.tbA.TabIndex = 10;
            // 
            // lA
            // 
            this.lA.AutoSize = true;
            this.lA.Location = new System.Drawing.Point(6, 24);
            this.lA.Name = "lA";
            this.lA.Size = new System.Drawing.Size(17, 16);
            this.lA.TabIndex = 9;
            this.lA.Text = "A";
            // 
            // tpPressure
            // 
            this.tpPressure.Controls.Add(this.lCustomTemplate);
            this.tpPressure.Controls.Add(this.cbCustomTemplates);
            this.tpPressure.Controls.Add(this.cFirst);
            this.tpPressure.Controls.Add(this.tbTemperatureSeparation);
            this.tpPressure.Controls.Add(this.lTemperatureSeparation);
            this.tpPressure.Controls.Add(this.lPressureTolleranceValue);
            this.tpPressure.Controls.Add(this.tbPressureTollerance);
            this.tpPressure.Controls.Add(this.bRotronic);
            this.tpPressure.Controls.Add(this.bPressureCalib);
            this.tpPressure.Controls.Add(this.bPDevice);
            this.tpPressure.Controls.Add(this.dgvPressureVsTemperature);
            this.tpPressure.Controls.Add(this.bPFile);
            this.tpPressure.Controls.Add(this.bPCalibrate);
            this.tpPressure.Controls.Add(this.bPRead);
            this.tpPressure.Controls.Add(this.gbPressureParameters);
            this.tpPressure.Location = new System.Drawing.Point(4, 25);
            this.tpPressure.Name = "tpPressure";
            this.tpPressure.Padding = new System.Windows.Forms.Padding(3);
            this.tpPressure.Size = new System.Drawing.Size(1034, 645);
            this.tpPressure.TabIndex = 1;
            this.tpPressure.Text = "Pressure";
            this.tpPressure.UseVisualStyleBackColor = true;
            // 
            // lCustomTemplate
            // 
            this.lCustomTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lCustomTemplate.AutoSize = true;
            this.lCustomTemplate.Location = new System.Drawing.Point(182, 452);
            this.lCustomTemplate.Name = "lCustomTemplate";
            this.lCustomTemplate.Size = new System.Drawing.Size(118, 16);
            this.lCustomTemplate.TabIndex = 28;
            this.lCustomTemplate.Text = "Custom Template";
            // 
            // cbCustomTemplates
            // 
            this.cbCustomTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.cbCustomTemplates.FormattingEnabled = true;
            this.cbCustomTemplates.Location = new System.Drawing.Point(306, 449);
            this.cbCustomTemplates.Name = "cbCustomTemplates";
            this.cbCustomTemplates.Size = new System.Drawing.Size(170, 24);
            this.cbCustomTemplates.TabIndex = 27;
            // 
            // cFirst
            // 
            this.cFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.cFirst.AutoSize = true;
            this.cFirst.Location = new System.Drawing.Point(185, 479);
            this.cFirst.Name = "cFirst";
            this.cFirst.Size = new System.Drawing.Size(126, 20);
            this.cFirst.TabIndex = 26;
            this.cFirst.Text = "First calibration";
            this.cFirst.UseVisualStyleBackColor = true;
            // 
            // tbTemperatureSeparation
            // 
            this.tbTemperatureSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.tbTemperatureSeparation.Location = new System.Drawing.Point(405, 421);
            this.tbTemperatureSeparation.Name = "tbTemperatureSeparation";
            this.tbTemperatureSeparation.Size = new System.Drawing.Size(71, 22);
            this.tbTemperatureSeparation.TabIndex = 25;
            // 
            // lTemperatureSeparation
            // 
            this.lTemperatureSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lTemperatureSeparation.AutoSize = true;
            this.lTemperatureSeparation.Location = new System.Drawing.Point(182, 424);
            this.lTemperatureSeparation.Name = "lTemperatureSeparation";
            this.lTemperatureSeparation.Size = new System.Drawing.Size(217, 16);
            this.lTemperatureSeparation.TabIndex = 24;
            this.lTemperatureSeparation.Text = "Temperature separation (Celsius)";
            // 
            // lPressureTolleranceValue
            // 
            this.lPressureTolleranceValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lPressureTolleranceValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPressureTolleranceValue.Location = new System.Drawing.Point(884, 317);
            this.lPressureTolleranceValue.Name = "lPressureTolleranceValue";
            this.lPressureTolleranceValue.Size = new System.Drawing.Size(47, 14);
            this.lPressureTolleranceValue.TabIndex = 23;
            this.lPressureTolleranceValue.Text = "500";
            this.lPressureTolleranceValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPressureTollerance
            // 
            this.tbPressureTollerance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPressureTollerance.Location = new System.Drawing.Point(884, 6);
            this.tbPressureTollerance.Maximum = 7500;
            this.tbPressureTollerance.Name = "tbPressureTollerance";
            this.tbPressureTollerance.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbPressureTollerance.Size = new System.Drawing.Size(45, 295);
            this.tbPressureTollerance.SmallChange = 100;
            this.tbPressureTollerance.TabIndex = 22;
            this.tbPressureTollerance.Value = 500;
            this.tbPressureTollerance.ValueChanged += new System.EventHandler(this.tbPressureTollerance_ValueChanged);
            // 
            // bRotronic
            // 
            this.bRotronic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bRotronic.Image = ((System.Drawing.Image)(resources.GetObject("bRotronic.Image")));
            this.bRotronic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bRotronic.Location = new System.Drawing.Point(550, 331);
            this.bRotronic.Name = "bRotronic";
            this.bRotronic.Size = new System.Drawing.Size(175, 81);
            this.bRotronic.TabIndex = 21;
            this.bRotronic.Text = "Rotronic";
            this.bRotronic.UseVisualStyleBackColor = true;
            this.bRotronic.Click += new System.EventHandler(this.bRotronic_Click);
            // 
            // bPressureCalib
            // 
            this.bPressureCalib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bPressureCalib.Image = ((System.Drawing.Image)(resources.GetObject("bPressureCalib.Image")));
            this.bPressureCalib.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bPressureCalib.Location = new System.Drawing.Point(369, 331);
            this.bPressureCalib.Name = "bPressureCalib";
            this.bPressureCalib.Size = new System.Drawing.Size(175, 81);
            this.bPressureCalib.TabIndex = 20;
            this.bPressureCalib.Text = "Pressure Calib";
            this.bPressureCalib.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bPressureCalib.UseVisualStyleBackColor = true;
            this.bPressureCalib.Click += new System.EventHandler(this.bPressureCalib_Click);
            // 
            // bPDevice
            // 
            this.bPDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bPDevice.Location = new System.Drawing.Point(182, 360);
            this.bPDevice.Name = "bPDevice";
            this.bPDevice.Size = new System.Drawing.Size(181, 23);
            this.bPDevice.TabIndex = 19;
            this.bPDevice.Text = "Device";
            this.bPDevice.UseVisualStyleBackColor = true;
            this.bPDevice.Click += new System.EventHandler(this.bPDevice_Click);
            // 
            // dgvPressureVsTemperature
            // 
            this.dgvPressureVsTemperature.AllowDrop = true;
            this.dgvPressureVsTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPressureVsTemperature.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPressureVsTemperature.Location = new System.Drawing.Point(182, 6);
            this.dgvPressureVsTemperature.Name = "dgvPressureVsTemperature";
            this.dgvPressureVsTemperature.Size = new System.Drawing.Size(696, 319);
            this.dgvPressureVsTemperature.TabIndex = 18;
            this.dgvPressureVsTemperature.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPressureVsTemperature_CellFormatting);
            this.dgvPressureVsTemperature.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvPressureVsTemperature_DragDrop);
            this.dgvPressureVsTemperature.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvPressureVsTemperature_DragEnter);
            // 
            // bPFile
            // 
            this.bPFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bPFile.Location = new System.Drawing.Point(182, 331);
            this.bPFile.Name = "bPFile";
            this.bPFile.Size = new System.Drawing.Size(181, 23);
            this.bPFile.TabIndex = 17;
            this.bPFile.Text = "File";
            this.bPFile.UseVisualStyleBackColor = true;
            this.bPFile.Click += new System.EventHandler(this.bPFile_Click);
            // 
            // bPCalibrate
            // 
            this.bPCalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bPCalibrate.Location = new System.Drawing.Point(182, 389);
            this.bPCalibrate.Name = "bPCalibrate";
            this.bPCalibrate.Size = new System.Drawing.Size(181, 23);
            this.bPCalibrate.TabIndex = 16;
            this.bPCalibrate.Text = "<< --  Calibrate";
            this.bPCalibrate.UseVisualStyleBackColor = true;
            this.bPCalibrate.Click += new System.EventHandler(this.bPCalibrate_Click);
            // 
            // bPRead
            // 
            this.bPRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bPRead.Location = new System.Drawing.Point(731, 331);
            this.bPRead.Name = "bPRead";
            this.bPRead.Size = new System.Drawing.Size(89, 81);
            this.bPRead.TabIndex = 15;
            this.bPRead.Text = "Read";
            this.bPRead.UseVisualStyleBackColor = true;
            this.bPRead.Click += new System.EventHandler(this.bPRead_Click);
            // 
            // gbPressureParameters
            // 
            this.gbPressureParameters.Controls.Add(this.tbC1);
            this.gbPressureParameters.Controls.Add(this.lC1);
            this.gbPressureParameters.Controls.Add(this.tbC0);
            this.gbPressureParameters.Controls.Add(this.lC0);
            this.gbPressureParameters.Controls.Add(this.tbB2);
            this.gbPressureParameters.Controls.Add(this.lB2);
            this.gbPressureParameters.Controls.Add(this.tbB1);
            this.gbPressureParameters.Controls.Add(this.lB1);
            this.gbPressureParameters.Controls.Add(this.tbB0);
            this.gbPressureParameters.Controls.Add(this.lB0);
            this.gbPressureParameters.Controls.Add(this.bPressureDefault);
            this.gbPressureParameters.Controls.Add(this.tbA3);
            this.gbPressureParameters.Controls.Add(this.lA3);
            this.gbPressureParameters.Controls.Add(this.tbA2);
            this.gbPressureParameters.Controls.Add(this.lA2);
            this.gbPressureParameters.Controls.Add(this.tbA1);
            this.gbPressureParameters.Controls.Add(this.lA1);
            this.gbPressureParameters.Controls.Add(this.tbA0);
            this.gbPressureParameters.Controls.Add(this.lA0);
            this.gbPressureParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbPressureParameters.Location = new System.Drawing.Point(3, 3);
            this.gbPressureParameters.Name = "gbPressureParameters";
            this.gbPressureParameters.Size = new System.Drawing.Size(173, 639);
            this.gbPressureParameters.TabIndex = 0;
            this.gbPressureParameters.TabStop = false;
            this.gbPressureParameters.Text = "Parameters (Pascal)";
            // 
            // tbC1
            // 
            this.tbC1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbC1.Location = new System.Drawing.Point(36, 245);
            this.tbC1.Name = "tbC1";
            this.tbC1.Size = new System.Drawing.Size(131, 22);
            this.tbC1.TabIndex = 27;
            // 
            // lC1
            // 
            this.lC1.AutoSize = true;
            this.lC1.Location = new System.Drawing.Point(6, 248);
            this.lC1.Name = "lC1";
            this.lC1.Size = new System.Drawing.Size(24, 16);
            this.lC1.TabIndex = 26;
            this.lC1.Text = "C1";
            // 
            // tbC0
            // 
            this.tbC0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbC0.Location = new System.Drawing.Point(36, 217);
            this.tbC0.Name = "tbC0";
            this.tbC0.Size = new System.Drawing.Size(131, 22);
            this.tbC0.TabIndex = 25;
            // 
            // lC0
            // 
            this.lC0.AutoSize = true;
            this.lC0.Location = new System.Drawing.Point(6, 220);
            this.lC0.Name = "lC0";
            this.lC0.Size = new System.Drawing.Size(24, 16);
            this.lC0.TabIndex = 24;
            this.lC0.Text = "C0";
            // 
            // tbB2
            // 
            this.tbB2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbB2.Location = new System.Drawing.Point(36, 189);
            this.tbB2.Name = "tbB2";
            this.tbB2.Size = new System.Drawing.Size(131, 22);
            this.tbB2.TabIndex = 23;
            // 
            // lB2
            // 
            this.lB2.AutoSize = true;
            this.lB2.Location = new System.Drawing.Point(6, 192);
            this.lB2.Name = "lB2";
            this.lB2.Size = new System.Drawing.Size(24, 16);
            this.lB2.TabIndex = 22;
            this.lB2.Text = "B2";
            // 
            // tbB1
            // 
            this.tbB1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbB1.Location = new System.Drawing.Point(36, 161);
            this.tbB1.Name = "tbB1";
            this.tbB1.Size = new System.Drawing.Size(131, 22);
            this.tbB1.TabIndex = 21;
            // 
            // lB1
            // 
            this.lB1.AutoSize = true;
            this.lB1.Location = new System.Drawing.Point(6, 164);
            this.lB1.Name = "lB1";
            this.lB1.Size = new System.Drawing.Size(24, 16);
            this.lB1.TabIndex = 20;
            this.lB1.Text = "B1";
            // 
            // tbB0
            // 
            this.tbB0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbB0.Location = new System.Drawing.Point(36, 133);
            this.tbB0.Name = "tbB0";
            this.tbB0.Size = new System.Drawing.Size(131, 22);
            this.tbB0.TabIndex = 19;
            // 
            // lB0
            // 
            this.lB0.AutoSize = true;
            this.lB0.Location = new System.Drawing.Point(6, 136);
            this.lB0.Name = "lB0";
            this.lB0.Size = new System.Drawing.Size(24, 16);
            this.lB0.TabIndex = 18;
            this.lB0.Text = "B0";
            // 
            // bPressureDefault
            // 
            this.bPressureDefault.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bPressureDefault.Location = new System.Drawing.Point(3, 613);
            this.bPressureDefault.Name = "bPressureDefault";
            this.bPressureDefault.Size = new System.Drawing.Size(167, 23);
            this.bPressureDefault.TabIndex = 17;
            this.bPressureDefault.Text = "Default";
            this.bPressureDefault.UseVisualStyleBackColor = true;
            this.bPressureDefault.Click += new System.EventHandler(this.bPressureDefault_Click);
            // 
            // tbA3
            // 
            this.tbA3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbA3.Location = new System.Drawing.Point(36, 105);
            this.tbA3.Name = "tbA3";
            this.tbA3.Size = new System.Drawing.Size(131, 22);
            this.tbA3.TabIndex = 16;
            // 
            // lA3
            // 
            this.lA3.AutoSize = true;
            this.lA3.Location = new System.Drawing.Point(6, 108);
            this.lA3.Name = "lA3";
            this.lA3.Size = new System.Drawing.Size(24, 16);
            this.lA3.TabIndex = 15;
            this.lA3.Text = "A3";
            // 
            // tbA2
            // 
            this.tbA2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbA2.Location = new System.Drawing.Point(36, 77);
            this.tbA2.Name = "tbA2";
            this.tbA2.Size = new System.Drawing.Size(131, 22);
            this.tbA2.TabIndex = 14;
            // 
            // lA2
            // 
            this.lA2.AutoSize = true;
            this.lA2.Location = new System.Drawing.Point(6, 80);
            this.lA2.Name = "lA2";
            this.lA2.Size = new System.Drawing.Size(24, 16);
            this.lA2.TabIndex = 13;
            this.lA2.Text = "A2";
            // 
            // tbA1
            // 
            this.tbA1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbA1.Location = new System.Drawing.Point(36, 49);
            this.tbA1.Name = "tbA1";
            this.tbA1.Size = new System.Drawing.Size(131, 22);
            this.tbA1.TabIndex = 12;
            // 
            // lA1
            // 
            this.lA1.AutoSize = true;
            this.lA1.Location = new System.Drawing.Point(6, 52);
            this.lA1.Name = "lA1";
            this.lA1.Size = new System.Drawing.Size(24, 16);
            this.lA1.TabIndex = 11;
            this.lA1.Text = "A1";
            // 
            // tbA0
            // 
            this.tbA0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbA0.Location = new System.Drawing.Point(36, 21);
            this.tbA0.Name = "tbA0";
            this.tbA0.Size = new System.Drawing.Size(131, 22);
            this.tbA0.TabIndex = 10;
            // 
            // lA0
            // 
            this.lA0.AutoSize = true;
            this.lA0.Location = new System.Drawing.Point(6, 24);
            this.lA0.Name = "lA0";
            this.lA0.Size = new System.Drawing.Size(24, 16);
            this.lA0.TabIndex = 9;
            this.lA0.Text = "A0";
            // 
            // tpTime
            // 
            this.tpTime.Controls.Add(this.gbTimeParameters);
            this.tpTime.Location = new System.Drawing.Point(4, 25);
            this.tpTime.Name = "tpTime";
            this.tpTime.Padding = new System.Windows.Forms.Padding(3);
            this.tpTime.Size = new System.Drawing.Size(1034, 645);
            this.tpTime.TabIndex = 2;
            this.tpTime.Text = "Time";
            this.tpTime.UseVisualStyleBackColor = true;
            // 
            // gbTimeParameters
            // 
            this.gbTimeParameters.Controls.Add(this.bTimeDefault);
            this.gbTimeParameters.Controls.Add(this.tbRC3);
            this.gbTimeParameters.Controls.Add(this.lRC3);
            this.gbTimeParameters.Controls.Add(this.tbRC2);
            this.gbTimeParameters.Controls.Add(this.lRC2);
            this.gbTimeParameters.Controls.Add(this.tbRC1);
            this.gbTimeParameters.Controls.Add(this.lRC1);
            this.gbTimeParameters.Controls.Add(this.tbRC0);
            this.gbTimeParameters.Controls.Add(this.lRC0);
            this.gbTimeParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbTimeParameters.Location = new System.Drawing.Point(3, 3);
            this.gbTimeParameters.Name = "gbTimeParameters";
            this.gbTimeParameters.Size = new System.Drawing.Size(173, 639);
            this.gbTimeParameters.TabIndex = 0;
            this.gbTimeParameters.TabStop = false;
            this.gbTimeParameters.Text = "Parameters";
            // 
            // bTimeDefault
            // 
            this.bTimeDefault.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bTimeDefault.Location = new System.Drawing.Point(3, 613);
            this.bTimeDefault.Name = "bTimeDefault";
            this.bTimeDefault.Size = new System.Drawing.Size(167, 23);
            this.bTimeDefault.TabIndex = 8;
            this.bTimeDefault.Text = "Default";
            this.bTimeDefault.UseVisualStyleBackColor = true;
            this.bTimeDefault.Click += new System.EventHandler(this.bTimeDefault_Click);
            // 
            // tbRC3
            // 
            this.tbRC3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRC3.Location = new System.Drawing.Point(67, 105);
            this.tbRC3.Name = "tbRC3";
            this.tbRC3.Size = new System.Drawing.Size(100, 22);
            this.tbRC3.TabIndex = 7;
            // 
            // lRC3
            // 
            this.lRC3.AutoSize = true;
            this.lRC3.Location = new System.Drawing.Point(6, 108);
            this.lRC3.Name = "lRC3";
            this.lRC3.Size = new System.Drawing.Size(33, 16);
            this.lRC3.TabIndex = 6;
            this.lRC3.Text = "RC3";
            // 
            // tbRC2
            // 
            this.tbRC2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRC2.Location = new System.Drawing.Point(67, 77);
            this.tbRC2.Name = "tbRC2";
            this.tbRC2.Size = new System.Drawing.Size(100, 22);
            this.tbRC2.TabIndex = 5;
            // 
            // lRC2
            // 
            this.lRC2.AutoSize = true;
            this.lRC2.Location = new System.Drawing.Point(6, 80);
            this.lRC2.Name = "lRC2";
            this.lRC2.Size = new System.Drawing.Size(33, 16);
            this.lRC2.TabIndex = 4;
            this.lRC2.Text = "RC2";
            // 
            // tbRC1
            // 
            this.tbRC1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRC1.Location = new System.Drawing.Point(67, 49);
            this.tbRC1.Name = "tbRC1";
            this.tbRC1.Size = new System.Drawing.Size(100, 22);
            this.tbRC1.TabIndex = 3;
            // 
            // lRC1
            // 
            this.lRC1.AutoSize = true;
            this.lRC1.Location = new System.Drawing.Point(6, 52);
            this.lRC1.Name = "lRC1";
            this.lRC1.Size = new System.Drawing.Size(33, 16);
            this.lRC1.TabIndex = 2;
            this.lRC1.Text = "RC1";
            // 
            // tbRC0
            // 
            this.tbRC0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRC0.Location = new System.Drawing.Point(67, 21);
            this.tbRC0.Name = "tbRC0";
            this.tbRC0.Size = new System.Drawing.Size(100, 22);
            this.tbRC0.TabIndex = 1;
            // 
            // lRC0
            // 
            this.lRC0.AutoSize = true;
            this.lRC0.Location = new System.Drawing.Point(6, 24);
            this.lRC0.Name = "lRC0";
            this.lRC0.Size = new System.Drawing.Size(33, 16);
            this.lRC0.TabIndex = 0;
            this.lRC0.Text = "RC0";
            // 
            // tpIdentification
            // 
            this.tpIdentification.Controls.Add(this.cbSL);
            this.tpIdentification.Controls.Add(this.tbSE);
            this.tpIdentification.Controls.Add(this.lSE);
            this.tpIdentification.Controls.Add(this.cbSE);
            this.tpIdentification.Controls.Add(this.bSerialize);
            this.tpIdentification.Controls.Add(this.tbSF);
            this.tpIdentification.Controls.Add(this.tbSR);
            this.tpIdentification.Controls.Add(this.bCalibrationDateNow);
            this.tpIdentification.Controls.Add(this.dtpCalibrationDateExpiry);
            this.tpIdentification.Controls.Add(this.lCalibrationExpiryDate);
            this.tpIdentification.Controls.Add(this.dtpCalibrationDate);
            this.tpIdentification.Controls.Add(this.lCalibrationDate);
            this.tpIdentification.Controls.Add(this.lSSSSS);
            this.tpIdentification.Controls.Add(this.tbSSSSS);
            this.tpIdentification.Controls.Add(this.lSL);
            this.tpIdentification.Controls.Add(this.tbSL);
            this.tpIdentification.Controls.Add(this.lST);
            this.tpIdentification.Controls.Add(this.tbST);
            this.tpIdentification.Controls.Add(this.lSF);
            this.tpIdentification.Controls.Add(this.cbSF);
            this.tpIdentification.Controls.Add(this.lSM);
            this.tpIdentification.Controls.Add(this.tbSM);
            this.tpIdentification.Controls.Add(this.lSR);
            this.tpIdentification.Controls.Add(this.cbSR);
            this.tpIdentification.Controls.Add(this.lSerial);
            this.tpIdentification.Controls.Add(this.tbDescription);
            this.tpIdentification.Controls.Add(this.lName);
            this.tpIdentification.Location = new System.Drawing.Point(4, 25);
            this.tpIdentification.Name = "tpIdentification";
            this.tpIdentification.Padding = new System.Windows.Forms.Padding(3);
            this.tpIdentification.Size = new System.Drawing.Size(1034, 645);
            this.tpIdentification.TabIndex = 3;
            this.tpIdentification.Text = "Identification";
            this.tpIdentification.UseVisualStyleBackColor = true;
            // 
            // cbSL
            // 
            this.cbSL.BackColor = System.Drawing.Color.LightSalmon;
            this.cbSL.DropDownWidth = 150;
            this.cbSL.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSL.FormattingEnabled = true;
            this.cbSL.Items.AddRange(new object[] {
            "1 = Normal",
            "2 = XL"});
            this.cbSL.Location = new System.Drawing.Point(440, 82);
            this.cbSL.Name = "cbSL";
            this.cbSL.Size = new System.Drawing.Size(23, 30);
            this.cbSL.TabIndex = 26;
            this.cbSL.SelectedIndexChanged += new System.EventHandler(this.cbSL_SelectedIndexChanged);
            // 
            // tbSE
            // 
            this.tbSE.BackColor = System.Drawing.Color.LightSalmon;
            this.tbSE.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSE.Location = new System.Drawing.Point(350, 82);
            this.tbSE.MaxLength = 4;
            this.tbSE.Name = "tbSE";
            this.tbSE.Size = new System.Drawing.Size(24, 29);
            this.tbSE.TabIndex = 25;
            this.tbSE.Text = "0";
            this.tbSE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lSE
            // 
            this.lSE.AutoSize = true;
            this.lSE.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSE.ForeColor = System.Drawing.Color.LightSalmon;
            this.lSE.Location = new System.Drawing.Point(351, 56);
            this.lSE.Name = "lSE";
            this.lSE.Size = new System.Drawing.Size(23, 22);
            this.lSE.TabIndex = 24;
            this.lSE.Text = "E";
            // 
            // cbSE
            // 
            this.cbSE.BackColor = System.Drawing.Color.LightSalmon;
            this.cbSE.DropDownWidth = 150;
            this.cbSE.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSE.FormattingEnabled = true;
            this.cbSE.Items.AddRange(new object[] {
            "0 = Normal",
            "1 = Extended Range",
            "3 = Below 1 Bar"});
            this.cbSE.Location = new System.Drawing.Point(375, 82);
            this.cbSE.Name = "cbSE";
            this.cbSE.Size = new System.Drawing.Size(23, 30);
            this.cbSE.TabIndex = 23;
            this.cbSE.SelectedIndexChanged += new System.EventHandler(this.cbSE_SelectedIndexChanged);
            // 
            // bSerialize
            // 
            this.bSerialize.Location = new System.Drawing.Point(533, 56);
            this.bSerialize.Name = "bSerialize";
            this.bSerialize.Size = new System.Drawing.Size(202, 60);
            this.bSerialize.TabIndex = 22;
            this.bSerialize.Text = "Change Only Serial";
            this.bSerialize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSerialize.UseVisualStyleBackColor = true;
            this.bSerialize.Click += new System.EventHandler(this.bSerialize_Click);
            // 
            // tbSF
            // 
            this.tbSF.BackColor = System.Drawing.Color.LightSalmon;
            this.tbSF.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSF.Location = new System.Drawing.Point(258, 81);
            this.tbSF.MaxLength = 4;
            this.tbSF.Name = "tbSF";
            this.tbSF.Size = new System.Drawing.Size(24, 29);
            this.tbSF.TabIndex = 21;
            this.tbSF.Text = "0";
            this.tbSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbSR
            // 
            this.tbSR.BackColor = System.Drawing.Color.LightSalmon;
            this.tbSR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSR.Location = new System.Drawing.Point(170, 82);
            this.tbSR.MaxLength = 4;
            this.tbSR.Name = "tbSR";
            this.tbSR.Size = new System.Drawing.Size(24, 29);
            this.tbSR.TabIndex = 20;
            this.tbSR.Text = "3";
            this.tbSR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bCalibrationDateNow
            // 
            this.bCalibrationDateNow.Location = new System.Drawing.Point(170, 186);
            this.bCalibrationDateNow.Name = "bCalibrationDateNow";
            this.bCalibrationDateNow.Size = new System.Drawing.Size(214, 23);
            this.bCalibrationDateNow.TabIndex = 19;
            this.bCalibrationDateNow.Text = "Today 1 Year";
            this.bCalibrationDateNow.UseVisualStyleBackColor = true;
            this.bCalibrationDateNow.Click += new System.EventHandler(this.bCalibrationDateNow_Click);
            // 
            // dtpCalibrationDateExpiry
            // 
            this.dtpCalibrationDateExpiry.Location = new System.Drawing.Point(170, 158);
            this.dtpCalibrationDateExpiry.Name = "dtpCalibrationDateExpiry";
            this.dtpCalibrationDateExpiry.Size = new System.Drawing.Size(214, 22);
            this.dtpCalibrationDateExpiry.TabIndex = 18;
            // 
            // lCalibrationExpiryDate
            // 
            this.lCalibrationExpiryDate.AutoSize = true;
            this.lCalibrationExpiryDate.Location = new System.Drawing.Point(9, 161);
            this.lCalibrationExpiryDate.Name = "lCalibrationExpiryDate";
            this.lCalibrationExpiryDate.Size = new System.Drawing.Size(155, 16);
            this.lCalibrationExpiryDate.TabIndex = 17;
            this.lCalibrationExpiryDate.Text = "Calibration Expiry Date";
            // 
            // dtpCalibrationDate
            // 
            this.dtpCalibrationDate.Location = new System.Drawing.Point(170, 130);
            this.dtpCalibrationDate.Name = "dtpCalibrationDate";
            this.dtpCalibrationDate.Size = new System.Drawing.Size(214, 22);
            this.dtpCalibrationDate.TabIndex = 16;
            // 
            // lCalibrationDate
            // 
            this.lCalibrationDate.AutoSize = true;
            this.lCalibrationDate.Location = new System.Drawing.Point(8, 136);
            this.lCalibrationDate.Name = "lCalibrationDate";
            this.lCalibrationDate.Size = new System.Drawing.Size(111, 16);
            this.lCalibrationDate.TabIndex = 15;
            this.lCalibrationDate.Text = "Calibration Date";
            // 
            // lSSSSS
            // 
            this.lSSSSS.AutoSize = true;
            this.lSSSSS.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSSSSS.ForeColor = System.Drawing.Color.LightSalmon;
            this.lSSSSS.Location = new System.Drawing.Point(465, 55);
            this.lSSSSS.Name = "lSSSSS";
            this.lSSSSS.Size = new System.Drawing.Size(62, 22);
            this.lSSSSS.TabIndex = 14;
            this.lSSSSS.Text = "SSSS";
            // 
            // tbSSSSS
            // 
            this.tbSSSSS.BackColor = System.Drawing.Color.LightSalmon;
            this.tbSSSSS.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSSSSS.Location = new System.Drawing.Point(469, 82);
            this.tbSSSSS.MaxLength = 4;
            this.tbSSSSS.Name = "tbSSSSS";
            this.tbSSSSS.Size = new System.Drawing.Size(55, 29);
            this.tbSSSSS.TabIndex = 13;
            this.tbSSSSS.Text = "0000";
            this.tbSSSSS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lSL
            // 
            this.lSL.AutoSize = true;
            this.lSL.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSL.ForeColor = System.Drawing.Color.LightGreen;
            this.lSL.Location = new System.Drawing.Point(407, 55);
            this.lSL.Name = "lSL";
            this.lSL.Size = new System.Drawing.Size(22, 22);
            this.lSL.TabIndex = 12;
            this.lSL.Text = "L";
            // 
            // tbSL
            // 
            this.tbSL.BackColor = System.Drawing.Color.LightGreen;
            this.tbSL.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSL.Location = new System.Drawing.Point(404, 82);
            this.tbSL.Name = "tbSL";
            this.tbSL.Size = new System.Drawing.Size(30, 29);
            this.tbSL.TabIndex = 11;
            this.tbSL.Text = "0";
            this.tbSL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lST
            // 
            this.lST.AutoSize = true;
            this.lST.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lST.ForeColor = System.Drawing.Color.LightGreen;
            this.lST.Location = new System.Drawing.Point(316, 56);
            this.lST.Name = "lST";
            this.lST.Size = new System.Drawing.Size(23, 22);
            this.lST.TabIndex = 10;
            this.lST.Text = "T";
            // 
            // tbST
            // 
            this.tbST.BackColor = System.Drawing.Color.LightGreen;
            this.tbST.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbST.Location = new System.Drawing.Point(314, 81);
            this.tbST.Name = "tbST";
            this.tbST.Size = new System.Drawing.Size(30, 29);
            this.tbST.TabIndex = 9;
            this.tbST.Text = "1";
            this.tbST.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lSF
            // 
            this.lSF.AutoSize = true;
            this.lSF.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSF.ForeColor = System.Drawing.Color.LightSalmon;
            this.lSF.Location = new System.Drawing.Point(264, 56);
            this.lSF.Name = "lSF";
            this.lSF.Size = new System.Drawing.Size(22, 22);
            this.lSF.TabIndex = 8;
            this.lSF.Text = "F";
            // 
            // cbSF
            // 
            this.cbSF.BackColor = System.Drawing.Color.LightSalmon;
            this.cbSF.DropDownWidth = 150;
            this.cbSF.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSF.FormattingEnabled = true;
            this.cbSF.Items.AddRange(new object[] {
            "0 = ZalnoTec",
            "1 = Caldevan",
            "2 = Galsazo"});
            this.cbSF.Location = new System.Drawing.Point(283, 80);
            this.cbSF.Name = "cbSF";
            this.cbSF.Size = new System.Drawing.Size(23, 30);
            this.cbSF.TabIndex = 7;
            this.cbSF.SelectionChangeCommitted += new System.EventHandler(this.cbSF_SelectionChangeCommitted);
            // 
            // lSM
            // 
            this.lSM.AutoSize = true;
            this.lSM.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSM.ForeColor = System.Drawing.Color.LightGreen;
            this.lSM.Location = new System.Drawing.Point(224, 56);
            this.lSM.Name = "lSM";
            this.lSM.Size = new System.Drawing.Size(27, 22);
            this.lSM.TabIndex = 6;
            this.lSM.Text = "M";
            // 
            // tbSM
            // 
            this.tbSM.BackColor = System.Drawing.Color.LightGreen;
            this.tbSM.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSM.Location = new System.Drawing.Point(222, 81);
            this.tbSM.Name = "tbSM";
            this.tbSM.Size = new System.Drawing.Size(30, 29);
            this.tbSM.TabIndex = 5;
            this.tbSM.Text = "5";
            this.tbSM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lSR
            // 
            this.lSR.AutoSize = true;
            this.lSR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSR.ForeColor = System.Drawing.Color.LightSalmon;
            this.lSR.Location = new System.Drawing.Point(171, 56);
            this.lSR.Name = "lSR";
            this.lSR.Size = new System.Drawing.Size(23, 22);
            this.lSR.TabIndex = 4;
            this.lSR.Text = "R";
            // 
            // cbSR
            // 
            this.cbSR.BackColor = System.Drawing.Color.LightSalmon;
            this.cbSR.DropDownWidth = 400;
            this.cbSR.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSR.FormattingEnabled = true;
            this.cbSR.Items.AddRange(new object[] {
            "0 = Low Temperature Max 90 C",
            "1 = High Temperature (50k) Max 140 C",
            "3 = Pt10k"});
            this.cbSR.Location = new System.Drawing.Point(195, 81);
            this.cbSR.Name = "cbSR";
            this.cbSR.Size = new System.Drawing.Size(23, 30);
            this.cbSR.TabIndex = 3;
            this.cbSR.SelectionChangeCommitted += new System.EventHandler(this.cbSR_SelectionChangeCommitted);
            // 
            // lSerial
            // 
            this.lSerial.AutoSize = true;
            this.lSerial.Location = new System.Drawing.Point(8, 89);
            this.lSerial.Name = "lSerial";
            this.lSerial.Size = new System.Drawing.Size(46, 16);
            this.lSerial.TabIndex = 2;
            this.lSerial.Text = "Serial";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(170, 6);
            this.tbDescription.MaxLength = 16;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(145, 22);
            this.tbDescription.TabIndex = 1;
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(8, 16);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(45, 16);
            this.lName.TabIndex = 0;
            this.lName.Text = "Name";
            // 
            // tpCertificate
            // 
            this.tpCertificate.Controls.Add(this.lTemplatePath);
            this.tpCertificate.Controls.Add(this.bTemplatePath);
            this.tpCertificate.Controls.Add(this.tbTemplatePath);
            this.tpCertificate.Controls.Add(this.bProductImages);
            this.tpCertificate.Controls.Add(this.lProductImages);
            this.tpCertificate.Controls.Add(this.lXMLCertificateFolder);
            this.tpCertificate.Controls.Add(this.bXMLCertificateFolder);
            this.tpCertificate.Controls.Add(this.tbProductImages);
            this.tpCertificate.Controls.Add(this.bProductCodes);
            this.tpCertificate.Controls.Add(this.tbXMLCertificateFolder);
            this.tpCertificate.Controls.Add(this.lProductCodes);
            this.tpCertificate.Controls.Add(this.tbProductCodes);
            this.tpCertificate.Controls.Add(this.bCertificateSaveFolderBrowse);
            this.tpCertificate.Controls.Add(this.tcCertificate);
            this.tpCertificate.Controls.Add(this.tbCertificateFolder);
            this.tpCertificate.Controls.Add(this.lCertificateFolder);
            this.tpCertificate.Controls.Add(this.tbOfficePath);
            this.tpCertificate.Controls.Add(this.bOfficeIcon);
            this.tpCertificate.Location = new System.Drawing.Point(4, 25);
            this.tpCertificate.Name = "tpCertificate";
            this.tpCertificate.Padding = new System.Windows.Forms.Padding(3);
            this.tpCertificate.Size = new System.Drawing.Size(1034, 645);
            this.tpCertificate.TabIndex = 4;
            this.tpCertificate.Text = "Certificate";
            this.tpCertificate.UseVisualStyleBackColor = true;
            // 
            // lTemplatePath
            // 
            this.lTemplatePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lTemplatePath.AutoSize = true;
            this.lTemplatePath.Location = new System.Drawing.Point(8, 464);
            this.lTemplatePath.Name = "lTemplatePath";
            this.lTemplatePath.Size = new System.Drawing.Size(100, 16);
            this.lTemplatePath.TabIndex = 38;
            this.lTemplatePath.Text = "Template Path";
            // 
            // bTemplatePath
            // 
            this.bTemplatePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bTemplatePath.Location = new System.Drawing.Point(964, 461);
            this.bTemplatePath.Name = "bTemplatePath";
            this.bTemplatePath.Size = new System.Drawing.Size(38, 22);
            this.bTemplatePath.TabIndex = 39;
            this.bTemplatePath.UseVisualStyleBackColor = true;
            this.bTemplatePath.Click += new System.EventHandler(this.bTemplatePath_Click);
            // 
            // tbTemplatePath
            // 
            this.tbTemplatePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTemplatePath.Location = new System.Drawing.Point(160, 461);
            this.tbTemplatePath.Name = "tbTemplatePath";
            this.tbTemplatePath.ReadOnly = true;
            this.tbTemplatePath.Size = new System.Drawing.Size(798, 22);
            this.tbTemplatePath.TabIndex = 37;
            // 
            // bProductImages
            // 
            this.bProductImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bProductImages.Location = new System.Drawing.Point(964, 517);
            this.bProductImages.Name = "bProductImages";
            this.bProductImages.Size = new System.Drawing.Size(38, 22);
            this.bProductImages.TabIndex = 34;
            this.bProductImages.UseVisualStyleBackColor = true;
            this.bProductImages.Click += new System.EventHandler(this.bProductImages_Click);
            // 
            // lProductImages
            // 
            this.lProductImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lProductImages.AutoSize = true;
            this.lProductImages.Location = new System.Drawing.Point(6, 527);
            this.lProductImages.Name = "lProductImages";
            this.lProductImages.Size = new System.Drawing.Size(107, 16);
            this.lProductImages.TabIndex = 33;
            this.lProductImages.Text = "Product Images";
            // 
            // lXMLCertificateFolder
            // 
            this.lXMLCertificateFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lXMLCertificateFolder.AutoSize = true;
            this.lXMLCertificateFolder.Location = new System.Drawing.Point(8, 499);
            this.lXMLCertificateFolder.Name = "lXMLCertificateFolder";
            this.lXMLCertificateFolder.Size = new System.Drawing.Size(138, 16);
            this.lXMLCertificateFolder.TabIndex = 35;
            this.lXMLCertificateFolder.Text = "XML Certificate Path";
            // 
            // bXMLCertificateFolder
            // 
            this.bXMLCertificateFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bXMLCertificateFolder.Location = new System.Drawing.Point(964, 489);
            this.bXMLCertificateFolder.Name = "bXMLCertificateFolder";
            this.bXMLCertificateFolder.Size = new System.Drawing.Size(38, 22);
            this.bXMLCertificateFolder.TabIndex = 36;
            this.bXMLCertificateFolder.UseVisualStyleBackColor = true;
            this.bXMLCertificateFolder.Click += new System.EventHandler(this.bXMLCertificateFolder_Click);
            // 
            // tbProductImages
            // 
            this.tbProductImages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProductImages.Location = new System.Drawing.Point(160, 517);
            this.tbProductImages.Name = "tbProductImages";
            this.tbProductImages.ReadOnly = true;
            this.tbProductImages.Size = new System.Drawing.Size(798, 22);
            this.tbProductImages.TabIndex = 32;
            // 
            // bProductCodes
            // 
            this.bProductCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bProductCodes.Location = new System.Drawing.Point(964, 545);
            this.bProductCodes.Name = "bProductCodes";
            this.bProductCodes.Size = new System.Drawing.Size(38, 22);
            this.bProductCodes.TabIndex = 31;
            this.bProductCodes.UseVisualStyleBackColor = true;
            this.bProductCodes.Click += new System.EventHandler(this.bProductCodes_Click);
            // 
            // tbXMLCertificateFolder
            // 
            this.tbXMLCertificateFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbXMLCertificateFolder.Location = new System.Drawing.Point(160, 489);
            this.tbXMLCertificateFolder.Name = "tbXMLCertificateFolder";
            this.tbXMLCertificateFolder.ReadOnly = true;
            this.tbXMLCertificateFolder.Size = new System.Drawing.Size(798, 22);
            this.tbXMLCertificateFolder.TabIndex = 34;
            // 
            // lProductCodes
            // 
            this.lProductCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lProductCodes.AutoSize = true;
            this.lProductCodes.Location = new System.Drawing.Point(6, 555);
            this.lProductCodes.Name = "lProductCodes";
            this.lProductCodes.Size = new System.Drawing.Size(100, 16);
            this.lProductCodes.TabIndex = 30;
            this.lProductCodes.Text = "Product Codes";
            // 
            // tbProductCodes
            // 
            this.tbProductCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProductCodes.Location = new System.Drawing.Point(160, 545);
            this.tbProductCodes.Name = "tbProductCodes";
            this.tbProductCodes.ReadOnly = true;
            this.tbProductCodes.Size = new System.Drawing.Size(798, 22);
            this.tbProductCodes.TabIndex = 29;
            // 
            // bCertificateSaveFolderBrowse
            // 
            this.bCertificateSaveFolderBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCertificateSaveFolderBrowse.Location = new System.Drawing.Point(964, 573);
            this.bCertificateSaveFolderBrowse.Name = "bCertificateSaveFolderBrowse";
            this.bCertificateSaveFolderBrowse.Size = new System.Drawing.Size(38, 22);
            this.bCertificateSaveFolderBrowse.TabIndex = 28;
            this.bCertificateSaveFolderBrowse.UseVisualStyleBackColor = true;
            this.bCertificateSaveFolderBrowse.Click += new System.EventHandler(this.bCertificateSaveFolderBrowse_Click);
            // 
            // tcCertificate
            // 
            this.tcCertificate.Controls.Add(this.tpCertificateTemperature);
            this.tcCertificate.Controls.Add(this.tpCertificatePressure);
            this.tcCertificate.Controls.Add(this.tpCertificateHumidity);
            this.tcCertificate.Controls.Add(this.tpCertificateTemplates);
            this.tcCertificate.Controls.Add(this.tpOperator);
            this.tcCertificate.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcCertificate.ImageList = this.ilCertificateTab;
            this.tcCertificate.Location = new System.Drawing.Point(3, 3);
            this.tcCertificate.Name = "tcCertificate";
            this.tcCertificate.SelectedIndex = 0;
            this.tcCertificate.Size = new System.Drawing.Size(1028, 456);
            this.tcCertificate.TabIndex = 27;
            // 
            // tpCertificateTemperature
            // 
            this.tpCertificateTemperature.Controls.Add(this.tbTemperatureUncertanity);
            this.tpCertificateTemperature.Controls.Add(this.lTemperatureUncertanity);
            this.tpCertificateTemperature.Controls.Add(this.gbCertificateTemperatureReference);
            this.tpCertificateTemperature.Controls.Add(this.gbCertificateTemperatureInstrument);
            this.tpCertificateTemperature.ImageIndex = 0;
            this.tpCertificateTemperature.Location = new System.Drawing.Point(4, 39);
            this.tpCertificateTemperature.Name = "tpCertificateTemperature";
            this.tpCertificateTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.tpCertificateTemperature.Size = new System.Drawing.Size(1020, 413);
            this.tpCertificateTemperature.TabIndex = 2;
            this.tpCertificateTemperature.Text = "Temperature";
            this.tpCertificateTemperature.UseVisualStyleBackColor = true;
            // 
            // tbTemperatureUncertanity
            // 
            this.tbTemperatureUncertanity.Location = new System.Drawing.Point(153, 311);
            this.tbTemperatureUncertanity.Name = "tbTemperatureUncertanity";
            this.tbTemperatureUncertanity.Size = new System.Drawing.Size(59, 22);
            this.tbTemperatureUncertanity.TabIndex = 29;
            this.tbTemperatureUncertanity.Text = "0,1";
            // 
            // lTemperatureUncertanity
            // 
            this.lTemperatureUncertanity.AutoSize = true;
            this.lTemperatureUncertanity.Location = new System.Drawing.Point(10, 314);
            this.lTemperatureUncertanity.Name = "lTemperatureUncertanity";
            this.lTemperatureUncertanity.Size = new System.Drawing.Size(137, 16);
            this.lTemperatureUncertanity.TabIndex = 28;
            this.lTemperatureUncertanity.Text = "Uncertanity (Celsius)";
            // 
            // gbCertificateTemperatureReference
            // 
            this.gbCertificateTemperatureReference.Controls.Add(this.ucCYNENIATemperatureReference);
            this.gbCertificateTemperatureReference.Controls.Add(this.tbTemperatureReference);
            this.gbCertificateTemperatureReference.Controls.Add(this.bCYNENIATemperature);
            this.gbCertificateTemperatureReference.Controls.Add(this.tbTemperatureSIT);
            this.gbCertificateTemperatureReference.Location = new System.Drawing.Point(367, 6);
            this.gbCertificateTemperatureReference.Name = "gbCertificateTemperatureReference";
            this.gbCertificateTemperatureReference.Size = new System.Drawing.Size(448, 299);
            this.gbCertificateTemperatureReference.TabIndex = 27;
            this.gbCertificateTemperatureReference.TabStop = false;
            this.gbCertificateTemperatureReference.Text = "Reference";
            // 
            // ucCYNENIATemperatureReference
            // 
            this.ucCYNENIATemperatureReference.Location = new System.Drawing.Point(6, 21);
            this.ucCYNENIATemperatureReference.Name = "ucCYNENIATemperatureReference";
            this.ucCYNENIATemperatureReference.Size = new System.Drawing.Size(345, 211);
            this.ucCYNENIATemperatureReference.TabIndex = 26;
            // 
            // tbTemperatureReference
            // 
            this.tbTemperatureReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTemperatureReference.Location = new System.Drawing.Point(6, 238);
            this.tbTemperatureReference.Name = "tbTemperatureReference";
            this.tbTemperatureReference.Size = new System.Drawing.Size(392, 22);
            this.tbTemperatureReference.TabIndex = 22;
            // 
            // bCYNENIATemperature
            // 
            this.bCYNENIATemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCYNENIATemperature.Location = new System.Drawing.Point(404, 238);
            this.bCYNENIATemperature.Name = "bCYNENIATemperature";
            this.bCYNENIATemperature.Size = new System.Drawing.Size(38, 22);
            this.bCYNENIATemperature.TabIndex = 25;
            this.bCYNENIATemperature.UseVisualStyleBackColor = true;
            this.bCYNENIATemperature.Click += new System.EventHandler(this.bCYNENIATemperature_Click_1);
            // 
            // tbTemperatureSIT
            // 
            this.tbTemperatureSIT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTemperatureSIT.Location = new System.Drawing.Point(6, 266);
            this.tbTemperatureSIT.Name = "tbTemperatureSIT";
            this.tbTemperatureSIT.Size = new System.Drawing.Size(392, 22);
            this.tbTemperatureSIT.TabIndex = 24;
            // 
            // gbCertificateTemperatureInstrument
            // 
            this.gbCertificateTemperatureInstrument.Controls.Add(this.ucCYNENIATemperatureInstrument);
            this.gbCertificateTemperatureInstrument.Controls.Add(this.bCertificateTemperatureInstrument);
            this.gbCertificateTemperatureInstrument.Controls.Add(this.tbTemperatureSystem);
            this.gbCertificateTemperatureInstrument.Location = new System.Drawing.Point(6, 6);
            this.gbCertificateTemperatureInstrument.Name = "gbCertificateTemperatureInstrument";
            this.gbCertificateTemperatureInstrument.Size = new System.Drawing.Size(355, 299);
            this.gbCertificateTemperatureInstrument.TabIndex = 26;
            this.gbCertificateTemperatureInstrument.TabStop = false;
            this.gbCertificateTemperatureInstrument.Text = "Instrument";
            // 
            // ucCYNENIATemperatureInstrument
            // 
            this.ucCYNENIATemperatureInstrument.Location = new System.Drawing.Point(9, 25);
            this.ucCYNENIATemperatureInstrument.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ucCYNENIATemperatureInstrument.Name = "ucCYNENIATemperatureInstrument";
            this.ucCYNENIATemperatureInstrument.Size = new System.Drawing.Size(345, 159);
            this.ucCYNENIATemperatureInstrument.TabIndex = 27;
            // 
            // bCertificateTemperatureInstrument
            // 
            this.bCertificateTemperatureInstrument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCertificateTemperatureInstrument.Location = new System.Drawing.Point(311, 238);
            this.bCertificateTemperatureInstrument.Name = "bCertificateTemperatureInstrument";
            this.bCertificateTemperatureInstrument.Size = new System.Drawing.Size(38, 22);
            this.bCertificateTemperatureInstrument.TabIndex = 26;
            this.bCertificateTemperatureInstrument.UseVisualStyleBackColor = true;
            this.bCertificateTemperatureInstrument.Click += new System.EventHandler(this.bCertificateTemperatureInstrument_Click);
            // 
            // tbTemperatureSystem
            // 
            this.tbTemperatureSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTemperatureSystem.Location = new System.Drawing.Point(6, 238);
            this.tbTemperatureSystem.Name = "tbTemperatureSystem";
            this.tbTemperatureSystem.Size = new System.Drawing.Size(299, 22);
            this.tbTemperatureSystem.TabIndex = 8;
            // 
            // tpCertificatePressure
            // 
            this.tpCertificatePressure.Controls.Add(this.tbPressureUncertanity);
            this.tpCertificatePressure.Controls.Add(this.lPressureUncertanity);
            this.tpCertificatePressure.Controls.Add(this.gbCertificatePressureReference);
            this.tpCertificatePressure.Controls.Add(this.gbCertificatePressureInstrument);
            this.tpCertificatePressure.Controls.Add(this.bPrintSave);
            this.tpCertificatePressure.Controls.Add(this.ucItemPD);
            this.tpCertificatePressure.ImageIndex = 1;
            this.tpCertificatePressure.Location = new System.Drawing.Point(4, 39);
            this.tpCertificatePressure.Name = "tpCertificatePressure";
            this.tpCertificatePressure.Padding = new System.Windows.Forms.Padding(3);
            this.tpCertificatePressure.Size = new System.Drawing.Size(1020, 413);
            this.tpCertificatePressure.TabIndex = 0;
        }
    }
}
