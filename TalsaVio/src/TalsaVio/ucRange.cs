/*
 * Edits a numeric minimum and maximum in two text boxes, with the unit name shown beside them. Set
 * copies a Range into the boxes and keeps the reference. Get validates the text with Check and,
 * only when it is valid, writes both values back into that same Range instance (or a new one), so
 * callers see the edits on the object they passed in.
 */
using System;
using System.Windows.Forms;

namespace TalsaVio
{
    using static global::TalsaVio.TalsaVio;
    using static global::TalsaVio.TalsaVio.Calibration;
    public partial class ucRange : UserControl
    {
        private Range range;

        private void Init()
        {
            range = null;
        }

        public ucRange()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// A null range clears the stored reference but leaves the boxes and unit label as they
        /// were. Without a unit, a NaN bound shows as an empty box.
        /// </summary>
        public void Set(Range range)
        {
            this.range = range;
            if (range != null)
            {
                this.lUnit.Text = (range.Unit != null ? range.Unit.Unit : string.Empty);
                tbMinimum.Text = (range.Unit != null ? range.Unit.ToStringValue(range.Minimum) : (!Double.IsNaN(range.Minimum) ? range.Minimum.ToString() : string.Empty));
                tbMaximum.Text = (range.Unit != null ? range.Unit.ToStringValue(range.Maximum) : (!Double.IsNaN(range.Maximum) ? range.Maximum.ToString() : string.Empty));
            }
        }

        double Minimum()
        {
            double n;
            if (!Double.TryParse(tbMinimum.Text, out n)) return Double.NaN;
            return n;
        }

        double Maximum()
        {
            double n;
            if (!Double.TryParse(tbMaximum.Text, out n)) return Double.NaN;
            return n;
        }

        /// <summary>
        /// Clears earlier error icons, then stops at the first failure. Equal bounds pass, e.g. 5
        /// and 5, while 6 and 5 flags the minimum box.
        /// </summary>
        bool Check()
        {
            epError.Clear();
            if (Double.IsNaN(Minimum()))
            {
                epError.SetError(tbMinimum, "Invalid value");
                return false;
            }
            if (Double.IsNaN(Maximum()))
            {
                epError.SetError(tbMaximum, "Invalid value");
                return false;
            }
            if (Minimum() > Maximum())
            {
                epError.SetError(tbMinimum, "Minimum must be less than maximum");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when Check fails, and the stored range is left unchanged.
        /// </summary>
        public Range Get()
        {
            if (!Check()) return null;
            if (range == null) range = new Range();
            range.Minimum = Minimum();
            range.Maximum = Maximum();
            return range;
        }
    }
}
