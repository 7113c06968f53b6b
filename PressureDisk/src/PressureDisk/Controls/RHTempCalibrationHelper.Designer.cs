namespace PressureDisk.Controls
{
    partial class RHTempCalibrationHelper
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucRHTempCalibration1 = new global::PressureDisk.Controls.ucRHTempCalibration();
            this.SuspendLayout();
            // 
            // ucRHTempCalibration1
            // 
            this.ucRHTempCalibration1.Location = new System.Drawing.Point(12, 4);
            this.ucRHTempCalibration1.Name = "ucRHTempCalibration1";
            this.ucRHTempCalibration1.Size = new System.Drawing.Size(913, 246);
            this.ucRHTempCalibration1.TabIndex = 0;
            // 
            // RHTempCalibrationHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 305);
            this.Controls.Add(this.ucRHTempCalibration1);
            this.Name = "RHTempCalibrationHelper";
            this.Text = "RHTempCalibrationHelper";
            this.ResumeLayout(false);

        }

        #endregion

        private ucRHTempCalibration ucRHTempCalibration1;
    }
}
