namespace PressureDisk
{
    partial class Calibration
    {
        /// <summary>
        /// Designer components: the error provider and the battery timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Carries on from Part4: the rows of the Pirani temperature tab, the mission time box, the
        /// form's own buttons and properties, then closes the layout begun in InitializeComponent.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.dtpPirTemp9.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp9.TabIndex = 203;
            // 
            // tbPirTR0
            // 
            this.tbPirTR0.Location = new System.Drawing.Point(337, 31);
            this.tbPirTR0.Name = "tbPirTR0";
            this.tbPirTR0.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR0.TabIndex = 165;
            // 
            // tbPirTCC0
            // 
            this.tbPirTCC0.Location = new System.Drawing.Point(443, 31);
            this.tbPirTCC0.Name = "tbPirTCC0";
            this.tbPirTCC0.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC0.TabIndex = 166;
            // 
            // dtpPirTemp0
            // 
            this.dtpPirTemp0.Enabled = false;
            this.dtpPirTemp0.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp0.Location = new System.Drawing.Point(206, 31);
            this.dtpPirTemp0.Name = "dtpPirTemp0";
            this.dtpPirTemp0.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp0.TabIndex = 167;
            // 
            // tbPirTRC0
            // 
            this.tbPirTRC0.Location = new System.Drawing.Point(761, 31);
            this.tbPirTRC0.Name = "tbPirTRC0";
            this.tbPirTRC0.ReadOnly = true;
            this.tbPirTRC0.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC0.TabIndex = 168;
            // 
            // tbPirTR1
            // 
            this.tbPirTR1.Location = new System.Drawing.Point(337, 59);
            this.tbPirTR1.Name = "tbPirTR1";
            this.tbPirTR1.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR1.TabIndex = 169;
            // 
            // tbPirTCC1
            // 
            this.tbPirTCC1.Location = new System.Drawing.Point(443, 59);
            this.tbPirTCC1.Name = "tbPirTCC1";
            this.tbPirTCC1.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC1.TabIndex = 170;
            // 
            // dtpPirTemp1
            // 
            this.dtpPirTemp1.Enabled = false;
            this.dtpPirTemp1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp1.Location = new System.Drawing.Point(206, 59);
            this.dtpPirTemp1.Name = "dtpPirTemp1";
            this.dtpPirTemp1.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp1.TabIndex = 171;
            // 
            // tbPirTRC1
            // 
            this.tbPirTRC1.Location = new System.Drawing.Point(761, 59);
            this.tbPirTRC1.Name = "tbPirTRC1";
            this.tbPirTRC1.ReadOnly = true;
            this.tbPirTRC1.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC1.TabIndex = 172;
            // 
            // tbPirTR2
            // 
            this.tbPirTR2.Location = new System.Drawing.Point(337, 87);
            this.tbPirTR2.Name = "tbPirTR2";
            this.tbPirTR2.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR2.TabIndex = 173;
            // 
            // tbPirTCC2
            // 
            this.tbPirTCC2.Location = new System.Drawing.Point(443, 87);
            this.tbPirTCC2.Name = "tbPirTCC2";
            this.tbPirTCC2.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC2.TabIndex = 174;
            // 
            // dtpPirTemp2
            // 
            this.dtpPirTemp2.Enabled = false;
            this.dtpPirTemp2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp2.Location = new System.Drawing.Point(206, 87);
            this.dtpPirTemp2.Name = "dtpPirTemp2";
            this.dtpPirTemp2.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp2.TabIndex = 175;
            // 
            // tbPirTRC2
            // 
            this.tbPirTRC2.Location = new System.Drawing.Point(761, 87);
            this.tbPirTRC2.Name = "tbPirTRC2";
            this.tbPirTRC2.ReadOnly = true;
            this.tbPirTRC2.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC2.TabIndex = 176;
            // 
            // tbPirTR3
            // 
            this.tbPirTR3.Location = new System.Drawing.Point(337, 115);
            this.tbPirTR3.Name = "tbPirTR3";
            this.tbPirTR3.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR3.TabIndex = 177;
            // 
            // tbPirTCC3
            // 
            this.tbPirTCC3.Location = new System.Drawing.Point(443, 115);
            this.tbPirTCC3.Name = "tbPirTCC3";
            this.tbPirTCC3.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC3.TabIndex = 178;
            // 
            // dtpPirTemp3
            // 
            this.dtpPirTemp3.Enabled = false;
            this.dtpPirTemp3.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp3.Location = new System.Drawing.Point(206, 115);
            this.dtpPirTemp3.Name = "dtpPirTemp3";
            this.dtpPirTemp3.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp3.TabIndex = 179;
            // 
            // tbPirTRC3
            // 
            this.tbPirTRC3.Location = new System.Drawing.Point(761, 115);
            this.tbPirTRC3.Name = "tbPirTRC3";
            this.tbPirTRC3.ReadOnly = true;
            this.tbPirTRC3.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC3.TabIndex = 180;
            // 
            // tbPirTR4
            // 
            this.tbPirTR4.Location = new System.Drawing.Point(337, 143);
            this.tbPirTR4.Name = "tbPirTR4";
            this.tbPirTR4.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR4.TabIndex = 181;
            // 
            // tbPirTCC4
            // 
            this.tbPirTCC4.Location = new System.Drawing.Point(443, 143);
            this.tbPirTCC4.Name = "tbPirTCC4";
            this.tbPirTCC4.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC4.TabIndex = 182;
            // 
            // dtpPirTemp4
            // 
            this.dtpPirTemp4.Enabled = false;
            this.dtpPirTemp4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp4.Location = new System.Drawing.Point(206, 143);
            this.dtpPirTemp4.Name = "dtpPirTemp4";
            this.dtpPirTemp4.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp4.TabIndex = 183;
            // 
            // tbPirTRC4
            // 
            this.tbPirTRC4.Location = new System.Drawing.Point(761, 143);
            this.tbPirTRC4.Name = "tbPirTRC4";
            this.tbPirTRC4.ReadOnly = true;
            this.tbPirTRC4.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC4.TabIndex = 184;
            // 
            // tbPirTR5
            // 
            this.tbPirTR5.Location = new System.Drawing.Point(337, 171);
            this.tbPirTR5.Name = "tbPirTR5";
            this.tbPirTR5.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR5.TabIndex = 185;
            // 
            // tbPirTCC5
            // 
            this.tbPirTCC5.Location = new System.Drawing.Point(443, 171);
            this.tbPirTCC5.Name = "tbPirTCC5";
            this.tbPirTCC5.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC5.TabIndex = 186;
            // 
            // dtpPirTemp5
            // 
            this.dtpPirTemp5.Enabled = false;
            this.dtpPirTemp5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp5.Location = new System.Drawing.Point(206, 171);
            this.dtpPirTemp5.Name = "dtpPirTemp5";
            this.dtpPirTemp5.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp5.TabIndex = 187;
            // 
            // tbPirTRC5
            // 
            this.tbPirTRC5.Location = new System.Drawing.Point(761, 171);
            this.tbPirTRC5.Name = "tbPirTRC5";
            this.tbPirTRC5.ReadOnly = true;
            this.tbPirTRC5.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC5.TabIndex = 188;
            // 
            // tbPirTR6
            // 
            this.tbPirTR6.Location = new System.Drawing.Point(337, 199);
            this.tbPirTR6.Name = "tbPirTR6";
            this.tbPirTR6.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR6.TabIndex = 189;
            // 
            // tbPirTCC6
            // 
            this.tbPirTCC6.Location = new System.Drawing.Point(443, 199);
            this.tbPirTCC6.Name = "tbPirTCC6";
            this.tbPirTCC6.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC6.TabIndex = 190;
            // 
            // dtpPirTemp6
            // 
            this.dtpPirTemp6.Enabled = false;
            this.dtpPirTemp6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp6.Location = new System.Drawing.Point(206, 199);
            this.dtpPirTemp6.Name = "dtpPirTemp6";
            this.dtpPirTemp6.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp6.TabIndex = 191;
            // 
            // tbPirTRC6
            // 
            this.tbPirTRC6.Location = new System.Drawing.Point(761, 199);
            this.tbPirTRC6.Name = "tbPirTRC6";
            this.tbPirTRC6.ReadOnly = true;
            this.tbPirTRC6.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC6.TabIndex = 192;
            // 
            // tbPirTR7
            // 
            this.tbPirTR7.Location = new System.Drawing.Point(337, 227);
            this.tbPirTR7.Name = "tbPirTR7";
            this.tbPirTR7.Size = new System.Drawing.Size(100, 22);
            this.tbPirTR7.TabIndex = 193;
            // 
            // tbPirTCC7
            // 
            this.tbPirTCC7.Location = new System.Drawing.Point(443, 227);
            this.tbPirTCC7.Name = "tbPirTCC7";
            this.tbPirTCC7.Size = new System.Drawing.Size(100, 22);
            this.tbPirTCC7.TabIndex = 194;
            // 
            // dtpPirTemp7
            // 
            this.dtpPirTemp7.Enabled = false;
            this.dtpPirTemp7.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPirTemp7.Location = new System.Drawing.Point(206, 227);
            this.dtpPirTemp7.Name = "dtpPirTemp7";
            this.dtpPirTemp7.Size = new System.Drawing.Size(125, 22);
            this.dtpPirTemp7.TabIndex = 195;
            // 
            // tbPirTRC7
            // 
            this.tbPirTRC7.Location = new System.Drawing.Point(761, 227);
            this.tbPirTRC7.Name = "tbPirTRC7";
            this.tbPirTRC7.ReadOnly = true;
            this.tbPirTRC7.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC7.TabIndex = 196;
            // 
            // tbPirTRC9
            // 
            this.tbPirTRC9.Location = new System.Drawing.Point(761, 283);
            this.tbPirTRC9.Name = "tbPirTRC9";
            this.tbPirTRC9.ReadOnly = true;
            this.tbPirTRC9.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRC9.TabIndex = 204;
            // 
            // tbPirTM0
            // 
            this.tbPirTM0.Location = new System.Drawing.Point(549, 31);
            this.tbPirTM0.Name = "tbPirTM0";
            this.tbPirTM0.ReadOnly = true;
            this.tbPirTM0.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM0.TabIndex = 205;
            // 
            // tbPirTC0
            // 
            this.tbPirTC0.Location = new System.Drawing.Point(655, 31);
            this.tbPirTC0.Name = "tbPirTC0";
            this.tbPirTC0.ReadOnly = true;
            this.tbPirTC0.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC0.TabIndex = 215;
            // 
            // tbPirTM1
            // 
            this.tbPirTM1.Location = new System.Drawing.Point(549, 59);
            this.tbPirTM1.Name = "tbPirTM1";
            this.tbPirTM1.ReadOnly = true;
            this.tbPirTM1.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM1.TabIndex = 206;
            // 
            // tbPirTC1
            // 
            this.tbPirTC1.Location = new System.Drawing.Point(655, 59);
            this.tbPirTC1.Name = "tbPirTC1";
            this.tbPirTC1.ReadOnly = true;
            this.tbPirTC1.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC1.TabIndex = 216;
            // 
            // tbPirTM2
            // 
            this.tbPirTM2.Location = new System.Drawing.Point(549, 87);
            this.tbPirTM2.Name = "tbPirTM2";
            this.tbPirTM2.ReadOnly = true;
            this.tbPirTM2.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM2.TabIndex = 207;
            // 
            // tbPirTC2
            // 
            this.tbPirTC2.Location = new System.Drawing.Point(655, 87);
            this.tbPirTC2.Name = "tbPirTC2";
            this.tbPirTC2.ReadOnly = true;
            this.tbPirTC2.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC2.TabIndex = 217;
            // 
            // tbPirTM3
            // 
            this.tbPirTM3.Location = new System.Drawing.Point(549, 115);
            this.tbPirTM3.Name = "tbPirTM3";
            this.tbPirTM3.ReadOnly = true;
            this.tbPirTM3.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM3.TabIndex = 208;
            // 
            // tbPirTC3
            // 
            this.tbPirTC3.Location = new System.Drawing.Point(655, 115);
            this.tbPirTC3.Name = "tbPirTC3";
            this.tbPirTC3.ReadOnly = true;
            this.tbPirTC3.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC3.TabIndex = 218;
            // 
            // tbPirTM4
            // 
            this.tbPirTM4.Location = new System.Drawing.Point(549, 143);
            this.tbPirTM4.Name = "tbPirTM4";
            this.tbPirTM4.ReadOnly = true;
            this.tbPirTM4.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM4.TabIndex = 209;
            // 
            // tbPirTC4
            // 
            this.tbPirTC4.Location = new System.Drawing.Point(655, 143);
            this.tbPirTC4.Name = "tbPirTC4";
            this.tbPirTC4.ReadOnly = true;
            this.tbPirTC4.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC4.TabIndex = 219;
            // 
            // tbPirTM5
            // 
            this.tbPirTM5.Location = new System.Drawing.Point(549, 171);
            this.tbPirTM5.Name = "tbPirTM5";
            this.tbPirTM5.ReadOnly = true;
            this.tbPirTM5.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM5.TabIndex = 210;
            // 
            // tbPirTC5
            // 
            this.tbPirTC5.Location = new System.Drawing.Point(655, 171);
            this.tbPirTC5.Name = "tbPirTC5";
            this.tbPirTC5.ReadOnly = true;
            this.tbPirTC5.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC5.TabIndex = 220;
            // 
            // tbPirTM6
            // 
            this.tbPirTM6.Location = new System.Drawing.Point(549, 199);
            this.tbPirTM6.Name = "tbPirTM6";
            this.tbPirTM6.ReadOnly = true;
            this.tbPirTM6.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM6.TabIndex = 211;
            // 
            // tbPirTC6
            // 
            this.tbPirTC6.Location = new System.Drawing.Point(655, 199);
            this.tbPirTC6.Name = "tbPirTC6";
            this.tbPirTC6.ReadOnly = true;
            this.tbPirTC6.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC6.TabIndex = 221;
            // 
            // tbPirTM7
            // 
            this.tbPirTM7.Location = new System.Drawing.Point(549, 227);
            this.tbPirTM7.Name = "tbPirTM7";
            this.tbPirTM7.ReadOnly = true;
            this.tbPirTM7.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM7.TabIndex = 212;
            // 
            // tbPirTC7
            // 
            this.tbPirTC7.Location = new System.Drawing.Point(655, 227);
            this.tbPirTC7.Name = "tbPirTC7";
            this.tbPirTC7.ReadOnly = true;
            this.tbPirTC7.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC7.TabIndex = 222;
            // 
            // tbPirTM8
            // 
            this.tbPirTM8.Location = new System.Drawing.Point(549, 255);
            this.tbPirTM8.Name = "tbPirTM8";
            this.tbPirTM8.ReadOnly = true;
            this.tbPirTM8.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM8.TabIndex = 213;
            // 
            // tbPirTC8
            // 
            this.tbPirTC8.Location = new System.Drawing.Point(655, 255);
            this.tbPirTC8.Name = "tbPirTC8";
            this.tbPirTC8.ReadOnly = true;
            this.tbPirTC8.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC8.TabIndex = 223;
            // 
            // tbPirTM9
            // 
            this.tbPirTM9.Location = new System.Drawing.Point(549, 283);
            this.tbPirTM9.Name = "tbPirTM9";
            this.tbPirTM9.ReadOnly = true;
            this.tbPirTM9.Size = new System.Drawing.Size(100, 22);
            this.tbPirTM9.TabIndex = 214;
            // 
            // tbPirTC9
            // 
            this.tbPirTC9.Location = new System.Drawing.Point(655, 283);
            this.tbPirTC9.Name = "tbPirTC9";
            this.tbPirTC9.ReadOnly = true;
            this.tbPirTC9.Size = new System.Drawing.Size(100, 22);
            this.tbPirTC9.TabIndex = 224;
            // 
            // tbPirTRCm_M
            // 
            this.tbPirTRCm_M.Location = new System.Drawing.Point(761, 311);
            this.tbPirTRCm_M.Name = "tbPirTRCm_M";
            this.tbPirTRCm_M.ReadOnly = true;
            this.tbPirTRCm_M.Size = new System.Drawing.Size(100, 22);
            this.tbPirTRCm_M.TabIndex = 225;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(247, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 16);
            this.label15.TabIndex = 226;
            this.label15.Text = "When";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(352, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 16);
            this.label16.TabIndex = 227;
            this.label16.Text = "Reference";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(472, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 16);
            this.label17.TabIndex = 228;
            this.label17.Text = "Count";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(563, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 16);
            this.label18.TabIndex = 229;
            this.label18.Text = "Measured";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(668, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 16);
            this.label19.TabIndex = 230;
            this.label19.Text = "Calibrated";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(685, 314);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 16);
            this.label20.TabIndex = 232;
            this.label20.Text = "Max - Min";
            // 
            // bPirFile
            // 
            this.bPirFile.Location = new System.Drawing.Point(8, 616);
            this.bPirFile.Name = "bPirFile";
            this.bPirFile.Size = new System.Drawing.Size(181, 23);
            this.bPirFile.TabIndex = 164;
            this.bPirFile.Text = "From File";
            this.bPirFile.UseVisualStyleBackColor = true;
            this.bPirFile.Click += new System.EventHandler(this.bPirFile_Click);
            // 
            // gbDTime
            // 
            this.gbDTime.Controls.Add(this.lDTime);
            this.gbDTime.Controls.Add(this.tbDTime);
            this.gbDTime.Controls.Add(this.tbDNow);
            this.gbDTime.Controls.Add(this.lDNow);
            this.gbDTime.Location = new System.Drawing.Point(328, 447);
            this.gbDTime.Name = "gbDTime";
            this.gbDTime.Size = new System.Drawing.Size(384, 80);
            this.gbDTime.TabIndex = 20;
            this.gbDTime.TabStop = false;
            this.gbDTime.Text = "Mission Time";
            // 
            // lDTime
            // 
            this.lDTime.AutoSize = true;
            this.lDTime.Location = new System.Drawing.Point(6, 21);
            this.lDTime.Name = "lDTime";
            this.lDTime.Size = new System.Drawing.Size(84, 16);
            this.lDTime.TabIndex = 0;
            this.lDTime.Text = "Elapsed (s)";
            // 
            // tbDTime
            // 
            this.tbDTime.Location = new System.Drawing.Point(110, 18);
            this.tbDTime.Name = "tbDTime";
            this.tbDTime.ReadOnly = true;
            this.tbDTime.Size = new System.Drawing.Size(100, 22);
            this.tbDTime.TabIndex = 1;
            // 
            // lDNow
            // 
            this.lDNow.AutoSize = true;
            this.lDNow.Location = new System.Drawing.Point(6, 49);
            this.lDNow.Name = "lDNow";
            this.lDNow.Size = new System.Drawing.Size(84, 16);
            this.lDNow.TabIndex = 2;
            this.lDNow.Text = "Device Now";
            // 
            // tbDNow
            // 
            this.tbDNow.Location = new System.Drawing.Point(110, 46);
            this.tbDNow.Name = "tbDNow";
            this.tbDNow.ReadOnly = true;
            this.tbDNow.Size = new System.Drawing.Size(266, 22);
            this.tbDNow.TabIndex = 3;
            // 
            // bWrite
            // 
            this.bWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bWrite.Location = new System.Drawing.Point(793, 680);
            this.bWrite.Name = "bWrite";
            this.bWrite.Size = new System.Drawing.Size(75, 23);
            this.bWrite.TabIndex = 1;
            this.bWrite.Text = "Write";
            this.bWrite.UseVisualStyleBackColor = true;
            this.bWrite.Click += new System.EventHandler(this.bWrite_Click);
            // 
            // bDefault
            // 
            this.bDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDefault.Location = new System.Drawing.Point(874, 680);
            this.bDefault.Name = "bDefault";
            this.bDefault.Size = new System.Drawing.Size(75, 23);
            this.bDefault.TabIndex = 2;
            this.bDefault.Text = "Default";
            this.bDefault.UseVisualStyleBackColor = true;
            this.bDefault.Click += new System.EventHandler(this.bDefault_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(955, 680);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // epError
            // 
            this.epError.ContainerControl = this;
            // 
            // tBattery
            // 
            this.tBattery.Enabled = true;
            this.tBattery.Interval = 1000;
            this.tBattery.Tick += new System.EventHandler(this.tBattery_Tick);
            this.cBattery.CheckedChanged += new System.EventHandler(this.cBattery_CheckedChanged);
            // 
            // Calibration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(1042, 715);
            this.Controls.Add(this.bDefault);
            this.Controls.Add(this.bWrite);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.tcMain);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "Calibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calibration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Calibration_FormClosing);
            this.Load += new System.EventHandler(this.Calibration_Load);
            this.tcMain.ResumeLayout(false);
            this.tpTemperature.ResumeLayout(false);
            this.tpTemperature.PerformLayout();
            this.gbTemperatureParameters.ResumeLayout(false);
            this.gbTemperatureParameters.PerformLayout();
            this.tpPressure.ResumeLayout(false);
            this.tpPressure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPressureTollerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPressureVsTemperature)).EndInit();
            this.gbPressureParameters.ResumeLayout(false);
            this.gbPressureParameters.PerformLayout();
            this.tpTime.ResumeLayout(false);
            this.tpTime.PerformLayout();
            this.gbTimeParameters.ResumeLayout(false);
            this.gbTimeParameters.PerformLayout();
            this.tpIdentification.ResumeLayout(false);
            this.tpIdentification.PerformLayout();
            this.tpCertificate.ResumeLayout(false);
            this.tpCertificate.PerformLayout();
            this.tcCertificate.ResumeLayout(false);
            this.tpCertificateTemperature.ResumeLayout(false);
            this.tpCertificateTemperature.PerformLayout();
            this.gbCertificateTemperatureReference.ResumeLayout(false);
            this.gbCertificateTemperatureReference.PerformLayout();
            this.gbCertificateTemperatureInstrument.ResumeLayout(false);
            this.gbCertificateTemperatureInstrument.PerformLayout();
            this.tpCertificatePressure.ResumeLayout(false);
            this.tpCertificatePressure.PerformLayout();
            this.gbCertificatePressureReference.ResumeLayout(false);
            this.gbCertificatePressureReference.PerformLayout();
            this.gbCertificatePressureInstrument.ResumeLayout(false);
            this.gbCertificatePressureInstrument.PerformLayout();
            this.tpCertificateHumidity.ResumeLayout(false);
            this.tpCertificateHumidity.PerformLayout();
            this.gbCertificateHumidityReference.ResumeLayout(false);
            this.gbCertificateHumidityReference.PerformLayout();
            this.gbCertificateHumidityInstrument.ResumeLayout(false);
            this.gbCertificateHumidityInstrument.PerformLayout();
            this.tpCertificateTemplates.ResumeLayout(false);
            this.tpCertificateTemplates.PerformLayout();
            this.tpOperator.ResumeLayout(false);
            this.tpOperator.PerformLayout();
            this.tpTest.ResumeLayout(false);
            this.tpTest.PerformLayout();
            this.gbValue.ResumeLayout(false);
            this.gbValue.PerformLayout();
            this.gbMission.ResumeLayout(false);
            this.gbMission.PerformLayout();
            this.gbMemory.ResumeLayout(false);
            this.gbMemory.PerformLayout();
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.gbFeatures.ResumeLayout(false);
            this.gbFeatures.PerformLayout();
            this.gbBounds.ResumeLayout(false);
            this.gbBounds.PerformLayout();
            this.gbBattery.ResumeLayout(false);
            this.gbBattery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBattery)).EndInit();
            this.tbPiraniLps.ResumeLayout(false);
            this.tbPiraniLps.PerformLayout();
            this.tcPirani.ResumeLayout(false);
            this.tbPiraniPres.ResumeLayout(false);
            this.tbPiraniPres.PerformLayout();
            this.gbPirani.ResumeLayout(false);
            this.gbPirani.PerformLayout();
            this.gbLps.ResumeLayout(false);
            this.gbLps.PerformLayout();
            this.tbPiraniTemp.ResumeLayout(false);
            this.tbPiraniTemp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
            this.gbDTime.ResumeLayout(false);
            this.gbDTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
