/*
 * Pairs a calibration tree viewer with a calibration editor in a split container. Set stores the
 * data and hands it to the viewer. When the viewer reports a selection, the editor is filled and
 * shown only for nodes tagged with a Calibration, and it is hidden for any other node or a null
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalsaVio
{
    using static global::TalsaVio.TalsaVio;
    using static global::TalsaVio.TalsaVio.Calibration;
    public partial class ucTalsaVio : UserControl
    {
        private string fileName;
        private string serial;
        private TalsaVio talsaVio;
        private Dictionary<int, UNIT> units;

        private void Init()
        {
            fileName = string.Empty;
            serial = string.Empty;
            talsaVio = null;
            units = null;
        }

        public ucTalsaVio()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Replays the stored arguments. No date cutoff is passed, so the viewer keeps whatever
        /// cutoff it last had.
        /// </summary>
        private void Set()
        {
            Set(talsaVio, units, fileName, serial);
        }

        public void Set(TalsaVio talsaVio, Dictionary<int, UNIT> units = null, string fileName = "", string serial = "")
        {
            this.talsaVio = talsaVio;
            this.units = units;
            this.fileName = fileName;
            this.serial = serial;
            this.ucTalsaVioViewer1.Set(talsaVio, units, fileName, serial);
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
        }

        private void ucTalsaVioViewer1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e != null && e.Node != null && e.Node.Tag != null && e.Node.Tag is Calibration)
            {
                // The editor receives the units dictionary from the last Set call, which may be
                // null.
                ucCalibration1.Set((Calibration)e.Node.Tag, units);
                this.ucCalibration1.Visible = true;
            }
            else
                this.ucCalibration1.Visible = false;
        }
    }
}
