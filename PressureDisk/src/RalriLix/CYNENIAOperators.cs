/*
 * Lists the operators handed in, with the last-used one preselected, and keeps the highlighted one
 * when OK is pressed. After the dialog closes, getSelectedOperator returns that choice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalriLix
{
    /// <summary>
    /// Modal picker for one operator, on the pattern of CYNENIASelector: the result is set only
    /// when OK is pressed; Cancel leaves it null.
    /// </summary>
    public class CYNENIAOperators : Form
    {
        private List<CYNENIA.OPERATOR> operators;
        private int lastOperatorId;
        private CYNENIA.OPERATOR selectedOperator;
        private ListBox lbOperator;
        private Button bCancel;
        private Button bOk;

        public CYNENIAOperators(List<CYNENIA.OPERATOR> operators, int lastOperatorId)
        {
            InitializeComponent();
            this.operators = operators;
            this.lastOperatorId = lastOperatorId;
            this.selectedOperator = null;
        }

        /// <summary>
        /// The entry matching the last id is preselected; with no match the first one is.
        /// </summary>
        private void CYNENIAOperators_Load(object sender, EventArgs e)
        {
            // With no list the box stays empty, so OK stores a null SelectedItem.
            if (this.operators == null) return;
            // Binding selects the first entry, which stays selected when Find has no match; among
            // duplicate ids the first one wins.
            this.lbOperator.DataSource = this.operators;
            CYNENIA.OPERATOR last = this.operators.Find(o => o.Id == this.lastOperatorId);
            if (last != null) this.lbOperator.SelectedItem = last;
        }

        public CYNENIA.OPERATOR getSelectedOperator()
        {
            return this.selectedOperator;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            this.selectedOperator = (CYNENIA.OPERATOR)this.lbOperator.SelectedItem;
            // OK has no DialogResult of its own, so this assignment is what closes the dialog;
            // Cancel's DialogResult, set on the button, closes it without touching the choice.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbOperator = new ListBox();
            this.bCancel = new Button();
            this.bOk = new Button();
            this.SuspendLayout();
            // lbOperator
            this.lbOperator.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbOperator.FormattingEnabled = true;
            this.lbOperator.Location = new Point(12, 12);
            this.lbOperator.Name = "lbOperator";
            this.lbOperator.Size = new Size(360, 199);
            this.lbOperator.TabIndex = 0;
            // bCancel
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(12, 226);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Cancel";
            // bOk
            this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bOk.Location = new Point(297, 226);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(75, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "OK";
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // CYNENIAOperators
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 261);
            this.Controls.Add(this.lbOperator);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Name = "CYNENIAOperators";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Operator";
            this.Load += new EventHandler(this.CYNENIAOperators_Load);
            this.ResumeLayout(false);
        }
    }
}
