namespace TalsaVio
{
    partial class ucTalsaVioViewer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTalsaVioViewer));
            this.bImport = new System.Windows.Forms.Button();
            this.bExport = new System.Windows.Forms.Button();
            this.tvTalsaVio = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // bImport
            // 
            resources.ApplyResources(this.bImport, "bImport");
            this.bImport.Name = "bImport";
            this.bImport.UseVisualStyleBackColor = true;
            this.bImport.Click += new System.EventHandler(this.bImport_Click);
            // 
            // bExport
            // 
            resources.ApplyResources(this.bExport, "bExport");
            this.bExport.Name = "bExport";
            this.bExport.UseVisualStyleBackColor = true;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // tvTalsaVio
            // 
            resources.ApplyResources(this.tvTalsaVio, "tvTalsaVio");
            this.tvTalsaVio.Name = "tvTalsaVio";
            this.tvTalsaVio.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTalsaVio_AfterSelect);
            // 
            // ucTalsaVioViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvTalsaVio);
            this.Controls.Add(this.bExport);
            this.Controls.Add(this.bImport);
            this.Name = "ucTalsaVioViewer";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button bImport;
        private System.Windows.Forms.Button bExport;
        private System.Windows.Forms.TreeView tvTalsaVio;
    }
}
