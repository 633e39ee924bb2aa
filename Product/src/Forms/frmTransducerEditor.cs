/*
 * Edits the transducer table with a list view of transducer rows above an editor panel for the
 * focused row. The Load handler builds the columns and fills the drop-downs, then calls
 * PrepareInitialDisplay. FillListView rebuilds the list from the database. PrepareEditor copies
 * the focused item and its database row into the editor, and SaveChanges writes the editor back
 * and refreshes the same item. The column header strings kept in readonly fields are also the keys
 * used to find sub-items, which links the columns to UpdateListViewItem, PrepareEditor and
 * EnableListViewItem. Mode, SelectedKey, LastFocusedItem and the Yes/No strings are inherited from
 * DbListEditor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Utility;

using Product.Forms;
using Product.Resources;

namespace Product.Forms
{
    public class frmTransducerEditor: DbListEditor
    {
        /// <summary>
        /// Pixel widths for the list view columns added in the Load handler; only the service type
        /// column gets the very wide size.
        /// </summary>
        private const int ENABLED_COLUMN_WIDTH = 55;
        private const int WIDE_COLUMN_WIDTH = 80;
        private const int VERY_WIDE_COLUMN_WIDTH = 160;
        private const int STANDARD_COLUMN_WIDTH = 60;

        /// <summary>
        /// Column header captions, kept so the same string can be looked up again as a sub-item
        /// dictionary key; changing one caption without the others breaks those lookups.
        /// </summary>
        readonly string m_manufacturerString;
        readonly string m_modelString;
        readonly string m_serviceTypeString;

        /// <summary>
        /// Calls the base with an empty wait message and false, and does not run
        /// InitializeComponent, so no controls or caption strings are set up on this path.
        /// </summary>
        public frmTransducerEditor()
            : base(string.Empty, false) { }

        readonly string m_inputType;
        readonly string m_outputType;

        public frmTransducerEditor(DatabaseKey initialDbk, bool selectValue, string waitmsg)
            : base(waitmsg, selectValue)
        {
            InitializeComponent();

            Text = Strings.Transducer + " " + Strings.Edit;

            InitialSelectedKey = initialDbk;

            // need to do this so parent class can do
            // ModifyTabOrder;
            AttachControls(lv, pnlEditor, cboEnabled, Strings.TransducerSymbol,
                Strings.TransducerEditor);

            // Registers the four range boxes as numeric-only input with the base editor.
            NumericOnlyTextBoxes = new TextBox[]
            {
                txtInputHigh, txtInputLow, txtOutputHigh, txtOutputLow  
            };

            string manufacturer = Strings.Manufacturer;
            string model = Strings.Model;

            lblManufacturer.Text = manufacturer;
            lblModel.Text = model;
            lblEnabled.Text = EnabledString;
            lblServiceType.Text = Strings.ServiceType;
            lblOutputRange.Text = Strings.OutputRange;
            lblInputRange.Text = Strings.InputRange;
            // Replaces the caption assigned a few lines earlier, so this is the title the form
            // keeps.
            Text = Strings.TransducerTest;
            lblInputTo.Text = Strings.To;
            lblOutputTo.Text = Strings.To;
            lblTestVoltage.Text = Strings.Test + " " + Strings.Voltage;

            m_manufacturerString = manufacturer;
            m_modelString = model;
            m_serviceTypeString = Strings.ServiceType;
            m_inputType = Strings.Input + " " + Strings.Type;
            m_outputType = Strings.Output + " " + Strings.Type;
        }

        /// <summary>
        /// Columns must exist before PrepareInitialDisplay runs, because every sub-item lookup goes
        /// through the header captions added here; the order of the Add calls sets the
        /// left-to-right column order.
        /// </summary>
        private void frmTransducerEditor_Load(object sender, EventArgs e)
        {
            var lvCols = lv.Columns;
            var cha = HorizontalAlignment.Center;
            lvCols.Add(EnabledString, ENABLED_COLUMN_WIDTH, cha);
            lvCols.Add(m_manufacturerString, WIDE_COLUMN_WIDTH, cha);
            lvCols.Add(m_modelString, WIDE_COLUMN_WIDTH, cha);
            lvCols.Add(m_serviceTypeString, VERY_WIDE_COLUMN_WIDTH, cha);
            lvCols.Add(m_inputType, WIDE_COLUMN_WIDTH, cha);
            lvCols.Add(m_outputType, WIDE_COLUMN_WIDTH, cha);

            var serviceTypeList = SpecialLists.ServiceTypeOptions;
            serviceTypeList.FillComboBox(cboServiceType);

            var inputList = SpecialLists.TransducerInputList;
            inputList.FillComboBox(cboInput);

            var outputList = SpecialLists.TransducerOutputList;
            outputList.FillComboBox(cboOutput);

            // bind the test voltage dropdown while were here in this method
            SpecialLists.MeterVoltageOptions.ConnectTo(cboTestVoltage);

            PrepareInitialDisplay();
        }

        private void UpdateDisplay(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the display fields into an existing item through the caption-keyed sub-item map
        /// and returns that same item, so a call can wrap CreateListViewItem inline. Enabled is
        /// shown as YesString or NoString rather than a bool.
        /// </summary>
        private ListViewItem UpdateListViewItem(string manufacturer, string model,
            bool enabled, string servicetype, string inputType, string outputType, ListViewItem lvItem)
        {
            var subItemDict = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);

            subItemDict[m_manufacturerString].Text = manufacturer;
            subItemDict[m_modelString].Text = model;
            subItemDict[m_serviceTypeString].Text = servicetype;
            subItemDict[m_inputType].Text = inputType;
            subItemDict[m_outputType].Text = outputType;
            subItemDict[EnabledString].Text = enabled ? YesString : NoString;

            return lvItem;
        }

        protected override void FillListView()
        {
            // The table adapter is disposed before the list is touched; the filled table lives
            // until the whole rebuild is done.
            using (var tbl = new PowerMasterDataSet.TransducerDataTable())
            {
                using (var ta = Program.Database.TransducerTableAdapter)
                {
                    // IncludeDisabledItems chooses between loading every row and loading only
                    // enabled rows.
                    if (IncludeDisabledItems)
                    {
                        ta.FillAll(tbl);
                    }
                    else
                    {
                        ta.FillByEnabled(tbl);
                    }
                }

                UpdateCaption();

                var lvItems = lv.Items;
                // Clears the list first, so each call fully replaces the items rather than merging
                // with them.
                lvItems.Clear();
                foreach (PowerMasterDataSet.TransducerRow row in tbl.Rows)
                {
                    var item = UpdateListViewItem(
                        row.Manufacturer, row.Model, row.Enabled, row.ServiceTypeFileName, row.InputType, row.OutputType,
                        CreateListViewItem(new DatabaseKey(row.Transducer_Key))
                        );
                    lvItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Returns false when no item has focus, which leaves the editor unfilled. Manufacturer,
        /// model and enabled state come from the list item text, while ranges, types, test voltage
        /// and service type are read back from the database row for SelectedKey.
        /// </summary>
        protected override bool PrepareEditor()
        {
            var item = lv.FocusedItem;
            if (item == null)
            {
                return false;
            }

            // SelectedKey is set here before the database query and is read again by SaveChanges
            // in Edit mode.
            SelectedKey = GetDatabaseKey(item);

            var subItemDict = ListViewHelper.GenerateSubItemDictionary(lv, item);

            txtManufacturer.Text = subItemDict[m_manufacturerString].Text;
            txtModelEditor.Text = subItemDict[m_modelString].Text;

            cboEnabled.Text = subItemDict[EnabledString].Text;

            using (var tbl = new PowerMasterDataSet.TransducerDataTable())
            {
                // scope
                using (var ta = Program.Database.TransducerTableAdapter)
                {
                    ta.FillByTransducerKey(tbl, SelectedKey);
                }

                var row = (PowerMasterDataSet.TransducerRow)tbl.Rows[0];

                txtInputLow.Text = row.InputMin.ToString();
                txtInputHigh.Text = row.InputMax.ToString();
                txtOutputLow.Text = row.OutputMin.ToString();
                txtOutputHigh.Text = row.OutputMax.ToString();

                cboInput.Text = row.InputType;
                cboOutput.Text = row.OutputType;

                // Test voltage and service type are picked by value through their option lists
                // instead of by text, because the stored value and the shown entry can differ.
                SpecialLists.MeterVoltageOptions.SetSelectedValue(cboTestVoltage, row.TestVoltage);

                // scope
                {
                    SpecialLists.Types.ServiceTypeOptionList stl = SpecialLists.ServiceTypeOptions;
                    stl.SetSelectedValue(cboServiceType, row.ServiceTypeFileName);
                }
            }

            return true;
        }

        /// <summary>
        /// Removes the row by the item's key and always reports success; removing the item from the
        /// list is left to the caller.
        /// </summary>
        protected override bool DeleteItem(ListViewItem lvItem)
        {
            DatabaseKey dbk = GetDatabaseKey(lvItem);
            using (var ta = Program.Database.TransducerTableAdapter)
            {
                ta.DeleteByTransducerKey(dbk);
            }

            return true;
        }

        /// <summary>
        /// Returns the count from the site description table adapter.
        /// </summary>
        protected override int CountRecordUses(DatabaseKey dbk)
        {
            int count = 0;

            using (var ta = Program.Database.SiteDescriptionTableAdapter)
            {
                count = ta.CountTransducerInstances();
            }

            return count;
        }

        /// <summary>
        /// Disabling is refused with a prompt when IsRecordModifiable says the record cannot
        /// change; enabling is never blocked. On success the database is updated first, then the
        /// Enabled cell text, then the soft keys, so they reflect the new state.
        /// </summary>
        protected override bool EnableListViewItem(ListViewItem lvItem, bool enable)
        {
            DatabaseKey dbk = GetDatabaseKey(lvItem);
            if (!enable && !IsRecordModifiable(dbk))
            {
                PromptFormEx.ExecuteMessagePrompt("Cannot Disable Item",
                    String.Format(Strings.CannotDisableItemUsedInSite, Strings.TransducerSymbol), true);

                return false;
            }

            using (var ta = Program.Database.TransducerTableAdapter)
            {
                ta.EnableByTransducerKey(dbk, enable);
            }

            // update the display
            var listViewSubItems = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);
            listViewSubItems[EnabledString].Text = enable ? YesString : NoString;

            UpdateSoftKeys();

            return true;
        }

        /// <summary>
        /// Any text Convert.ToSingle cannot parse, including empty text, becomes 0 without an
        /// error; for example "12.5" gives 12.5 and "abc" gives 0. Parsing uses the current
        /// culture's number format.
        /// </summary>
        private float ConvertTextBoxToFloat(TextBox tb)
        {
            float f = 0.0f;
            try
            {
                f = Convert.ToSingle(tb.Text);
            }
            catch
            {
                // pass.
            }

            return f;
        }

        /// <summary>
        /// Does nothing and returns false in List mode. Edit reloads the existing row by
        /// SelectedKey and reuses LastFocusedItem. New generates a key, creates a fresh list item
        /// and builds a detached row. Any other mode throws.
        /// </summary>
        protected override bool SaveChanges(bool returnToListViewAfterSave)
        {
            if (Mode == ViewMode.List)
            {
                return false;
            }

            ListViewItem lvItem;
            using (var tbl = new PowerMasterDataSet.TransducerDataTable())
            {
                // setup some variables depending on what the ViewMode is
                DatabaseKey dbk;
                PowerMasterDataSet.TransducerRow row;
                bool newRow;

                switch (Mode)
                {
                    case ViewMode.Edit:
                        newRow = false;
                        dbk = SelectedKey;
                        lvItem = LastFocusedItem;

                        // scope
                        {
                            using (var ta = Program.Database.TransducerTableAdapter)
                            {
                                ta.FillByTransducerKey(tbl, dbk);
                            }

                            row = (PowerMasterDataSet.TransducerRow)tbl.Rows[0];
                        }
                        break;
                    case ViewMode.New:
                        newRow = true;

                        SelectedKey = dbk = DatabaseKey.Generate();
                        lvItem = CreateListViewItem(dbk);

                        row = (PowerMasterDataSet.TransducerRow)tbl.NewRow();
                        row.Transducer_Key = dbk.Value;
                        break;
                    default:
                        throw new ApplicationException("Unknown ViewMode");
                }

                row.Manufacturer = txtManufacturer.Text;
                row.Model = txtModelEditor.Text;
                // Assumes the enabled combo's SelectedValue holds a bool; the cast throws if it
                // holds anything else.
                row.Enabled = (bool)cboEnabled.SelectedValue;
                // Every save stamps LastModified with the local system time.
                row.LastModified = WinApi.SystemTime.GetLocalTime();

                // input stuff
                row.OutputType = cboOutput.Text;
                row.InputType = cboInput.Text;
                row.InputMin = ConvertTextBoxToFloat(txtInputLow);
                row.InputMax = ConvertTextBoxToFloat(txtInputHigh);
                row.OutputMin = ConvertTextBoxToFloat(txtOutputLow);
                row.OutputMax = ConvertTextBoxToFloat(txtOutputHigh);

                // combobox items that are guaranteed to have an index
                var serviceListItem =
                    SpecialLists.ServiceTypeOptions.List.GetEntryAt(
                    cboServiceType.SelectedIndex);
                // Looks up the stored file name by the combo's selected index, so the combo order
                // must match the ServiceTypeOptions list it was filled from.
                row.ServiceTypeFileName = serviceListItem.KeyValuePair.Value;

                // test voltage
                try
                {
                    // this can fail if the selected entry is not in the 
                    // voltage list, so use the default voltage 120
                    row.TestVoltage = SpecialLists.MeterVoltageOptions.GetSelectedValue(
                        cboTestVoltage, 120.0f);
                }
                catch
                {
                    // Falls back to 120 when reading the selected voltage throws, matching the
                    // default passed to GetSelectedValue.
                    row.TestVoltage = 120.0f;
                }

                // add the row into the table if its a new row
                if (newRow)
                {
                    // Only a New row is added to the table, so the adapter's Update inserts it; an
                    // Edit row is already in the table and is written back as a change.
                    tbl.Rows.Add(row);
                }

                using (var ta = Program.Database.TransducerTableAdapter)
                {
                    // Writes the row before the list item is refreshed, so the list shows only
                    // values that have been saved.
                    ta.AdoTableAdapter.Update(tbl);
                }

                // resync the listview item
                UpdateListViewItem(row.Manufacturer, row.Model, row.Enabled, row.ServiceTypeFileName,
                    row.InputType, row.OutputType, lvItem);
            }

            // if its a new item, add it into the listview, we don't have
            // to do anything if item already there
            if (Mode == ViewMode.New)
            {
                // add the item into the listview
                lv.Items.Insert(0, lvItem);
            }

            // restore the listview if required
            ViewMode viewMode = returnToListViewAfterSave ? ViewMode.List : ViewMode.Edit;
            // This check reads Mode before SetViewMode can change it, which is why the New-item
            // insert comes earlier. SetViewMode is called only when the target mode differs from
            // the current one.
            if (viewMode != Mode)
            {
                SetViewMode(viewMode);
            }

            // Marks that this editor has changed the database.
            DatabaseChanged = true;

            return true;
        }

        #region clean
        
        // http://msdn2.microsoft.com/en-us/library/fs2xkftw.aspx
        #region Fields
        /// <summary>
        /// A value indicating whether we have disposed our resources.
        /// </summary>
        private bool m_disposed = false;
        #endregion

        /// <summary>
        /// Releases the resources used by the Form or Control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag turns repeated Dispose calls into no-ops, and the finally block
            // makes sure the base class is disposed even if the cleanup throws.
            if (!m_disposed)
            {

                try
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        // dispose of managed resources here
                        lv = null;
                        txtModelEditor = null;
                        lblModel = null;

                        txtManufacturer = null;
                        lblManufacturer = null;
                        
                        cboEnabled = null;
                        lblEnabled = null;
                        
                        pnlEditor = null;
                        
                        lblOutputTo = null;
                        lblInputTo = null;
                        lblOutputRange = null;
                        lblInputRange = null;
                        
                        lblServiceType = null;
                        lblInputRange = null;
                        
                        txtInputHigh = null;
                        txtInputLow = null;
                        
                        txtOutputHigh = null;
                        txtOutputLow = null;
                        
                        cboOutput = null;
                        cboInput = null;
                        
                        cboServiceType = null;
                        lblTestVoltage = null;
                        cboTestVoltage = null;
                    }

                    // dispose of unmanaged resources here
                    m_disposed = true;
                }
                finally
                {
                    // call base class
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer caption texts set here are placeholders; the constructor overwrites each
        /// label with a localized string. Tab indexes run from manufacturer (0) through enabled
        /// (10), and the manufacturer and model boxes accept up to 16 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv = new System.Windows.Forms.ListView();
            this.txtModelEditor = new System.Windows.Forms.TextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.cboEnabled = new System.Windows.Forms.ComboBox();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.lblTestVoltage = new System.Windows.Forms.Label();
            this.cboTestVoltage = new System.Windows.Forms.ComboBox();
            this.cboOutput = new System.Windows.Forms.ComboBox();
            this.cboInput = new System.Windows.Forms.ComboBox();
            this.cboServiceType = new System.Windows.Forms.ComboBox();
            this.txtOutputHigh = new System.Windows.Forms.TextBox();
            this.txtInputHigh = new System.Windows.Forms.TextBox();
            this.txtOutputLow = new System.Windows.Forms.TextBox();
            this.txtInputLow = new System.Windows.Forms.TextBox();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.lblOutputTo = new System.Windows.Forms.Label();
            this.lblInputTo = new System.Windows.Forms.Label();
            this.lblOutputRange = new System.Windows.Forms.Label();
            this.lblInputRange = new System.Windows.Forms.Label();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            this.pnlEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv
            // 
            this.lv.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv.Location = new System.Drawing.Point(8, 38);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(620, 187);
            this.lv.TabIndex = 0;
            this.lv.View = System.Windows.Forms.View.Details;
            // 
            // txtModelEditor
            // 
            this.txtModelEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtModelEditor.Location = new System.Drawing.Point(152, 41);
            this.txtModelEditor.MaxLength = 16;
            this.txtModelEditor.Name = "txtModelEditor";
            this.txtModelEditor.Size = new System.Drawing.Size(370, 26);
            this.txtModelEditor.TabIndex = 1;
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblModel.Location = new System.Drawing.Point(46, 44);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(100, 23);
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblManufacturer.Location = new System.Drawing.Point(8, 9);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(138, 23);
            this.lblManufacturer.Text = "Manufacturer";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboEnabled
            // 
            this.cboEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboEnabled.Items.Add("Yes");
            this.cboEnabled.Items.Add("No");
            this.cboEnabled.Location = new System.Drawing.Point(493, 177);
            this.cboEnabled.Name = "cboEnabled";
            this.cboEnabled.Size = new System.Drawing.Size(87, 26);
            this.cboEnabled.TabIndex = 10;
            // 
            // lblEnabled
            // 
            this.lblEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblEnabled.Location = new System.Drawing.Point(376, 180);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(111, 23);
            this.lblEnabled.Text = "Enabled";
            this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.txtManufacturer);
            this.pnlEditor.Controls.Add(this.lblTestVoltage);
            this.pnlEditor.Controls.Add(this.cboTestVoltage);
            this.pnlEditor.Controls.Add(this.cboOutput);
            this.pnlEditor.Controls.Add(this.cboInput);
            this.pnlEditor.Controls.Add(this.cboServiceType);
            this.pnlEditor.Controls.Add(this.txtOutputHigh);
            this.pnlEditor.Controls.Add(this.txtInputHigh);
            this.pnlEditor.Controls.Add(this.txtOutputLow);
            this.pnlEditor.Controls.Add(this.txtInputLow);
            this.pnlEditor.Controls.Add(this.lblServiceType);
            this.pnlEditor.Controls.Add(this.lblOutputTo);
            this.pnlEditor.Controls.Add(this.lblInputTo);
            this.pnlEditor.Controls.Add(this.lblOutputRange);
            this.pnlEditor.Controls.Add(this.lblInputRange);
            this.pnlEditor.Controls.Add(this.lblManufacturer);
            this.pnlEditor.Controls.Add(this.cboEnabled);
            this.pnlEditor.Controls.Add(this.lblModel);
            this.pnlEditor.Controls.Add(this.lblEnabled);
            this.pnlEditor.Controls.Add(this.txtModelEditor);
            this.pnlEditor.Location = new System.Drawing.Point(8, 231);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(620, 210);
            // 
            // lblTestVoltage
            // 
            this.lblTestVoltage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTestVoltage.Location = new System.Drawing.Point(10, 177);
            this.lblTestVoltage.Name = "lblTestVoltage";
            this.lblTestVoltage.Size = new System.Drawing.Size(138, 23);
            this.lblTestVoltage.Text = "Manufacturer";
            this.lblTestVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboTestVoltage
            // 
            this.cboTestVoltage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboTestVoltage.Location = new System.Drawing.Point(154, 177);
            this.cboTestVoltage.Name = "cboTestVoltage";
            this.cboTestVoltage.Size = new System.Drawing.Size(71, 26);
            this.cboTestVoltage.TabIndex = 9;
            // 
            // cboOutput
            // 
            this.cboOutput.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboOutput.Location = new System.Drawing.Point(370, 148);
            this.cboOutput.Name = "cboOutput";
            this.cboOutput.Size = new System.Drawing.Size(112, 26);
            this.cboOutput.TabIndex = 8;
            // 
            // cboInput
            // 
            this.cboInput.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboInput.Location = new System.Drawing.Point(371, 105);
            this.cboInput.Name = "cboInput";
            this.cboInput.Size = new System.Drawing.Size(112, 26);
            this.cboInput.TabIndex = 5;
            // 
            // cboServiceType
            // 
            this.cboServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboServiceType.Location = new System.Drawing.Point(154, 69);
            this.cboServiceType.Name = "cboServiceType";
            this.cboServiceType.Size = new System.Drawing.Size(463, 26);
            this.cboServiceType.TabIndex = 2;
            // 
            // txtOutputHigh
            // 
            this.txtOutputHigh.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtOutputHigh.Location = new System.Drawing.Point(283, 148);
            this.txtOutputHigh.Name = "txtOutputHigh";
            this.txtOutputHigh.Size = new System.Drawing.Size(58, 26);
            this.txtOutputHigh.TabIndex = 7;
            // 
            // txtInputHigh
            // 
            this.txtInputHigh.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtInputHigh.Location = new System.Drawing.Point(283, 105);
            this.txtInputHigh.Name = "txtInputHigh";
            this.txtInputHigh.Size = new System.Drawing.Size(58, 26);
            this.txtInputHigh.TabIndex = 4;
            // 
            // txtOutputLow
            // 
            this.txtOutputLow.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtOutputLow.Location = new System.Drawing.Point(154, 148);
            this.txtOutputLow.Name = "txtOutputLow";
            this.txtOutputLow.Size = new System.Drawing.Size(58, 26);
            this.txtOutputLow.TabIndex = 6;
            // 
            // txtInputLow
            // 
            this.txtInputLow.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtInputLow.Location = new System.Drawing.Point(154, 105);
            this.txtInputLow.Name = "txtInputLow";
            this.txtInputLow.Size = new System.Drawing.Size(58, 26);
            this.txtInputLow.TabIndex = 3;
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblServiceType.Location = new System.Drawing.Point(8, 69);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(140, 28);
            this.lblServiceType.Text = "ServiceType";
            this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOutputTo
            // 
            this.lblOutputTo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutputTo.Location = new System.Drawing.Point(226, 147);
            this.lblOutputTo.Name = "lblOutputTo";
            this.lblOutputTo.Size = new System.Drawing.Size(52, 28);
            this.lblOutputTo.Text = "To";
            this.lblOutputTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblInputTo
            // 
            this.lblInputTo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblInputTo.Location = new System.Drawing.Point(225, 104);
            this.lblInputTo.Name = "lblInputTo";
            this.lblInputTo.Size = new System.Drawing.Size(52, 28);
            this.lblInputTo.Text = "To";
            this.lblInputTo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOutputRange
            // 
            this.lblOutputRange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutputRange.Location = new System.Drawing.Point(9, 143);
            this.lblOutputRange.Name = "lblOutputRange";
            this.lblOutputRange.Size = new System.Drawing.Size(140, 28);
            this.lblOutputRange.Text = "Output Range";
            this.lblOutputRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInputRange
            // 
            this.lblInputRange.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblInputRange.Location = new System.Drawing.Point(9, 106);
            this.lblInputRange.Name = "lblInputRange";
            this.lblInputRange.Size = new System.Drawing.Size(140, 28);
            this.lblInputRange.Text = "Input Range";
            this.lblInputRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtManufacturer.Location = new System.Drawing.Point(152, 9);
            this.txtManufacturer.MaxLength = 16;
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.Size = new System.Drawing.Size(370, 26);
            this.txtManufacturer.TabIndex = 0;
            // 
            // frmTransducerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pnlEditor);
            this.Controls.Add(this.lv);
            this.Name = "frmTransducerEditor";
            this.Text = "frmTransducerEditor";
            this.Load += new System.EventHandler(this.frmTransducerEditor_Load);
            this.pnlEditor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each item's key is attached by CreateListViewItem and read back through GetDatabaseKey,
        /// so an item's key never comes from its visible text.
        /// </summary>
        private System.Windows.Forms.ListView lv;
        internal System.Windows.Forms.TextBox txtModelEditor;
        internal System.Windows.Forms.Label lblModel;
        internal System.Windows.Forms.Label lblManufacturer;
        internal System.Windows.Forms.ComboBox cboEnabled;
        internal System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.Panel pnlEditor;
        private System.Windows.Forms.ComboBox cboOutput;
        private System.Windows.Forms.ComboBox cboInput;
        private System.Windows.Forms.ComboBox cboServiceType;
        private System.Windows.Forms.TextBox txtOutputHigh;
        private System.Windows.Forms.TextBox txtInputHigh;
        private System.Windows.Forms.TextBox txtOutputLow;
        private System.Windows.Forms.TextBox txtInputLow;
        private System.Windows.Forms.Label lblServiceType;
        private System.Windows.Forms.Label lblOutputTo;
        private System.Windows.Forms.Label lblInputTo;
        private System.Windows.Forms.Label lblOutputRange;
        private System.Windows.Forms.Label lblInputRange;
        internal System.Windows.Forms.Label lblTestVoltage;
        internal System.Windows.Forms.ComboBox cboTestVoltage;
        internal System.Windows.Forms.TextBox txtManufacturer;
    }
}
