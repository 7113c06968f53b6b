/*
 * Edits one Point's Value and Reference as text and shows Reference minus Value as the user types.
 * Set fills the boxes from a Point and an optional UNIT used for formatting. Get validates both
 * boxes through Check and writes the parsed numbers back into the same Point object, returning
 * null while either box does not parse.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TalsaVio
{
    using static global::TalsaVio.TalsaVio;
    using static global::TalsaVio.TalsaVio.Calibration;
    public class ucPoint : UserControl
    {
        #region Init
        private UNIT unit;
        private Point point;
        private void Init()
        {
            this.unit = null;
            this.point = null;
        }//Init()

        private System.ComponentModel.IContainer components = null;

        public ucPoint()
        {
            this.InitializeComponent();
            this.Init();
        }//ucPoint()
        #endregion //Init

        #region Public
        public void Set(Point point, UNIT unit)
        {
            this.point = point;
            this.unit = unit;
            this.lUnit.Text = (unit != null) ? unit.Unit : string.Empty;
            // Without a unit a NaN value shows as empty text instead of "NaN"; point must not be
            // null, since its fields are read directly.
            this.tbValue.Text = (unit != null) ? unit.ToStringValue(point.Value) : ((!double.IsNaN(point.Value)) ? point.Value.ToString() : string.Empty);
            this.tbReference.Text = (unit != null) ? unit.ToStringValue(point.Reference) : ((!double.IsNaN(point.Reference)) ? point.Reference.ToString() : string.Empty);
            // Delta is NaN whenever either side is NaN, and then shows as empty text when there is
            // no unit.
            double delta = point.Reference - point.Value;
            this.tbDelta.Text = (unit != null) ? unit.ToStringValue(delta) : ((!double.IsNaN(delta)) ? delta.ToString() : string.Empty);
        }//Set( point, unit )

        private double Value()
        {
            double v;
            // Parsing uses the current culture; any text that does not parse, including empty
            // text, becomes NaN, which Check and the delta handler treat as invalid.
            if (!double.TryParse(this.tbValue.Text, out v))
                return double.NaN;
            return v;
        }//<double> Value()

        private double Reference()
        {
            double r;
            if (!double.TryParse(this.tbReference.Text, out r))
                return double.NaN;
            return r;
        }//<double> Reference()
        #endregion //Public

        #region Check
        private bool Check()
        {
            // Old errors are cleared first and only the first bad box gets an error, so Reference
            // is checked only once Value parses.
            this.epError.Clear();
            if (double.IsNaN(this.Value()))
            {
                this.epError.SetError(this.tbValue, "Invalid value");
                return false;
            }
            if (double.IsNaN(this.Reference()))
            {
                this.epError.SetError(this.tbReference, "Invalid value");
                return false;
            }
            return true;
        }//Check()
        #endregion //Check

        #region Handlers
        /// <summary>
        /// Both text boxes use this handler, so the delta follows either edit; for example, Value
        /// "2" and Reference "2.5" show 0.5.
        /// </summary>
        private void tbValue_TextChanged(object sender, EventArgs e)
        {
            double value = this.Value();
            double reference = this.Reference();
            if (double.IsNaN(value) || double.IsNaN(reference))
            {
                this.tbDelta.Text = string.Empty;
                return;
            }
            double delta = reference - value;
            this.tbDelta.Text = (this.unit != null) ? this.unit.ToStringValue(delta) : ((!double.IsNaN(delta)) ? delta.ToString() : string.Empty);
        }//tbValue_TextChanged()
        #endregion //Handlers

        #region Get
        public Point Get()
        {
            // On invalid input the Point stays unchanged and the error icon marks the bad box.
            if (!this.Check())
                return null;
            // Without an earlier Set a new Point is created; otherwise the caller's object is
            // changed in place.
            if (this.point == null)
                this.point = new Point();
            this.point.Value = this.Value();
            this.point.Reference = this.Reference();
            return this.point;
        }//<Point> Get()
        #endregion //Get

        #region Windows Form Designer generated code
        private System.Windows.Forms.Label lUnit;
        private System.Windows.Forms.Label lValue;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.TextBox tbReference;
        private System.Windows.Forms.Label lReference;
        private System.Windows.Forms.TextBox tbDelta;
        private System.Windows.Forms.Label lDelta;
        private System.Windows.Forms.ErrorProvider epError;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }//Dispose()

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::TalsaVio.ucPoint));
            this.lUnit = new System.Windows.Forms.Label();
            this.lValue = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.tbReference = new System.Windows.Forms.TextBox();
            this.lReference = new System.Windows.Forms.Label();
            this.tbDelta = new System.Windows.Forms.TextBox();
            this.lDelta = new System.Windows.Forms.Label();
            this.epError = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.epError)).BeginInit();
            this.SuspendLayout();
            // 
            // lUnit
            // 
            resources.ApplyResources(this.lUnit, "lUnit");
            this.epError.SetError(this.lUnit, resources.GetString("lUnit.Error"));
            this.epError.SetIconAlignment(this.lUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lUnit.IconAlignment"))));
            this.epError.SetIconPadding(this.lUnit, ((int)(resources.GetObject("lUnit.IconPadding"))));
            this.lUnit.Name = "lUnit";
            // 
            // lValue
            // 
            resources.ApplyResources(this.lValue, "lValue");
            this.epError.SetError(this.lValue, resources.GetString("lValue.Error"));
            this.epError.SetIconAlignment(this.lValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lValue.IconAlignment"))));
            this.epError.SetIconPadding(this.lValue, ((int)(resources.GetObject("lValue.IconPadding"))));
            this.lValue.Name = "lValue";
            // 
            // tbValue
            // 
            resources.ApplyResources(this.tbValue, "tbValue");
            this.epError.SetError(this.tbValue, resources.GetString("tbValue.Error"));
            this.epError.SetIconAlignment(this.tbValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbValue.IconAlignment"))));
            this.epError.SetIconPadding(this.tbValue, ((int)(resources.GetObject("tbValue.IconPadding"))));
            this.tbValue.Name = "tbValue";
            this.tbValue.TextChanged += new System.EventHandler(this.tbValue_TextChanged);
            // 
            // tbReference
            // 
            resources.ApplyResources(this.tbReference, "tbReference");
            this.epError.SetError(this.tbReference, resources.GetString("tbReference.Error"));
            this.epError.SetIconAlignment(this.tbReference, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbReference.IconAlignment"))));
            this.epError.SetIconPadding(this.tbReference, ((int)(resources.GetObject("tbReference.IconPadding"))));
            this.tbReference.Name = "tbReference";
            this.tbReference.TextChanged += new System.EventHandler(this.tbValue_TextChanged);
            // 
            // lReference
            // 
            resources.ApplyResources(this.lReference, "lReference");
            this.epError.SetError(this.lReference, resources.GetString("lReference.Error"));
            this.epError.SetIconAlignment(this.lReference, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lReference.IconAlignment"))));
            this.epError.SetIconPadding(this.lReference, ((int)(resources.GetObject("lReference.IconPadding"))));
            this.lReference.Name = "lReference";
            // 
            // tbDelta
            // 
            resources.ApplyResources(this.tbDelta, "tbDelta");
            this.epError.SetError(this.tbDelta, resources.GetString("tbDelta.Error"));
            this.epError.SetIconAlignment(this.tbDelta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbDelta.IconAlignment"))));
            this.epError.SetIconPadding(this.tbDelta, ((int)(resources.GetObject("tbDelta.IconPadding"))));
            this.tbDelta.Name = "tbDelta";
            this.tbDelta.ReadOnly = true;
            // 
            // lDelta
            // 
            resources.ApplyResources(this.lDelta, "lDelta");
            this.epError.SetError(this.lDelta, resources.GetString("lDelta.Error"));
            this.epError.SetIconAlignment(this.lDelta, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lDelta.IconAlignment"))));
            this.epError.SetIconPadding(this.lDelta, ((int)(resources.GetObject("lDelta.IconPadding"))));
            this.lDelta.Name = "lDelta";
            // 
            // epError
            // 
            this.epError.ContainerControl = this;
            resources.ApplyResources(this.epError, "epError");
            // 
            // ucPoint
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbDelta);
            this.Controls.Add(this.lDelta);
            this.Controls.Add(this.tbReference);
            this.Controls.Add(this.lReference);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.lValue);
            this.Controls.Add(this.lUnit);
            this.epError.SetError(this, resources.GetString("$this.Error"));
            this.epError.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.epError.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "ucPoint";
            ((System.ComponentModel.ISupportInitialize)(this.epError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }//InitializeComponent()
        #endregion //Windows Form Designer generated code
    }//Class(ucPoint)
}//namespace
