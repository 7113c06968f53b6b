namespace TalsaVio
{
    partial class ucTalsaVio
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
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.bDelete = new System.Windows.Forms.Button();
            this.bAdd = new System.Windows.Forms.Button();
            this.ucCalibration1 = new ucCalibration();
            this.ucTalsaVioViewer1 = new ucTalsaVioViewer();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.ucTalsaVioViewer1);
            this.scMain.Panel1.Controls.Add(this.bDelete);
            this.scMain.Panel1.Controls.Add(this.bAdd);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.ucCalibration1);
            this.scMain.Size = new System.Drawing.Size(1495, 644);
            this.scMain.SplitterDistance = 378;
            this.scMain.TabIndex = 1;
            // 
            // bDelete
            // 
            this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDelete.Location = new System.Drawing.Point(300, 618);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(75, 23);
            this.bDelete.TabIndex = 2;
            this.bDelete.Text = "Delete";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Visible = false;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bAdd
            // 
            this.bAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bAdd.Location = new System.Drawing.Point(3, 618);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(75, 23);
            this.bAdd.TabIndex = 1;
            this.bAdd.Text = "Add";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Visible = false;
            // 
            // ucCalibration1
            // 
            this.ucCalibration1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucCalibration1.Location = new System.Drawing.Point(3, 3);
            this.ucCalibration1.Name = "ucCalibration1";
            this.ucCalibration1.Size = new System.Drawing.Size(1105, 638);
            this.ucCalibration1.TabIndex = 0;
            this.ucCalibration1.Visible = false;
            // 
            // ucTalsaVioViewer1
            // 
            this.ucTalsaVioViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTalsaVioViewer1.Location = new System.Drawing.Point(3, 3);
            this.ucTalsaVioViewer1.Name = "ucTalsaVioViewer1";
            this.ucTalsaVioViewer1.Size = new System.Drawing.Size(372, 609);
            this.ucTalsaVioViewer1.TabIndex = 3;
            this.ucTalsaVioViewer1.AfterSelect += new ucTalsaVioViewer.AfterSelectHandler(this.ucTalsaVioViewer1_AfterSelect);
            // 
            // ucTalsaVio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scMain);
            this.Name = "ucTalsaVio";
            this.Size = new System.Drawing.Size(1495, 644);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer scMain;
        private ucCalibration ucCalibration1;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.Button bAdd;
        private ucTalsaVioViewer ucTalsaVioViewer1;
    }
}
