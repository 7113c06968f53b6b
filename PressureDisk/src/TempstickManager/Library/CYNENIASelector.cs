/*
 * Lets the user pick one reference and one instrument from two lists passed in by the caller, with
 * the entries used last time already selected. The constructor stores the lists and the last ids.
 * The Load handler binds each list and picks its starting selection. The OK handler copies the
 * current selections into fields and then closes the form with DialogResult.OK. The caller shows
 * the form modally and reads getSelectedReference and getSelectedInstrument afterwards. After
 * Cancel, or after closing the window, both getters return null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TempstickManager.Library
{
    public class CYNENIASelector : Form
    {
        private List<RalriLix.CYNENIA.REFERENCE> references;
        /// <summary>
        /// Compared with each reference's Id on load, but only when the list holds more than one
        /// entry.
        /// </summary>
        private int lastReferenceId;
        private List<RalriLix.CYNENIA.INSTRUMENT> instruments;
        private int lastInstrumentId;
        /// <summary>
        /// This field and the next stay null until OK is clicked, so both getters return null after
        /// Cancel.
        /// </summary>
        RalriLix.CYNENIA.REFERENCE selectedReference;
        RalriLix.CYNENIA.INSTRUMENT selectedInstrument;
        private GroupBox gbReference;
        private GroupBox gbInstrument;
        private Button bCancel;
        private Button bOk;
        private ListBox lbReference;
        private ListBox lbInstrument;
        private IContainer components = null;

        public CYNENIASelector(List<RalriLix.CYNENIA.REFERENCE> references, int lastReferenceId,List<RalriLix.CYNENIA.INSTRUMENT> instruments, int lastInstrumentId)
        {
            InitializeComponent();
            this.references = references;
            this.lastReferenceId = lastReferenceId;
            this.instruments = instruments;
            this.lastInstrumentId = lastInstrumentId;
            this.selectedReference = null;
            this.selectedInstrument = null;
        }

        private void CYNENIASelector_Load(object sender, EventArgs e)
        {
            if (this.references != null)
            {
                // No DisplayMember is set, so each entry shows its ToString text. A null list
                // leaves the box empty, and OK then gives a null selection.
                this.lbReference.DataSource = this.references;
                // A single entry is selected whatever its Id. Otherwise the first entry whose Id
                // equals lastReferenceId is chosen, and if none matches, this code leaves the
                // selection alone.
                if (this.references.Count == 1) this.lbReference.SelectedItem = this.lbReference.Items[0];
                else
                {
                    foreach (RalriLix.CYNENIA.REFERENCE reference in this.lbReference.Items)
                        if (reference.Id == this.lastReferenceId)
                        {
                            this.lbReference.SelectedItem = reference;
                            break;
                        }
                }
            }
            if (this.instruments != null)
            {
                this.lbInstrument.DataSource = this.instruments;
                // Follows the same rule as the reference list, keyed on lastInstrumentId.
                if (this.instruments.Count == 1) this.lbInstrument.SelectedItem = this.lbInstrument.Items[0];
                else
                {
                    foreach (RalriLix.CYNENIA.INSTRUMENT instrument in this.lbInstrument.Items)
                        if (instrument.Id == this.lastInstrumentId)
                        {
                            this.lbInstrument.SelectedItem = instrument;
                            break;
                        }
                }
            }
        }

        public RalriLix.CYNENIA.REFERENCE getSelectedReference()
        {
            return this.selectedReference;
        }

        public RalriLix.CYNENIA.INSTRUMENT getSelectedInstrument()
        {
            return this.selectedInstrument;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when its list is empty, and the cast passes that through as a
            // null selection.
            this.selectedInstrument = (RalriLix.CYNENIA.INSTRUMENT)this.lbInstrument.SelectedItem;
            this.selectedReference = (RalriLix.CYNENIA.REFERENCE)this.lbReference.SelectedItem;
            // Setting DialogResult closes a modally shown form. Unlike Cancel, the OK button has
            // no DialogResult of its own, so this line is what ends the dialog.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CYNENIASelector));
            this.gbReference = new GroupBox();
            this.lbReference = new ListBox();
            this.gbInstrument = new GroupBox();
            this.lbInstrument = new ListBox();
            this.bCancel = new Button();
            this.bOk = new Button();
            this.gbReference.SuspendLayout();
            this.gbInstrument.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbReference
            // 
            this.gbReference.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbReference.Controls.Add(this.lbReference);
            this.gbReference.Location = new Point(15, 12);
            this.gbReference.Name = "gbReference";
            this.gbReference.Size = new Size(864, 194);
            this.gbReference.TabIndex = 10;
            this.gbReference.TabStop = false;
            this.gbReference.Text = "Reference";
            // 
            // lbReference
            // 
            this.lbReference.Dock = DockStyle.Fill;
            this.lbReference.FormattingEnabled = true;
            this.lbReference.Location = new Point(3, 16);
            this.lbReference.Name = "lbReference";
            this.lbReference.Size = new Size(858, 175);
            this.lbReference.TabIndex = 0;
            // 
            // gbInstrument
            // 
            this.gbInstrument.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbInstrument.Controls.Add(this.lbInstrument);
            this.gbInstrument.Location = new Point(12, 212);
            this.gbInstrument.Name = "gbInstrument";
            this.gbInstrument.Size = new Size(867, 174);
            this.gbInstrument.TabIndex = 9;
            this.gbInstrument.TabStop = false;
            this.gbInstrument.Text = "Instrument";
            // 
            // lbInstrument
            // 
            this.lbInstrument.Dock = DockStyle.Fill;
            this.lbInstrument.FormattingEnabled = true;
            this.lbInstrument.Location = new Point(3, 16);
            this.lbInstrument.Name = "lbInstrument";
            this.lbInstrument.Size = new Size(861, 155);
            this.lbInstrument.TabIndex = 0;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(12, 397);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(75, 23);
            this.bCancel.TabIndex = 8;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bOk
            // 
            this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bOk.Location = new Point(804, 397);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(75, 23);
            this.bOk.TabIndex = 7;
            this.bOk.Text = "OK";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // 
            // CYNENIASelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(891, 432);
            this.Controls.Add(this.gbReference);
            this.Controls.Add(this.gbInstrument);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "CYNENIASelector";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CYNENIASelector";
            this.Load += new EventHandler(this.CYNENIASelector_Load);
            this.gbReference.ResumeLayout(false);
            this.gbInstrument.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
