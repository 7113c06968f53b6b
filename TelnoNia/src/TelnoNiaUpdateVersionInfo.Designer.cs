namespace TelnoNia
{
    partial class TelnoNiaUpdateVersionInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelnoNiaUpdateVersionInfo));
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.gbTelnoNiaUpdateVersionInfo = new System.Windows.Forms.GroupBox();
            this.tbTelnoNiaUpdateReleaseNoteValue = new System.Windows.Forms.TextBox();
            this.lTelnoNiaUpdateReleaseNoteTitle = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateSizeValue = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateVersionValue = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateSizeTitle = new System.Windows.Forms.Label();
            this.lTelnoNiaUpdateVersionTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.gbTelnoNiaUpdateVersionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // gbTelnoNiaUpdateVersionInfo
            // 
            resources.ApplyResources(this.gbTelnoNiaUpdateVersionInfo, "gbTelnoNiaUpdateVersionInfo");
            this.gbTelnoNiaUpdateVersionInfo.Controls.Add(this.tbTelnoNiaUpdateReleaseNoteValue);
            this.gbTelnoNiaUpdateVersionInfo.Controls.Add(this.lTelnoNiaUpdateReleaseNoteTitle);
            this.gbTelnoNiaUpdateVersionInfo.Name = "gbTelnoNiaUpdateVersionInfo";
            this.gbTelnoNiaUpdateVersionInfo.TabStop = false;
            // 
            // tbTelnoNiaUpdateReleaseNoteValue
            // 
            resources.ApplyResources(this.tbTelnoNiaUpdateReleaseNoteValue, "tbTelnoNiaUpdateReleaseNoteValue");
            this.tbTelnoNiaUpdateReleaseNoteValue.Name = "tbTelnoNiaUpdateReleaseNoteValue";
            this.tbTelnoNiaUpdateReleaseNoteValue.ReadOnly = true;
            // 
            // lTelnoNiaUpdateReleaseNoteTitle
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateReleaseNoteTitle, "lTelnoNiaUpdateReleaseNoteTitle");
            this.lTelnoNiaUpdateReleaseNoteTitle.Name = "lTelnoNiaUpdateReleaseNoteTitle";
            // 
            // lTelnoNiaUpdateSizeValue
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateSizeValue, "lTelnoNiaUpdateSizeValue");
            this.lTelnoNiaUpdateSizeValue.Name = "lTelnoNiaUpdateSizeValue";
            // 
            // lTelnoNiaUpdateVersionValue
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateVersionValue, "lTelnoNiaUpdateVersionValue");
            this.lTelnoNiaUpdateVersionValue.Name = "lTelnoNiaUpdateVersionValue";
            // 
            // lTelnoNiaUpdateSizeTitle
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateSizeTitle, "lTelnoNiaUpdateSizeTitle");
            this.lTelnoNiaUpdateSizeTitle.Name = "lTelnoNiaUpdateSizeTitle";
            // 
            // lTelnoNiaUpdateVersionTitle
            // 
            resources.ApplyResources(this.lTelnoNiaUpdateVersionTitle, "lTelnoNiaUpdateVersionTitle");
            this.lTelnoNiaUpdateVersionTitle.Name = "lTelnoNiaUpdateVersionTitle";
            // 
            // TelnoNiaUpdateVersionInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lTelnoNiaUpdateSizeValue);
            this.Controls.Add(this.lTelnoNiaUpdateVersionTitle);
            this.Controls.Add(this.lTelnoNiaUpdateSizeTitle);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lTelnoNiaUpdateVersionValue);
            this.Controls.Add(this.gbTelnoNiaUpdateVersionInfo);
            this.Name = "TelnoNiaUpdateVersionInfo";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.gbTelnoNiaUpdateVersionInfo.ResumeLayout(false);
            this.gbTelnoNiaUpdateVersionInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.GroupBox gbTelnoNiaUpdateVersionInfo;
        private System.Windows.Forms.TextBox tbTelnoNiaUpdateReleaseNoteValue;
        private System.Windows.Forms.Label lTelnoNiaUpdateReleaseNoteTitle;
        private System.Windows.Forms.Label lTelnoNiaUpdateSizeValue;
        private System.Windows.Forms.Label lTelnoNiaUpdateSizeTitle;
        private System.Windows.Forms.Label lTelnoNiaUpdateVersionValue;
        private System.Windows.Forms.Label lTelnoNiaUpdateVersionTitle;
    }
}
