namespace TalsaVio
{
    using static global::TalsaVio.TalsaVio;
    using static global::TalsaVio.TalsaVio.Calibration;
    partial class ucCalibration
    {
        /// <summary> 
        /// Feilds designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberano le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.lSerial = new System.Windows.Forms.Label();
            this.tbSerial = new System.Windows.Forms.TextBox();
            this.lWhen = new System.Windows.Forms.Label();
            this.dtpWhen = new System.Windows.Forms.DateTimePicker();
            this.tbMode = new System.Windows.Forms.TextBox();
            this.lMode = new System.Windows.Forms.Label();
            this.gbReferenceInstrument = new System.Windows.Forms.GroupBox();
            this.cmsReference = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiReferenceLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiReferenceSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReferenceLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReferenceClear = new System.Windows.Forms.ToolStripMenuItem();
            this.gbInstrument = new System.Windows.Forms.GroupBox();
            this.cmsInstrument = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiInstrumentLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInstrumentSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInstrumentLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInstrumentClear = new System.Windows.Forms.ToolStripMenuItem();
            this.gbOperator = new System.Windows.Forms.GroupBox();
            this.cmsOperator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOperatorLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOperatorSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOperatorLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOperatorClear = new System.Windows.Forms.ToolStripMenuItem();
            this.ucLinearization1 = new global::TalsaVio.ucLinearization();
            this.ucCYNENIAOperator1 = new RalriLix.ucRalriLixOperator();
            this.ucCYNENIAInstrument1 = new RalriLix.ucRalriLixInstrument();
            this.ucCYNENIAReference1 = new RalriLix.ucRalriLixReference();
            this.gbReferenceInstrument.SuspendLayout();
            this.cmsReference.SuspendLayout();
            this.gbInstrument.SuspendLayout();
            this.cmsInstrument.SuspendLayout();
            this.gbOperator.SuspendLayout();
            this.cmsOperator.SuspendLayout();
            this.SuspendLayout();
            // 
            // lSerial
            // 
            this.lSerial.AutoSize = true;
            this.lSerial.Location = new System.Drawing.Point(3, 6);
            this.lSerial.Name = "lSerial";
            this.lSerial.Size = new System.Drawing.Size(33, 13);
            this.lSerial.TabIndex = 0;
            this.lSerial.Text = "Serial";
            // 
            // tbSerial
            // 
            this.tbSerial.Location = new System.Drawing.Point(63, 3);
            this.tbSerial.Name = "tbSerial";
            this.tbSerial.ReadOnly = true;
            this.tbSerial.Size = new System.Drawing.Size(111, 20);
            this.tbSerial.TabIndex = 1;
            // 
            // lWhen
            // 
            this.lWhen.AutoSize = true;
            this.lWhen.Location = new System.Drawing.Point(180, 6);
            this.lWhen.Name = "lWhen";
            this.lWhen.Size = new System.Drawing.Size(65, 13);
            this.lWhen.TabIndex = 2;
            this.lWhen.Text = "Date && Time";
            // 
            // dtpWhen
            // 
            this.dtpWhen.Enabled = false;
            this.dtpWhen.Location = new System.Drawing.Point(256, 3);
            this.dtpWhen.Name = "dtpWhen";
            this.dtpWhen.Size = new System.Drawing.Size(200, 20);
            this.dtpWhen.TabIndex = 3;
            // 
            // tbMode
            // 
            this.tbMode.Location = new System.Drawing.Point(508, 3);
            this.tbMode.Name = "tbMode";
            this.tbMode.ReadOnly = true;
            this.tbMode.Size = new System.Drawing.Size(111, 20);
            this.tbMode.TabIndex = 5;
            // 
            // lMode
            // 
            this.lMode.AutoSize = true;
            this.lMode.Location = new System.Drawing.Point(460, 6);
            this.lMode.Name = "lMode";
            this.lMode.Size = new System.Drawing.Size(34, 13);
            this.lMode.TabIndex = 4;
            this.lMode.Text = "Mode";
            // 
            // gbReferenceInstrument
            // 
            this.gbReferenceInstrument.Controls.Add(this.ucCYNENIAReference1);
            this.gbReferenceInstrument.Location = new System.Drawing.Point(372, 31);
            this.gbReferenceInstrument.Name = "gbReferenceInstrument";
            this.gbReferenceInstrument.Size = new System.Drawing.Size(353, 236);
            this.gbReferenceInstrument.TabIndex = 7;
            this.gbReferenceInstrument.TabStop = false;
            this.gbReferenceInstrument.Text = "Reference";
            // 
            // cmsReference
            //
            this.cmsReference.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsReference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiReferenceLibrary,
            this.toolStripMenuItem2,
            this.tsmiReferenceSave,
            this.tsmiReferenceLoad,
            this.tsmiReferenceClear});
            this.cmsReference.Name = "cmsReference";
            this.cmsReference.ShowImageMargin = false;
            this.cmsReference.Size = new System.Drawing.Size(86, 98);
            // 
            // tsmiReferenceLibrary
            // 
            this.tsmiReferenceLibrary.Name = "tsmiReferenceLibrary";
            this.tsmiReferenceLibrary.Size = new System.Drawing.Size(85, 22);
            this.tsmiReferenceLibrary.Text = "&Library";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(82, 6);
            // 
            // tsmiReferenceSave
            // 
            this.tsmiReferenceSave.Name = "tsmiReferenceSave";
            this.tsmiReferenceSave.Size = new System.Drawing.Size(85, 22);
            this.tsmiReferenceSave.Text = "&Save";
            this.tsmiReferenceSave.Click += new System.EventHandler(this.tsmiReferenceSave_Click);
            // 
            // tsmiReferenceLoad
            // 
            this.tsmiReferenceLoad.Name = "tsmiReferenceLoad";
            this.tsmiReferenceLoad.Size = new System.Drawing.Size(85, 22);
            this.tsmiReferenceLoad.Text = "L&oad";
            this.tsmiReferenceLoad.Click += new System.EventHandler(this.tsmiReferenceLoad_Click);
            // 
            // tsmiReferenceClear
            // 
            this.tsmiReferenceClear.Name = "tsmiReferenceClear";
            this.tsmiReferenceClear.Size = new System.Drawing.Size(85, 22);
            this.tsmiReferenceClear.Text = "&Clear";
            this.tsmiReferenceClear.Click += new System.EventHandler(this.tsmiReferenceClear_Click);
            // 
            // gbInstrument
            // 
            this.gbInstrument.Controls.Add(this.ucCYNENIAInstrument1);
            this.gbInstrument.Location = new System.Drawing.Point(6, 31);
            this.gbInstrument.Margin = new System.Windows.Forms.Padding(2);
            this.gbInstrument.Name = "gbInstrument";
            this.gbInstrument.Padding = new System.Windows.Forms.Padding(2);
            this.gbInstrument.Size = new System.Drawing.Size(361, 196);
            this.gbInstrument.TabIndex = 8;
            this.gbInstrument.TabStop = false;
            this.gbInstrument.Text = "Instrument";
            // 
            // cmsInstrument
            //
            this.cmsInstrument.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsInstrument.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInstrumentLibrary,
            this.toolStripMenuItem1,
            this.tsmiInstrumentSave,
            this.tsmiInstrumentLoad,
            this.tsmiInstrumentClear});
            this.cmsInstrument.Name = "cmsInstrument";
            this.cmsInstrument.ShowImageMargin = false;
            this.cmsInstrument.Size = new System.Drawing.Size(86, 98);
            // 
            // tsmiInstrumentLibrary
            // 
            this.tsmiInstrumentLibrary.Name = "tsmiInstrumentLibrary";
            this.tsmiInstrumentLibrary.Size = new System.Drawing.Size(85, 22);
            this.tsmiInstrumentLibrary.Text = "&Library";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(82, 6);
            // 
            // tsmiInstrumentSave
            // 
            this.tsmiInstrumentSave.Name = "tsmiInstrumentSave";
            this.tsmiInstrumentSave.Size = new System.Drawing.Size(85, 22);
            this.tsmiInstrumentSave.Text = "&Save";
            this.tsmiInstrumentSave.Click += new System.EventHandler(this.tsmiInstrumentSave_Click);
            // 
            // tsmiInstrumentLoad
            // 
            this.tsmiInstrumentLoad.Name = "tsmiInstrumentLoad";
            this.tsmiInstrumentLoad.Size = new System.Drawing.Size(85, 22);
            this.tsmiInstrumentLoad.Text = "L&oad";
            this.tsmiInstrumentLoad.Click += new System.EventHandler(this.tsmiInstrumentLoad_Click);
            // 
            // tsmiInstrumentClear
            // 
            this.tsmiInstrumentClear.Name = "tsmiInstrumentClear";
            this.tsmiInstrumentClear.Size = new System.Drawing.Size(85, 22);
            this.tsmiInstrumentClear.Text = "&Clear";
            this.tsmiInstrumentClear.Click += new System.EventHandler(this.tsmiInstrumentClear_Click);
            // 
            // gbOperator
            // 
            this.gbOperator.Controls.Add(this.ucCYNENIAOperator1);
            this.gbOperator.Location = new System.Drawing.Point(730, 31);
            this.gbOperator.Margin = new System.Windows.Forms.Padding(2);
            this.gbOperator.Name = "gbOperator";
            this.gbOperator.Padding = new System.Windows.Forms.Padding(2);
            this.gbOperator.Size = new System.Drawing.Size(363, 147);
            this.gbOperator.TabIndex = 9;
            this.gbOperator.TabStop = false;
            this.gbOperator.Text = "Operator";
            // 
            // cmsOperator
            //
            this.cmsOperator.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsOperator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOperatorLibrary,
            this.toolStripMenuItem3,
            this.tsmiOperatorSave,
            this.tsmiOperatorLoad,
            this.tsmiOperatorClear});
            this.cmsOperator.Name = "cmsOperator";
            this.cmsOperator.ShowImageMargin = false;
            this.cmsOperator.Size = new System.Drawing.Size(86, 98);
            // 
            // tsmiOperatorLibrary
            // 
            this.tsmiOperatorLibrary.Name = "tsmiOperatorLibrary";
            this.tsmiOperatorLibrary.Size = new System.Drawing.Size(85, 22);
            this.tsmiOperatorLibrary.Text = "&Library";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(82, 6);
            // 
            // tsmiOperatorSave
            // 
            this.tsmiOperatorSave.Name = "tsmiOperatorSave";
            this.tsmiOperatorSave.Size = new System.Drawing.Size(85, 22);
            this.tsmiOperatorSave.Text = "&Save";
            this.tsmiOperatorSave.Click += new System.EventHandler(this.tsmiOperatorSave_Click);
            // 
            // tsmiOperatorLoad
            // 
            this.tsmiOperatorLoad.Name = "tsmiOperatorLoad";
            this.tsmiOperatorLoad.Size = new System.Drawing.Size(85, 22);
            this.tsmiOperatorLoad.Text = "L&oad";
            this.tsmiOperatorLoad.Click += new System.EventHandler(this.tsmiOperatorLoad_Click);
            // 
            // tsmiOperatorClear
            // 
            this.tsmiOperatorClear.Name = "tsmiOperatorClear";
            this.tsmiOperatorClear.Size = new System.Drawing.Size(85, 22);
            this.tsmiOperatorClear.Text = "&Clear";
            this.tsmiOperatorClear.Click += new System.EventHandler(this.tsmiOperatorClear_Click);
            // 
            // ucLinearization1
            // 
            this.ucLinearization1.Location = new System.Drawing.Point(10, 273);
            this.ucLinearization1.Name = "ucLinearization1";
            this.ucLinearization1.ReadOnly = false;
            this.ucLinearization1.Size = new System.Drawing.Size(571, 359);
            this.ucLinearization1.TabIndex = 10;
            // 
            // ucCYNENIAOperator1
            // 
            this.ucCYNENIAOperator1.AllowDrop = true;
            this.ucCYNENIAOperator1.ContextMenuStrip = this.cmsOperator;
            this.ucCYNENIAOperator1.Location = new System.Drawing.Point(4, 13);
            this.ucCYNENIAOperator1.Margin = new System.Windows.Forms.Padding(2);
            this.ucCYNENIAOperator1.Name = "ucCYNENIAOperator1";
            this.ucCYNENIAOperator1.Size = new System.Drawing.Size(348, 130);
            this.ucCYNENIAOperator1.TabIndex = 0;
            this.ucCYNENIAOperator1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ucCYNENIAOperator1_DragDrop);
            this.ucCYNENIAOperator1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ucCYNENIAOperator1_DragEnter);
            // 
            // ucCYNENIAInstrument1
            // 
            this.ucCYNENIAInstrument1.AllowDrop = true;

            this.ucCYNENIAInstrument1.ContextMenuStrip = this.cmsInstrument;
            this.ucCYNENIAInstrument1.Location = new System.Drawing.Point(4, 18);
            this.ucCYNENIAInstrument1.Margin = new System.Windows.Forms.Padding(2);
            this.ucCYNENIAInstrument1.Name = "ucCYNENIAInstrument1";
            this.ucCYNENIAInstrument1.Size = new System.Drawing.Size(353, 162);
            this.ucCYNENIAInstrument1.TabIndex = 0;
            this.ucCYNENIAInstrument1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ucCYNENIAInstrument1_DragDrop);
            this.ucCYNENIAInstrument1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ucCYNENIAInstrument1_DragEnter);
            // 
            // ucCYNENIAReference1
            // 
            this.ucCYNENIAReference1.AllowDrop = true;
            this.ucCYNENIAReference1.ContextMenuStrip = this.cmsReference;
            this.ucCYNENIAReference1.Location = new System.Drawing.Point(5, 18);
            this.ucCYNENIAReference1.Margin = new System.Windows.Forms.Padding(2);
            this.ucCYNENIAReference1.Name = "ucCYNENIAReference1";
            this.ucCYNENIAReference1.Size = new System.Drawing.Size(344, 214);
            this.ucCYNENIAReference1.TabIndex = 0;
            this.ucCYNENIAReference1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ucCYNENIAReference1_DragDrop);
            this.ucCYNENIAReference1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ucCYNENIAReference1_DragEnter);
            // 
            // ucCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucLinearization1);
            this.Controls.Add(this.gbOperator);
            this.Controls.Add(this.gbInstrument);
            this.Controls.Add(this.gbReferenceInstrument);
            this.Controls.Add(this.tbMode);
            this.Controls.Add(this.lMode);
            this.Controls.Add(this.dtpWhen);
            this.Controls.Add(this.lWhen);
            this.Controls.Add(this.tbSerial);
            this.Controls.Add(this.lSerial);
            this.Name = "ucCalibration";
            this.Size = new System.Drawing.Size(1099, 636);
            this.gbReferenceInstrument.ResumeLayout(false);
            this.cmsReference.ResumeLayout(false);
            this.gbInstrument.ResumeLayout(false);
            this.cmsInstrument.ResumeLayout(false);
            this.gbOperator.ResumeLayout(false);
            this.cmsOperator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Calibration calibration;
        private System.Collections.Generic.Dictionary<int, UNIT> units;

        private System.Windows.Forms.Label lSerial;
        private System.Windows.Forms.TextBox tbSerial;
        private System.Windows.Forms.Label lWhen;
        private System.Windows.Forms.DateTimePicker dtpWhen;
        private System.Windows.Forms.TextBox tbMode;
        private System.Windows.Forms.Label lMode;

        private System.Windows.Forms.GroupBox gbReferenceInstrument;
        private RalriLix.ucRalriLixReference ucCYNENIAReference1;
        private System.Windows.Forms.GroupBox gbInstrument;
        private RalriLix.ucRalriLixInstrument ucCYNENIAInstrument1;
        private System.Windows.Forms.GroupBox gbOperator;
        private RalriLix.ucRalriLixOperator ucCYNENIAOperator1;
        private System.Windows.Forms.ContextMenuStrip cmsInstrument;
        private System.Windows.Forms.ToolStripMenuItem tsmiInstrumentLibrary;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiInstrumentSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiInstrumentLoad;
        private System.Windows.Forms.ContextMenuStrip cmsReference;
        private System.Windows.Forms.ToolStripMenuItem tsmiReferenceLibrary;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiReferenceSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiReferenceLoad;
        private System.Windows.Forms.ToolStripMenuItem tsmiReferenceClear;
        private System.Windows.Forms.ToolStripMenuItem tsmiInstrumentClear;
        private System.Windows.Forms.ContextMenuStrip cmsOperator;
        private System.Windows.Forms.ToolStripMenuItem tsmiOperatorLibrary;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiOperatorSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiOperatorLoad;
        private System.Windows.Forms.ToolStripMenuItem tsmiOperatorClear;
        private ucLinearization ucLinearization1;
    }
}
