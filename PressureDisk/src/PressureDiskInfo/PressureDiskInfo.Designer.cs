namespace PressureDiskInfo
{
	partial class PressureDiskInfo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureDiskInfo));
			this.lCalibrationV = new System.Windows.Forms.Label();
			this.lCalibrationL = new System.Windows.Forms.Label();
			this.lSerialV = new System.Windows.Forms.Label();
			this.lSerialL = new System.Windows.Forms.Label();
			this.lStepD = new System.Windows.Forms.Label();
			this.lTotalAcqV = new System.Windows.Forms.Label();
			this.lTotalAcqL = new System.Windows.Forms.Label();
			this.lMissionStepV = new System.Windows.Forms.Label();
			this.lMissionStepL = new System.Windows.Forms.Label();
			this.lMissionStartV = new System.Windows.Forms.Label();
			this.lMissionStartL = new System.Windows.Forms.Label();
			this.lLengthD = new System.Windows.Forms.Label();
			this.lMissionLengthV = new System.Windows.Forms.Label();
			this.lMissionLengthL = new System.Windows.Forms.Label();
			this.lExpiryWarning = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lCalibrationV
			// 
			resources.ApplyResources(this.lCalibrationV, "lCalibrationV");
			this.lCalibrationV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
			this.lCalibrationV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lCalibrationV.Name = "lCalibrationV";
			// 
			// lCalibrationL
			// 
			resources.ApplyResources(this.lCalibrationL, "lCalibrationL");
			this.lCalibrationL.Name = "lCalibrationL";
			// 
			// lSerialV
			// 
			resources.ApplyResources(this.lSerialV, "lSerialV");
			this.lSerialV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
			this.lSerialV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lSerialV.Name = "lSerialV";
			// 
			// lSerialL
			// 
			resources.ApplyResources(this.lSerialL, "lSerialL");
			this.lSerialL.Name = "lSerialL";
			// 
			// lStepD
			// 
			resources.ApplyResources(this.lStepD, "lStepD");
			this.lStepD.Name = "lStepD";
			// 
			// lTotalAcqV
			// 
			resources.ApplyResources(this.lTotalAcqV, "lTotalAcqV");
			this.lTotalAcqV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
			this.lTotalAcqV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lTotalAcqV.Name = "lTotalAcqV";
			// 
			// lTotalAcqL
			// 
			resources.ApplyResources(this.lTotalAcqL, "lTotalAcqL");
			this.lTotalAcqL.Name = "lTotalAcqL";
			// 
			// lMissionStepV
			// 
			resources.ApplyResources(this.lMissionStepV, "lMissionStepV");
			this.lMissionStepV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
			this.lMissionStepV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lMissionStepV.Name = "lMissionStepV";
			// 
			// lMissionStepL
			// 
			resources.ApplyResources(this.lMissionStepL, "lMissionStepL");
			this.lMissionStepL.Name = "lMissionStepL";
			// 
			// lMissionStartV
			// 
			resources.ApplyResources(this.lMissionStartV, "lMissionStartV");
			this.lMissionStartV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
			this.lMissionStartV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lMissionStartV.Name = "lMissionStartV";
			// 
			// lMissionStartL
			// 
			resources.ApplyResources(this.lMissionStartL, "lMissionStartL");
			this.lMissionStartL.Name = "lMissionStartL";
			// 
			// lLengthD
			// 
			resources.ApplyResources(this.lLengthD, "lLengthD");
			this.lLengthD.Name = "lLengthD";
			// 
			// lMissionLengthV
			// 
			resources.ApplyResources(this.lMissionLengthV, "lMissionLengthV");
			this.lMissionLengthV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(243)))), ((int)(((byte)(242)))));
			this.lMissionLengthV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lMissionLengthV.Name = "lMissionLengthV";
			// 
			// lMissionLengthL
			// 
			resources.ApplyResources(this.lMissionLengthL, "lMissionLengthL");
			this.lMissionLengthL.Name = "lMissionLengthL";
			// 
			// lExpiryWarning
			// 
			resources.ApplyResources(this.lExpiryWarning, "lExpiryWarning");
			this.lExpiryWarning.ForeColor = System.Drawing.Color.Red;
			this.lExpiryWarning.Name = "lExpiryWarning";
			// 
			// PressureDiskInfo
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lExpiryWarning);
			this.Controls.Add(this.lLengthD);
			this.Controls.Add(this.lMissionLengthV);
			this.Controls.Add(this.lMissionLengthL);
			this.Controls.Add(this.lStepD);
			this.Controls.Add(this.lTotalAcqV);
			this.Controls.Add(this.lTotalAcqL);
			this.Controls.Add(this.lMissionStepV);
			this.Controls.Add(this.lMissionStepL);
			this.Controls.Add(this.lMissionStartV);
			this.Controls.Add(this.lMissionStartL);
			this.Controls.Add(this.lCalibrationV);
			this.Controls.Add(this.lCalibrationL);
			this.Controls.Add(this.lSerialV);
			this.Controls.Add(this.lSerialL);
			this.Name = "PressureDiskInfo";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lCalibrationV;
		private System.Windows.Forms.Label lCalibrationL;
		private System.Windows.Forms.Label lSerialV;
		private System.Windows.Forms.Label lSerialL;
		private System.Windows.Forms.Label lStepD;
		private System.Windows.Forms.Label lTotalAcqV;
		private System.Windows.Forms.Label lTotalAcqL;
		private System.Windows.Forms.Label lMissionStepV;
		private System.Windows.Forms.Label lMissionStepL;
		private System.Windows.Forms.Label lMissionStartV;
		private System.Windows.Forms.Label lMissionStartL;
		private System.Windows.Forms.Label lLengthD;
		private System.Windows.Forms.Label lMissionLengthV;
		private System.Windows.Forms.Label lMissionLengthL;
		private System.Windows.Forms.Label lExpiryWarning;
	}
}
