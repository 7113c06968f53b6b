namespace PressureDisk
{
    partial class Calibration
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            this.lMinTime.Text = "Time Below Min";
            this.lMinThreshold.AutoSize = true;
            this.lMinThreshold.Location = new System.Drawing.Point(6, 124);
            this.lMinThreshold.Name = "lMinThreshold";
            this.lMinThreshold.Size = new System.Drawing.Size(98, 16);
            this.lMinThreshold.TabIndex = 3;
            this.lMinThreshold.Text = "Min Threshold";
            // 
            // lMaxThreshold
            // 
            this.lMaxThreshold.AutoSize = true;
            this.lMaxThreshold.Location = new System.Drawing.Point(6, 96);
            this.lMaxThreshold.Name = "lMaxThreshold";
            this.lMaxThreshold.Size = new System.Drawing.Size(102, 16);
            this.lMaxThreshold.TabIndex = 2;
            this.lMaxThreshold.Text = "Max Threshold";
            // 
            // lMaxTime
            // 
            this.lMaxTime.AutoSize = true;
            this.lMaxTime.Location = new System.Drawing.Point(6, 68);
            this.lMaxTime.Name = "lMaxTime";
            this.lMaxTime.Size = new System.Drawing.Size(115, 16);
            this.lMaxTime.TabIndex = 1;
            this.lMaxTime.Text = "Time Above Max";
            // 
            // lAbsoluteMax
            // 
            this.lAbsoluteMax.AutoSize = true;
            this.lAbsoluteMax.Location = new System.Drawing.Point(6, 40);
            this.lAbsoluteMax.Name = "lAbsoluteMax";
            this.lAbsoluteMax.Size = new System.Drawing.Size(94, 16);
            this.lAbsoluteMax.TabIndex = 0;
            this.lAbsoluteMax.Text = "Absolute Max";
            // 
            // gbBattery
            // 
            this.gbBattery.Controls.Add(this.pbBattery);
            this.gbBattery.Controls.Add(this.lVMax);
            this.gbBattery.Controls.Add(this.lVMin);
            this.gbBattery.Controls.Add(this.cBattery);
            this.gbBattery.Controls.Add(this.lVMaxMin);
            this.gbBattery.Controls.Add(this.lMaxMin);
            this.gbBattery.Controls.Add(this.lMin);
            this.gbBattery.Controls.Add(this.lMax);
            this.gbBattery.Controls.Add(this.lBattery);
            this.gbBattery.Location = new System.Drawing.Point(8, 387);
            this.gbBattery.Name = "gbBattery";
            this.gbBattery.Size = new System.Drawing.Size(200, 74);
            this.gbBattery.TabIndex = 24;
            this.gbBattery.TabStop = false;
            // 
            // pbBattery
            // 
            this.pbBattery.Image = ((System.Drawing.Image)(resources.GetObject("pbBattery.Image")));
            this.pbBattery.Location = new System.Drawing.Point(168, 10);
            this.pbBattery.Name = "pbBattery";
            this.pbBattery.Size = new System.Drawing.Size(26, 64);
            this.pbBattery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBattery.TabIndex = 29;
            this.pbBattery.TabStop = false;
            // 
            // lVMax
            // 
            this.lVMax.AutoSize = true;
            this.lVMax.Location = new System.Drawing.Point(44, 35);
            this.lVMax.Name = "lVMax";
            this.lVMax.Size = new System.Drawing.Size(32, 16);
            this.lVMax.TabIndex = 29;
            this.lVMax.Text = "---.--";
            // 
            // lVMin
            // 
            this.lVMin.AutoSize = true;
            this.lVMin.Location = new System.Drawing.Point(122, 35);
            this.lVMin.Name = "lVMin";
            this.lVMin.Size = new System.Drawing.Size(32, 16);
            this.lVMin.TabIndex = 28;
            this.lVMin.Text = "---.--";
            // 
            // cBattery
            // 
            this.cBattery.AutoSize = true;
            this.cBattery.Location = new System.Drawing.Point(6, 0);
            this.cBattery.Name = "cBattery";
            this.cBattery.Size = new System.Drawing.Size(15, 14);
            this.cBattery.TabIndex = 22;
            this.cBattery.UseVisualStyleBackColor = true;
            // 
            // lVMaxMin
            // 
            this.lVMaxMin.AutoSize = true;
            this.lVMaxMin.Location = new System.Drawing.Point(82, 55);
            this.lVMaxMin.Name = "lVMaxMin";
            this.lVMaxMin.Size = new System.Drawing.Size(32, 16);
            this.lVMaxMin.TabIndex = 27;
            this.lVMaxMin.Text = "---.--";
            // 
            // lMaxMin
            // 
            this.lMaxMin.AutoSize = true;
            this.lMaxMin.Location = new System.Drawing.Point(6, 55);
            this.lMaxMin.Name = "lMaxMin";
            this.lMaxMin.Size = new System.Drawing.Size(70, 16);
            this.lMaxMin.TabIndex = 26;
            this.lMaxMin.Text = "Max - Min";
            // 
            // lMin
            // 
            this.lMin.AutoSize = true;
            this.lMin.Location = new System.Drawing.Point(88, 35);
            this.lMin.Name = "lMin";
            this.lMin.Size = new System.Drawing.Size(31, 16);
            this.lMin.TabIndex = 25;
            this.lMin.Text = "Min";
            // 
            // lMax
            // 
            this.lMax.AutoSize = true;
            this.lMax.Location = new System.Drawing.Point(3, 35);
            this.lMax.Name = "lMax";
            this.lMax.Size = new System.Drawing.Size(35, 16);
            this.lMax.TabIndex = 24;
            this.lMax.Text = "Max";
            // 
            // lBattery
            // 
            this.lBattery.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBattery.Location = new System.Drawing.Point(2, 14);
            this.lBattery.Name = "lBattery";
            this.lBattery.Size = new System.Drawing.Size(160, 21);
            this.lBattery.TabIndex = 23;
            this.lBattery.Text = "---.-- Volt";
            this.lBattery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPiraniLps
            // 
            this.tbPiraniLps.Controls.Add(this.tcPirani);
            this.tbPiraniLps.Controls.Add(this.bPirFile);
            this.tbPiraniLps.Location = new System.Drawing.Point(4, 25);
            this.tbPiraniLps.Name = "tbPiraniLps";
            this.tbPiraniLps.Size = new System.Drawing.Size(1031, 645);
            this.tbPiraniLps.TabIndex = 6;
            this.tbPiraniLps.Text = "Pirani / Lps";
            this.tbPiraniLps.UseVisualStyleBackColor = true;
            // 
            // tcPirani
            // 
            this.tcPirani.Controls.Add(this.tbPiraniTemp);
            this.tcPirani.Controls.Add(this.tbPiraniPres);
            this.tcPirani.Location = new System.Drawing.Point(8, 3);
            this.tcPirani.Name = "tcPirani";
            this.tcPirani.SelectedIndex = 0;
            this.tcPirani.Size = new System.Drawing.Size(1018, 610);
            this.tcPirani.TabIndex = 163;
            // 
            // tbPiraniPres
            // 
            this.tbPiraniPres.Controls.Add(this.gbPirani);
            this.tbPiraniPres.Controls.Add(this.gbLps);
            this.tbPiraniPres.Location = new System.Drawing.Point(4, 25);
            this.tbPiraniPres.Name = "tbPiraniPres";
            this.tbPiraniPres.Padding = new System.Windows.Forms.Padding(3);
            this.tbPiraniPres.Size = new System.Drawing.Size(1010, 581);
            this.tbPiraniPres.TabIndex = 0;
            this.tbPiraniPres.Text = "Pressure";
            this.tbPiraniPres.UseVisualStyleBackColor = true;
            // 
            // gbPirani
            // 
            this.gbPirani.Controls.Add(this.label5);
            this.gbPirani.Controls.Add(this.lRefTemp);
            this.gbPirani.Controls.Add(this.tbPCnt2);
            this.gbPirani.Controls.Add(this.tbPRC5);
            this.gbPirani.Controls.Add(this.bPirWriteCalib);
            this.gbPirani.Controls.Add(this.tbPM5);
            this.gbPirani.Controls.Add(this.label6);
            this.gbPirani.Controls.Add(this.lContDeg);
            this.gbPirani.Controls.Add(this.tbPRC8);
            this.gbPirani.Controls.Add(this.tbP0);
            this.gbPirani.Controls.Add(this.tbPC4);
            this.gbPirani.Controls.Add(this.tbPM6);
            this.gbPirani.Controls.Add(this.dtpPres8);
            this.gbPirani.Controls.Add(this.tbPR6);
            this.gbPirani.Controls.Add(this.tbPRC0);
            this.gbPirani.Controls.Add(this.tbPR3);
            this.gbPirani.Controls.Add(this.tbPR9);
            this.gbPirani.Controls.Add(this.tbPR2);
            this.gbPirani.Controls.Add(this.lP0);
            this.gbPirani.Controls.Add(this.dtpPres5);
            this.gbPirani.Controls.Add(this.bPirCalib);
            this.gbPirani.Controls.Add(this.tbPM4);
            this.gbPirani.Controls.Add(this.tbPC5);
            this.gbPirani.Controls.Add(this.lP2);
            this.gbPirani.Controls.Add(this.tbPCnt8);
            this.gbPirani.Controls.Add(this.lP3);
            this.gbPirani.Controls.Add(this.tbPRC1);
            this.gbPirani.Controls.Add(this.tbPM7);
            this.gbPirani.Controls.Add(this.tbCoverDeg);
            this.gbPirani.Controls.Add(this.tbPCnt6);
            this.gbPirani.Controls.Add(this.dtpPres4);
            this.gbPirani.Controls.Add(this.tbPCnt3);
            this.gbPirani.Controls.Add(this.tbPCnt9);
            this.gbPirani.Controls.Add(this.tbPCnt1);
            this.gbPirani.Controls.Add(this.tbPC3);
            this.gbPirani.Controls.Add(this.tbPCnt5);
            this.gbPirani.Controls.Add(this.tbPR8);
            this.gbPirani.Controls.Add(this.tbPM3);
            this.gbPirani.Controls.Add(this.lP1);
            this.gbPirani.Controls.Add(this.lRefPres);
            this.gbPirani.Controls.Add(this.tbRefPres);
            this.gbPirani.Controls.Add(this.tbRefTemp);
            this.gbPirani.Controls.Add(this.tbPRC2);
            this.gbPirani.Controls.Add(this.tbPM8);
            this.gbPirani.Controls.Add(this.dtpPres9);
            this.gbPirani.Controls.Add(this.dtpPres6);
            this.gbPirani.Controls.Add(this.dtpPres3);
            this.gbPirani.Controls.Add(this.tbPR4);
            this.gbPirani.Controls.Add(this.tbPRC7);
            this.gbPirani.Controls.Add(this.tbPR1);
            this.gbPirani.Controls.Add(this.tbPC2);
            this.gbPirani.Controls.Add(this.tbPR5);
            this.gbPirani.Controls.Add(this.tbP4);
            this.gbPirani.Controls.Add(this.tbPM2);
            this.gbPirani.Controls.Add(this.tbPC6);
            this.gbPirani.Controls.Add(this.tbP1);
            this.gbPirani.Controls.Add(this.tbPRC9);
            this.gbPirani.Controls.Add(this.tbPM9);
            this.gbPirani.Controls.Add(this.tbPRC3);
            this.gbPirani.Controls.Add(this.tbPRC6);
            this.gbPirani.Controls.Add(this.tbPR0);
            this.gbPirani.Controls.Add(this.tbPCnt4);
            this.gbPirani.Controls.Add(this.dtpPres2);
            this.gbPirani.Controls.Add(this.label7);
            this.gbPirani.Controls.Add(this.dtpPres7);
            this.gbPirani.Controls.Add(this.tbPRCm_M);
            this.gbPirani.Controls.Add(this.tbPC1);
            this.gbPirani.Controls.Add(this.tbPM1);
            this.gbPirani.Controls.Add(this.tbP3);
            this.gbPirani.Controls.Add(this.tbPC9);
            this.gbPirani.Controls.Add(this.tbPC7);
            this.gbPirani.Controls.Add(this.lP4);
            this.gbPirani.Controls.Add(this.tbPM0);
            this.gbPirani.Controls.Add(this.tbPC0);
            this.gbPirani.Controls.Add(this.tbPRC4);
            this.gbPirani.Controls.Add(this.tbPR7);
            this.gbPirani.Controls.Add(this.label8);
            this.gbPirani.Controls.Add(this.dtpPres0);
            this.gbPirani.Controls.Add(this.dtpPres1);
            this.gbPirani.Controls.Add(this.tbPCnt0);
            this.gbPirani.Controls.Add(this.tbPCnt7);
            this.gbPirani.Controls.Add(this.label4);
            this.gbPirani.Controls.Add(this.label2);
            this.gbPirani.Controls.Add(this.label3);
            this.gbPirani.Controls.Add(this.tbP2);
            this.gbPirani.Controls.Add(this.tbPC8);
            this.gbPirani.Location = new System.Drawing.Point(3, 6);
            this.gbPirani.Name = "gbPirani";
            this.gbPirani.Size = new System.Drawing.Size(998, 336);
            this.gbPirani.TabIndex = 2;
            this.gbPirani.TabStop = false;
            this.gbPirani.Text = "Pirani";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(762, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 16);
            this.label5.TabIndex = 110;
            this.label5.Text = "Difference (C-R)";
            // 
            // lRefTemp
            // 
            this.lRefTemp.AutoSize = true;
            this.lRefTemp.Location = new System.Drawing.Point(17, 32);
            this.lRefTemp.Name = "lRefTemp";
            this.lRefTemp.Size = new System.Drawing.Size(68, 16);
            this.lRefTemp.TabIndex = 159;
            this.lRefTemp.Text = "Ref Temp";
            // 
            // tbPCnt2
            // 
            this.tbPCnt2.Location = new System.Drawing.Point(447, 86);
            this.tbPCnt2.Name = "tbPCnt2";
            this.tbPCnt2.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt2.TabIndex = 98;
            // 
            // tbPRC5
            // 
            this.tbPRC5.Location = new System.Drawing.Point(765, 169);
            this.tbPRC5.Name = "tbPRC5";
            this.tbPRC5.ReadOnly = true;
            this.tbPRC5.Size = new System.Drawing.Size(100, 22);
            this.tbPRC5.TabIndex = 120;
            // 
            // bPirWriteCalib
            // 
            this.bPirWriteCalib.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bPirWriteCalib.Location = new System.Drawing.Point(11, 307);
            this.bPirWriteCalib.Name = "bPirWriteCalib";
            this.bPirWriteCalib.Size = new System.Drawing.Size(181, 23);
            this.bPirWriteCalib.TabIndex = 162;
            this.bPirWriteCalib.Text = "Write Calibration";
            this.bPirWriteCalib.UseVisualStyleBackColor = true;
            this.bPirWriteCalib.Click += new System.EventHandler(this.bPirWriteCalib_Click);
            // 
            // tbPM5
            // 
            this.tbPM5.Location = new System.Drawing.Point(553, 169);
            this.tbPM5.Name = "tbPM5";
            this.tbPM5.Size = new System.Drawing.Size(100, 22);
            this.tbPM5.TabIndex = 143;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(247, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 16);
            this.label6.TabIndex = 109;
            this.label6.Text = "When";
            // 
            // lContDeg
            // 
            this.lContDeg.AutoSize = true;
            this.lContDeg.Location = new System.Drawing.Point(17, 88);
            this.lContDeg.Name = "lContDeg";
            this.lContDeg.Size = new System.Drawing.Size(54, 16);
            this.lContDeg.TabIndex = 159;
            this.lContDeg.Text = "C / Deg";
            // 
            // tbPRC8
            // 
            this.tbPRC8.Location = new System.Drawing.Point(765, 253);
            this.tbPRC8.Name = "tbPRC8";
            this.tbPRC8.ReadOnly = true;
            this.tbPRC8.Size = new System.Drawing.Size(100, 22);
            this.tbPRC8.TabIndex = 132;
            // 
            // tbP0
            // 
            this.tbP0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbP0.Location = new System.Drawing.Point(91, 141);
            this.tbP0.Name = "tbP0";
            this.tbP0.Size = new System.Drawing.Size(100, 22);
            this.tbP0.TabIndex = 160;
            // 
            // tbPC4
            // 
            this.tbPC4.Location = new System.Drawing.Point(659, 141);
            this.tbPC4.Name = "tbPC4";
            this.tbPC4.Size = new System.Drawing.Size(100, 22);
            this.tbPC4.TabIndex = 153;
            // 
            // tbPM6
            // 
            this.tbPM6.Location = new System.Drawing.Point(553, 197);
            this.tbPM6.Name = "tbPM6";
            this.tbPM6.Size = new System.Drawing.Size(100, 22);
            this.tbPM6.TabIndex = 144;
            // 
            // dtpPres8
            // 
            this.dtpPres8.Enabled = false;
            this.dtpPres8.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres8.Location = new System.Drawing.Point(210, 254);
            this.dtpPres8.Name = "dtpPres8";
            this.dtpPres8.Size = new System.Drawing.Size(125, 22);
            this.dtpPres8.TabIndex = 131;
            // 
            // tbPR6
            // 
            this.tbPR6.Location = new System.Drawing.Point(341, 198);
            this.tbPR6.Name = "tbPR6";
            this.tbPR6.Size = new System.Drawing.Size(100, 22);
            this.tbPR6.TabIndex = 121;
            // 
            // tbPRC0
            // 
            this.tbPRC0.Location = new System.Drawing.Point(765, 29);
            this.tbPRC0.Name = "tbPRC0";
            this.tbPRC0.ReadOnly = true;
            this.tbPRC0.Size = new System.Drawing.Size(100, 22);
            this.tbPRC0.TabIndex = 108;
            // 
            // tbPR3
            // 
            this.tbPR3.Location = new System.Drawing.Point(341, 114);
            this.tbPR3.Name = "tbPR3";
            this.tbPR3.Size = new System.Drawing.Size(100, 22);
            this.tbPR3.TabIndex = 99;
            // 
            // tbPR9
            // 
            this.tbPR9.Location = new System.Drawing.Point(341, 282);
            this.tbPR9.Name = "tbPR9";
            this.tbPR9.Size = new System.Drawing.Size(100, 22);
            this.tbPR9.TabIndex = 133;
            // 
            // tbPR2
            // 
            this.tbPR2.Location = new System.Drawing.Point(341, 86);
            this.tbPR2.Name = "tbPR2";
            this.tbPR2.Size = new System.Drawing.Size(100, 22);
            this.tbPR2.TabIndex = 97;
            // 
            // lP0
            // 
            this.lP0.AutoSize = true;
            this.lP0.Location = new System.Drawing.Point(17, 141);
            this.lP0.Name = "lP0";
            this.lP0.Size = new System.Drawing.Size(24, 16);
            this.lP0.TabIndex = 159;
            this.lP0.Text = "P0";
            // 
            // dtpPres5
            // 
            this.dtpPres5.Enabled = false;
            this.dtpPres5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres5.Location = new System.Drawing.Point(210, 170);
            this.dtpPres5.Name = "dtpPres5";
            this.dtpPres5.Size = new System.Drawing.Size(125, 22);
            this.dtpPres5.TabIndex = 119;
            // 
            // bPirCalib
            // 
            this.bPirCalib.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bPirCalib.Location = new System.Drawing.Point(11, 278);
            this.bPirCalib.Name = "bPirCalib";
            this.bPirCalib.Size = new System.Drawing.Size(181, 23);
            this.bPirCalib.TabIndex = 162;
            this.bPirCalib.Text = "Calibrate";
            this.bPirCalib.UseVisualStyleBackColor = true;
            this.bPirCalib.Click += new System.EventHandler(this.bPirCalib_Click);
            // 
            // tbPM4
            // 
            this.tbPM4.Location = new System.Drawing.Point(553, 141);
            this.tbPM4.Name = "tbPM4";
            this.tbPM4.Size = new System.Drawing.Size(100, 22);
            this.tbPM4.TabIndex = 142;
            // 
            // tbPC5
            // 
            this.tbPC5.Location = new System.Drawing.Point(659, 169);
            this.tbPC5.Name = "tbPC5";
            this.tbPC5.Size = new System.Drawing.Size(100, 22);
            this.tbPC5.TabIndex = 154;
            // 
            // lP2
            // 
            this.lP2.AutoSize = true;
            this.lP2.Location = new System.Drawing.Point(17, 197);
            this.lP2.Name = "lP2";
            this.lP2.Size = new System.Drawing.Size(24, 16);
            this.lP2.TabIndex = 159;
            this.lP2.Text = "P2";
            // 
            // tbPCnt8
            // 
            this.tbPCnt8.Location = new System.Drawing.Point(447, 254);
            this.tbPCnt8.Name = "tbPCnt8";
            this.tbPCnt8.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt8.TabIndex = 130;
            // 
            // lP3
            // 
            this.lP3.AutoSize = true;
            this.lP3.Location = new System.Drawing.Point(17, 225);
            this.lP3.Name = "lP3";
            this.lP3.Size = new System.Drawing.Size(24, 16);
            this.lP3.TabIndex = 159;
            this.lP3.Text = "P3";
            // 
            // tbPRC1
            // 
            this.tbPRC1.Location = new System.Drawing.Point(765, 57);
            this.tbPRC1.Name = "tbPRC1";
            this.tbPRC1.ReadOnly = true;
            this.tbPRC1.Size = new System.Drawing.Size(100, 22);
            this.tbPRC1.TabIndex = 111;
            // 
            // tbPM7
            // 
            this.tbPM7.Location = new System.Drawing.Point(553, 225);
            this.tbPM7.Name = "tbPM7";
            this.tbPM7.Size = new System.Drawing.Size(100, 22);
            this.tbPM7.TabIndex = 145;
            // 
            // tbCoverDeg
            // 
            this.tbCoverDeg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCoverDeg.Location = new System.Drawing.Point(91, 88);
            this.tbCoverDeg.Name = "tbCoverDeg";
            this.tbCoverDeg.Size = new System.Drawing.Size(100, 22);
            this.tbCoverDeg.TabIndex = 160;
            // 
            // tbPCnt6
            // 
            this.tbPCnt6.Location = new System.Drawing.Point(447, 198);
            this.tbPCnt6.Name = "tbPCnt6";
            this.tbPCnt6.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt6.TabIndex = 122;
            // 
            // dtpPres4
            // 
            this.dtpPres4.Enabled = false;
            this.dtpPres4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres4.Location = new System.Drawing.Point(210, 142);
            this.dtpPres4.Name = "dtpPres4";
            this.dtpPres4.Size = new System.Drawing.Size(125, 22);
            this.dtpPres4.TabIndex = 107;
            // 
            // tbPCnt3
            // 
            this.tbPCnt3.Location = new System.Drawing.Point(447, 114);
            this.tbPCnt3.Name = "tbPCnt3";
            this.tbPCnt3.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt3.TabIndex = 100;
            // 
            // tbPCnt9
            // 
            this.tbPCnt9.Location = new System.Drawing.Point(447, 282);
            this.tbPCnt9.Name = "tbPCnt9";
            this.tbPCnt9.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt9.TabIndex = 134;
            // 
            // tbPCnt1
            // 
            this.tbPCnt1.Location = new System.Drawing.Point(447, 58);
            this.tbPCnt1.Name = "tbPCnt1";
            this.tbPCnt1.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt1.TabIndex = 96;
            // 
            // tbPC3
            // 
            this.tbPC3.Location = new System.Drawing.Point(659, 113);
            this.tbPC3.Name = "tbPC3";
            this.tbPC3.Size = new System.Drawing.Size(100, 22);
            this.tbPC3.TabIndex = 152;
            // 
            // tbPCnt5
            // 
            this.tbPCnt5.Location = new System.Drawing.Point(447, 170);
            this.tbPCnt5.Name = "tbPCnt5";
            this.tbPCnt5.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt5.TabIndex = 118;
            // 
            // tbPR8
            // 
            this.tbPR8.Location = new System.Drawing.Point(341, 254);
            this.tbPR8.Name = "tbPR8";
            this.tbPR8.Size = new System.Drawing.Size(100, 22);
            this.tbPR8.TabIndex = 129;
            // 
            // tbPM3
            // 
            this.tbPM3.Location = new System.Drawing.Point(553, 113);
            this.tbPM3.Name = "tbPM3";
            this.tbPM3.Size = new System.Drawing.Size(100, 22);
            this.tbPM3.TabIndex = 141;
            // 
            // lP1
            // 
            this.lP1.AutoSize = true;
            this.lP1.Location = new System.Drawing.Point(17, 169);
            this.lP1.Name = "lP1";
            this.lP1.Size = new System.Drawing.Size(24, 16);
            this.lP1.TabIndex = 159;
            this.lP1.Text = "P1";
            // 
            // lRefPres
            // 
            this.lRefPres.AutoSize = true;
            this.lRefPres.Location = new System.Drawing.Point(17, 60);
            this.lRefPres.Name = "lRefPres";
            this.lRefPres.Size = new System.Drawing.Size(61, 16);
            this.lRefPres.TabIndex = 159;
            this.lRefPres.Text = "Ref Pres";
            // 
            // tbRefPres
            // 
            this.tbRefPres.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRefPres.Location = new System.Drawing.Point(91, 60);
            this.tbRefPres.Name = "tbRefPres";
            this.tbRefPres.Size = new System.Drawing.Size(100, 22);
            this.tbRefPres.TabIndex = 160;
            // 
            // tbRefTemp
            // 
            this.tbRefTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRefTemp.Location = new System.Drawing.Point(91, 32);
            this.tbRefTemp.Name = "tbRefTemp";
            this.tbRefTemp.Size = new System.Drawing.Size(100, 22);
            this.tbRefTemp.TabIndex = 160;
            // 
            // tbPRC2
            // 
            this.tbPRC2.Location = new System.Drawing.Point(765, 85);
            this.tbPRC2.Name = "tbPRC2";
            this.tbPRC2.ReadOnly = true;
            this.tbPRC2.Size = new System.Drawing.Size(100, 22);
            this.tbPRC2.TabIndex = 112;
            // 
            // tbPM8
            // 
            this.tbPM8.Location = new System.Drawing.Point(553, 253);
            this.tbPM8.Name = "tbPM8";
            this.tbPM8.Size = new System.Drawing.Size(100, 22);
            this.tbPM8.TabIndex = 146;
            // 
            // dtpPres9
            // 
            this.dtpPres9.Enabled = false;
            this.dtpPres9.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres9.Location = new System.Drawing.Point(210, 282);
            this.dtpPres9.Name = "dtpPres9";
            this.dtpPres9.Size = new System.Drawing.Size(125, 22);
            this.dtpPres9.TabIndex = 135;
            // 
            // dtpPres6
            // 
            this.dtpPres6.Enabled = false;
            this.dtpPres6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres6.Location = new System.Drawing.Point(210, 198);
            this.dtpPres6.Name = "dtpPres6";
            this.dtpPres6.Size = new System.Drawing.Size(125, 22);
            this.dtpPres6.TabIndex = 123;
            // 
            // dtpPres3
            // 
            this.dtpPres3.Enabled = false;
            this.dtpPres3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres3.Location = new System.Drawing.Point(210, 114);
            this.dtpPres3.Name = "dtpPres3";
            this.dtpPres3.Size = new System.Drawing.Size(125, 22);
            this.dtpPres3.TabIndex = 106;
            // 
            // tbPR4
            // 
            this.tbPR4.Location = new System.Drawing.Point(341, 142);
            this.tbPR4.Name = "tbPR4";
            this.tbPR4.Size = new System.Drawing.Size(100, 22);
            this.tbPR4.TabIndex = 101;
            // 
            // tbPRC7
            // 
            this.tbPRC7.Location = new System.Drawing.Point(765, 225);
            this.tbPRC7.Name = "tbPRC7";
            this.tbPRC7.ReadOnly = true;
            this.tbPRC7.Size = new System.Drawing.Size(100, 22);
            this.tbPRC7.TabIndex = 128;
            // 
            // tbPR1
            // 
            this.tbPR1.Location = new System.Drawing.Point(341, 58);
            this.tbPR1.Name = "tbPR1";
            this.tbPR1.Size = new System.Drawing.Size(100, 22);
            this.tbPR1.TabIndex = 95;
            // 
            // tbPC2
            // 
            this.tbPC2.Location = new System.Drawing.Point(659, 85);
            this.tbPC2.Name = "tbPC2";
            this.tbPC2.Size = new System.Drawing.Size(100, 22);
            this.tbPC2.TabIndex = 151;
            // 
            // tbPR5
            // 
            this.tbPR5.Location = new System.Drawing.Point(341, 170);
            this.tbPR5.Name = "tbPR5";
            this.tbPR5.Size = new System.Drawing.Size(100, 22);
            this.tbPR5.TabIndex = 117;
            // 
            // tbP4
            // 
            this.tbP4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbP4.Location = new System.Drawing.Point(91, 253);
            this.tbP4.Name = "tbP4";
            this.tbP4.Size = new System.Drawing.Size(100, 22);
            this.tbP4.TabIndex = 160;
            // 
            // tbPM2
            // 
            this.tbPM2.Location = new System.Drawing.Point(553, 85);
            this.tbPM2.Name = "tbPM2";
            this.tbPM2.Size = new System.Drawing.Size(100, 22);
            this.tbPM2.TabIndex = 140;
            // 
            // tbPC6
            // 
            this.tbPC6.Location = new System.Drawing.Point(659, 197);
            this.tbPC6.Name = "tbPC6";
            this.tbPC6.Size = new System.Drawing.Size(100, 22);
            this.tbPC6.TabIndex = 155;
            // 
            // tbP1
            // 
            this.tbP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbP1.Location = new System.Drawing.Point(91, 169);
            this.tbP1.Name = "tbP1";
            this.tbP1.Size = new System.Drawing.Size(100, 22);
            this.tbP1.TabIndex = 160;
            // 
            // tbPRC9
            // 
            this.tbPRC9.Location = new System.Drawing.Point(765, 281);
            this.tbPRC9.Name = "tbPRC9";
            this.tbPRC9.ReadOnly = true;
            this.tbPRC9.Size = new System.Drawing.Size(100, 22);
            this.tbPRC9.TabIndex = 136;
            // 
            // tbPM9
            // 
            this.tbPM9.Location = new System.Drawing.Point(553, 281);
            this.tbPM9.Name = "tbPM9";
            this.tbPM9.Size = new System.Drawing.Size(100, 22);
            this.tbPM9.TabIndex = 147;
            // 
            // tbPRC3
            // 
            this.tbPRC3.Location = new System.Drawing.Point(765, 113);
            this.tbPRC3.Name = "tbPRC3";
            this.tbPRC3.ReadOnly = true;
            this.tbPRC3.Size = new System.Drawing.Size(100, 22);
            this.tbPRC3.TabIndex = 113;
            // 
            // tbPRC6
            // 
            this.tbPRC6.Location = new System.Drawing.Point(765, 197);
            this.tbPRC6.Name = "tbPRC6";
            this.tbPRC6.ReadOnly = true;
            this.tbPRC6.Size = new System.Drawing.Size(100, 22);
            this.tbPRC6.TabIndex = 124;
            // 
            // tbPR0
            // 
            this.tbPR0.Location = new System.Drawing.Point(341, 30);
            this.tbPR0.Name = "tbPR0";
            this.tbPR0.Size = new System.Drawing.Size(100, 22);
            this.tbPR0.TabIndex = 91;
            // 
            // tbPCnt4
            // 
            this.tbPCnt4.Location = new System.Drawing.Point(447, 142);
            this.tbPCnt4.Name = "tbPCnt4";
            this.tbPCnt4.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt4.TabIndex = 102;
            // 
            // dtpPres2
            // 
            this.dtpPres2.Enabled = false;
            this.dtpPres2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres2.Location = new System.Drawing.Point(210, 86);
            this.dtpPres2.Name = "dtpPres2";
            this.dtpPres2.Size = new System.Drawing.Size(125, 22);
            this.dtpPres2.TabIndex = 105;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(476, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 16);
            this.label7.TabIndex = 94;
            this.label7.Text = "Count";
            // 
            // dtpPres7
            // 
            this.dtpPres7.Enabled = false;
            this.dtpPres7.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres7.Location = new System.Drawing.Point(210, 226);
            this.dtpPres7.Name = "dtpPres7";
            this.dtpPres7.Size = new System.Drawing.Size(125, 22);
            this.dtpPres7.TabIndex = 127;
            // 
            // tbPRCm_M
            // 
            this.tbPRCm_M.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbPRCm_M.Location = new System.Drawing.Point(765, 308);
            this.tbPRCm_M.Name = "tbPRCm_M";
            this.tbPRCm_M.ReadOnly = true;
            this.tbPRCm_M.Size = new System.Drawing.Size(100, 22);
            this.tbPRCm_M.TabIndex = 116;
            // 
            // tbPC1
            // 
            this.tbPC1.Location = new System.Drawing.Point(659, 57);
            this.tbPC1.Name = "tbPC1";
            this.tbPC1.Size = new System.Drawing.Size(100, 22);
            this.tbPC1.TabIndex = 150;
            // 
            // tbPM1
            // 
            this.tbPM1.Location = new System.Drawing.Point(553, 57);
            this.tbPM1.Name = "tbPM1";
            this.tbPM1.Size = new System.Drawing.Size(100, 22);
            this.tbPM1.TabIndex = 139;
            // 
            // tbP3
            // 
            this.tbP3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbP3.Location = new System.Drawing.Point(91, 225);
            this.tbP3.Name = "tbP3";
            this.tbP3.Size = new System.Drawing.Size(100, 22);
            this.tbP3.TabIndex = 160;
            // 
            // tbPC9
            // 
            this.tbPC9.Location = new System.Drawing.Point(659, 281);
            this.tbPC9.Name = "tbPC9";
            this.tbPC9.Size = new System.Drawing.Size(100, 22);
            this.tbPC9.TabIndex = 158;
            // 
            // tbPC7
            // 
            this.tbPC7.Location = new System.Drawing.Point(659, 225);
            this.tbPC7.Name = "tbPC7";
            this.tbPC7.Size = new System.Drawing.Size(100, 22);
            this.tbPC7.TabIndex = 156;
            // 
            // lP4
            // 
            this.lP4.AutoSize = true;
            this.lP4.Location = new System.Drawing.Point(17, 253);
            this.lP4.Name = "lP4";
            this.lP4.Size = new System.Drawing.Size(24, 16);
            this.lP4.TabIndex = 159;
            this.lP4.Text = "P4";
            // 
            // tbPM0
            // 
            this.tbPM0.Location = new System.Drawing.Point(553, 29);
            this.tbPM0.Name = "tbPM0";
            this.tbPM0.Size = new System.Drawing.Size(100, 22);
            this.tbPM0.TabIndex = 137;
            // 
            // tbPC0
            // 
            this.tbPC0.Location = new System.Drawing.Point(659, 29);
            this.tbPC0.Name = "tbPC0";
            this.tbPC0.Size = new System.Drawing.Size(100, 22);
            this.tbPC0.TabIndex = 148;
            // 
            // tbPRC4
            // 
            this.tbPRC4.Location = new System.Drawing.Point(765, 141);
            this.tbPRC4.Name = "tbPRC4";
            this.tbPRC4.ReadOnly = true;
            this.tbPRC4.Size = new System.Drawing.Size(100, 22);
            this.tbPRC4.TabIndex = 114;
            // 
            // tbPR7
            // 
            this.tbPR7.Location = new System.Drawing.Point(341, 226);
            this.tbPR7.Name = "tbPR7";
            this.tbPR7.Size = new System.Drawing.Size(100, 22);
            this.tbPR7.TabIndex = 125;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(356, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 16);
            this.label8.TabIndex = 92;
            this.label8.Text = "Reference";
            // 
            // dtpPres0
            // 
            this.dtpPres0.Enabled = false;
            this.dtpPres0.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres0.Location = new System.Drawing.Point(210, 30);
            this.dtpPres0.Name = "dtpPres0";
            this.dtpPres0.Size = new System.Drawing.Size(125, 22);
            this.dtpPres0.TabIndex = 103;
            // 
            // dtpPres1
            // 
            this.dtpPres1.Enabled = false;
            this.dtpPres1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPres1.Location = new System.Drawing.Point(210, 58);
            this.dtpPres1.Name = "dtpPres1";
            this.dtpPres1.Size = new System.Drawing.Size(125, 22);
            this.dtpPres1.TabIndex = 104;
            // 
            // tbPCnt0
            // 
            this.tbPCnt0.Location = new System.Drawing.Point(447, 30);
            this.tbPCnt0.Name = "tbPCnt0";
            this.tbPCnt0.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt0.TabIndex = 93;
            // 
            // tbPCnt7
            // 
            this.tbPCnt7.Location = new System.Drawing.Point(447, 226);
            this.tbPCnt7.Name = "tbPCnt7";
            this.tbPCnt7.Size = new System.Drawing.Size(100, 22);
            this.tbPCnt7.TabIndex = 126;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(689, 311);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 16);
            this.label4.TabIndex = 115;
            this.label4.Text = "Max - Min";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(673, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 16);
            this.label2.TabIndex = 149;
            this.label2.Text = "Calibrated";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(567, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 16);
            this.label3.TabIndex = 138;
            this.label3.Text = "Measured";
            // 
            // tbP2
            // 
            this.tbP2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbP2.Location = new System.Drawing.Point(91, 197);
            this.tbP2.Name = "tbP2";
            this.tbP2.Size = new System.Drawing.Size(100, 22);
            this.tbP2.TabIndex = 160;
            // 
            // tbPC8
            // 
            this.tbPC8.Location = new System.Drawing.Point(659, 253);
            this.tbPC8.Name = "tbPC8";
            this.tbPC8.Size = new System.Drawing.Size(100, 22);
            this.tbPC8.TabIndex = 157;
            // 
            // gbLps
            // 
            this.gbLps.Controls.Add(this.bLpsWriteCalib);
            this.gbLps.Controls.Add(this.tbLpsC5);
            this.gbLps.Controls.Add(this.bLpsCalib);
            this.gbLps.Controls.Add(this.tbLpsC6);
            this.gbLps.Controls.Add(this.tbLpsC4);
            this.gbLps.Controls.Add(this.tbLpsC3);
            this.gbLps.Controls.Add(this.tbLpsC2);
            this.gbLps.Controls.Add(this.tbLpsC1);
            this.gbLps.Controls.Add(this.label9);
            this.gbLps.Controls.Add(this.tbLps3);
            this.gbLps.Controls.Add(this.tbLps1);
            this.gbLps.Controls.Add(this.tbLpsC0);
            this.gbLps.Controls.Add(this.tbLps2);
            this.gbLps.Controls.Add(this.tbLps0);
            this.gbLps.Controls.Add(this.tbLpsM5);
            this.gbLps.Controls.Add(this.tbLpsM6);
            this.gbLps.Controls.Add(this.tbLpsM4);
            this.gbLps.Controls.Add(this.tbLpsM3);
            this.gbLps.Controls.Add(this.tbLpsM2);
            this.gbLps.Controls.Add(this.tbLpsM1);
            this.gbLps.Controls.Add(this.label10);
            this.gbLps.Controls.Add(this.lLps3);
            this.gbLps.Controls.Add(this.lLps1);
            this.gbLps.Controls.Add(this.tbLpsM0);
            this.gbLps.Controls.Add(this.lLps2);
            this.gbLps.Controls.Add(this.lLps0);
            this.gbLps.Controls.Add(this.dtpLps5);
            this.gbLps.Controls.Add(this.tbLpsCnt5);
            this.gbLps.Controls.Add(this.tbLpsR5);
            this.gbLps.Controls.Add(this.label12);
            this.gbLps.Controls.Add(this.dtpLps6);
            this.gbLps.Controls.Add(this.dtpLps4);
            this.gbLps.Controls.Add(this.dtpLps3);
            this.gbLps.Controls.Add(this.dtpLps2);
            this.gbLps.Controls.Add(this.dtpLps1);
            this.gbLps.Controls.Add(this.tbLpsCnt6);
            this.gbLps.Controls.Add(this.dtpLps0);
            this.gbLps.Controls.Add(this.tbLpsR6);
            this.gbLps.Controls.Add(this.tbLpsCnt4);
            this.gbLps.Controls.Add(this.tbLpsR4);
            this.gbLps.Controls.Add(this.tbLpsCnt3);
            this.gbLps.Controls.Add(this.tbLpsR3);
            this.gbLps.Controls.Add(this.tbLpsCnt2);
            this.gbLps.Controls.Add(this.tbLpsR2);
            this.gbLps.Controls.Add(this.tbLpsCnt1);
            this.gbLps.Controls.Add(this.tbLpsR1);
            this.gbLps.Controls.Add(this.label13);
            this.gbLps.Controls.Add(this.tbLpsCnt0);
            this.gbLps.Controls.Add(this.label14);
            this.gbLps.Controls.Add(this.tbLpsR0);
            this.gbLps.Location = new System.Drawing.Point(3, 348);
            this.gbLps.Name = "gbLps";
            this.gbLps.Size = new System.Drawing.Size(998, 237);
            this.gbLps.TabIndex = 1;
            this.gbLps.TabStop = false;
            this.gbLps.Text = "Lps";
            // 
            // bLpsWriteCalib
            // 
            this.bLpsWriteCalib.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bLpsWriteCalib.Location = new System.Drawing.Point(11, 204);
            this.bLpsWriteCalib.Name = "bLpsWriteCalib";
            this.bLpsWriteCalib.Size = new System.Drawing.Size(181, 23);
            this.bLpsWriteCalib.TabIndex = 162;
            this.bLpsWriteCalib.Text = "Write Calibration";
            this.bLpsWriteCalib.UseVisualStyleBackColor = true;
            this.bLpsWriteCalib.Click += new System.EventHandler(this.bLpsWriteCalib_Click);
            // 
            // tbLpsC5
            // 
            this.tbLpsC5.Location = new System.Drawing.Point(659, 172);
            this.tbLpsC5.Name = "tbLpsC5";
            this.tbLpsC5.Size = new System.Drawing.Size(100, 22);
            this.tbLpsC5.TabIndex = 190;
            // 
            // bLpsCalib
            // 
            this.bLpsCalib.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bLpsCalib.Location = new System.Drawing.Point(11, 175);
            this.bLpsCalib.Name = "bLpsCalib";
            this.bLpsCalib.Size = new System.Drawing.Size(181, 23);
            this.bLpsCalib.TabIndex = 162;
            this.bLpsCalib.Text = "Calibrate";
            this.bLpsCalib.UseVisualStyleBackColor = true;
            this.bLpsCalib.Click += new System.EventHandler(this.bLpsCalib_Click);
            // 
            // tbLpsC6
            // 
            this.tbLpsC6.Location = new System.Drawing.Point(659, 200);
            this.tbLpsC6.Name = "tbLpsC6";
            this.tbLpsC6.Size = new System.Drawing.Size(100, 22);
            this.tbLpsC6.TabIndex = 189;
            // 
            // tbLpsC4
            // 
            this.tbLpsC4.Location = new System.Drawing.Point(659, 144);
            this.tbLpsC4.Name = "tbLpsC4";
            this.tbLpsC4.Size = new System.Drawing.Size(100, 22);
            this.tbLpsC4.TabIndex = 189;
            // 
            // tbLpsC3
            // 
            this.tbLpsC3.Location = new System.Drawing.Point(659, 116);
            this.tbLpsC3.Name = "tbLpsC3";
            this.tbLpsC3.Size = new System.Drawing.Size(100, 22);
            this.tbLpsC3.TabIndex = 188;
            // 
            // tbLpsC2
            // 
            this.tbLpsC2.Location = new System.Drawing.Point(659, 88);
            this.tbLpsC2.Name = "tbLpsC2";
            this.tbLpsC2.Size = new System.Drawing.Size(100, 22);
            this.tbLpsC2.TabIndex = 187;
            // 
            // tbLpsC1
            // 
            this.tbLpsC1.Location = new System.Drawing.Point(659, 60);
            this.tbLpsC1.Name = "tbLpsC1";
            this.tbLpsC1.Size = new System.Drawing.Size(100, 22);
            this.tbLpsC1.TabIndex = 186;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(673, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 16);
            this.label9.TabIndex = 185;
            this.label9.Text = "Calibrated";
            // 
            // tbLps3
            // 
            this.tbLps3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLps3.Location = new System.Drawing.Point(91, 117);
            this.tbLps3.Name = "tbLps3";
            this.tbLps3.Size = new System.Drawing.Size(100, 22);
            this.tbLps3.TabIndex = 160;
            // 
            // tbLps1
            // 
            this.tbLps1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLps1.Location = new System.Drawing.Point(91, 61);
            this.tbLps1.Name = "tbLps1";
            this.tbLps1.Size = new System.Drawing.Size(100, 22);
            this.tbLps1.TabIndex = 160;
            // 
            // tbLpsC0
            // 
            this.tbLpsC0.Location = new System.Drawing.Point(659, 32);
            this.tbLpsC0.Name = "tbLpsC0";
            this.tbLpsC0.Size = new System.Drawing.Size(100, 22);
            this.tbLpsC0.TabIndex = 184;
            // 
            // tbLps2
            // 
            this.tbLps2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLps2.Location = new System.Drawing.Point(91, 89);
            this.tbLps2.Name = "tbLps2";
            this.tbLps2.Size = new System.Drawing.Size(100, 22);
            this.tbLps2.TabIndex = 160;
            // 
            // tbLps0
            // 
            this.tbLps0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLps0.Location = new System.Drawing.Point(91, 33);
            this.tbLps0.Name = "tbLps0";
            this.tbLps0.Size = new System.Drawing.Size(100, 22);
            this.tbLps0.TabIndex = 160;
            // 
            // tbLpsM5
            // 
            this.tbLpsM5.Location = new System.Drawing.Point(553, 172);
            this.tbLpsM5.Name = "tbLpsM5";
            this.tbLpsM5.Size = new System.Drawing.Size(100, 22);
            this.tbLpsM5.TabIndex = 183;
            // 
            // tbLpsM6
            // 
            this.tbLpsM6.Location = new System.Drawing.Point(553, 200);
            this.tbLpsM6.Name = "tbLpsM6";
            this.tbLpsM6.Size = new System.Drawing.Size(100, 22);
            this.tbLpsM6.TabIndex = 182;
            // 
            // tbLpsM4
            // 
            this.tbLpsM4.Location = new System.Drawing.Point(553, 144);
            this.tbLpsM4.Name = "tbLpsM4";
            this.tbLpsM4.Size = new System.Drawing.Size(100, 22);
            this.tbLpsM4.TabIndex = 182;
            // 
            // tbLpsM3
            // 
            this.tbLpsM3.Location = new System.Drawing.Point(553, 116);
            this.tbLpsM3.Name = "tbLpsM3";
            this.tbLpsM3.Size = new System.Drawing.Size(100, 22);
            this.tbLpsM3.TabIndex = 181;
            // 
            // tbLpsM2
            // 
            this.tbLpsM2.Location = new System.Drawing.Point(553, 88);
            this.tbLpsM2.Name = "tbLpsM2";
            this.tbLpsM2.Size = new System.Drawing.Size(100, 22);
            this.tbLpsM2.TabIndex = 180;
            // 
            // tbLpsM1
            // 
            this.tbLpsM1.Location = new System.Drawing.Point(553, 60);
            this.tbLpsM1.Name = "tbLpsM1";
            this.tbLpsM1.Size = new System.Drawing.Size(100, 22);
            this.tbLpsM1.TabIndex = 179;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(567, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 16);
            this.label10.TabIndex = 178;
            this.label10.Text = "Measured";
            // 
            // lLps3
            // 
            this.lLps3.AutoSize = true;
            this.lLps3.Location = new System.Drawing.Point(37, 120);
            this.lLps3.Name = "lLps3";
            this.lLps3.Size = new System.Drawing.Size(37, 16);
            this.lLps3.TabIndex = 159;
            this.lLps3.Text = "Lps3";
            // 
            // lLps1
            // 
            this.lLps1.AutoSize = true;
            this.lLps1.Location = new System.Drawing.Point(37, 64);
            this.lLps1.Name = "lLps1";
            this.lLps1.Size = new System.Drawing.Size(37, 16);
            this.lLps1.TabIndex = 159;
            this.lLps1.Text = "Lps1";
            // 
            // tbLpsM0
            // 
            this.tbLpsM0.Location = new System.Drawing.Point(553, 32);
            this.tbLpsM0.Name = "tbLpsM0";
            this.tbLpsM0.Size = new System.Drawing.Size(100, 22);
            this.tbLpsM0.TabIndex = 177;
            // 
            // lLps2
            // 
            this.lLps2.AutoSize = true;
            this.lLps2.Location = new System.Drawing.Point(37, 92);
            this.lLps2.Name = "lLps2";
            this.lLps2.Size = new System.Drawing.Size(37, 16);
            this.lLps2.TabIndex = 159;
            this.lLps2.Text = "Lps2";
            // 
            // lLps0
            // 
            this.lLps0.AutoSize = true;
            this.lLps0.Location = new System.Drawing.Point(37, 36);
            this.lLps0.Name = "lLps0";
            this.lLps0.Size = new System.Drawing.Size(37, 16);
            this.lLps0.TabIndex = 159;
            this.lLps0.Text = "Lps0";
            // 
            // dtpLps5
            // 
            this.dtpLps5.Enabled = false;
            this.dtpLps5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLps5.Location = new System.Drawing.Point(210, 173);
            this.dtpLps5.Name = "dtpLps5";
            this.dtpLps5.Size = new System.Drawing.Size(125, 22);
            this.dtpLps5.TabIndex = 176;
            // 
            // tbLpsCnt5
            // 
            this.tbLpsCnt5.Location = new System.Drawing.Point(447, 173);
            this.tbLpsCnt5.Name = "tbLpsCnt5";
            this.tbLpsCnt5.Size = new System.Drawing.Size(100, 22);
            this.tbLpsCnt5.TabIndex = 175;
            // 
            // tbLpsR5
            // 
            this.tbLpsR5.Location = new System.Drawing.Point(341, 173);
            this.tbLpsR5.Name = "tbLpsR5";
            this.tbLpsR5.Size = new System.Drawing.Size(100, 22);
            this.tbLpsR5.TabIndex = 174;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(247, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 16);
            this.label12.TabIndex = 172;
            this.label12.Text = "When";
            // 
            // dtpLps6
            // 
            this.dtpLps6.Enabled = false;
            this.dtpLps6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLps6.Location = new System.Drawing.Point(210, 201);
            this.dtpLps6.Name = "dtpLps6";
            this.dtpLps6.Size = new System.Drawing.Size(125, 22);
            this.dtpLps6.TabIndex = 171;
            // 
            // dtpLps4
            // 
            this.dtpLps4.Enabled = false;
            this.dtpLps4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLps4.Location = new System.Drawing.Point(210, 145);
            this.dtpLps4.Name = "dtpLps4";
            this.dtpLps4.Size = new System.Drawing.Size(125, 22);
            this.dtpLps4.TabIndex = 171;
            // 
            // dtpLps3
            // 
            this.dtpLps3.Enabled = false;
            this.dtpLps3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLps3.Location = new System.Drawing.Point(210, 117);
            this.dtpLps3.Name = "dtpLps3";
            this.dtpLps3.Size = new System.Drawing.Size(125, 22);
            this.dtpLps3.TabIndex = 170;
            // 
            // dtpLps2
            // 
            this.dtpLps2.Enabled = false;
            this.dtpLps2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLps2.Location = new System.Drawing.Point(210, 89);
            this.dtpLps2.Name = "dtpLps2";
            this.dtpLps2.Size = new System.Drawing.Size(125, 22);
            this.dtpLps2.TabIndex = 169;
            // 
            // dtpLps1
            // 
            this.dtpLps1.Enabled = false;
            this.dtpLps1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLps1.Location = new System.Drawing.Point(210, 61);
            this.dtpLps1.Name = "dtpLps1";
            this.dtpLps1.Size = new System.Drawing.Size(125, 22);
            this.dtpLps1.TabIndex = 168;
            // 
            // tbLpsCnt6
            // 
            this.tbLpsCnt6.Location = new System.Drawing.Point(447, 201);
            this.tbLpsCnt6.Name = "tbLpsCnt6";
            this.tbLpsCnt6.Size = new System.Drawing.Size(100, 22);
            this.tbLpsCnt6.TabIndex = 166;
            // 
            // dtpLps0
            // 
            this.dtpLps0.Enabled = false;
            this.dtpLps0.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpLps0.Location = new System.Drawing.Point(210, 33);
            this.dtpLps0.Name = "dtpLps0";
            this.dtpLps0.Size = new System.Drawing.Size(125, 22);
            this.dtpLps0.TabIndex = 167;
            // 
            // tbLpsR6
            // 
            this.tbLpsR6.Location = new System.Drawing.Point(341, 201);
            this.tbLpsR6.Name = "tbLpsR6";
            this.tbLpsR6.Size = new System.Drawing.Size(100, 22);
            this.tbLpsR6.TabIndex = 165;
            // 
            // tbLpsCnt4
            // 
            this.tbLpsCnt4.Location = new System.Drawing.Point(447, 145);
            this.tbLpsCnt4.Name = "tbLpsCnt4";
            this.tbLpsCnt4.Size = new System.Drawing.Size(100, 22);
            this.tbLpsCnt4.TabIndex = 166;
            // 
            // tbLpsR4
            // 
            this.tbLpsR4.Location = new System.Drawing.Point(341, 145);
            this.tbLpsR4.Name = "tbLpsR4";
            this.tbLpsR4.Size = new System.Drawing.Size(100, 22);
            this.tbLpsR4.TabIndex = 165;
            // 
            // tbLpsCnt3
            // 
            this.tbLpsCnt3.Location = new System.Drawing.Point(447, 117);
            this.tbLpsCnt3.Name = "tbLpsCnt3";
            this.tbLpsCnt3.Size = new System.Drawing.Size(100, 22);
            this.tbLpsCnt3.TabIndex = 164;
            // 
            // tbLpsR3
            // 
            this.tbLpsR3.Location = new System.Drawing.Point(341, 117);
            this.tbLpsR3.Name = "tbLpsR3";
            this.tbLpsR3.Size = new System.Drawing.Size(100, 22);
            this.tbLpsR3.TabIndex = 163;
            // 
            // tbLpsCnt2
            // 
            this.tbLpsCnt2.Location = new System.Drawing.Point(447, 89);
            this.tbLpsCnt2.Name = "tbLpsCnt2";
            this.tbLpsCnt2.Size = new System.Drawing.Size(100, 22);
            this.tbLpsCnt2.TabIndex = 162;
            // 
            // tbLpsR2
            // 
            this.tbLpsR2.Location = new System.Drawing.Point(341, 89);
            this.tbLpsR2.Name = "tbLpsR2";
            this.tbLpsR2.Size = new System.Drawing.Size(100, 22);
            this.tbLpsR2.TabIndex = 161;
            // 
            // tbLpsCnt1
            // 
            this.tbLpsCnt1.Location = new System.Drawing.Point(447, 61);
            this.tbLpsCnt1.Name = "tbLpsCnt1";
            this.tbLpsCnt1.Size = new System.Drawing.Size(100, 22);
            this.tbLpsCnt1.TabIndex = 160;
            // 
            // tbLpsR1
            // 
            this.tbLpsR1.Location = new System.Drawing.Point(341, 61);
            this.tbLpsR1.Name = "tbLpsR1";
            this.tbLpsR1.Size = new System.Drawing.Size(100, 22);
            this.tbLpsR1.TabIndex = 159;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(476, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 16);
            this.label13.TabIndex = 158;
            this.label13.Text = "Count";
            // 
            // tbLpsCnt0
            // 
            this.tbLpsCnt0.Location = new System.Drawing.Point(447, 33);
            this.tbLpsCnt0.Name = "tbLpsCnt0";
            this.tbLpsCnt0.Size = new System.Drawing.Size(100, 22);
            this.tbLpsCnt0.TabIndex = 157;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(356, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 16);
            this.label14.TabIndex = 156;
            this.label14.Text = "Reference";
            // 
            // tbLpsR0
            // 
            this.tbLpsR0.Location = new System.Drawing.Point(341, 33);
            this.tbLpsR0.Name = "tbLpsR0";
            this.tbLpsR0.Size = new System.Drawing.Size(100, 22);
            this.tbLpsR0.TabIndex = 155;
            // 
            // tbPiraniTemp
            // 
            this.tbPiraniTemp.Controls.Add(this.bPirTempWriteCalib);
            this.tbPiraniTemp.Controls.Add(this.bPirTempCalib);
            this.tbPiraniTemp.Controls.Add(this.tbPirA3);
            this.tbPiraniTemp.Controls.Add(this.tbPirA2);
            this.tbPiraniTemp.Controls.Add(this.tbPirA1);
            this.tbPiraniTemp.Controls.Add(this.lPirA3);
            this.tbPiraniTemp.Controls.Add(this.tbPirA0);
            this.tbPiraniTemp.Controls.Add(this.lPirA2);
            this.tbPiraniTemp.Controls.Add(this.lPirA1);
            this.tbPiraniTemp.Controls.Add(this.lPirA0);
            this.tbPiraniTemp.Controls.Add(this.label11);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC8);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp8);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR9);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC8);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC9);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR8);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp9);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC7);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC9);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR0);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp7);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM0);
            this.tbPiraniTemp.Controls.Add(this.label15);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC7);
            this.tbPiraniTemp.Controls.Add(this.label16);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC0);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR7);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM1);
            this.tbPiraniTemp.Controls.Add(this.label17);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC6);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM2);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR1);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp6);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM3);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC1);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC6);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM4);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR2);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR6);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM5);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC2);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC5);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM6);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR3);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp5);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM7);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC3);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC5);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM8);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR4);
            this.tbPiraniTemp.Controls.Add(this.tbPirTR5);
            this.tbPiraniTemp.Controls.Add(this.tbPirTM9);
            this.tbPiraniTemp.Controls.Add(this.tbPirTCC4);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRCm_M);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC9);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC0);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp0);
            this.tbPiraniTemp.Controls.Add(this.label18);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC8);
            this.tbPiraniTemp.Controls.Add(this.label19);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp1);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC4);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC7);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC1);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp2);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC3);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC6);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC2);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp3);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC2);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC3);
            this.tbPiraniTemp.Controls.Add(this.dtpPirTemp4);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC1);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC5);
            this.tbPiraniTemp.Controls.Add(this.tbPirTRC0);
            this.tbPiraniTemp.Controls.Add(this.label20);
            this.tbPiraniTemp.Controls.Add(this.tbPirTC4);
            this.tbPiraniTemp.Location = new System.Drawing.Point(4, 25);
            this.tbPiraniTemp.Name = "tbPiraniTemp";
            this.tbPiraniTemp.Padding = new System.Windows.Forms.Padding(3);
            this.tbPiraniTemp.Size = new System.Drawing.Size(1010, 581);
            this.tbPiraniTemp.TabIndex = 1;
            this.tbPiraniTemp.Text = "Temperature";
            this.tbPiraniTemp.UseVisualStyleBackColor = true;
            // 
            // bPirTempWriteCalib
            // 
            this.bPirTempWriteCalib.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bPirTempWriteCalib.Location = new System.Drawing.Point(15, 284);
            this.bPirTempWriteCalib.Name = "bPirTempWriteCalib";
            this.bPirTempWriteCalib.Size = new System.Drawing.Size(181, 23);
            this.bPirTempWriteCalib.TabIndex = 237;
            this.bPirTempWriteCalib.Text = "Write Calibration";
            this.bPirTempWriteCalib.UseVisualStyleBackColor = true;
            this.bPirTempWriteCalib.Click += new System.EventHandler(this.bPirTempWriteCalib_Click);
            // 
            // bPirTempCalib
            // 
            this.bPirTempCalib.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bPirTempCalib.Location = new System.Drawing.Point(15, 255);
            this.bPirTempCalib.Name = "bPirTempCalib";
            this.bPirTempCalib.Size = new System.Drawing.Size(181, 23);
            this.bPirTempCalib.TabIndex = 238;
            this.bPirTempCalib.Text = "Calibrate";
            this.bPirTempCalib.UseVisualStyleBackColor = true;
            this.bPirTempCalib.Click += new System.EventHandler(this.bPirTempCalib_Click);
            // 
            // tbPirA3
            // 
            this.tbPirA3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPirA3.Location = new System.Drawing.Point(86, 114);
            this.tbPirA3.Name = "tbPirA3";
            this.tbPirA3.Size = new System.Drawing.Size(100, 22);
            this.tbPirA3.TabIndex = 233;
            // 
            // tbPirA2
            // 
            this.tbPirA2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPirA2.Location = new System.Drawing.Point(86, 86);
            this.tbPirA2.Name = "tbPirA2";
            this.tbPirA2.Size = new System.Drawing.Size(100, 22);
            this.tbPirA2.TabIndex = 234;
            // 
            // tbPirA1
            // 
            this.tbPirA1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPirA1.Location = new System.Drawing.Point(86, 58);
            this.tbPirA1.Name = "tbPirA1";
            this.tbPirA1.Size = new System.Drawing.Size(100, 22);
            this.tbPirA1.TabIndex = 235;
            // 
            // lPirA3
            // 
            this.lPirA3.AutoSize = true;
            this.lPirA3.Location = new System.Drawing.Point(12, 114);
            this.lPirA3.Name = "lPirA3";
            this.lPirA3.Size = new System.Drawing.Size(24, 16);
            this.lPirA3.TabIndex = 228;
            this.lPirA3.Text = "A3";
            // 
            // tbPirA0
            // 
            this.tbPirA0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPirA0.Location = new System.Drawing.Point(86, 30);
            this.tbPirA0.Name = "tbPirA0";
            this.tbPirA0.Size = new System.Drawing.Size(100, 22);
            this.tbPirA0.TabIndex = 236;
            // 
            // lPirA2
            // 
            this.lPirA2.AutoSize = true;
            this.lPirA2.Location = new System.Drawing.Point(12, 86);
            this.lPirA2.Name = "lPirA2";
            this.lPirA2.Size = new System.Drawing.Size(24, 16);
            this.lPirA2.TabIndex = 229;
            this.lPirA2.Text = "A2";
            // 
            // lPirA1
            // 
            this.lPirA1.AutoSize = true;
            this.lPirA1.Location = new System.Drawing.Point(12, 58);
            this.lPirA1.Name = "lPirA1";
            this.lPirA1.Size = new System.Drawing.Size(24, 16);
            this.lPirA1.TabIndex = 230;
            this.lPirA1.Text = "A1";
            // 
            // lPirA0
            // 
            this.lPirA0.AutoSize = true;
            this.lPirA0.Location = new System.Drawing.Point(12, 30);
            this.lPirA0.Name = "lPirA0";
            this.lPirA0.Size = new System.Drawing.Size(24, 16);
            this.lPirA0.TabIndex = 231;
            this.lPirA0.Text = "A0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(758, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(107, 16);
            this.label11.TabIndex = 178;
            this.label11.Text = "Difference (C-R)";
            // 
            // tbPirTRC8
            // 
            this.tbPirTRC8.Location = new System.Drawing.Point(761, 254);
            this.tbPirTRC8.Name = "tbPirTRC8";
            this.tbPirTRC8.ReadOnly = true;
            this.tbPirTRC8.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC8.TabIndex = 200;
            // 
            // dtpPirTemp8
            // 
            this.dtpPirTemp8.Enabled = false;
            this.dtpPirTemp8.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp8.Location = new System.Drawing.Point(206, 255);
            this.dtpPirTemp8.Name = "dtpPirTemp8";
            this.dtpPirTemp8.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp8.TabIndex = 199;
            // 
            // tbPirTR9
            // 
            this.tbPirTR9.Location = new System.Drawing.Point(337, 283);
            this.tbPirTR9.Name = "tbPirTR9";
            this.tbPirTR9.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR9.TabIndex = 201;
            // 
            // tbPirTCC8
            // 
            this.tbPirTCC8.Location = new System.Drawing.Point(443, 255);
            this.tbPirTCC8.Name = "tbPirTCC8";
            this.tbPirTCC8.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC8.TabIndex = 198;
            // 
            // tbPirTCC9
            // 
            this.tbPirTCC9.Location = new System.Drawing.Point(443, 283);
            this.tbPirTCC9.Name = "tbPirTCC9";
            this.tbPirTCC9.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC9.TabIndex = 202;
            // 
            // tbPirTR8
            // 
            this.tbPirTR8.Location = new System.Drawing.Point(337, 255);
            this.tbPirTR8.Name = "tbPirTR8";
            this.tbPirTR8.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR8.TabIndex = 197;
            // 
            // dtpPirTemp9
            // 
            this.dtpPirTemp9.Enabled = false;
            this.dtpPirTemp9.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp9.Location = new System.Drawing.Point(206, 283);
            this.dtpPirTemp9.Name = "dtpPirTemp9";
        }
    }
}
