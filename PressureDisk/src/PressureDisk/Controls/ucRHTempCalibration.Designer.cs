namespace PressureDisk.Controls {
	partial class ucRHTempCalibration {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRHTempCalibration));
			this.tcCalibrations = new System.Windows.Forms.TabControl();
			this.tpTemperature = new System.Windows.Forms.TabPage();
			this.ltadc = new System.Windows.Forms.Label();
			this.cTemperatureCalibrationEnabled = new System.Windows.Forms.CheckBox();
			this.gbTemperatureCalibration = new System.Windows.Forms.GroupBox();
			this.lntcc = new System.Windows.Forms.Label();
			this.lntcb = new System.Windows.Forms.Label();
			this.lntca = new System.Windows.Forms.Label();
			this.lTemperatureT2Unit = new System.Windows.Forms.Label();
			this.lTemperatureE = new System.Windows.Forms.Label();
			this.lTemperatureT2 = new System.Windows.Forms.Label();
			this.tbTemperatureB = new System.Windows.Forms.TextBox();
			this.lTemperatureP1 = new System.Windows.Forms.Label();
			this.lTemperatureD1 = new System.Windows.Forms.Label();
			this.lTemperatureX1 = new System.Windows.Forms.Label();
			this.tbTemperatureC = new System.Windows.Forms.TextBox();
			this.lTemperatureP2 = new System.Windows.Forms.Label();
			this.lTemperatureE2 = new System.Windows.Forms.Label();
			this.lTemperatureD2 = new System.Windows.Forms.Label();
			this.lTemperatureX2 = new System.Windows.Forms.Label();
			this.tbTemperatureD = new System.Windows.Forms.TextBox();
			this.lTemperatureT1Unit = new System.Windows.Forms.Label();
			this.lTemperatureT1 = new System.Windows.Forms.Label();
			this.tbTemperatureADC = new System.Windows.Forms.TextBox();
			this.pbTemperatureDefaultFormula = new System.Windows.Forms.PictureBox();
			this.tpHumidity = new System.Windows.Forms.TabPage();
			this.cHumidityCalibrationEnabled = new System.Windows.Forms.CheckBox();
			this.gbHumidityCalibration = new System.Windows.Forms.GroupBox();
			this.lA0 = new System.Windows.Forms.Label();
			this.lB0 = new System.Windows.Forms.Label();
			this.lC0 = new System.Windows.Forms.Label();
			this.lHumidityH2Unit = new System.Windows.Forms.Label();
			this.lHumidityE = new System.Windows.Forms.Label();
			this.lHumidityH2 = new System.Windows.Forms.Label();
			this.tbHumidityA0 = new System.Windows.Forms.TextBox();
			this.lHumidityP1 = new System.Windows.Forms.Label();
			this.lHumidityD1 = new System.Windows.Forms.Label();
			this.lHumidityX1 = new System.Windows.Forms.Label();
			this.tbHumidityB0 = new System.Windows.Forms.TextBox();
			this.lHumidityP2 = new System.Windows.Forms.Label();
			this.lHumidityE2 = new System.Windows.Forms.Label();
			this.lHumidityD2 = new System.Windows.Forms.Label();
			this.lHumidityX2 = new System.Windows.Forms.Label();
			this.tbHumidityC0 = new System.Windows.Forms.TextBox();
			this.lHumidityDiv = new System.Windows.Forms.Label();
			this.lHumidityEQ = new System.Windows.Forms.Label();
			this.lHumidityDefaultConversion = new System.Windows.Forms.Label();
			this.lhadc = new System.Windows.Forms.Label();
			this.lHumidityH1Unit = new System.Windows.Forms.Label();
			this.lHumidityH1 = new System.Windows.Forms.Label();
			this.tbHumidityADC = new System.Windows.Forms.TextBox();
			this.tcCalibrations.SuspendLayout();
			this.tpTemperature.SuspendLayout();
			this.gbTemperatureCalibration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbTemperatureDefaultFormula)).BeginInit();
			this.tpHumidity.SuspendLayout();
			this.gbHumidityCalibration.SuspendLayout();
			this.SuspendLayout();
			// 
			// tcCalibrations
			// 
			this.tcCalibrations.Controls.Add(this.tpTemperature);
			this.tcCalibrations.Controls.Add(this.tpHumidity);
			this.tcCalibrations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcCalibrations.Location = new System.Drawing.Point(0, 0);
			this.tcCalibrations.Name = "tcCalibrations";
			this.tcCalibrations.SelectedIndex = 0;
			this.tcCalibrations.Size = new System.Drawing.Size(887, 246);
			this.tcCalibrations.TabIndex = 0;
			// 
			// tpTemperature
			// 
			this.tpTemperature.Controls.Add(this.ltadc);
			this.tpTemperature.Controls.Add(this.cTemperatureCalibrationEnabled);
			this.tpTemperature.Controls.Add(this.gbTemperatureCalibration);
			this.tpTemperature.Controls.Add(this.lTemperatureT1Unit);
			this.tpTemperature.Controls.Add(this.lTemperatureT1);
			this.tpTemperature.Controls.Add(this.tbTemperatureADC);
			this.tpTemperature.Controls.Add(this.pbTemperatureDefaultFormula);
			this.tpTemperature.Location = new System.Drawing.Point(4, 22);
			this.tpTemperature.Name = "tpTemperature";
			this.tpTemperature.Padding = new System.Windows.Forms.Padding(3);
			this.tpTemperature.Size = new System.Drawing.Size(879, 220);
			this.tpTemperature.TabIndex = 0;
			this.tpTemperature.Text = "Temperature";
			this.tpTemperature.UseVisualStyleBackColor = true;
			// 
			// ltadc
			// 
			this.ltadc.AutoSize = true;
			this.ltadc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltadc.Location = new System.Drawing.Point(24, 8);
			this.ltadc.Name = "ltadc";
			this.ltadc.Size = new System.Drawing.Size(29, 13);
			this.ltadc.TabIndex = 8;
			this.ltadc.Text = "ADC";
			// 
			// cTemperatureCalibrationEnabled
			// 
			this.cTemperatureCalibrationEnabled.AutoSize = true;
			this.cTemperatureCalibrationEnabled.Location = new System.Drawing.Point(9, 114);
			this.cTemperatureCalibrationEnabled.Name = "cTemperatureCalibrationEnabled";
			this.cTemperatureCalibrationEnabled.Size = new System.Drawing.Size(166, 17);
			this.cTemperatureCalibrationEnabled.TabIndex = 0;
			this.cTemperatureCalibrationEnabled.Text = "Calibration enabled (nctD==0)";
			this.cTemperatureCalibrationEnabled.UseVisualStyleBackColor = true;
			// 
			// gbTemperatureCalibration
			// 
			this.gbTemperatureCalibration.Controls.Add(this.lntcc);
			this.gbTemperatureCalibration.Controls.Add(this.lntcb);
			this.gbTemperatureCalibration.Controls.Add(this.lntca);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureT2Unit);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureE);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureT2);
			this.gbTemperatureCalibration.Controls.Add(this.tbTemperatureB);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureP1);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureD1);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureX1);
			this.gbTemperatureCalibration.Controls.Add(this.tbTemperatureC);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureP2);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureE2);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureD2);
			this.gbTemperatureCalibration.Controls.Add(this.lTemperatureX2);
			this.gbTemperatureCalibration.Controls.Add(this.tbTemperatureD);
			this.gbTemperatureCalibration.Location = new System.Drawing.Point(3, 114);
			this.gbTemperatureCalibration.Name = "gbTemperatureCalibration";
			this.gbTemperatureCalibration.Size = new System.Drawing.Size(865, 100);
			this.gbTemperatureCalibration.TabIndex = 6;
			this.gbTemperatureCalibration.TabStop = false;
			// 
			// lntcc
			// 
			this.lntcc.AutoSize = true;
			this.lntcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lntcc.Location = new System.Drawing.Point(564, 71);
			this.lntcc.Name = "lntcc";
			this.lntcc.Size = new System.Drawing.Size(35, 13);
			this.lntcc.TabIndex = 17;
			this.lntcc.Text = "(ntcC)";
			// 
			// lntcb
			// 
			this.lntcb.AutoSize = true;
			this.lntcb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lntcb.Location = new System.Drawing.Point(289, 71);
			this.lntcb.Name = "lntcb";
			this.lntcb.Size = new System.Drawing.Size(35, 13);
			this.lntcb.TabIndex = 16;
			this.lntcb.Text = "(ntcB)";
			// 
			// lntca
			// 
			this.lntca.AutoSize = true;
			this.lntca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lntca.Location = new System.Drawing.Point(15, 71);
			this.lntca.Name = "lntca";
			this.lntca.Size = new System.Drawing.Size(35, 13);
			this.lntca.TabIndex = 7;
			this.lntca.Text = "(ntcA)";
			// 
			// lTemperatureT2Unit
			// 
			this.lTemperatureT2Unit.AutoSize = true;
			this.lTemperatureT2Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureT2Unit.Location = new System.Drawing.Point(811, 35);
			this.lTemperatureT2Unit.Name = "lTemperatureT2Unit";
			this.lTemperatureT2Unit.Size = new System.Drawing.Size(48, 33);
			this.lTemperatureT2Unit.TabIndex = 15;
			this.lTemperatureT2Unit.Text = "°C";
			// 
			// lTemperatureE
			// 
			this.lTemperatureE.AutoSize = true;
			this.lTemperatureE.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureE.Location = new System.Drawing.Point(677, 40);
			this.lTemperatureE.Name = "lTemperatureE";
			this.lTemperatureE.Size = new System.Drawing.Size(24, 25);
			this.lTemperatureE.TabIndex = 14;
			this.lTemperatureE.Text = "=";
			// 
			// lTemperatureT2
			// 
			this.lTemperatureT2.AutoSize = true;
			this.lTemperatureT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureT2.Location = new System.Drawing.Point(707, 35);
			this.lTemperatureT2.Name = "lTemperatureT2";
			this.lTemperatureT2.Size = new System.Drawing.Size(103, 33);
			this.lTemperatureT2.TabIndex = 13;
			this.lTemperatureT2.Text = "###.##";
			// 
			// tbTemperatureB
			// 
			this.tbTemperatureB.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbTemperatureB.Location = new System.Drawing.Point(567, 37);
			this.tbTemperatureB.Name = "tbTemperatureB";
			this.tbTemperatureB.Size = new System.Drawing.Size(104, 31);
			this.tbTemperatureB.TabIndex = 12;
			this.tbTemperatureB.TextChanged += new System.EventHandler(this.tbTemperatureADC_TextChanged);
			// 
			// lTemperatureP1
			// 
			this.lTemperatureP1.AutoSize = true;
			this.lTemperatureP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureP1.Location = new System.Drawing.Point(537, 40);
			this.lTemperatureP1.Name = "lTemperatureP1";
			this.lTemperatureP1.Size = new System.Drawing.Size(24, 25);
			this.lTemperatureP1.TabIndex = 11;
			this.lTemperatureP1.Text = "+";
			// 
			// lTemperatureD1
			// 
			this.lTemperatureD1.AutoSize = true;
			this.lTemperatureD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureD1.Location = new System.Drawing.Point(402, 40);
			this.lTemperatureD1.Name = "lTemperatureD1";
			this.lTemperatureD1.Size = new System.Drawing.Size(20, 25);
			this.lTemperatureD1.TabIndex = 10;
			this.lTemperatureD1.Text = "*";
			// 
			// lTemperatureX1
			// 
			this.lTemperatureX1.AutoSize = true;
			this.lTemperatureX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureX1.Location = new System.Drawing.Point(428, 35);
			this.lTemperatureX1.Name = "lTemperatureX1";
			this.lTemperatureX1.Size = new System.Drawing.Size(103, 33);
			this.lTemperatureX1.TabIndex = 9;
			this.lTemperatureX1.Text = "###.##";
			// 
			// tbTemperatureC
			// 
			this.tbTemperatureC.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbTemperatureC.Location = new System.Drawing.Point(292, 37);
			this.tbTemperatureC.Name = "tbTemperatureC";
			this.tbTemperatureC.Size = new System.Drawing.Size(104, 31);
			this.tbTemperatureC.TabIndex = 8;
			this.tbTemperatureC.TextChanged += new System.EventHandler(this.tbTemperatureADC_TextChanged);
			// 
			// lTemperatureP2
			// 
			this.lTemperatureP2.AutoSize = true;
			this.lTemperatureP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureP2.Location = new System.Drawing.Point(262, 40);
			this.lTemperatureP2.Name = "lTemperatureP2";
			this.lTemperatureP2.Size = new System.Drawing.Size(24, 25);
			this.lTemperatureP2.TabIndex = 7;
			this.lTemperatureP2.Text = "+";
			// 
			// lTemperatureE2
			// 
			this.lTemperatureE2.AutoSize = true;
			this.lTemperatureE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureE2.Location = new System.Drawing.Point(244, 16);
			this.lTemperatureE2.Name = "lTemperatureE2";
			this.lTemperatureE2.Size = new System.Drawing.Size(24, 25);
			this.lTemperatureE2.TabIndex = 4;
			this.lTemperatureE2.Text = "2";
			// 
			// lTemperatureD2
			// 
			this.lTemperatureD2.AutoSize = true;
			this.lTemperatureD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureD2.Location = new System.Drawing.Point(127, 40);
			this.lTemperatureD2.Name = "lTemperatureD2";
			this.lTemperatureD2.Size = new System.Drawing.Size(20, 25);
			this.lTemperatureD2.TabIndex = 6;
			this.lTemperatureD2.Text = "*";
			// 
			// lTemperatureX2
			// 
			this.lTemperatureX2.AutoSize = true;
			this.lTemperatureX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureX2.Location = new System.Drawing.Point(153, 35);
			this.lTemperatureX2.Name = "lTemperatureX2";
			this.lTemperatureX2.Size = new System.Drawing.Size(103, 33);
			this.lTemperatureX2.TabIndex = 5;
			this.lTemperatureX2.Text = "###.##";
			// 
			// tbTemperatureD
			// 
			this.tbTemperatureD.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbTemperatureD.Location = new System.Drawing.Point(17, 37);
			this.tbTemperatureD.Name = "tbTemperatureD";
			this.tbTemperatureD.Size = new System.Drawing.Size(104, 31);
			this.tbTemperatureD.TabIndex = 3;
			this.tbTemperatureD.TextChanged += new System.EventHandler(this.tbTemperatureADC_TextChanged);
			// 
			// lTemperatureT1Unit
			// 
			this.lTemperatureT1Unit.AutoSize = true;
			this.lTemperatureT1Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureT1Unit.Location = new System.Drawing.Point(365, 45);
			this.lTemperatureT1Unit.Name = "lTemperatureT1Unit";
			this.lTemperatureT1Unit.Size = new System.Drawing.Size(48, 33);
			this.lTemperatureT1Unit.TabIndex = 5;
			this.lTemperatureT1Unit.Text = "°C";
			// 
			// lTemperatureT1
			// 
			this.lTemperatureT1.AutoSize = true;
			this.lTemperatureT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTemperatureT1.Location = new System.Drawing.Point(246, 45);
			this.lTemperatureT1.Name = "lTemperatureT1";
			this.lTemperatureT1.Size = new System.Drawing.Size(103, 33);
			this.lTemperatureT1.TabIndex = 4;
			this.lTemperatureT1.Text = "###.##";
			// 
			// tbTemperatureADC
			// 
			this.tbTemperatureADC.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbTemperatureADC.Location = new System.Drawing.Point(20, 24);
			this.tbTemperatureADC.Name = "tbTemperatureADC";
			this.tbTemperatureADC.Size = new System.Drawing.Size(104, 31);
			this.tbTemperatureADC.TabIndex = 2;
			this.tbTemperatureADC.TextChanged += new System.EventHandler(this.tbTemperatureADC_TextChanged);
			// 
			// pbTemperatureDefaultFormula
			// 
			this.pbTemperatureDefaultFormula.Image = ((System.Drawing.Image)(resources.GetObject("pbTemperatureDefaultFormula.Image")));
			this.pbTemperatureDefaultFormula.Location = new System.Drawing.Point(6, 40);
			this.pbTemperatureDefaultFormula.Name = "pbTemperatureDefaultFormula";
			this.pbTemperatureDefaultFormula.Size = new System.Drawing.Size(228, 57);
			this.pbTemperatureDefaultFormula.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbTemperatureDefaultFormula.TabIndex = 3;
			this.pbTemperatureDefaultFormula.TabStop = false;
			// 
			// tpHumidity
			// 
			this.tpHumidity.Controls.Add(this.cHumidityCalibrationEnabled);
			this.tpHumidity.Controls.Add(this.gbHumidityCalibration);
			this.tpHumidity.Controls.Add(this.lHumidityDiv);
			this.tpHumidity.Controls.Add(this.lHumidityEQ);
			this.tpHumidity.Controls.Add(this.lHumidityDefaultConversion);
			this.tpHumidity.Controls.Add(this.lhadc);
			this.tpHumidity.Controls.Add(this.lHumidityH1Unit);
			this.tpHumidity.Controls.Add(this.lHumidityH1);
			this.tpHumidity.Controls.Add(this.tbHumidityADC);
			this.tpHumidity.Location = new System.Drawing.Point(4, 22);
			this.tpHumidity.Name = "tpHumidity";
			this.tpHumidity.Padding = new System.Windows.Forms.Padding(3);
			this.tpHumidity.Size = new System.Drawing.Size(879, 220);
			this.tpHumidity.TabIndex = 1;
			this.tpHumidity.Text = "Humidity";
			this.tpHumidity.UseVisualStyleBackColor = true;
			// 
			// cHumidityCalibrationEnabled
			// 
			this.cHumidityCalibrationEnabled.AutoSize = true;
			this.cHumidityCalibrationEnabled.Location = new System.Drawing.Point(9, 114);
			this.cHumidityCalibrationEnabled.Name = "cHumidityCalibrationEnabled";
			this.cHumidityCalibrationEnabled.Size = new System.Drawing.Size(191, 17);
			this.cHumidityCalibrationEnabled.TabIndex = 17;
			this.cHumidityCalibrationEnabled.Text = "Calibration enabled (pr==0 && cr==0)";
			this.cHumidityCalibrationEnabled.UseVisualStyleBackColor = true;
			// 
			// gbHumidityCalibration
			// 
			this.gbHumidityCalibration.Controls.Add(this.lA0);
			this.gbHumidityCalibration.Controls.Add(this.lB0);
			this.gbHumidityCalibration.Controls.Add(this.lC0);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityH2Unit);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityE);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityH2);
			this.gbHumidityCalibration.Controls.Add(this.tbHumidityA0);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityP1);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityD1);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityX1);
			this.gbHumidityCalibration.Controls.Add(this.tbHumidityB0);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityP2);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityE2);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityD2);
			this.gbHumidityCalibration.Controls.Add(this.lHumidityX2);
			this.gbHumidityCalibration.Controls.Add(this.tbHumidityC0);
			this.gbHumidityCalibration.Location = new System.Drawing.Point(3, 114);
			this.gbHumidityCalibration.Name = "gbHumidityCalibration";
			this.gbHumidityCalibration.Size = new System.Drawing.Size(873, 100);
			this.gbHumidityCalibration.TabIndex = 16;
			this.gbHumidityCalibration.TabStop = false;
			// 
			// lA0
			// 
			this.lA0.AutoSize = true;
			this.lA0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lA0.Location = new System.Drawing.Point(564, 71);
			this.lA0.Name = "lA0";
			this.lA0.Size = new System.Drawing.Size(26, 13);
			this.lA0.TabIndex = 17;
			this.lA0.Text = "(A0)";
			// 
			// lB0
			// 
			this.lB0.AutoSize = true;
			this.lB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lB0.Location = new System.Drawing.Point(289, 71);
			this.lB0.Name = "lB0";
			this.lB0.Size = new System.Drawing.Size(26, 13);
			this.lB0.TabIndex = 16;
			this.lB0.Text = "(B0)";
			// 
			// lC0
			// 
			this.lC0.AutoSize = true;
			this.lC0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lC0.Location = new System.Drawing.Point(15, 71);
			this.lC0.Name = "lC0";
			this.lC0.Size = new System.Drawing.Size(26, 13);
			this.lC0.TabIndex = 7;
			this.lC0.Text = "(C0)";
			// 
			// lHumidityH2Unit
			// 
			this.lHumidityH2Unit.AutoSize = true;
			this.lHumidityH2Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityH2Unit.Location = new System.Drawing.Point(800, 35);
			this.lHumidityH2Unit.Name = "lHumidityH2Unit";
			this.lHumidityH2Unit.Size = new System.Drawing.Size(83, 33);
			this.lHumidityH2Unit.TabIndex = 15;
			this.lHumidityH2Unit.Text = "RH%";
			// 
			// lHumidityE
			// 
			this.lHumidityE.AutoSize = true;
			this.lHumidityE.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityE.Location = new System.Drawing.Point(677, 40);
			this.lHumidityE.Name = "lHumidityE";
			this.lHumidityE.Size = new System.Drawing.Size(24, 25);
			this.lHumidityE.TabIndex = 14;
			this.lHumidityE.Text = "=";
			// 
			// lHumidityH2
			// 
			this.lHumidityH2.AutoSize = true;
			this.lHumidityH2.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityH2.Location = new System.Drawing.Point(707, 35);
			this.lHumidityH2.Name = "lHumidityH2";
			this.lHumidityH2.Size = new System.Drawing.Size(87, 33);
			this.lHumidityH2.TabIndex = 13;
			this.lHumidityH2.Text = "###.#";
			// 
			// tbHumidityA0
			// 
			this.tbHumidityA0.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbHumidityA0.Location = new System.Drawing.Point(567, 37);
			this.tbHumidityA0.Name = "tbHumidityA0";
			this.tbHumidityA0.Size = new System.Drawing.Size(104, 31);
			this.tbHumidityA0.TabIndex = 12;
			this.tbHumidityA0.TextChanged += new System.EventHandler(this.tbHumidityADC_TextChanged);
			// 
			// lHumidityP1
			// 
			this.lHumidityP1.AutoSize = true;
			this.lHumidityP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityP1.Location = new System.Drawing.Point(537, 40);
			this.lHumidityP1.Name = "lHumidityP1";
			this.lHumidityP1.Size = new System.Drawing.Size(24, 25);
			this.lHumidityP1.TabIndex = 11;
			this.lHumidityP1.Text = "+";
			// 
			// lHumidityD1
			// 
			this.lHumidityD1.AutoSize = true;
			this.lHumidityD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityD1.Location = new System.Drawing.Point(402, 40);
			this.lHumidityD1.Name = "lHumidityD1";
			this.lHumidityD1.Size = new System.Drawing.Size(20, 25);
			this.lHumidityD1.TabIndex = 10;
			this.lHumidityD1.Text = "*";
			// 
			// lHumidityX1
			// 
			this.lHumidityX1.AutoSize = true;
			this.lHumidityX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityX1.Location = new System.Drawing.Point(428, 35);
			this.lHumidityX1.Name = "lHumidityX1";
			this.lHumidityX1.Size = new System.Drawing.Size(103, 33);
			this.lHumidityX1.TabIndex = 9;
			this.lHumidityX1.Text = "###.##";
			// 
			// tbHumidityB0
			// 
			this.tbHumidityB0.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbHumidityB0.Location = new System.Drawing.Point(292, 37);
			this.tbHumidityB0.Name = "tbHumidityB0";
			this.tbHumidityB0.Size = new System.Drawing.Size(104, 31);
			this.tbHumidityB0.TabIndex = 8;
			this.tbHumidityB0.TextChanged += new System.EventHandler(this.tbHumidityADC_TextChanged);
			// 
			// lHumidityP2
			// 
			this.lHumidityP2.AutoSize = true;
			this.lHumidityP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityP2.Location = new System.Drawing.Point(262, 40);
			this.lHumidityP2.Name = "lHumidityP2";
			this.lHumidityP2.Size = new System.Drawing.Size(24, 25);
			this.lHumidityP2.TabIndex = 7;
			this.lHumidityP2.Text = "+";
			// 
			// lHumidityE2
			// 
			this.lHumidityE2.AutoSize = true;
			this.lHumidityE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityE2.Location = new System.Drawing.Point(244, 16);
			this.lHumidityE2.Name = "lHumidityE2";
			this.lHumidityE2.Size = new System.Drawing.Size(24, 25);
			this.lHumidityE2.TabIndex = 4;
			this.lHumidityE2.Text = "2";
			// 
			// lHumidityD2
			// 
			this.lHumidityD2.AutoSize = true;
			this.lHumidityD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityD2.Location = new System.Drawing.Point(127, 40);
			this.lHumidityD2.Name = "lHumidityD2";
			this.lHumidityD2.Size = new System.Drawing.Size(20, 25);
			this.lHumidityD2.TabIndex = 6;
			this.lHumidityD2.Text = "*";
			// 
			// lHumidityX2
			// 
			this.lHumidityX2.AutoSize = true;
			this.lHumidityX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityX2.Location = new System.Drawing.Point(153, 35);
			this.lHumidityX2.Name = "lHumidityX2";
			this.lHumidityX2.Size = new System.Drawing.Size(103, 33);
			this.lHumidityX2.TabIndex = 5;
			this.lHumidityX2.Text = "###.##";
			// 
			// tbHumidityC0
			// 
			this.tbHumidityC0.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbHumidityC0.Location = new System.Drawing.Point(17, 37);
			this.tbHumidityC0.Name = "tbHumidityC0";
			this.tbHumidityC0.Size = new System.Drawing.Size(104, 31);
			this.tbHumidityC0.TabIndex = 3;
			this.tbHumidityC0.TextChanged += new System.EventHandler(this.tbHumidityADC_TextChanged);
			// 
			// lHumidityDiv
			// 
			this.lHumidityDiv.AutoSize = true;
			this.lHumidityDiv.Location = new System.Drawing.Point(18, 61);
			this.lHumidityDiv.Name = "lHumidityDiv";
			this.lHumidityDiv.Size = new System.Drawing.Size(106, 13);
			this.lHumidityDiv.TabIndex = 15;
			this.lHumidityDiv.Text = "---------------------------------";
			// 
			// lHumidityEQ
			// 
			this.lHumidityEQ.AutoSize = true;
			this.lHumidityEQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityEQ.Location = new System.Drawing.Point(188, 45);
			this.lHumidityEQ.Name = "lHumidityEQ";
			this.lHumidityEQ.Size = new System.Drawing.Size(32, 33);
			this.lHumidityEQ.TabIndex = 14;
			this.lHumidityEQ.Text = "=";
			// 
			// lHumidityDefaultConversion
			// 
			this.lHumidityDefaultConversion.AutoSize = true;
			this.lHumidityDefaultConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityDefaultConversion.Location = new System.Drawing.Point(21, 72);
			this.lHumidityDefaultConversion.Name = "lHumidityDefaultConversion";
			this.lHumidityDefaultConversion.Size = new System.Drawing.Size(103, 33);
			this.lHumidityDefaultConversion.TabIndex = 13;
			this.lHumidityDefaultConversion.Text = "163.84";
			// 
			// lhadc
			// 
			this.lhadc.AutoSize = true;
			this.lhadc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lhadc.Location = new System.Drawing.Point(24, 8);
			this.lhadc.Name = "lhadc";
			this.lhadc.Size = new System.Drawing.Size(29, 13);
			this.lhadc.TabIndex = 12;
			this.lhadc.Text = "ADC";
			// 
			// lHumidityH1Unit
			// 
			this.lHumidityH1Unit.AutoSize = true;
			this.lHumidityH1Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityH1Unit.Location = new System.Drawing.Point(365, 45);
			this.lHumidityH1Unit.Name = "lHumidityH1Unit";
			this.lHumidityH1Unit.Size = new System.Drawing.Size(83, 33);
			this.lHumidityH1Unit.TabIndex = 11;
			this.lHumidityH1Unit.Text = "RH%";
			// 
			// lHumidityH1
			// 
			this.lHumidityH1.AutoSize = true;
			this.lHumidityH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lHumidityH1.Location = new System.Drawing.Point(246, 45);
			this.lHumidityH1.Name = "lHumidityH1";
			this.lHumidityH1.Size = new System.Drawing.Size(103, 33);
			this.lHumidityH1.TabIndex = 10;
			this.lHumidityH1.Text = "###.##";
			// 
			// tbHumidityADC
			// 
			this.tbHumidityADC.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbHumidityADC.Location = new System.Drawing.Point(20, 24);
			this.tbHumidityADC.Name = "tbHumidityADC";
			this.tbHumidityADC.Size = new System.Drawing.Size(104, 31);
			this.tbHumidityADC.TabIndex = 9;
			this.tbHumidityADC.TextChanged += new System.EventHandler(this.tbHumidityADC_TextChanged);
			// 
			// ucRHTempCalibration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tcCalibrations);
			this.Name = "ucRHTempCalibration";
			this.Size = new System.Drawing.Size(887, 246);
			this.tcCalibrations.ResumeLayout(false);
			this.tpTemperature.ResumeLayout(false);
			this.tpTemperature.PerformLayout();
			this.gbTemperatureCalibration.ResumeLayout(false);
			this.gbTemperatureCalibration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbTemperatureDefaultFormula)).EndInit();
			this.tpHumidity.ResumeLayout(false);
			this.tpHumidity.PerformLayout();
			this.gbHumidityCalibration.ResumeLayout(false);
			this.gbHumidityCalibration.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TabControl tcCalibrations;
		private System.Windows.Forms.TabPage tpTemperature;
		private System.Windows.Forms.TextBox tbTemperatureADC;
		private System.Windows.Forms.CheckBox cTemperatureCalibrationEnabled;
		private System.Windows.Forms.TabPage tpHumidity;
		private System.Windows.Forms.PictureBox pbTemperatureDefaultFormula;
		private System.Windows.Forms.Label lTemperatureT1Unit;
		private System.Windows.Forms.Label lTemperatureT1;
		private System.Windows.Forms.GroupBox gbTemperatureCalibration;
		private System.Windows.Forms.TextBox tbTemperatureD;
		private System.Windows.Forms.Label lTemperatureD1;
		private System.Windows.Forms.Label lTemperatureX1;
		private System.Windows.Forms.TextBox tbTemperatureC;
		private System.Windows.Forms.Label lTemperatureP2;
		private System.Windows.Forms.Label lTemperatureE2;
		private System.Windows.Forms.Label lTemperatureD2;
		private System.Windows.Forms.Label lTemperatureX2;
		private System.Windows.Forms.TextBox tbTemperatureB;
		private System.Windows.Forms.Label lTemperatureP1;
		private System.Windows.Forms.Label lTemperatureT2Unit;
		private System.Windows.Forms.Label lTemperatureE;
		private System.Windows.Forms.Label lTemperatureT2;
		private System.Windows.Forms.Label lntcc;
		private System.Windows.Forms.Label lntcb;
		private System.Windows.Forms.Label lntca;
		private System.Windows.Forms.Label ltadc;
		private System.Windows.Forms.Label lhadc;
		private System.Windows.Forms.Label lHumidityH1Unit;
		private System.Windows.Forms.Label lHumidityH1;
		private System.Windows.Forms.TextBox tbHumidityADC;
		private System.Windows.Forms.Label lHumidityDiv;
		private System.Windows.Forms.Label lHumidityEQ;
		private System.Windows.Forms.Label lHumidityDefaultConversion;
		private System.Windows.Forms.GroupBox gbHumidityCalibration;
		private System.Windows.Forms.Label lA0;
		private System.Windows.Forms.Label lB0;
		private System.Windows.Forms.Label lC0;
		private System.Windows.Forms.Label lHumidityH2Unit;
		private System.Windows.Forms.Label lHumidityE;
		private System.Windows.Forms.Label lHumidityH2;
		private System.Windows.Forms.TextBox tbHumidityA0;
		private System.Windows.Forms.Label lHumidityP1;
		private System.Windows.Forms.Label lHumidityD1;
		private System.Windows.Forms.Label lHumidityX1;
		private System.Windows.Forms.TextBox tbHumidityB0;
		private System.Windows.Forms.Label lHumidityP2;
		private System.Windows.Forms.Label lHumidityE2;
		private System.Windows.Forms.Label lHumidityD2;
		private System.Windows.Forms.Label lHumidityX2;
		private System.Windows.Forms.TextBox tbHumidityC0;
		private System.Windows.Forms.CheckBox cHumidityCalibrationEnabled;
	}
}
