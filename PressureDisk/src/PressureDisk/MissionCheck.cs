/*
 * Dialog that shows one ucReferenceCheck for each calibration point that has a value, followed by
 * a ucFullCheck, and checks the reference deltas before it accepts. The constructor only stores
 * the settings. The controls are built on Load, and Ok reads their ReferenceDelta back from the
 * panel.
 */
using System;
using System.Windows.Forms;

namespace PressureDisk
{
    public partial class MissionCheck : Form
    {
        PressureDiskDevice pdd;
        CalibrationData cd;
        int refernceMargin;
        int averagePeriod;
        bool first;
        double deltaRange;
        double referenceRange;

        public MissionCheck(PressureDiskDevice pdd, CalibrationData cd, int refernceMargin, int averagePeriod, double deltaRange, bool first, double referenceRange)
        {
            InitializeComponent();
            this.pdd = pdd;
            this.cd = cd;
            this.refernceMargin = refernceMargin;
            this.averagePeriod = averagePeriod;
            this.first = first;
            this.deltaRange = deltaRange;
            this.referenceRange = referenceRange;
        }

        private void MissionCheck_Load(object sender, EventArgs e)
        {
            flpMain.Controls.Clear();
            for (int t = 0; t < cd.Points.Count; t++)
            {
                // NaN points are skipped, but t still passes each control the point's own index in
                // cd.Points.
                if (double.IsNaN(cd.Points[t].Value)) continue;
                ucReferenceCheck reference = new ucReferenceCheck(pdd, cd, t, refernceMargin, averagePeriod, deltaRange, first, referenceRange);
                flpMain.Controls.Add(reference);
            }
            ucFullCheck full = new ucFullCheck(pdd, cd);
            flpMain.Controls.Add(full);
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Tolerance is checked only when first is false.
            if (!first)
            {
                bool outOfTolerance = false;
                foreach (Control c in flpMain.Controls)
                {
                    if (c is ucReferenceCheck)
                    {
                        // A NaN delta counts as out of tolerance. For example, a delta of -1.2
                        // fails because its absolute value is above 1, while exactly 1.0 passes.
                        if (double.IsNaN(((ucReferenceCheck)c).ReferenceDelta) || Math.Abs(((ucReferenceCheck)c).ReferenceDelta) > 1) outOfTolerance = true;
                    }
                }
                // Answering No returns without setting DialogResult, so the dialog stays open.
                if (outOfTolerance)
                    if (MessageBox.Show("Reference error respect to measured value greater than 1 Celsius degree. Continue?", "WARNING!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            }

            // The Ok button has no DialogResult of its own, so this assignment is what closes the
            // modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
