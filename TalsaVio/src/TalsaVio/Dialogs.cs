using System.Collections.Generic;
using System.Windows.Forms;

namespace TalsaVio
{
    /// <summary>
    /// Frame of the Point, Range and AddChannel dialogs that ucLinearization opens: the edited
    /// control on top, OK and Cancel below it. The form is sized to the control.
    /// </summary>
    internal class OkCancelDialog : Form
    {
        protected System.Windows.Forms.Control control;
        protected System.Windows.Forms.Button bOk;
        protected System.Windows.Forms.Button bCancel;

        protected OkCancelDialog(Control control, string text)
        {
            this.control = control;
            this.InitializeComponent(text);
        }//OkCancelDialog()

        private void bOk_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }//bOk_Click()

        #region Windows Form Designer generated code
        private void InitializeComponent(string text)
        {
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            int width = System.Math.Max(this.control.Width, 162) + 24;
            // 
            // control
            // 
            this.control.Location = new System.Drawing.Point(12, 12);
            this.control.TabIndex = 0;
            // 
            // bOk
            // 
            this.bOk.Location = new System.Drawing.Point(width - 168, this.control.Bottom + 6);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "OK";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(width - 87, this.control.Bottom + 6);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // OkCancelDialog
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(width, this.control.Bottom + 41);
            this.Controls.Add(this.control);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = text;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = text;
            this.ResumeLayout(false);
        }//InitializeComponent()
        #endregion //Windows Form Designer generated code
    }//Class(OkCancelDialog)
}//namespace

// The dialogs stand in the global namespace, where ucLinearization looks for them, and are
// internal so that they do not hide System.Drawing.Point from the other assemblies.

/// <summary>Edits one calibration point through ucPoint.</summary>
internal class Point : TalsaVio.OkCancelDialog
{
    public Point() : base(new TalsaVio.ucPoint(), "Point") { }

    public void Set(TalsaVio.TalsaVio.Point point, TalsaVio.TalsaVio.UNIT unit)
    {
        ((TalsaVio.ucPoint)this.control).Set(point, unit);
    }//Set( point, unit )

    /// <summary>Null when the value or the reference does not parse.</summary>
    public TalsaVio.TalsaVio.Point Get()
    {
        return ((TalsaVio.ucPoint)this.control).Get();
    }//<Point> Get()
}//Class(Point)

/// <summary>Edits the bounds of one range through ucRange.</summary>
internal class Range : TalsaVio.OkCancelDialog
{
    public Range() : base(new TalsaVio.ucRange(), "Range") { }

    public void Set(TalsaVio.TalsaVio.Range range)
    {
        ((TalsaVio.ucRange)this.control).Set(range);
    }//Set( range )

    /// <summary>Null when a bound does not parse or the minimum is above the maximum.</summary>
    public TalsaVio.TalsaVio.Range Get()
    {
        return ((TalsaVio.ucRange)this.control).Get();
    }//<Range> Get()
}//Class(Range)

/// <summary>Picks the channel, with its unit, of a new linearization. OK needs a choice.</summary>
internal class AddChannel : TalsaVio.OkCancelDialog
{
    public AddChannel(Dictionary<int, TalsaVio.TalsaVio.UNIT> units) : base(new ComboBox() { Name = "cbUnit", Width = 260, DropDownStyle = ComboBoxStyle.DropDownList }, "Add channel")
    {
        ComboBox cbUnit = (ComboBox)this.control;
        cbUnit.SelectedIndexChanged += (sender, e) => this.bOk.Enabled = cbUnit.SelectedItem != null;
        this.bOk.Enabled = false;
        if (units != null)
            foreach (KeyValuePair<int, TalsaVio.TalsaVio.UNIT> unit in units)
                cbUnit.Items.Add(unit);
        if (cbUnit.Items.Count > 0)
            cbUnit.SelectedIndex = 0;
    }//AddChannel( units )

    /// <summary>The channel number and its unit.</summary>
    public KeyValuePair<int, TalsaVio.TalsaVio.UNIT> Unit
    {
        get { return (KeyValuePair<int, TalsaVio.TalsaVio.UNIT>)((ComboBox)this.control).SelectedItem; }
    }
}//Class(AddChannel)
