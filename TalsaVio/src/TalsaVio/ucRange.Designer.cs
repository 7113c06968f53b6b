namespace TalsaVio
{
    partial class ucRange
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRange));
            this.lMinimum = new System.Windows.Forms.Label();
            this.tbMinimum = new System.Windows.Forms.TextBox();
            this.tbMaximum = new System.Windows.Forms.TextBox();
            this.lMaximum = new System.Windows.Forms.Label();
            this.epError = new System.Windows.Forms.ErrorProvider(this.components);
            this.lUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
            this.SuspendLayout();
            // 
            // lMinimum
            // 
            resources.ApplyResources(this.lMinimum, "lMinimum");
            this.epError.SetError(this.lMinimum, resources.GetString("lMinimum.Error"));
            this.epError.SetIconAlignment(this.lMinimum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lMinimum.IconAlignment"))));
            this.epError.SetIconPadding(this.lMinimum, ((int)(resources.GetObject("lMinimum.IconPadding"))));
            this.lMinimum.Name = "lMinimum";
            // 
            // tbMinimum
            // 
            resources.ApplyResources(this.tbMinimum, "tbMinimum");
            this.epError.SetError(this.tbMinimum, resources.GetString("tbMinimum.Error"));
            this.epError.SetIconAlignment(this.tbMinimum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbMinimum.IconAlignment"))));
            this.epError.SetIconPadding(this.tbMinimum, ((int)(resources.GetObject("tbMinimum.IconPadding"))));
            this.tbMinimum.Name = "tbMinimum";
            // 
            // tbMaximum
            // 
            resources.ApplyResources(this.tbMaximum, "tbMaximum");
            this.epError.SetError(this.tbMaximum, resources.GetString("tbMaximum.Error"));
            this.epError.SetIconAlignment(this.tbMaximum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbMaximum.IconAlignment"))));
            this.epError.SetIconPadding(this.tbMaximum, ((int)(resources.GetObject("tbMaximum.IconPadding"))));
            this.tbMaximum.Name = "tbMaximum";
            // 
            // lMaximum
            // 
            resources.ApplyResources(this.lMaximum, "lMaximum");
            this.epError.SetError(this.lMaximum, resources.GetString("lMaximum.Error"));
            this.epError.SetIconAlignment(this.lMaximum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lMaximum.IconAlignment"))));
            this.epError.SetIconPadding(this.lMaximum, ((int)(resources.GetObject("lMaximum.IconPadding"))));
            this.lMaximum.Name = "lMaximum";
            // 
            // epError
            // 
            this.epError.ContainerControl = this;
            resources.ApplyResources(this.epError, "epError");
            // 
            // lUnit
            // 
            resources.ApplyResources(this.lUnit, "lUnit");
            this.epError.SetError(this.lUnit, resources.GetString("lUnit.Error"));
            this.epError.SetIconAlignment(this.lUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lUnit.IconAlignment"))));
            this.epError.SetIconPadding(this.lUnit, ((int)(resources.GetObject("lUnit.IconPadding"))));
            this.lUnit.Name = "lUnit";
            // 
            // ucRange
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lUnit);
            this.Controls.Add(this.tbMaximum);
            this.Controls.Add(this.lMaximum);
            this.Controls.Add(this.tbMinimum);
            this.Controls.Add(this.lMinimum);
            this.epError.SetError(this, resources.GetString("$this.Error"));
            this.epError.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.epError.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "ucRange";
            ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lMinimum;
        private System.Windows.Forms.TextBox tbMinimum;
        private System.Windows.Forms.TextBox tbMaximum;
        private System.Windows.Forms.Label lMaximum;
        private System.Windows.Forms.ErrorProvider epError;
        private System.Windows.Forms.Label lUnit;
    }
}
