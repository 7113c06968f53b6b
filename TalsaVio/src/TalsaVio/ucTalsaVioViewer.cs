/*
 * Shows a TalsaVio's calibrations as a tree with a file root, then serial-and-day groups, then
 * single records, filtered by date, serial, day and mode. Set rebuilds the whole tree from the
 * stored state, and the private overload reruns it with the same filters to select one record.
 * Each selection change sets the Export button and is re-raised through AfterSelect, with a null
 * event when nothing is selected. Import merges records from a file into the in-memory list and
 * rebuilds the tree, while Export writes the selected record alone to a new file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using static TalsaVio.ucTalsaVioViewer;

namespace TalsaVio
{
    using static global::TalsaVio.TalsaVio;
    using static global::TalsaVio.TalsaVio.Calibration;
    public partial class ucTalsaVioViewer : UserControl
    {
        private string fileName;
        private string serial;
        /// <summary>
        /// Ticks of the Calibrated date a record must match; 0 shows all days.
        /// </summary>
        private long calibrated;
        private TalsaVio talsaVio;
        private Dictionary<int, UNIT> units;
        private CALIBRATION_MODE[] modes;
        /// <summary>
        /// Records whose When is later than this are hidden, and DateTime.MaxValue shows all of
        /// them. Only the overload taking a date sets it, so other Set calls keep the last cutoff.
        /// </summary>
        private DateTime notAfter;

        private void Init()
        {
            fileName = string.Empty;
            serial = string.Empty;
            calibrated = 0;
            talsaVio = null;
            units = null;
            modes = null;
            notAfter = DateTime.MaxValue;
        }

        public ucTalsaVioViewer()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Rebuilds with the current filters and selects the record c when it is non-null.
        /// </summary>
        private void Set(Calibration c = null)
        {
            Set(talsaVio, units, fileName, serial, calibrated, c, modes);
        }

        public void Set(DateTime notAfter, TalsaVio talsaVio, Dictionary<int, UNIT> units = null, string fileName = "", string serial = "", long calibrated = 0, Calibration calibration = null, CALIBRATION_MODE[] modes = null)
        {
            this.notAfter = notAfter;
            Set(talsaVio, units, fileName, serial, calibrated, calibration, modes);
        }

        /// <summary>
        /// Builds root (tag: file name), then groups by serial and calibration day (tag: serial),
        /// then records (tag: the Calibration). An empty serial, zero calibrated ticks, or null or
        /// empty modes turns that filter off. talsaVio and fileName must not be null.
        /// </summary>
        public void Set(TalsaVio talsaVio, Dictionary<int, UNIT> units = null, string fileName = "", string serial = "", long calibrated = 0, Calibration calibration = null, CALIBRATION_MODE[] modes = null)
        {
            this.talsaVio = talsaVio;
            this.units = units;
            this.fileName = fileName;
            this.serial = serial;
            this.calibrated = calibrated;
            this.modes = modes;
            // Import is enabled only when a file name is given.
            this.bImport.Enabled = !fileName.Equals(string.Empty);
            this.tvTalsaVio.Nodes.Clear();
            TreeNode calibrations = new TreeNode(fileName.Equals(string.Empty) ? "Corrections" : Path.GetFileNameWithoutExtension(fileName));
            calibrations.Tag = fileName;
            // Sorts the caller's list in place. Grouping below merges only adjacent records with
            // equal keys, so a key that reappears after another key gets a second group node with
            // the same text.
            talsaVio.Calibrations.Sort();
            string groupKey = string.Empty;
            TreeNode snNode = null;
            TreeNode nodeToSelect = null;
            for (int c = 0; c < talsaVio.Calibrations.Count; c++)
            {
                if (talsaVio.Calibrations[c].When > notAfter)
                    continue;
                {
                    if (modes != null && modes.Length > 0)
                    {
                        bool modeExcluded = true;
                        foreach (CALIBRATION_MODE m in modes)
                            if (talsaVio.Calibrations[c].Mode == m)
                            {
                                modeExcluded = false;
                                break;
                            }
                        if (modeExcluded) continue;
                    }
                    // The long date format leaves out the time, so all records from the same day
                    // and serial share a group.
                    string key = talsaVio.Calibrations[c].Serial + " " + talsaVio.Calibrations[c].Calibrated.ToString("D");
                    // The inner loop skips this check because a record with a different serial
                    // changes the key, which ends the group.
                    if (!serial.Equals(string.Empty) && !talsaVio.Calibrations[c].Serial.Equals(serial)) continue;
                    if (this.calibrated != 0 && talsaVio.Calibrations[c].Calibrated.Ticks != this.calibrated) continue;
                    if (!key.Equals(groupKey))
                    {
                        groupKey = key;
                        snNode = new TreeNode(groupKey);
                        snNode.Tag = talsaVio.Calibrations[c].Serial;
                        calibrations.Nodes.Add(snNode);
                        // Consumes the rest of the group with the same counter c; filtered records
                        // are skipped without ending the group. Example: A and B (S1, day 1) then
                        // C (S2): A opens a group, the inner loop adds A and B and stops at C,
                        // then steps c back so the outer c++ lands on C and opens group S2.
                        for (; c < talsaVio.Calibrations.Count; c++)
                        {
                            if (talsaVio.Calibrations[c].When > notAfter)
                                continue;
                            {
                                if (modes != null && modes.Length > 0)
                                {
                                    bool modeExcluded = true;
                                    foreach (CALIBRATION_MODE m in modes)
                                        if (talsaVio.Calibrations[c].Mode == m)
                                        {
                                            modeExcluded = false;
                                            break;
                                        }
                                    if (modeExcluded) continue;
                                }
                                key = talsaVio.Calibrations[c].Serial + " " + talsaVio.Calibrations[c].Calibrated.ToString("D");
                                if (this.calibrated != 0 && talsaVio.Calibrations[c].Calibrated.Ticks != this.calibrated) continue;
                                if (!key.Equals(groupKey))
                                {
                                    --c;
                                    break;
                                }
                                TreeNode v = new TreeNode(talsaVio.Calibrations[c].ToString());
                                v.Tag = talsaVio.Calibrations[c];
                                // Records are matched by HashString rather than by reference, so
                                // an equal record from a reloaded list is still found. If several
                                // match, the last one wins.
                                if (calibration != null && talsaVio.Calibrations[c].HashString().Equals(calibration.HashString()))
                                    nodeToSelect = v;
                                snNode.Nodes.Add(v);
                            }
                        }
                    }
                }
            }
            this.tvTalsaVio.Nodes.Add(calibrations);
            this.tvTalsaVio.ExpandAll();
            // Setting SelectedNode raises the tree's AfterSelect. With no match, the handler is
            // called directly with null, so Export is disabled and listeners get a null event.
            if (nodeToSelect != null) this.tvTalsaVio.SelectedNode = nodeToSelect;
            else
                tvTalsaVio_AfterSelect(null, null);
        }
        
        public delegate void AfterSelectHandler(object sender, TreeViewEventArgs e);

        public event AfterSelectHandler AfterSelect;

        protected virtual void OnAfterSelect(TreeViewEventArgs e)
        {
            if (AfterSelect != null) AfterSelect(this, e);
        }

        /// <summary>
        /// Root and group nodes, like a null event, disable Export. The event is forwarded
        /// unchanged, so subscribers must handle null.
        /// </summary>
        private void tvTalsaVio_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e != null && e.Node != null && e.Node.Tag != null)
            {
                this.bExport.Enabled = e.Node.Tag is Calibration;
            }
            else
                this.bExport.Enabled = false;
            OnAfterSelect(e);
        }

        private void bExport_Click(object sender, EventArgs e)
        {
            if (this.tvTalsaVio.SelectedNode == null || !(this.tvTalsaVio.SelectedNode.Tag is Calibration))
                return;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "XCL";
            dlg.Filter = "Adjustment file (*.xcl)|*.xcl";
            dlg.FilterIndex = 0;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                 TalsaVio talsavio = new TalsaVio();
                talsavio.Calibrations.Add(((Calibration)this.tvTalsaVio.SelectedNode.Tag));
                 talsavio.Save(dlg.FileName);
            }
        }

        private void bImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "XCL";
            dlg.Filter = "Adjustment file (*.xcl)|*.xcl";
            dlg.FilterIndex = 0;
            dlg.Multiselect = false;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A null result from Load ends the import with no change.
                TalsaVio t = TalsaVio.Load(dlg.FileName);
                if (t == null) return;
                Calibration calibration = null;
                // A record is skipped when the list already holds one with the same When, Serial
                // and Calibrated ticks. Added records join that list, so a duplicate inside the
                // imported file is added only once.
                foreach (Calibration c in t.Calibrations)
                {
                    bool add = true;
                    foreach (Calibration cal in talsaVio.Calibrations)
                        if (c.When.Ticks == cal.When.Ticks && c.Serial == cal.Serial && c.Calibrated.Ticks == cal.Calibrated.Ticks)
                        {
                            add = false;
                            break;
                        }
                    if (add)
                    {
                        talsaVio.Calibrations.Add(c);
                        calibration = c;
                    }
                }
                // Selects the last record added. If all were duplicates, calibration is null and
                // nothing is selected. The merged list is not saved here.
                Set(calibration);
            }
        }
    }
}
