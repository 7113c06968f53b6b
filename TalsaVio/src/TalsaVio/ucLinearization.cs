/*
 * Lets the user browse and edit a list of Linearization objects, one per channel, together with
 * each one's points and ranges. Set takes the caller's list, keeps it and binds it to the channel
 * combo box, and Get hands back that same list, so every edit lands in the caller's objects.
 * Changing the selected channel runs cbChannel_SelectedIndexChanged, which syncs the Extended
 * check box and rebuilds both list views through FillPoints and FillRanges. The add, edit and
 * delete handlers change the selected linearization through modal dialogs and then call a Fill
 * method again, so the views and button states follow the data. Setting ReadOnly to true hides the
 * editing buttons and disables the check box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaVio
{
    using static global::TalsaVio.TalsaVio;
    using static global::TalsaVio.TalsaVio.Calibration;
	/// <summary> 
	/// UserControl to handle the Linearization object
	/// </summary>
    public class ucLinearization : System.Windows.Forms.UserControl
    {
        #region Controls
        #region Variables
        /// <summary>UI point lists</summary>
        private System.Windows.Forms.ListView lvPoints;
        /// <summary>
        /// FillPoints fills these columns in this order: a 1-based row number, When, Value,
        /// Reference, and Reference minus Value.
        /// </summary>
        private System.Windows.Forms.ColumnHeader chPointsIndex;
        private System.Windows.Forms.ColumnHeader chPointsWhen;
        private System.Windows.Forms.ColumnHeader chPointsValue;
        private System.Windows.Forms.ColumnHeader chPointsReference;
        private System.Windows.Forms.ColumnHeader chPointsDelta;
        /// <summary>Label to indicate the channel of the uControl</summary>
        private System.Windows.Forms.Label lChannel;
        /// <summary>ComboBox to select the linearization based on it's Channel </summary>
        private System.Windows.Forms.ComboBox cbChannel;
        /// <summary>CheckBox to store the Extended state of the Linearization</summary>
        private System.Windows.Forms.CheckBox cExtended;
        /// <summary>Button to Add a Point</summary>
        private System.Windows.Forms.Button bAddPoint;
        /// <summary>Button to Edit a Point</summary>
        private System.Windows.Forms.Button bEditPoint;
        /// <summary>Button to Remove a Point</summary>
        private System.Windows.Forms.Button bDeletePoint;
        /// <summary>Grouping of a List of Ranges</summary>
        private System.Windows.Forms.GroupBox gbRanges;
        /// <summary>Button to Delete a Range</summary>
        private System.Windows.Forms.Button bDeleteRange;
        /// <summary>Button to Edit a Range</summary>
        private System.Windows.Forms.Button bEditRange;
        /// <summary>Button to Add a Range</summary>
        private System.Windows.Forms.Button bAddRange;
        ///<summary>UI Element for showing the existing ranges</summary>
        private System.Windows.Forms.ListView lvRanges;
        /// <summary>
        /// FillRanges fills these columns in this order: the range unit's Unit text, Minimum and
        /// Maximum.
        /// </summary>
        private System.Windows.Forms.ColumnHeader chRangesChannel;
        private System.Windows.Forms.ColumnHeader chRangesMinimum;
        private System.Windows.Forms.ColumnHeader chRangesMaximum;
        /// <summary>Button to Add a Linearization</summary>
        private Button bAddLinearization;
        /// <summary>Button to Delete a Linearization</summary>
        private Button bDeleteLinearization;
        #endregion //Variables

        #region Properties
        /// <summary>Prevent the uControl from editting values</summary>
        private bool readOnly;
        /// <summary>Get or Set the read only status</summary>
        public bool ReadOnly
        {
            // Every handler tests the readOnly field itself before changing data, so a hidden
            // button still could not edit through a direct call or a double click.
            get { return this.readOnly; }
            set
            {
                // Only a true value changes the controls; setting false afterwards leaves them
                // hidden or disabled as they are.
                this.readOnly = value;
                if (this.readOnly)
                {
                    // The point and range buttons are hidden, not just disabled, and the Extended
                    // check box is disabled, so no path through the UI can start an edit.
                    this.bDeleteLinearization.Visible = this.bAddLinearization.Visible =
                        this.bAddPoint.Visible = this.bEditPoint.Visible = this.bDeletePoint.Visible = this.cExtended.Enabled =
                        this.bAddRange.Visible = this.bEditRange.Visible = this.bDeleteRange.Visible = false;
                }
            }
        }
        #endregion //Properties

        #region Init
		/// <summary>Initialize the variables of the uControl </summary>
        private void Init()
        {
            // Because the setter only acts on true, this leaves the controls as
            // InitializeComponent created them.
            this.ReadOnly = false;
            // Both fields stay null until Set is called; Get and bAddLinearization_Click each
            // create an empty list when none is there.
            this.linearizations = null;
            this.units = null;
        }//Init()

        /// <summary>variables for storing all the component of the uControl</summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>Class Constructor</summary>
        public ucLinearization()
        {
            // The controls must exist before Init, because Init goes through the ReadOnly setter.
            this.InitializeComponent();
            this.Init();
        }//ucLinearization()
        #endregion //Init
		#endregion //Controls
		#region Methods
        #region Private
		/// <summary>List the Points in the ListView</summary>
        private void FillPoints()
        {
            // The view is emptied before the null check, so with no channel selected the list
            // shows nothing instead of the last channel's points.
            this.lvPoints.Items.Clear();
            if (this.cbChannel.SelectedItem == null)
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            // A missing list is replaced with an empty one that stays on the model, which lets
            // bAddPoint_Click add to Points without testing for null.
            if (linearization.Points == null)
                linearization.Points = new List<Point>();
            // Sorting the model list itself, not just the view, keeps the row numbers in step with
            // the list order after any add or edit.
            linearization.Points.Sort();
            int index = 1;
            foreach (Point point in linearization.Points)
            {
                ListViewItem item = new ListViewItem(index.ToString());
                // The Tag holds the model object, which lets the edit and delete handlers work on
                // the Point itself instead of on row text.
                item.Tag = point;
                ListViewItem.ListViewSubItem item_subitem = new ListViewItem.ListViewSubItem();
                item_subitem.Text = point.When.ToString();
                item.SubItems.Add(item_subitem);
                item_subitem = new ListViewItem.ListViewSubItem();
                item_subitem.Text = linearization.Unit.ToStringValue(point.Value);
                item.SubItems.Add(item_subitem);
                item_subitem = new ListViewItem.ListViewSubItem();
                item_subitem.Text = linearization.Unit.ToStringValue(point.Reference );
                item.SubItems.Add(item_subitem);
                item_subitem = new ListViewItem.ListViewSubItem();
                // The delta column shows Reference minus Value; for example, Value 10 and
                // Reference 10.5 give 0.5, formatted by the channel's unit.
                item_subitem.Text = linearization.Unit.ToStringValue(point.Reference -point.Value);
                item.SubItems.Add(item_subitem);
                this.lvPoints.Items.Add(item);
                index++;
            }
            // Clearing the items drops the selection, so the handler runs by hand to disable Edit
            // and Delete until the user picks a row again.
            this.lvPoints_SelectedIndexChanged(null, null);
        }//FillPoints()

		/// <summary>List the Ranges of the ListView</summary>
        private void FillRanges()
        {
            this.lvRanges.Items.Clear();
            if (this.cbChannel.SelectedItem == null)
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            // Unlike FillPoints, a null Ranges list is left as it is and the view simply stays
            // empty.
            if (linearization.Ranges == null)
                return;
            foreach (Range range in linearization.Ranges)
            {
                // The first column holds the range's own unit text, which can differ from the
                // linearization's unit.
                ListViewItem item = new ListViewItem( range.Unit.Unit);
                item.Tag = range;
                ListViewItem.ListViewSubItem item_subitem = new ListViewItem.ListViewSubItem();
                item_subitem.Text = range.Unit.ToStringValue(range.Minimum);
                item.SubItems.Add(item_subitem);
                item_subitem = new ListViewItem.ListViewSubItem();
                item_subitem.Text = range.Unit.ToStringValue(range.Maximum);
                item.SubItems.Add(item_subitem);
                this.lvRanges.Items.Add(item);
            }
            // Refreshes the Edit and Delete Range buttons, since the cleared view has no
            // selection.
            this.lvRanges_SelectedIndexChanged(null, null);
        }//FillRanges()
        #endregion //Private

		#region Public
        /// <summary>List of  linearizations</summary>
        private List<Linearization> linearizations;
        /// <summary>List of  Units in format of dictionary</summary>
        private Dictionary<int, UNIT> units;
		/// <summary>Set the object in the uControl</summary>
		/// <param name="linearizations">List of Object to store in this control</param>
		/// <param name="units">Data for the units of the object in the list </param>
        public void Set(List<Linearization> linearizations, Dictionary<int, UNIT> units)
        {
            // The reference is kept, not copied, so the caller's list and its Linearization
            // objects change directly as the user edits.
            this.linearizations = linearizations;
            this.units = units;
            this.cbChannel.DataSource = linearizations;
            // Starts on the last entry; with three linearizations the one at index 2 is selected,
            // and an empty or null list selects nothing.
            this.cbChannel.SelectedItem =  (linearizations!=null && linearizations.Count>0) ? linearizations[linearizations.Count - 1] : null;
            // Called directly so the views are rebuilt even when setting SelectedItem raises no
            // event; the handler only rebuilds the views, so a second run does no harm.
            this.cbChannel_SelectedIndexChanged(null, null);
        }//Set( linearizations, units )

		/// <summary>Check if the object stored in the Object list is correct</summary>
		/// <returns> True if there are no problems </returns>
		/// <remarks> Placeholder. Not implemented </remarks>
        private bool Check()
        {
            return true;
        }//Check()

		/// <summary>Return the list of object stored</summary>
		/// <returns> List of Object </returns>
        public List< Linearization > Get()
        {
            // Check always returns true here, so this path does not return null.
            if (!this.Check())
                return null;
            // A control that never got a list from Set still returns an empty list instead of
            // null.
            if (this.linearizations == null)
                this.linearizations = new List<Linearization>();
            return this.linearizations;
        }//<List> Get()
        #endregion //Public
        #endregion //Methods
		#region Handlers
        #region Points
		/// <summary>Set the state of the Edit and Delete Point buttons</summary>
        private void lvPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit needs exactly one selected row and Delete needs at least one; in read-only mode
            // both stay disabled.
            this.bEditPoint.Enabled = !this.readOnly && this.lvPoints.SelectedItems.Count == 1;
            this.bDeletePoint.Enabled = !this.readOnly && this.lvPoints.SelectedItems.Count > 0;
        }//lvPoints_SelectedIndexChanged()

		/// <summary>Set the state of the Edit and Delete Range buttons</summary>
        private void lvRanges_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bEditRange.Enabled = !this.readOnly && this.lvRanges.SelectedItems.Count == 1;
            this.bDeleteRange.Enabled = !this.readOnly && this.lvRanges.SelectedItems.Count > 0;
        }//lvRanges_SelectedIndexChanged()

        ///<summary>Provide an edit point Window when the Edit Point button is pressed </summary>
        private void bEditPoint_Click(object sender, EventArgs e)
        {
            // Returns quietly unless one row is selected and its Tag holds a Point, which also
            // covers a double click that selected nothing.
            if (this.readOnly || this.cbChannel.SelectedItem == null || this.lvPoints.SelectedItems.Count != 1 || this.lvPoints.SelectedItems[0].Tag == null || !(this.lvPoints.SelectedItems[0].Tag is Point))
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            global::Point editPoint = new global::Point();
            // The dialog gets the selected Point object itself, along with the linearization's
            // unit used to format its values.
            editPoint.Set((TalsaVio.Point)this.lvPoints.SelectedItems[0].Tag, linearization.Unit);
            if (editPoint.ShowDialog() != DialogResult.OK || editPoint.Get() == null)
                return;
            // The list in the model is not changed here; only the view is rebuilt, and FillPoints
            // sorts again in case the edit moved the point's position.
            this.FillPoints();
        }//bEditPoint_Click()

		///<summary>Provide an Edit Point window when a point is double clicked </summary>
        private void lvPoints_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The click handler ignores its EventArgs, so passing null is fine and all its guards
            // still apply.
            this.bEditPoint_Click(sender, null);
        }//lvPoints_MouseDoubleClick()

        ///<summary>Provide a new point Window when the Add Point button is pressed </summary>
        private void bAddPoint_Click(object sender, EventArgs e)
        {
            if (this.readOnly || this.cbChannel.SelectedItem == null)
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            global::Point addPoint = new global::Point();
            // The dialog starts from a fresh Point and the current channel's unit.
            addPoint.Set(new Point(), linearization.Unit);
            TalsaVio.Point point = null;
            // Cancel or an invalid entry (Get returning null) leaves the linearization unchanged.
            if (addPoint.ShowDialog() != DialogResult.OK || (point = addPoint.Get()) == null)
                return;
            // Points is non-null here because FillPoints, run when this linearization was
            // selected, creates the list when it is missing.
            linearization.Points.Add(point);
            // FillPoints sorts the list, so the new point moves into order and the row numbers are
            // assigned again.
            this.FillPoints();
        }//bAddPoint_Click()

        ///<summary>Provide a Delete Point if the Delete Point button is pressed </summary>
        private void bDeletePoint_Click(object sender, EventArgs e)
        {
            if (this.readOnly || this.cbChannel.SelectedItem == null)
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            // Removing from the model list while looping over the view's selection is fine,
            // because the ListView is not changed until FillPoints runs afterwards.
            foreach (ListViewItem item in this.lvPoints.SelectedItems)
                linearization.Points.Remove((Point)item.Tag);
            this.FillPoints();
        }//bDeletePoint_Click()
        #endregion //Points

        #region Ranges
        /// <summary>Provide an Edit Range window when the Edit Range button is called </summary>
        private void bEditRange_Click(object sender, EventArgs e)
        {
            // Same guard as bEditPoint_Click: exactly one selected row whose Tag is a Range, and
            // not read-only.
            if (this.readOnly || this.cbChannel.SelectedItem == null || this.lvRanges.SelectedItems.Count != 1 || this.lvRanges.SelectedItems[0].Tag == null || !(this.lvRanges.SelectedItems[0].Tag is Range))
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            if (linearization == null)
                return;
            global::Range editRange = new global::Range();
            // The dialog gets the selected Range object itself, and its unit comes from the range,
            // not from the linearization.
            editRange.Set((TalsaVio.Range)this.lvRanges.SelectedItems[0].Tag);
            if (editRange.ShowDialog() != DialogResult.OK || editRange.Get() == null)
                return;
            // Only the view is rebuilt; the Ranges list itself is not changed by this handler.
            this.FillRanges();
        }//bEditRange_Click()

		///<summary>Provide an Edit Range window when a range is double clicked </summary>
        private void lvRanges_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click goes through the Edit Range button handler with all its guards; null
            // EventArgs is not used.
            this.bEditRange_Click(sender, null);
        }//lvRanges_MouseDoubleClick()

        /// <summary>Provide an Add Range window when the Add Range button is called </summary>
        private void bAddRange_Click(object sender, EventArgs e)
        {
            if (this.readOnly || this.cbChannel.SelectedItem == null)
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            global::Range addRange = new global::Range();
            Range range = new Range();
            // The new range starts with the Unit of the first linearization in the list.
            range.Unit = linearizations[0].Unit;
            addRange.Set(range);
            if (addRange.ShowDialog() != DialogResult.OK || (range = addRange.Get()) == null)
                return;
            // Adds to the selected linearization's Ranges; unlike Points, FillRanges does not
            // create this list when it is missing.
            linearization.Ranges.Add(range);
            this.FillRanges();
        }//bAddRange_Click()

        /// <summary>Provide a Delete Range if the Delete Range button is pressed </summary>
        private void bDeleteRange_Click(object sender, EventArgs e)
        {
            if (this.readOnly || this.cbChannel.SelectedItem == null)
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            // Each selected row's Tag is removed from the model before FillRanges rebuilds the
            // view, so looping over the selection stays valid.
            foreach (ListViewItem item in this.lvRanges.SelectedItems)
                linearization.Ranges.Remove((Range)item.Tag);
            this.FillRanges();
        }//bDeleteRange_Click()
        #endregion //Ranges

		/// <summary>Changes the state of the linearization when the combobox selection is altered</summary>
        private void cbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, Delete Linearization is disabled and both Fill methods just empty
            // their views.
            if (this.cbChannel.SelectedItem == null)
            {
                this.bDeleteLinearization.Enabled = false;
                this.FillPoints();
                this.FillRanges();
            }
            else
            {
                // Once a channel is selected, both buttons are enabled again, restoring Delete
                // after an earlier empty list had disabled it.
                if (!this.bAddLinearization.Enabled)
                    this.bAddLinearization.Enabled = true;
                if (!this.bDeleteLinearization.Enabled)
                    this.bDeleteLinearization.Enabled = true;
                Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
                // Setting Checked raises cExtended_CheckedChanged, which sees the same value on
                // the model and returns without writing.
                this.cExtended.Checked = linearization.Extended;
                this.FillPoints();
                this.FillRanges();
            }
        }//cbChannel_SelectedIndexChanged()

		///<summary>Changes the state of the extended flag when the flag state changes</summary>
        private void cExtended_CheckedChanged(object sender, EventArgs e)
        {
            if (this.readOnly || this.cbChannel.SelectedItem == null)
                return;
            Linearization linearization = (Linearization)this.cbChannel.SelectedItem;
            // Returning when the values already match keeps the sync from
            // cbChannel_SelectedIndexChanged from writing back into the model.
            if (this.cExtended.Checked == linearization.Extended)
                return;
            linearization.Extended = this.cExtended.Checked;
        }//cExtended_CheckedChanged()

		/// <summary>Provide an Add Linearization window when the Add Linearization button is pressed</summary>
        private void bAddLinearization_Click(object sender, EventArgs e)
        {
            if (this.readOnly)
                return;
            // The dialog offers the units dictionary; its chosen Unit pair supplies the channel
            // number as Key and the UNIT as Value.
            AddChannel addChannel = new AddChannel(this.units);
            if (addChannel.ShowDialog() != DialogResult.OK)
                return;
            Linearization linearization = new Linearization();
            linearization.Channel = addChannel.Unit.Key;
            linearization.Unit = addChannel.Unit.Value;
            // Unbinding first and binding again after the change makes the combo box read the list
            // anew, which reassigning the same list object alone would not do.
            this.cbChannel.DataSource = null;
            if (this.linearizations == null)
                this.linearizations = new List<Linearization>();
            this.linearizations.Add(linearization);
            // Sorting after the add places the new channel in order, and selecting it by reference
            // finds it wherever it ends up.
            this.linearizations.Sort();
            this.cbChannel.DataSource = this.linearizations;
            this.cbChannel.SelectedItem = linearization;
            // Runs the handler directly so the new, empty linearization's points, ranges and
            // Extended state are shown.
            this.cbChannel_SelectedIndexChanged(null, null);
        }//bAddLinearization_Click()

		/// <summary>Delete the selected Linearization when the Delete linearization button is pressed</summary>
        private void bDeleteLinearization_Click(object sender, EventArgs e)
        {
            if (this.readOnly || this.cbChannel.SelectedItem == null)
                return;
            // Removes the selected object from the shared list, so the caller's list loses it too.
            this.linearizations.Remove((Linearization)this.cbChannel.SelectedItem);
            this.cbChannel.DataSource = null;
            this.linearizations.Sort();
            // The binding context still holds the removed entry's position, which may now be past
            // the end of the list; Refresh brings it back within the list before rebinding.
            ((CurrencyManager)this.cbChannel.BindingContext[this.linearizations]).Refresh();
            this.cbChannel.DataSource = this.linearizations;
            // As in Set, the last remaining entry is selected, or nothing if the list is now
            // empty.
            this.cbChannel.SelectedItem =  (linearizations!=null && linearizations.Count>0) ? linearizations[linearizations.Count - 1] : null;
            // Rebuilds the views for the new selection, or empties them and disables Delete when
            // no linearization is left.
            this.cbChannel_SelectedIndexChanged(null, null);
        }//bDeleteLinearization_Click()
        #endregion //Handlers
		#region Windows Form Designer generated code
        #region Dispose
		/// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer code creates it, so the check avoids
            // disposing nothing.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }//Dispose()
        #endregion //Dispose

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::TalsaVio.ucLinearization));
            this.lvPoints = new System.Windows.Forms.ListView();
            this.chPointsIndex = new System.Windows.Forms.ColumnHeader();
            this.chPointsWhen = new System.Windows.Forms.ColumnHeader();
            this.chPointsValue = new System.Windows.Forms.ColumnHeader();
            this.chPointsReference = new System.Windows.Forms.ColumnHeader();
            this.chPointsDelta = new System.Windows.Forms.ColumnHeader();
            this.lChannel = new System.Windows.Forms.Label();
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.cExtended = new System.Windows.Forms.CheckBox();
            this.bAddPoint = new System.Windows.Forms.Button();
            this.bEditPoint = new System.Windows.Forms.Button();
            this.bDeletePoint = new System.Windows.Forms.Button();
            this.gbRanges = new System.Windows.Forms.GroupBox();
            this.bDeleteRange = new System.Windows.Forms.Button();
            this.bEditRange = new System.Windows.Forms.Button();
            this.bAddRange = new System.Windows.Forms.Button();
            this.lvRanges = new System.Windows.Forms.ListView();
            this.chRangesChannel = new System.Windows.Forms.ColumnHeader();
            this.chRangesMinimum = new System.Windows.Forms.ColumnHeader();
            this.chRangesMaximum = new System.Windows.Forms.ColumnHeader();
            this.bAddLinearization = new System.Windows.Forms.Button();
            this.bDeleteLinearization = new System.Windows.Forms.Button();
            this.gbRanges.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPoints
            // 
            resources.ApplyResources(this.lvPoints, "lvPoints");
            this.lvPoints.AllowDrop = true;
            this.lvPoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chPointsIndex,
            this.chPointsWhen,
            this.chPointsValue,
            this.chPointsReference,
            this.chPointsDelta});
            this.lvPoints.FullRowSelect = true;
            this.lvPoints.GridLines = true;
            this.lvPoints.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPoints.HideSelection = false;
            this.lvPoints.Name = "lvPoints";
            this.lvPoints.UseCompatibleStateImageBehavior = false;
            this.lvPoints.View = System.Windows.Forms.View.Details;
            this.lvPoints.SelectedIndexChanged += new System.EventHandler(this.lvPoints_SelectedIndexChanged);
            this.lvPoints.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPoints_MouseDoubleClick);
            // 
            // chPointsIndex
            // 
            resources.ApplyResources(this.chPointsIndex, "chPointsIndex");
            // 
            // chPointsWhen
            // 
            resources.ApplyResources(this.chPointsWhen, "chPointsWhen");
            // 
            // chPointsValue
            // 
            resources.ApplyResources(this.chPointsValue, "chPointsValue");
            // 
            // chPointsReference
            // 
            resources.ApplyResources(this.chPointsReference, "chPointsReference");
            // 
            // chPointsDelta
            // 
            resources.ApplyResources(this.chPointsDelta, "chPointsDelta");
            // 
            // lChannel
            // 
            resources.ApplyResources(this.lChannel, "lChannel");
            this.lChannel.Name = "lChannel";
            // 
            // cbChannel
            // 
            resources.ApplyResources(this.cbChannel, "cbChannel");
            this.cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannel.FormattingEnabled = true;
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.SelectedIndexChanged += new System.EventHandler(this.cbChannel_SelectedIndexChanged);
            // 
            // cExtended
            // 
            resources.ApplyResources(this.cExtended, "cExtended");
            this.cExtended.Name = "cExtended";
            this.cExtended.UseVisualStyleBackColor = true;
            this.cExtended.CheckedChanged += new System.EventHandler(this.cExtended_CheckedChanged);
            // 
            // bAddPoint
            // 
            resources.ApplyResources(this.bAddPoint, "bAddPoint");
            this.bAddPoint.Name = "bAddPoint";
            this.bAddPoint.UseVisualStyleBackColor = true;
            this.bAddPoint.Click += new System.EventHandler(this.bAddPoint_Click);
            // 
            // bEditPoint
            // 
            resources.ApplyResources(this.bEditPoint, "bEditPoint");
            this.bEditPoint.Name = "bEditPoint";
            this.bEditPoint.UseVisualStyleBackColor = true;
            this.bEditPoint.Click += new System.EventHandler(this.bEditPoint_Click);
            // 
            // bDeletePoint
            // 
            resources.ApplyResources(this.bDeletePoint, "bDeletePoint");
            this.bDeletePoint.Name = "bDeletePoint";
            this.bDeletePoint.UseVisualStyleBackColor = true;
            this.bDeletePoint.Click += new System.EventHandler(this.bDeletePoint_Click);
            // 
            // gbRanges
            // 
            resources.ApplyResources(this.gbRanges, "gbRanges");
            this.gbRanges.Controls.Add(this.bDeleteRange);
            this.gbRanges.Controls.Add(this.bEditRange);
            this.gbRanges.Controls.Add(this.bAddRange);
            this.gbRanges.Controls.Add(this.lvRanges);
            this.gbRanges.Name = "gbRanges";
            this.gbRanges.TabStop = false;
            // 
            // bDeleteRange
            // 
            resources.ApplyResources(this.bDeleteRange, "bDeleteRange");
            this.bDeleteRange.Name = "bDeleteRange";
            this.bDeleteRange.UseVisualStyleBackColor = true;
            this.bDeleteRange.Click += new System.EventHandler(this.bDeleteRange_Click);
            // 
            // bEditRange
            // 
            resources.ApplyResources(this.bEditRange, "bEditRange");
            this.bEditRange.Name = "bEditRange";
            this.bEditRange.UseVisualStyleBackColor = true;
            this.bEditRange.Click += new System.EventHandler(this.bEditRange_Click);
            // 
            // bAddRange
            // 
            resources.ApplyResources(this.bAddRange, "bAddRange");
            this.bAddRange.Name = "bAddRange";
            this.bAddRange.UseVisualStyleBackColor = true;
            this.bAddRange.Click += new System.EventHandler(this.bAddRange_Click);
            // 
            // lvRanges
            // 
            resources.ApplyResources(this.lvRanges, "lvRanges");
            this.lvRanges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRangesChannel,
            this.chRangesMinimum,
            this.chRangesMaximum});
            this.lvRanges.FullRowSelect = true;
            this.lvRanges.GridLines = true;
            this.lvRanges.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRanges.HideSelection = false;
            this.lvRanges.Name = "lvRanges";
            this.lvRanges.UseCompatibleStateImageBehavior = false;
            this.lvRanges.View = System.Windows.Forms.View.Details;
            this.lvRanges.SelectedIndexChanged += new System.EventHandler(this.lvRanges_SelectedIndexChanged);
            this.lvRanges.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvRanges_MouseDoubleClick);
            // 
            // chRangesChannel
            // 
            resources.ApplyResources(this.chRangesChannel, "chRangesChannel");
            // 
            // chRangesMinimum
            // 
            resources.ApplyResources(this.chRangesMinimum, "chRangesMinimum");
            // 
            // chRangesMaximum
            // 
            resources.ApplyResources(this.chRangesMaximum, "chRangesMaximum");
            // 
            // bAddLinearization
            // 
            resources.ApplyResources(this.bAddLinearization, "bAddLinearization");
            this.bAddLinearization.Name = "bAddLinearization";
            this.bAddLinearization.UseVisualStyleBackColor = true;
            this.bAddLinearization.Click += new System.EventHandler(this.bAddLinearization_Click);
            // 
            // bDeleteLinearization
            // 
            resources.ApplyResources(this.bDeleteLinearization, "bDeleteLinearization");
            this.bDeleteLinearization.Name = "bDeleteLinearization";
            this.bDeleteLinearization.UseVisualStyleBackColor = true;
            this.bDeleteLinearization.Click += new System.EventHandler(this.bDeleteLinearization_Click);
            // 
            // UCLinearization
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bDeleteLinearization);
            this.Controls.Add(this.bAddLinearization);
            this.Controls.Add(this.gbRanges);
            this.Controls.Add(this.bDeletePoint);
            this.Controls.Add(this.bEditPoint);
            this.Controls.Add(this.bAddPoint);
            this.Controls.Add(this.cExtended);
            this.Controls.Add(this.cbChannel);
            this.Controls.Add(this.lChannel);
            this.Controls.Add(this.lvPoints);
            this.Name = "ucLinearization";
            this.gbRanges.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }//InitializeComponent()
        #endregion //Windows Form Designer generated code
    }//Class(ucLinearization)
}//namespace
