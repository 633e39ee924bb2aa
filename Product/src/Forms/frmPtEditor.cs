/*
 * Lists transformer records from the database in a list view and edits one record at a time in a
 * panel, through the hooks that DbListEditor calls. The constructor stores localized header
 * strings. The Load handler turns them into column headers and then shows the list, and every
 * later read or write of a row's cells looks its cell up by one of those headers. FillListView
 * turns database rows into list items, and PrepareEditor copies the focused item into the editor
 * controls. SaveChanges writes the editor back to the database and then refreshes the same list
 * item, while EnableListViewItem, DeleteItem and CountRecordUses act on one record's key.
 * SelectedKey links the editor to the record it edits: PrepareEditor sets it and SaveChanges reads
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Ui;
using Utility;
using WinApi;

namespace Product.Forms
{
    /// <summary>
    /// List editor for potential transformer records; the list view's column headers double as keys
    /// for reading and writing sub-items, so each header text must stay distinct.
    /// </summary>
    public class frmPtEditor : DbListEditor
    {
        #region Constants
        /// <summary>
        /// Column widths in pixels: 55 plus three columns of 80 plus four of 60 comes to 535, which
        /// fits inside the 620-wide list view.
        /// </summary>
        private const int ENABLED_COLUMN_WIDTH = 55;
        private const int WIDE_COLUMN_WIDTH = 80;
        private const int STANDARD_COLUMN_WIDTH = 60;
        #endregion

        #region Properties
        /// <summary>
        /// Nameplate ratio parsed from the editor box, floored at 1 so a blank, unparsable, zero or
        /// negative entry never becomes the stored ratio; "0" or "abc" yields 1, "2.5" stays 2.5
        /// and "0.5" becomes 1.
        /// </summary>
        private float NPR
        {
            get
            {
                // The Int16 constant widens to float, so Math.Max picks its float overload and the
                // ratio keeps any fraction.
                const Int16 rcOneMinimumValue = 1;

                return Math.Max(rcOneMinimumValue, ConvertString.ToSingle(txtNameplateRatioEditor.Text, 0));
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The initial key is stored before InitializeComponent and before any list data exists, so
        /// the base class can select that record once the list is filled.
        /// </summary>
        public frmPtEditor(DatabaseKey initialDbk, bool selectValue, string waitmsg)
            : base(waitmsg, selectValue)
        {
            InitialSelectedKey = initialDbk;
            InitializeComponent();

            lblEnabled.Text = Resources.Strings.Enabled;

            lblCatNumber.Text = Resources.Strings.CatalogNoAbbrev;
            lblNPR.Text = Resources.Strings.NameplateRatio;
            lblBurdenClass.Text = Resources.Strings.BurdenClass;
            lblAccClass.Text = Resources.Strings.AccuracyClass;
            lblRatedVoltage.Text = Resources.Strings.RatedVoltage;
            lblModel.Text = Resources.Strings.Model;
            lblManufacturer.Text = Resources.Strings.Manufacturer;

            // Hands the list, the editor panel and the enabled box to the base class, together
            // with the symbol and title strings used for this editor.
            AttachControls(lv, pnlEditor, cboEnabled, Resources.Strings.PtSymbol, Resources.Strings.PtEditor);

            // These two boxes are the fields that SaveChanges and NPR later parse as numbers.
            NumericOnlyTextBoxes = new TextBox[] { txtRatedVoltage, txtNameplateRatioEditor };
            NumericOnlyTextBoxes = new TextBox[] { txtRatedVoltage, txtNameplateRatioEditor };

            // Binds each option list to its combo; SaveChanges reads the burden combo's
            // SelectedValue, so this binding must exist before any save.
            SpecialLists.PtAccuracyClassOptions.ConnectTo(cboAccClassEditor);
            SpecialLists.PtBurdenClassOptions.ConnectTo(cboBurdenClassEditor);
            SpecialLists.PtManufacturerOptions.ConnectTo(cboManufEditor);

            string manufacturerString = Resources.Strings.Manufacturer;
            string modelString = Resources.Strings.Model;
            lblManufacturer.Text = manufacturerString;
            lblModel.Text = modelString;
            lblCatNumber.Text = Resources.Strings.CatalogNoAbbrev;
            lblRatedVoltage.Text = Resources.Strings.RatedVoltage;
            lblAccClass.Text = Resources.Strings.AccuracyClass;
            lblBurdenClass.Text = Resources.Strings.BurdenClass;
            lblNPR.Text = Resources.Strings.NameplateRatio;
            lblEnabled.Text = EnabledString;

            // These readonly fields are set only here, and the Load handler later adds them as
            // column headers. Rated voltage, accuracy class, burden class and ratio use
            // abbreviated texts, while manufacturer, model and catalog number reuse the label
            // texts.
            m_manufacturerString = manufacturerString;
            m_modelString = modelString;
            m_catalogNoString = Resources.Strings.CatalogNoAbbrev;
            m_ratedVoltageString = Resources.Strings.RatedVoltageAbbrev;
            m_accuracyClassString = Resources.Strings.AccuracyClassAbbrev;
            m_burdenClassString = Resources.Strings.BurdenClassAbbrev;
            m_nprString = Resources.Strings.NameplateRatioAbbrev;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// m_disposed makes a second call do nothing, and the finally block calls the base Dispose
        /// even if disposing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // InitializeComponent never assigns components, so this check keeps
                        // Dispose from dereferencing null.
                        if (components != null)
                        {
                            components.Dispose();
                        }


                        // prapare UI elements to be collected by gc

                        cboEnabled = null;
                        lblEnabled = null;
                        txtCatNum = null;
                        lblCatNumber = null;
                        txtNameplateRatioEditor = null;
                        lblNPR = null;
                        cboBurdenClassEditor = null;
                        lblBurdenClass = null;
                        cboAccClassEditor = null;
                        lblAccClass = null;
                        txtRatedVoltage = null;
                        lblRatedVoltage = null;
                        txtModelEditor = null;
                        lblModel = null;
                        cboManufEditor = null;
                        lblManufacturer = null;
                        lv = null;

                        pnlEditor = null;
                    }

                    // Set on both the disposing and the finalizer path, so base.Dispose runs at
                    // most once through this override.
                    m_disposed = true;
                }
                finally
                {
                    // call  Dispose of base class. 
                    base.Dispose(disposing);

                }

            }


        }
        #endregion 

        #region Methods
        #region Form
        private void frmPtEditor_Load(object sender, EventArgs e)
        {
            // Columns are added at load time rather than in InitializeComponent because their
            // texts come from the m_ fields filled by the constructor.
            ListView.ColumnHeaderCollection columns = lv.Columns;

            HorizontalAlignment centered = HorizontalAlignment.Center;

            // The header texts added here are the keys that UpdateListViewItem and PrepareEditor
            // look up, so the column order may change but the texts must match the stored m_
            // strings.
            columns.Add(EnabledString, ENABLED_COLUMN_WIDTH, centered);
            columns.Add(m_manufacturerString, WIDE_COLUMN_WIDTH, centered);
            columns.Add(m_modelString, WIDE_COLUMN_WIDTH, centered);
            columns.Add(m_catalogNoString, WIDE_COLUMN_WIDTH, centered);
            columns.Add(m_accuracyClassString, STANDARD_COLUMN_WIDTH, centered);
            columns.Add(m_burdenClassString, STANDARD_COLUMN_WIDTH, centered);
            columns.Add(m_nprString, STANDARD_COLUMN_WIDTH, centered);
            columns.Add(m_ratedVoltageString, STANDARD_COLUMN_WIDTH, centered);

            // Runs only after every header exists, because filling the list looks up sub-items by
            // header text.
            PrepareInitialDisplay();
        }
        #endregion


        #region Support Methods
        /// <summary>
        /// Writes one record's fields into an existing list item by column header rather than by
        /// index; fails if the headers were never added by the Load handler.
        /// </summary>
        private ListViewItem UpdateListViewItem(string manufacturer,string model, string catalogNo, float ratedVoltage, string accuracyClass, string burdenClass, float npr, bool enabled, ListViewItem lvItem)
        {
            // The dictionary maps each column header's text to that item's sub-item, so a missing
            // header fails the lookups below.
            ListViewHelper.SubItemDictionary dictionary = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);

            dictionary[m_manufacturerString].Text = manufacturer;
            dictionary[m_modelString].Text = model;
            dictionary[m_catalogNoString].Text = catalogNo;
            // float.ToString follows the current culture, so under a comma-decimal culture 2.5
            // shows as "2,5"; PrepareEditor copies this text back into the editor unchanged.
            dictionary[m_ratedVoltageString].Text = ratedVoltage.ToString();
            dictionary[m_accuracyClassString].Text = accuracyClass;
            dictionary[m_burdenClassString].Text = burdenClass;
            dictionary[m_nprString].Text = npr.ToString();
            // PrepareEditor later copies this Yes/No text into the enabled box, so that box has to
            // offer the same two texts.
            dictionary[EnabledString].Text = enabled ? YesString : NoString;

            return lvItem;
        }

        /// <summary>
        /// Runs when the ratio box loses focus and writes back the clamped value, so the user sees
        /// the same ratio that SaveChanges will store.
        /// </summary>
        private void ValidateNPR(object sender, EventArgs e)
        {
            // Reading NPR parses and clamps the current text, and writing the result back shows
            // the clamp; for example "0" becomes "1".
            float npr = NPR;
            txtNameplateRatioEditor.Text = npr.ToString();

        }

        #endregion

        #region DbListEditor Overrides
        /// <summary>
        /// Reloads the whole list from the database, disabled records included only when
        /// IncludeDisabledItems is set; existing items are cleared first so repeated calls do not
        /// duplicate rows.
        /// </summary>
        protected override void FillListView()
        {
            // The table is disposed at the end of the block, but the list items keep only copies
            // of its values as text.
            using (PowerMasterDataSet.PTDataTable table = new PowerMasterDataSet.PTDataTable())
            {
                using (TordeniaPtTableAdapter tableAdapter = Program.Database.PtTableAdapter)
                {
                    // IncludeDisabledItems picks between the two adapter queries; the table is
                    // filled once either way.
                    if (IncludeDisabledItems)
                    {
                        tableAdapter.FillAll(table);
                    }
                    else
                    {
                        tableAdapter.FillByEnabled(table);
                    }
                }

                UpdateCaption();

                ListViewItem lvItem;

                ListView.ListViewItemCollection items = lv.Items;

                // Clearing comes after the database read, so the old rows stay visible until new
                // data is available.
                items.Clear();
                foreach (PowerMasterDataSet.PTRow row in table.Rows)
                {
                    // CreateListViewItem ties the row's key to a new item, and UpdateListViewItem
                    // then fills that item's cells by header.
                    lvItem = UpdateListViewItem(row.Manufacturer, row.Model, row.CatalogNumber, row.RatedVoltage, row.AccuracyClass, row.BurdenClass, row.NameplateRatio, row.Enabled, CreateListViewItem(new DatabaseKey(row.PT_Key)));
                    items.Add(lvItem);
                }

            }
        }

        /// <summary>
        /// Copies the focused list item's displayed texts into the editor; returns false with
        /// nothing focused so the caller stays in list view. Values come from the list's text, not
        /// a fresh database read.
        /// </summary>
        protected override bool PrepareEditor()
        {
            // FocusedItem is null when nothing is focused, which gives the false result.
            ListViewItem lvItem = lv.FocusedItem;
            if (lvItem == null)
                return false;

            // Stored so that SaveChanges in Edit mode reloads this same record by key.
            SelectedKey = GetDatabaseKey(lvItem);
            ListViewHelper.SubItemDictionary dictionary = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);

            cboAccClassEditor.Text = dictionary[m_accuracyClassString].Text;
            cboBurdenClassEditor.Text = dictionary[m_burdenClassString].Text;
            txtCatNum.Text = dictionary[m_catalogNoString].Text;
            cboEnabled.Text = dictionary[EnabledString].Text;
            cboManufEditor.Text = dictionary[m_manufacturerString].Text;
            txtModelEditor.Text = dictionary[m_modelString].Text;
            // The ratio is copied as displayed; NPR clamps it again when the record is saved.
            txtNameplateRatioEditor.Text = dictionary[m_nprString].Text;
            txtRatedVoltage.Text = dictionary[m_ratedVoltageString].Text;
            return true;
        }
        /// <summary>
        /// Deletes by key only; it always reports success, so whether a record still in use may be
        /// deleted is decided outside this method.
        /// </summary>
        protected override bool DeleteItem(ListViewItem lvItem)
        {
            // The key comes from the item itself, so the delete does not depend on which item is
            // selected or focused.
            DatabaseKey dbKey = GetDatabaseKey(lvItem);

            using (TordeniaPtTableAdapter tableAdapter = Program.Database.PtTableAdapter)
            {
                tableAdapter.DeleteByPtKey(dbKey);
            }

            return true;
        }

        /// <summary>
        /// Number of site descriptions referring to this transformer; a count above zero marks the
        /// record as in use.
        /// </summary>
        protected override int CountRecordUses(DatabaseKey dbk)
        {
            int recCount = 0;

            using (TordeniaSiteDescriptionTableAdapter tableAdapter = Program.Database.SiteDescriptionTableAdapter)
            {
                // Counts how many site descriptions use this key; callers compare the count with
                // zero.
                recCount = tableAdapter.CountPtInstances(dbk);
            }

            return recCount;
        }

        /// <summary>
        /// Updates the database before the list item so the Yes/No text only changes once the
        /// enabled flag has been written.
        /// </summary>
        protected override bool EnableListViewItem(ListViewItem lvItem, bool enable)
        {
            // The key is read once and used for both the in-use check and the database write.
            DatabaseKey dbKey = GetDatabaseKey(lvItem);

            // prevent disabling a record that is currently in use
            if (!enable && !IsRecordModifiable(dbKey))
            {
                // The message's placeholder is filled with the transformer symbol, so the text
                // names the record type that is still in use.
                PromptFormEx.ExecuteMessagePrompt(Resources.Strings.CannotDisableItem, string.Format(Resources.Strings.CannotDisableItemUsedInSite, Resources.Strings.PtSymbol), true);
                return false;
            }

            using (TordeniaPtTableAdapter tableAdapter = Program.Database.PtTableAdapter)
            {
                // Written to the database first, so if this call throws, the list still shows the
                // old Yes/No text.
                tableAdapter.EnableByPtKey(dbKey, enable);
            }

            ListViewHelper.SubItemDictionary dictionary = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);
            dictionary[EnabledString].Text = enable ? YesString : NoString;

            // Refreshed after the change so the soft keys match the record's new enabled state.
            UpdateSoftKeys();

            return true;
        }

        /// <summary>
        /// Saves the editor's contents either as an update of the selected record or as a new
        /// record with a freshly generated key; does nothing and returns false from list view.
        /// </summary>
        protected override bool SaveChanges(bool returnToListViewAfterSave)
        {
            // With no editor open there is nothing to save.
            if (Mode == ViewMode.List)
                return false;

            DatabaseKey dbKey;
            ListViewItem lvItem;
            PowerMasterDataSet.PTRow row;
            bool newRow;

            using (PowerMasterDataSet.PTDataTable table = new PowerMasterDataSet.PTDataTable())
            {
                switch (Mode)
                {
                    case ViewMode.Edit:
                        newRow = false;
                        // Edit mode takes the key set by PrepareEditor and the item that was
                        // focused last, so the list row that gets refreshed is the one being
                        // edited.
                        dbKey = SelectedKey;
                        lvItem = LastFocusedItem;
                        using (TordeniaPtTableAdapter tableAdapter = Program.Database.PtTableAdapter)
                        {
                            // Assumes the selected key still exists; an empty result makes Rows[0]
                            // throw.
                            tableAdapter.FillByPtKey(table, dbKey);
                        }
                        // The "as" cast gives null if the row has another type; Rows[0] itself
                        // throws when no row was found.
                        row = table.Rows[0] as PowerMasterDataSet.PTRow;
                        break;
                    case ViewMode.New:
                        newRow = true;
                        // The new key is assigned to SelectedKey too, so the editor stays on the
                        // record just created when it does not return to the list.
                        SelectedKey = dbKey = DatabaseKey.Generate();
                        // The new item is not in the list yet; it is inserted at the top after the
                        // database write succeeds.
                        lvItem = CreateListViewItem(dbKey);
                        row = table.NewRow() as PowerMasterDataSet.PTRow;
                        // Only new rows get their key set here; an edited row keeps the key it was
                        // loaded with.
                        row.PT_Key = dbKey.Value;
                        break;
                    default:
                        throw new System.ApplicationException("Unkown ViewMode");
                }

                row.Manufacturer = cboManufEditor.Text;
                row.Model = txtModelEditor.Text;
                row.AccuracyClass = cboAccClassEditor.Text;
                // Burden class comes from SelectedValue while accuracy class comes from Text, so
                // the burden list's values must be strings.
                row.BurdenClass = (string)cboBurdenClassEditor.SelectedValue;
                row.CatalogNumber = txtCatNum.Text;
                // NPR clamps the ratio, so a blank or zero box stores 1.
                row.NameplateRatio = NPR;
                // Rated voltage has no floor: "abc" or a blank box stores 0.
                row.RatedVoltage = ConvertString.ToSingle(txtRatedVoltage.Text, 0);
                // The enabled box must be bound to boolean values or this cast throws.
                row.Enabled = (bool)cboEnabled.SelectedValue;
                // Stamped on every save, for new and edited rows alike.
                row.LastModified = SystemTime.GetLocalTime();
             

                if (newRow)
                {
                    // Only new rows are added to the table; an edited row already belongs to it
                    // from FillByPtKey, and Update then writes an update rather than an insert.
                    table.Rows.Add(row);
                }

                using (TordeniaPtTableAdapter tableAdapter = Program.Database.PtTableAdapter)
                {
                    // Update inserts added rows and updates modified ones, based on each row's
                    // state.
                    tableAdapter.AdoTableAdapter.Update(table);
                }

                // The item is refreshed from the row rather than from the editor boxes, so the
                // list shows the stored values, such as a ratio clamped to 1 or a voltage parsed
                // as 0.
                UpdateListViewItem(row.Manufacturer, row.Model, row.CatalogNumber, row.RatedVoltage, row.AccuracyClass, row.BurdenClass, row.NameplateRatio, row.Enabled, lvItem);
            }

            // newly created record go at the top of the list.
            if (Mode == ViewMode.New)
            {
                // Mode is still the pre-save mode here, because SetViewMode runs after this check.
                lv.Items.Insert(0, lvItem);
            }

            // update the view mode only if saving from the editor
            ViewMode modeAfterSave = returnToListViewAfterSave ? ViewMode.List : ViewMode.Edit;
            // Saving a new record and staying in the editor changes New to Edit here, so the next
            // save updates the new key instead of inserting again; an Edit save that stays in the
            // editor does not switch mode.
            if (modeAfterSave != Mode)
            {
                SetViewMode(modeAfterSave);
            }

            // Flag that a change has been made
            DatabaseChanged = true;

            // Returned only after the database write and the list refresh have both finished.
            return true;
        }
        #endregion
        #endregion

        #region Members
        #region UI
        /// <summary>
        /// Kept for the designer pattern; nothing in this class adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ComboBox cboEnabled;
        internal System.Windows.Forms.Label lblEnabled;
        internal System.Windows.Forms.TextBox txtCatNum;
        internal System.Windows.Forms.Label lblCatNumber;
        internal System.Windows.Forms.TextBox txtNameplateRatioEditor;
        internal System.Windows.Forms.Label lblNPR;
        internal System.Windows.Forms.ComboBox cboBurdenClassEditor;
        internal System.Windows.Forms.Label lblBurdenClass;
        internal System.Windows.Forms.ComboBox cboAccClassEditor;
        internal System.Windows.Forms.Label lblAccClass;
        internal System.Windows.Forms.TextBox txtRatedVoltage;
        internal System.Windows.Forms.Label lblRatedVoltage;
        internal System.Windows.Forms.TextBox txtModelEditor;
        internal System.Windows.Forms.Label lblModel;
        internal System.Windows.Forms.ComboBox cboManufEditor;
        internal System.Windows.Forms.Label lblManufacturer;
        /// <summary>
        /// The list shows the records and the panel below it holds the editor; both are handed to
        /// the base class in the constructor.
        /// </summary>
        private System.Windows.Forms.ListView lv;

        private System.Windows.Forms.Panel pnlEditor;
        #endregion

        /// <summary>
        /// These header texts double as sub-item keys, so the seven of them and EnabledString must
        /// all differ.
        /// </summary>
        private readonly string m_manufacturerString;
        private readonly string m_modelString;
        private readonly string m_catalogNoString;
        private readonly string m_ratedVoltageString;
        private readonly string m_accuracyClassString;
        private readonly string m_burdenClassString;
        private readonly string m_nprString;

        /// <summary>
        /// Guards Dispose against running its body twice.
        /// </summary>
        private bool m_disposed;
        #endregion

        /// <summary>
        /// Builds the list at the top of the form and the editor panel below it, and wires the Load
        /// and LostFocus handlers. Tab indexes 0 to 7 order the editor fields from manufacturer
        /// down to the enabled box.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboEnabled = new System.Windows.Forms.ComboBox();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.txtCatNum = new System.Windows.Forms.TextBox();
            this.lblCatNumber = new System.Windows.Forms.Label();
            this.txtNameplateRatioEditor = new System.Windows.Forms.TextBox();
            this.lblNPR = new System.Windows.Forms.Label();
            this.cboBurdenClassEditor = new System.Windows.Forms.ComboBox();
            this.lblBurdenClass = new System.Windows.Forms.Label();
            this.cboAccClassEditor = new System.Windows.Forms.ComboBox();
            this.lblAccClass = new System.Windows.Forms.Label();
            this.txtRatedVoltage = new System.Windows.Forms.TextBox();
            this.lblRatedVoltage = new System.Windows.Forms.Label();
            this.txtModelEditor = new System.Windows.Forms.TextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.cboManufEditor = new System.Windows.Forms.ComboBox();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.lv = new System.Windows.Forms.ListView();
            this.pnlEditor = new System.Windows.Forms.Panel();
            this.pnlEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboEnabled
            // 
            this.cboEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboEnabled.Location = new System.Drawing.Point(512, 137);
            this.cboEnabled.Name = "cboEnabled";
            this.cboEnabled.Size = new System.Drawing.Size(85, 26);
            this.cboEnabled.TabIndex = 7;
            // 
            // lblEnabled
            // 
            this.lblEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblEnabled.Location = new System.Drawing.Point(335, 140);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(171, 23);
            this.lblEnabled.Text = "Enabled";
            this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCatNum
            // 
            this.txtCatNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtCatNum.Location = new System.Drawing.Point(113, 73);
            this.txtCatNum.MaxLength = 16;
            this.txtCatNum.Name = "txtCatNum";
            this.txtCatNum.Size = new System.Drawing.Size(216, 26);
            this.txtCatNum.TabIndex = 2;
            // 
            // lblCatNumber
            // 
            this.lblCatNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCatNumber.Location = new System.Drawing.Point(8, 76);
            this.lblCatNumber.Name = "lblCatNumber";
            this.lblCatNumber.Size = new System.Drawing.Size(100, 23);
            this.lblCatNumber.Text = "Cat #";
            this.lblCatNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNameplateRatioEditor
            // 
            this.txtNameplateRatioEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtNameplateRatioEditor.Location = new System.Drawing.Point(512, 105);
            this.txtNameplateRatioEditor.Name = "txtNameplateRatioEditor";
            this.txtNameplateRatioEditor.Size = new System.Drawing.Size(85, 26);
            this.txtNameplateRatioEditor.LostFocus += new System.EventHandler(this.ValidateNPR);
            this.txtNameplateRatioEditor.TabIndex = 6;
            // 
            // lblNPR
            // 
            this.lblNPR.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblNPR.Location = new System.Drawing.Point(335, 108);
            this.lblNPR.Name = "lblNPR";
            this.lblNPR.Size = new System.Drawing.Size(171, 23);
            this.lblNPR.Text = "Nameplate Ratio";
            this.lblNPR.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboBurdenClassEditor
            // 
            this.cboBurdenClassEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboBurdenClassEditor.Location = new System.Drawing.Point(180, 105);
            this.cboBurdenClassEditor.Name = "cboBurdenClassEditor";
            this.cboBurdenClassEditor.Size = new System.Drawing.Size(149, 26);
            this.cboBurdenClassEditor.TabIndex = 3;
            // 
            // lblBurdenClass
            // 
            this.lblBurdenClass.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblBurdenClass.Location = new System.Drawing.Point(8, 108);
            this.lblBurdenClass.Name = "lblBurdenClass";
            this.lblBurdenClass.Size = new System.Drawing.Size(166, 23);
            this.lblBurdenClass.Text = "Burden Class";
            this.lblBurdenClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboAccClassEditor
            // 
            this.cboAccClassEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboAccClassEditor.Location = new System.Drawing.Point(512, 73);
            this.cboAccClassEditor.Name = "cboAccClassEditor";
            this.cboAccClassEditor.Size = new System.Drawing.Size(85, 26);
            this.cboAccClassEditor.TabIndex = 5;
            // 
            // lblAccClass
            // 
            this.lblAccClass.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblAccClass.Location = new System.Drawing.Point(335, 76);
            this.lblAccClass.Name = "lblAccClass";
            this.lblAccClass.Size = new System.Drawing.Size(171, 23);
            this.lblAccClass.Text = "Accuracy Class";
            this.lblAccClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRatedVoltage
            // 
            this.txtRatedVoltage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtRatedVoltage.Location = new System.Drawing.Point(181, 137);
            this.txtRatedVoltage.Name = "txtRatedVoltage";
            this.txtRatedVoltage.Size = new System.Drawing.Size(148, 26);
            this.txtRatedVoltage.TabIndex = 4;
            // 
            // lblRatedVoltage
            // 
            this.lblRatedVoltage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblRatedVoltage.Location = new System.Drawing.Point(8, 140);
            this.lblRatedVoltage.Name = "lblRatedVoltage";
            this.lblRatedVoltage.Size = new System.Drawing.Size(162, 23);
            this.lblRatedVoltage.Text = "Rated Voltage";
            this.lblRatedVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtModelEditor
            // 
            this.txtModelEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtModelEditor.Location = new System.Drawing.Point(152, 41);
            this.txtModelEditor.MaxLength = 16;
            this.txtModelEditor.Name = "txtModelEditor";
            this.txtModelEditor.Size = new System.Drawing.Size(445, 26);
            this.txtModelEditor.TabIndex = 1;
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblModel.Location = new System.Drawing.Point(8, 44);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(134, 23);
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboManufEditor
            // 
            this.cboManufEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboManufEditor.Location = new System.Drawing.Point(152, 9);
            this.cboManufEditor.Name = "cboManufEditor";
            this.cboManufEditor.Size = new System.Drawing.Size(445, 26);
            this.cboManufEditor.TabIndex = 0;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblManufacturer.Location = new System.Drawing.Point(8, 9);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(134, 23);
            this.lblManufacturer.Text = "Manufacturer";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lv
            // 
            this.lv.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv.Location = new System.Drawing.Point(8, 40);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(620, 220);
            this.lv.TabIndex = 0;
            this.lv.View = System.Windows.Forms.View.Details;
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.lblManufacturer);
            this.pnlEditor.Controls.Add(this.cboEnabled);
            this.pnlEditor.Controls.Add(this.cboManufEditor);
            this.pnlEditor.Controls.Add(this.lblEnabled);
            this.pnlEditor.Controls.Add(this.lblModel);
            this.pnlEditor.Controls.Add(this.txtCatNum);
            this.pnlEditor.Controls.Add(this.txtModelEditor);
            this.pnlEditor.Controls.Add(this.lblCatNumber);
            this.pnlEditor.Controls.Add(this.lblRatedVoltage);
            this.pnlEditor.Controls.Add(this.txtNameplateRatioEditor);
            this.pnlEditor.Controls.Add(this.txtRatedVoltage);
            this.pnlEditor.Controls.Add(this.lblNPR);
            this.pnlEditor.Controls.Add(this.lblAccClass);
            this.pnlEditor.Controls.Add(this.cboBurdenClassEditor);
            this.pnlEditor.Controls.Add(this.cboAccClassEditor);
            this.pnlEditor.Controls.Add(this.lblBurdenClass);
            this.pnlEditor.Location = new System.Drawing.Point(9, 266);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(620, 176);
            // 
            // frmPtEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pnlEditor);
            this.Controls.Add(this.lv);
            this.Name = "frmPtEditor";
            this.Text = "frmPtEditor";
            this.Load += new System.EventHandler(this.frmPtEditor_Load);
            this.pnlEditor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
