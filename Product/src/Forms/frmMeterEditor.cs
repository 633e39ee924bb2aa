/*
 * Provides a list-and-editor form for meter records. FillListView loads meter rows into a details
 * list view, PrepareEditor copies the focused item's sub-item texts into the editor controls, and
 * SaveChanges parses those controls back into a meter row, writes it through the table adapter and
 * refreshes the list item. The column header strings set in the constructor are also the keys used
 * to find each sub-item, so they must exist before frmMeterEditor_Load builds the columns. On a
 * small screen the constructor shrinks and restacks every control, and the load handler narrows or
 * hides columns. The data methods override DbListEditor members.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Product.LowLevel;
using Product.Resources;
using Ui;
using Renvaren.Controls.SmartGrid;
using Utility;
using WinApi;

#endregion

namespace Product.Forms
{
    /// <summary>
    /// Provides an editor for the Meter (and MeterTemplate) tables.
    /// </summary>
    public class frmMeterEditor : DbListEditor
    {
        #region Constants

        /// <summary>
        /// Column widths in pixels for the normal screen. frmMeterEditor_Load copies them into
        /// locals and uses smaller values instead when DataDll.TORDENIA_IsSmallScreen() reports a
        /// small screen.
        /// </summary>
        private const int    ENABLED_COLUMN_WIDTH        = 55;
        private const int    WIDE_COLUMN_WIDTH           = 80;
        private const int    VERY_WIDE_COLUMN_WIDTH      = 120;
        private const int    STANDARD_COLUMN_WIDTH       = 43;
        /// <summary>
        /// A width of 0 hides a column while its sub-items still hold text. PrepareEditor reads
        /// that text back, for example for Kt, voltage, frequency and demand time.
        /// </summary>
        private const int    INVISIBLE_COLUMN_WIDTH      = 0;

        #endregion

        #region Fields

        /// <summary>
        /// Header texts for the list columns, read once from Strings in the constructor. Each one
        /// is the text of a column and also the key passed to the sub-item dictionary in
        /// UpdateListViewItem, PrepareEditor and EnableListViewItem, so every method must use the
        /// same field for the same value.
        /// </summary>
        private readonly string m_manufacturerString;
        private readonly string m_modelString;
        private readonly string m_catalogNoString;
        private readonly string m_accuracyClassString;
        private readonly string m_meterFormString;
        private readonly string m_meterTypeString;
        private readonly string m_currentClassString;
        /// <summary>
        /// Header for the Kt column, taken from Configuration.GetKtOrImpPerKWHString() at
        /// construction. Unlike lblKt, it is not refreshed afterwards, so it keeps the unit
        /// configured when the form was built.
        /// </summary>
        private readonly string m_ktString;
        private readonly string m_frequencyString;
        private readonly string m_testAmpsHiString;
        private readonly string m_testAmpsLoString;
        private readonly string m_voltageString;
        private readonly string m_demandTestTimeString;
        /// <summary>
        /// Header and key strings for the Imax, In and Ist columns, which frmMeterEditor_Load hides
        /// on a small screen.
        /// </summary>
        private readonly string m_Imax;
        private readonly string m_I_n;
        private readonly string m_Ist;
        private readonly string m_Style;

        /// <summary>
        /// Set when Dispose completes its body, so that later Dispose calls do nothing.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Metering type list that fills cboStyle and maps between its entries and the stored Style
        /// value. It is read by OnStyleChanged, PrepareEditor and SaveChanges, and Dispose sets it
        /// to null.
        /// </summary>
        private SpecialLists.Types.MeteringTypeList m_meteringTypeList;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Constructs a new instance of the <see cref="frmMeterEditor"/> class.
        /// </summary>
        /// <param name="initialDbk">The database key to be initially selected when the form is shown or</param>
        /// <param name="selectValue">Indicates whether or not the user is selecting rather than editing.</param>
        /// <param name="waitmsg">The waitmsg.</param>
        public frmMeterEditor(DatabaseKey initialDbk, bool selectValue, string waitmsg) : base(waitmsg, selectValue)
        {
            // Stored before InitializeComponent, so the key is in place before any control or Load
            // handler can run.
            InitialSelectedKey = initialDbk;
            // Creates the controls and wires OnStyleChanged and frmMeterEditor_Load. Every control
            // access below depends on this call running first.
            InitializeComponent();
            // Hands the list view, the editor panel, the enabled combo box and the two caption
            // strings to DbListEditor.
            AttachControls(lv, pnlEditor, cboEnabled, Strings.Meter, Strings.MeterEditor);
            // These six boxes are registered with the base class as numeric only. SaveChanges
            // still parses each one with a fallback value of 0.
            base.NumericOnlyTextBoxes = new TextBox[] {txtKt, txtTaHi, txtTaLo, txtImax, txtIn, txtIst};

            // Each SpecialLists option list supplies the choices for one editor combo box.
            // PrepareEditor and SaveChanges work with the Text of these boxes, not a selected
            // value.
            SpecialLists.MeterAccuracyClassOptions.ConnectTo(cboAccClassEditor);
            SpecialLists.MeterManufacturerOptions.ConnectTo(cboManufEditor);
            SpecialLists.MeterFormOptions.ConnectTo(cboMeterForm);
            SpecialLists.MeterClassOptions.ConnectTo(cboCurrentClass);
            SpecialLists.DemandIntervalOptions.ConnectTo(cboDemandTestMinutes);
            SpecialLists.MeterVoltageOptions.ConnectTo(cboVoltage);

            m_meteringTypeList = SpecialLists.MeteringTypes;

            // Fills cboStyle with the metering types, then presets it to the configured type. If
            // that changes the selection, OnStyleChanged runs and shows or hides the Imax, In and
            // Ist fields.
            m_meteringTypeList.FillComboBox(cboStyle);
            m_meteringTypeList.SetSelectedValue(cboStyle, Configuration.MeteringType);

            m_manufacturerString    = Strings.Manufacturer;
            m_modelString           = Strings.Model;
            m_catalogNoString       = Strings.CatalogNoAbbrev;
            m_accuracyClassString   = Strings.AccuracyAbbrev;
            m_meterFormString       = Strings.Form;
            m_meterTypeString       = Strings.Type;
            m_currentClassString    = Strings.Class;
            // The result depends on the current Kt or imp/kWh setting. lblKt gets the same text
            // here and again in each PrepareEditor call.
            m_ktString              = Configuration.GetKtOrImpPerKWHString();
            m_frequencyString       = Strings.Frequency;
            m_testAmpsHiString      = Strings.TestAmpsHighAbbrev;
            m_testAmpsLoString      = Strings.TestAmpsLowAbbrev;
            m_voltageString         = Strings.Voltage; //voltage
            m_demandTestTimeString  = Strings.DemandTestTime;
            m_I_n                   = Strings.CurrentNeutralAbbrev;
            m_Imax                  = Strings.CurrentMaxAbbrev;
            m_Ist                   = Strings.CurrentStAbbrev;
            m_Style                 = Strings.Style;

            // Most labels reuse the header strings. Accuracy class and current class use longer
            // Strings entries than their column headers.
            lblCatNumber.Text       = m_catalogNoString;
            lblManufacturer.Text    = m_manufacturerString;
            lblModel.Text           = m_modelString;
            lblAccClass.Text        = Strings.AccuracyClass;
            lblForm.Text            = m_meterFormString;
            lblType.Text            = m_meterTypeString;
            lblKt.Text              = m_ktString;
            lblFrequency.Text       = m_frequencyString;
            lblCurrentClass.Text    = Strings.CurrentClass;
            lblVoltage.Text         = m_voltageString;
            lblTaHi.Text            = m_testAmpsHiString;
            lblTaLow.Text           = m_testAmpsLoString;
            lblDemandTestTime.Text  = m_demandTestTimeString;
            lblEnabled.Text         = EnabledString;

            // cboType offers two fixed entries. SaveChanges stores cboType.Text exactly as it is,
            // so typed text is saved too.
            cboType.Items.Add(Strings.TransformerRatedAbbrev2);
            cboType.Items.Add(Strings.SelfContainedAbbrev);

            // Index 1 selects "50", the second entry added. SaveChanges falls back to 60 only when
            // the frequency text does not parse.
            cboFrequency.Items.Add("60");
            cboFrequency.Items.Add("50");
            cboFrequency.SelectedIndex = 1;

            // Runs last, after all label texts are set. It does nothing unless the small-screen
            // check is true.
            AdjustForSmallScreen();
        }

        #endregion

        #region Application Code
      
        #region Event Handling

        /// <summary>
        /// Builds the list columns when the form loads. UpdateListViewItem and PrepareEditor look
        /// up sub-items by these same header strings, so every column must be added before any item
        /// is built or read.
        /// </summary>
        private void frmMeterEditor_Load(object sender, EventArgs e)
        {
            int columnWidth_enabled;
            int wideColumnWidth;
            int columnWidth;
            int standardColumnWidth;
            int invisibleColumnWidth;
            
	        //adjustment for small screen
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                // Small-screen widths: the manufacturer column gets 90 rather than 120, the model
                // and catalog columns 60 rather than 80, and the short columns 32 rather than 43.
                // The list font drops to 7-point Tahoma.
                columnWidth_enabled     = 41;
                wideColumnWidth         = 90;
                columnWidth             = 60;
                standardColumnWidth     = 32;
                invisibleColumnWidth    = 0;
                lv.Font                 = new Font("Tahoma",7, FontStyle.Regular);
            }
            else
            {
                columnWidth_enabled     = ENABLED_COLUMN_WIDTH;
                wideColumnWidth         = VERY_WIDE_COLUMN_WIDTH;
                columnWidth             = WIDE_COLUMN_WIDTH;
                standardColumnWidth     = STANDARD_COLUMN_WIDTH;
                invisibleColumnWidth    = INVISIBLE_COLUMN_WIDTH;
            }

            ListView.ColumnHeaderCollection columns = lv.Columns;
            // On a small screen the enabled column gets width 0 and is hidden. Otherwise it uses
            // columnWidth_enabled.
            columns.Add(EnabledString, DataDll.TORDENIA_IsSmallScreen() ? invisibleColumnWidth : columnWidth_enabled, HorizontalAlignment.Center);
            columns.Add(m_manufacturerString, wideColumnWidth, HorizontalAlignment.Left);
            columns.Add(m_modelString, columnWidth, HorizontalAlignment.Left);
            columns.Add(m_catalogNoString, columnWidth, HorizontalAlignment.Left);
            columns.Add(m_accuracyClassString, standardColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_meterFormString, standardColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_meterTypeString, standardColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_currentClassString, standardColumnWidth, HorizontalAlignment.Center);
            // Kt, voltage, frequency and demand time always get width 0. They stay hidden in the
            // list but hold the values that PrepareEditor copies into the editor.
            columns.Add(m_ktString, invisibleColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_testAmpsHiString, standardColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_testAmpsLoString, standardColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_voltageString, invisibleColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_frequencyString, invisibleColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_demandTestTimeString, invisibleColumnWidth, HorizontalAlignment.Center);
            // Imax, In and Ist show at standard width, except on a small screen, where they are
            // hidden like the enabled column.
            columns.Add(m_Imax, DataDll.TORDENIA_IsSmallScreen() ? invisibleColumnWidth : standardColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_I_n, DataDll.TORDENIA_IsSmallScreen() ? invisibleColumnWidth : standardColumnWidth, HorizontalAlignment.Center);
            columns.Add(m_Ist, DataDll.TORDENIA_IsSmallScreen() ? invisibleColumnWidth : standardColumnWidth, HorizontalAlignment.Center);
            
            // Called only after every column exists.
            PrepareInitialDisplay();
        }

        #endregion

        /// <summary>
        /// Writes one meter's values into the sub-items of lvItem and returns that same item.
        /// FillListView passes it a fresh item from CreateListViewItem, and SaveChanges passes an
        /// existing item to refresh. Numbers are formatted with ToString, and each value goes into
        /// the sub-item whose column header matches the field string.
        /// </summary>
        private ListViewItem UpdateListViewItem(string manufacturer, string model, string catalogNo, float accuracyClass, 
                                       string meterForm, string meterType, short currentClass, float kt, float frequency,
                                       float testAmpsHi, float testAmpsLo, float voltage, int demandTestMinutes, bool enabled, 
                                       float Imax, float In, float Ist, ListViewItem lvItem)
        {
            ListViewHelper.SubItemDictionary subItems = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);
            subItems[m_manufacturerString].Text     = manufacturer;
            subItems[m_modelString].Text            = model;
            subItems[m_catalogNoString].Text        = catalogNo;
            subItems[m_accuracyClassString].Text    = accuracyClass.ToString();
            subItems[m_meterFormString].Text        = meterForm;
            subItems[m_meterTypeString].Text        = meterType;
            subItems[m_currentClassString].Text     = currentClass.ToString();
            subItems[m_ktString].Text               = kt.ToString();
            subItems[m_frequencyString].Text        = frequency.ToString();
            subItems[m_testAmpsHiString].Text       = testAmpsHi.ToString();
            subItems[m_testAmpsLoString].Text       = testAmpsLo.ToString();
            // Voltage gets a trailing V, so 120 becomes "120V". SaveChanges trims trailing v or V
            // characters before parsing, so the round trip through cboVoltage gives 120 again.
            subItems[m_voltageString].Text          = voltage.ToString() + "V";
            subItems[m_demandTestTimeString].Text   = demandTestMinutes.ToString();
            // The value is stored as YesString or NoString, the same pair that EnableListViewItem
            // writes.
            subItems[EnabledString].Text            = enabled ? YesString : NoString;
            subItems[m_Imax].Text                   = Imax.ToString();
            subItems[m_I_n].Text                    = In.ToString();
            subItems[m_Ist].Text                    = Ist.ToString();

            return lvItem;
        }

        /// <summary>
        /// Fills the list view with all relevant entries from the database.
        /// </summary>
        protected override void FillListView()
        {
            // The adapter is disposed as soon as the rows are filled. The table lives until the
            // end of the outer using block, after the loop has read every row.
            using (PowerMasterDataSet.MeterDataTable meterTable = new PowerMasterDataSet.MeterDataTable())
            {
                // Every method here takes its adapter from Program.Database.MeterTableAdapter and
                // disposes it at the end of a using block.
                using (TordeniaMeterTableAdapter meterTableAdapter = Program.Database.MeterTableAdapter)
                {
                    // With IncludeDisabledItems set, disabled meters are loaded too; otherwise
                    // only enabled meters are loaded.
                    if (IncludeDisabledItems)
                        meterTableAdapter.FillAll(meterTable);
                    else
                        meterTableAdapter.FillByEnabled(meterTable);
                }

                UpdateCaption();

                ListViewItem lvItem;
                ListView.ListViewItemCollection items = lv.Items;
                // The list is cleared and rebuilt from scratch, so every earlier item and its key
                // is replaced.
                items.Clear();

                foreach (PowerMasterDataSet.MeterRow report in meterTable.Rows)
                {
                    // Each row gets a new item built from its Meter_Key through
                    // CreateListViewItem. DemandPeriod is cast to int, which drops any fraction,
                    // so 7.5 would show as 7.
                    lvItem = UpdateListViewItem(report.Manufacturer, report.Model, report.CatalogNumber, report.AccuracyClass, 
                                       report.MeterForm, report.Type, report.Class, 
                                       report.Kt, report.Frequency, 
                                       report.TestAmpsHi, report.TestAmpsLo, 
                                       report.Voltage, (int)report.DemandPeriod, report.Enabled, 
                                       report.Imax, report.I_n, report.Ist,
                                       CreateListViewItem(new DatabaseKey(report.Meter_Key)));
                    // Items are added in the order the adapter returned the rows.
                    items.Add(lvItem);
                }
            }
        }

        /// <summary>
        /// Prepares the editor for editing.
        /// </summary>
        /// <returns>True if the editor is properly prepared for editing; false otherwise.</returns>
        protected override bool PrepareEditor()
        {
            // Works on the focused item, not the selection. With no focused item it returns false
            // and the editor is not filled.
            ListViewItem lvItem = lv.FocusedItem;
            if (lvItem == null)
                return false;
            // SelectedKey is set here. In edit mode, SaveChanges reloads the row by this key.
            SelectedKey = GetDatabaseKey(lvItem);
            ListViewHelper.SubItemDictionary subItems = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);
            
            // Values come from the list's sub-item texts rather than a fresh database read. They
            // therefore carry the formatting applied by UpdateListViewItem, such as the V on the
            // voltage and YesString or NoString for enabled.
            cboManufEditor.Text                 = subItems[m_manufacturerString].Text;
            txtCatNum.Text                      = subItems[m_catalogNoString].Text;
            cboAccClassEditor.Text              = subItems[m_accuracyClassString].Text;
            cboMeterForm.Text                   = subItems[m_meterFormString].Text;
            cboType.Text                        = subItems[m_meterTypeString].Text;
            // The hidden Kt column holds the stored Kt as text written from a float. It is parsed
            // back with Convert.ToSingle and passed through
            // Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded to get the text for txtKt.
            txtKt.Text                          = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(Convert.ToSingle(subItems[m_ktString].Text));
            cboFrequency.Text                   = subItems[m_frequencyString].Text;
            cboCurrentClass.Text                = subItems[m_currentClassString].Text;
            txtModel.Text                       = subItems[m_modelString].Text;
            cboVoltage.Text                     = subItems[m_voltageString].Text;
            txtTaHi.Text                        = subItems[m_testAmpsHiString].Text;
            txtTaLo.Text                        = subItems[m_testAmpsLoString].Text; 
            cboDemandTestMinutes.Text           = subItems[m_demandTestTimeString].Text;
            cboEnabled.Text                     = subItems[EnabledString].Text;
            txtImax.Text                        = subItems[m_Imax].Text;
            txtIn.Text                          = subItems[m_I_n].Text;
            txtIst.Text                         = subItems[m_Ist].Text;

            // Refreshed on each edit, so the label matches the current Kt or imp/kWh setting even
            // if that setting changed after the constructor ran.
            lblKt.Text = Configuration.GetKtOrImpPerKWHString();

            // The style is not shown in the list, so it is read from the stored meter row.
            using (PowerMasterDataSet.MeterDataTable meterTable = new PowerMasterDataSet.MeterDataTable())
            {
                // Only Style needs a database read. If no row matches SelectedKey, cboStyle keeps
                // its previous selection.
                using (TordeniaMeterTableAdapter meterTableAdapter = Program.Database.MeterTableAdapter)
                    meterTableAdapter.FillByMeterKey(meterTable, SelectedKey);
                if (meterTable.Rows.Count > 0)
                    m_meteringTypeList.SetSelectedValue(cboStyle, meterTable[0].Style);
            }

            return true;
        }

        /// <summary>
        /// Deletes the list view item from the list and from the database.
        /// </summary>
        /// <param name="lvItem">The list view item to be deleted.</param>
        /// <returns>True if the item was deleted; otherwise false.</returns>
        protected override bool DeleteItem(ListViewItem lvItem) 
        {
            // Deletes the meter row by key and reports success. The list item is not removed here,
            // and this method does no use check of its own; CountRecordUses counts references
            // separately.
            DatabaseKey meterDbk = GetDatabaseKey(lvItem);

            using (TordeniaMeterTableAdapter meterTableAdapter= Program.Database.MeterTableAdapter)
                meterTableAdapter.DeleteByMeterKey(meterDbk);

            return true;
        }

        /// <summary>
        /// Counts the number of records in the database that this record uses.  If it is 0,
        /// then it is not in use and it can be deleted.
        /// </summary>
        /// <param name="dbk">The database key of the meter.</param>
        /// <returns>The number of site descriptions using the meter.</returns>
        protected override int CountRecordUses(DatabaseKey dbk)
        {
            // Returns the number of site descriptions that reference this meter. A result of 0
            // means none do.
            int count = 0;

            using (TordeniaSiteDescriptionTableAdapter siteDescriptionTableAdapter = Program.Database.SiteDescriptionTableAdapter)
                count = siteDescriptionTableAdapter.CountMeterInstances(dbk);

            return count;
        }

        /// <summary>
        /// Enables or disables the list view item from the list and from the database.
        /// </summary>
        /// <param name="lvItem">The list view item to be enabled or disabled.</param>
        /// <param name="enable">True to enable this item; false to disable.</param>
        /// <returns>True if the item was either enabled of disabled; otherwise false.</returns>
        protected override bool EnableListViewItem(ListViewItem lvItem, bool enable)
        {
            // Disabling is refused, with an error prompt and a false result, for a meter that
            // IsRecordModifiable rejects. Enabling skips that check.
            DatabaseKey meterDbk = GetDatabaseKey(lvItem);
                      
            // If they're trying to disable a meter that is not modifiable, put out a message box and return.
            if(enable == false && IsRecordModifiable(meterDbk) == false)
            {
                PromptFormEx.ExecuteMessagePrompt(Strings.Error,
                    string.Format(Strings.CannotDisableItemUsedInSite, Strings.Meter), true);
                return false;
            }

            using(TordeniaMeterTableAdapter meterTableAdapter = Program.Database.MeterTableAdapter)
            {                
                // The database is changed first. Then the Enabled sub-item text is updated to
                // match and the soft keys are refreshed, so the list shows the new state without a
                // reload.
                meterTableAdapter.EnableByMeterKey(meterDbk, enable);
            }

            ListViewHelper.SubItemDictionary subItems = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);
            subItems[EnabledString].Text = enable ? YesString : NoString;
            UpdateSoftKeys();
            return true;
        }

        /// <summary>
        /// Saves the changes that have been made in the editors to the database.
        /// </summary>
        /// <param name="returnToListViewAfterSave">Indicates whether to return to the list after the save or stay in the editors</param>
        /// <returns>True if the save was successful; otherwise false.</returns>
        protected override bool SaveChanges(bool returnToListViewAfterSave)
        {            
            // Nothing is saved while the list is shown. Only edit and new modes reach the code
            // below.
            if ( Mode == ViewMode.List )
                return false;

            // Empty or unparsable text yields the fallback 0. It then fails the check below, just
            // like a typed 0 or a negative number.
            float kt = Utility.ConvertString.ToSingle(txtKt.Text, 0);

            if(kt <= 0.0f)
            {
                // The error text names Kt when Configuration.KtOrImpPerKwh is 0, and imp/kWh for
                // any other value.
                if (Configuration.KtOrImpPerKwh == 0)
                    PromptFormEx.ExecuteMessagePrompt(Strings.Error, "" + Strings.YouMustEnterAValueGreaterThan0ForKt, false);
                else
                    PromptFormEx.ExecuteMessagePrompt(Strings.Error, "" + Strings.YouMustEnterAValueGreaterThan0ForImpPerKWH, false);
                return false;    
            }

            // Only a positive value gets this far. It is passed through
            // Configuration.ConvertKtToImpPerKWHIfDisplayIsImpPerKWH before it is stored in the
            // row.
            kt = Configuration.ConvertKtToImpPerKWHIfDisplayIsImpPerKWH(kt);

            // The table is created here and disposed by the using (mtrTable) block below.
            PowerMasterDataSet.MeterDataTable mtrTable = new PowerMasterDataSet.MeterDataTable();
            PowerMasterDataSet.MeterRow report;
            DatabaseKey meterDbk;
            ListViewItem lvItem;
            string  voltage;

            using (mtrTable)
            {
                switch(Mode)
                {
                    // Edit mode reloads the stored row for SelectedKey and reuses LastFocusedItem.
                    // A filled row starts unchanged, and setting its fields below marks it as
                    // modified.
                    case ViewMode.Edit:
                    {                      
                        using (TordeniaMeterTableAdapter siteGeneralReportTableAdapter= Program.Database.MeterTableAdapter)
                            siteGeneralReportTableAdapter.FillByMeterKey(mtrTable, meterDbk = SelectedKey);
                        // The fill must return a row for SelectedKey, because indexing row 0 of an
                        // empty table throws.
                        report = mtrTable[0];
                        lvItem = LastFocusedItem;
                        break;
                    }
                    case ViewMode.New:
                    {
                        // New mode generates a key and stores it in SelectedKey, so a later save
                        // in edit mode finds this row. It then builds a list item for the key and
                        // starts a detached row carrying the same key.
                        meterDbk = SelectedKey = DatabaseKey.Generate();
                        lvItem = CreateListViewItem(meterDbk);
                        report = (PowerMasterDataSet.MeterRow)mtrTable.NewRow();
                        report.Meter_Key = meterDbk.Value;
                        break;
                    }
                    default:
                        throw new ApplicationException("Unkown ViewMode");
                }
                // Strip the V and save a numeric value into voltage.
                voltage = cboVoltage.Text.Trim().TrimEnd('v', 'V');
                // Every numeric field falls back to 0 on unparsable text, except frequency, which
                // falls back to 60.
                report.Manufacturer             = cboManufEditor.Text;
                report.Model                    = txtModel.Text;
                report.CatalogNumber            = txtCatNum.Text;
                report.AccuracyClass            = ConvertString.ToSingle(cboAccClassEditor.Text, 0);
                report.MeterForm                = cboMeterForm.Text;
                report.Type                     = cboType.Text;
                report.Class                    = ConvertString.ToInt16(cboCurrentClass.Text, 0);
                report.Kt                       = kt;
                report.Frequency                = ConvertString.ToSingle(cboFrequency.Text, 60);
                report.TestAmpsHi               = ConvertString.ToSingle(txtTaHi.Text, 0);
                report.TestAmpsLo               = ConvertString.ToSingle(txtTaLo.Text, 0);
                report.Voltage                  = (float)ConvertString.ToDouble(voltage, 0);
                report.DemandPeriod             = ConvertString.ToSingle(cboDemandTestMinutes.Text,0);
                // cboEnabled.SelectedValue is cast straight to bool, so the box must hold a bool
                // selection at this point.
                report.Enabled                  = (bool)cboEnabled.SelectedValue;
                report.I_n                      = ConvertString.ToSingle(txtIn.Text, 0);
                report.Imax                     = ConvertString.ToSingle(txtImax.Text, 0);
                report.Ist                      = ConvertString.ToSingle(txtIst.Text, 0);
                // Style is the selected metering type value, with 0 as the fallback.
                // OnStyleChanged hides the Imax, In and Ist boxes when the value is 0, but their
                // values are still saved.
                report.Style                    = m_meteringTypeList.GetSelectedValue(cboStyle, 0);
                // Every save is stamped with the local time from SystemTime.
                report.LastModified             = SystemTime.GetLocalTime();
                // Only a new row is added to the table. An edited row already belongs to the table
                // from the fill.
                if(Mode == ViewMode.New)
                {
                    mtrTable.Rows.Add(report);
                }

                // Update inserts the added row in new mode and writes the modified row in edit
                // mode, going by each row's state.
                using (TordeniaMeterTableAdapter siteGeneralReportTableAdapter = Program.Database.MeterTableAdapter)
                    siteGeneralReportTableAdapter.AdoTableAdapter.Update(mtrTable);
                
                // The list item is refreshed from the row rather than from the editor text. It
                // therefore shows the Kt value as stored and the parsed numbers, for example 0 for
                // an unparsable test amps entry.
                UpdateListViewItem(report.Manufacturer, report.Model, report.CatalogNumber, report.AccuracyClass, 
                                       report.MeterForm, report.Type, report.Class, report.Kt, report.Frequency, 
                                       report.TestAmpsHi, report.TestAmpsLo, report.Voltage, (int)report.DemandPeriod,  
                                       report.Enabled, report.Imax, report.I_n, report.Ist, lvItem);
            }

            // Mode is checked before SetViewMode below, because that call changes it. A new item
            // goes in at index 0, the top of the list.
            if(Mode == ViewMode.New)
                lv.Items.Insert(0, lvItem); 

            // After a save the form either returns to the list or stays in edit mode. A new record
            // saved with the editor kept open therefore continues in edit mode.
            ViewMode newMode = returnToListViewAfterSave ? ViewMode.List : ViewMode.Edit;
            if (newMode != Mode)
                SetViewMode(newMode);

            // Records that the database changed.
            DatabaseChanged = true;
            return true;
        }        

        /// <summary>
        /// Adjust.
        /// 
        /// </summary>
        private void AdjustForSmallScreen()
        {
            // Shrinks the form to 480 by 272 pixels and rescales each control. Lefts and widths
            // are scaled by 480/640, label heights by 272/590 and editor heights by 272/800, using
            // integer arithmetic that multiplies first and then divides. For example,
            // cboManufEditor's designer Left of 113 becomes 113 * 480 / 640 = 84, and its width of
            // 189 becomes 141.
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                Width           = 480;
                Height          = 272;

                // Both paddings are 1 pixel. padding_h is the Top of each column's first row, and
                // padding is the gap between rows.
                int padding     = 1;   //padding between controlls vertically
                int padding_h   = 1;   //padding between controlls horizontally
                //listbox start y position
                lv.Top          = lv.Top * 272 / 480;
                //adjust listbox height&width
                lv.Width        = lv.Width * 480 / 640;
                // The list view's Top scales by 272/480 and its height by 272/600, while its width
                // scales by 480/640. At the designer values, Top 32 becomes 18, height 169 becomes
                // 76 and width 620 becomes 465.
                lv.Height       = lv.Height * 272 / 600;
                // All editor controls get a 7-point Tahoma font.
                float fontSize  = 7;
                // appX divides label heights and appY divides editor heights. For example, a
                // 23-pixel label becomes 23 * 272 / 590 = 10, and a 26-pixel text box becomes 26 *
                // 272 / 800 = 8.
                int appX        = 590;  //approx. x                
                int appY        = 800;  //approx. y

                // The panel overlaps the list's bottom edge by 30 pixels. With the list Bottom at
                // 18 + 76 = 94, the panel's Top becomes 64, and its height of 231 becomes 231 *
                // 272 / 480 = 130.
                pnlEditor.Top   = lv.Bottom - 30;
                pnlEditor.Width = pnlEditor.Width * 480 / 640;
                pnlEditor.Height= pnlEditor.Height * 272 / (480);

                // Controls are stacked in rows, with each label and its editor at the same Top.
                // Each row's Top is the Bottom of a control already resized above plus padding, so
                // moving a block ahead of the control it depends on would place it from an
                // unscaled Bottom.
                lblManufacturer.Top = padding_h;
                lblManufacturer.Left = lblManufacturer.Left * 480 / 640 ;
                lblManufacturer.Width = lblManufacturer.Width * 480 / 640;
                lblManufacturer.Height = lblManufacturer.Height * 272 / appX;
                lblManufacturer.Font = new Font("Tahoma", (float)fontSize, FontStyle.Regular);

                cboManufEditor.Top = padding_h;
                cboManufEditor.Left = cboManufEditor.Left * 480 / 640;
                cboManufEditor.Width = cboManufEditor.Width * 480 / 640;
                cboManufEditor.Height = cboManufEditor.Height * 272 / (appY);
                cboManufEditor.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                // The catalog row sits under the manufacturer combo box, and the accuracy class
                // row under txtCatNum.
                lblCatNumber.Top = cboManufEditor.Bottom + padding;
                lblCatNumber.Left = lblCatNumber.Left * 480 / 640;
                lblCatNumber.Width = lblCatNumber.Width * 480 / 640;
                lblCatNumber.Height = lblCatNumber.Height * 272 / appX;
                lblCatNumber.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtCatNum.Top = cboManufEditor.Bottom + padding;
                txtCatNum.Left = txtCatNum.Left * 480 / 640;
                txtCatNum.Width = txtCatNum.Width * 480 / 640;
                txtCatNum.Height = txtCatNum.Height * 272 / (appY);
                txtCatNum.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblAccClass.Top = txtCatNum.Bottom + padding;
                lblAccClass.Left = lblAccClass.Left * 480 / 640;
                lblAccClass.Width = lblAccClass.Width * 480 / 640;
                lblAccClass.Height = lblAccClass.Height * 272 / (appX);
                lblAccClass.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboAccClassEditor.Top = txtCatNum.Bottom + padding;
                cboAccClassEditor.Left = cboAccClassEditor.Left * 480 / 640;
                cboAccClassEditor.Width = cboAccClassEditor.Width * 480 / 640;
                cboAccClassEditor.Height = cboAccClassEditor.Height * 272 / (appY);
                cboAccClassEditor.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                // Form and type share the row under the accuracy class box.
                lblForm.Top = cboAccClassEditor.Bottom + padding;
                lblForm.Left = lblForm.Left * 480 / 640;
                lblForm.Width = lblForm.Width * 480 / 640;
                lblForm.Height = lblForm.Height * 272 / (appX);
                lblForm.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboMeterForm.Top = cboAccClassEditor.Bottom + padding;
                cboMeterForm.Left = cboMeterForm.Left * 480 / 640;
                cboMeterForm.Width = cboMeterForm.Width * 480 / 640;
                cboMeterForm.Height = cboMeterForm.Height * 272 / (appY);
                cboMeterForm.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblType.Top = cboAccClassEditor.Bottom + padding;
                lblType.Left = lblType.Left * 480 / 640;
                lblType.Width = lblType.Width * 480 / 640;
                lblType.Height = lblType.Height * 272 / (appX);
                lblType.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboType.Top = cboAccClassEditor.Bottom + padding;
                cboType.Left = cboType.Left * 480 / 640;
                cboType.Width = cboType.Width * 480 / 640;
                cboType.Height = cboType.Height * 272 / (appY);
                cboType.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                // Kt and frequency share the row under cboType.
                lblKt.Top = cboType.Bottom + padding;
                lblKt.Left = lblKt.Left * 480 / 640;
                lblKt.Width = lblKt.Width * 480 / 640;
                lblKt.Height = lblKt.Height * 272 / (appX);
                lblKt.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtKt.Top = cboType.Bottom + padding;
                txtKt.Left = txtKt.Left * 480 / 640;
                txtKt.Width = txtKt.Width * 480 / 640;
                txtKt.Height = txtKt.Height * 272 / (appY);
                txtKt.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblFrequency.Top = cboType.Bottom + padding;
                lblFrequency.Left = lblFrequency.Left * 480 / 640;
                lblFrequency.Width = lblFrequency.Width * 480 / 640;
                lblFrequency.Height = lblFrequency.Height * 272 / (appX);
                lblFrequency.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboFrequency.Top = cboType.Bottom + padding;
                cboFrequency.Left = cboFrequency.Left * 480 / 640;
                cboFrequency.Width = cboFrequency.Width * 480 / 640;
                cboFrequency.Height = cboFrequency.Height * 272 / (appY);
                cboFrequency.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                // Style and Imax share the row under txtKt, and In and Ist share the row under
                // cboStyle.
                lblStyle.Top = txtKt.Bottom + padding;
                lblStyle.Left = lblStyle.Left * 480 / 640;
                lblStyle.Width = lblStyle.Width * 480 / 640;
                lblStyle.Height = lblStyle.Height * 272 / (appX);
                lblStyle.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboStyle.Top = txtKt.Bottom + padding;
                cboStyle.Left = cboStyle.Left * 480 / 640;
                cboStyle.Width = cboStyle.Width * 480 / 640;
                cboStyle.Height = cboStyle.Height * 272 / (appY);
                cboStyle.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblImax.Top = txtKt.Bottom + padding;
                lblImax.Left = lblImax.Left * 480 / 640;
                lblImax.Width = lblImax.Width * 480 / 640;
                lblImax.Height = lblImax.Height * 272 / (appX);
                lblImax.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtImax.Top = txtKt.Bottom + padding;
                txtImax.Left = txtImax.Left * 480 / 640;
                txtImax.Width = txtImax.Width * 480 / 640;
                txtImax.Height = txtImax.Height * 272 / (appY);
                txtImax.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblIn.Top = cboStyle.Bottom + padding;
                lblIn.Left = lblIn.Left * 480 / 640;
                lblIn.Width = lblIn.Width * 480 / 640;
                lblIn.Height = lblIn.Height * 272 / (appX);
                lblIn.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtIn.Top = cboStyle.Bottom + padding;
                txtIn.Left = txtIn.Left * 480 / 640;
                txtIn.Width = txtIn.Width * 480 / 640;
                txtIn.Height = txtIn.Height * 272 / (appY);
                txtIn.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblIst.Top = cboStyle.Bottom + padding;
                lblIst.Left = lblIst.Left * 480 / 640;
                lblIst.Width = lblIst.Width * 480 / 640;
                lblIst.Height = lblIst.Height * 272 / (appX);
                lblIst.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtIst.Top = cboStyle.Bottom + padding;
                txtIst.Left = txtIst.Left * 480 / 640;
                txtIst.Width = txtIst.Width * 480 / 640;
                txtIst.Height = txtIst.Height * 272 / (appY);
                txtIst.Font = new Font("Tahoma", fontSize, FontStyle.Regular);


                //2nd column
                lblModel.Top = padding_h;
                // The second column repeats the scheme, starting at the top with the model row.
                // The test amps, voltage, current class, demand period and enabled rows each sit
                // under the row before them.
                lblModel.Left = lblModel.Left * 480 / 640;
                lblModel.Width = lblModel.Width * 480 / 640;
                lblModel.Height = lblModel.Height * 272 / (appX);
                lblModel.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtModel.Top = padding_h;
                txtModel.Left = txtModel.Left * 480 / 640;
                txtModel.Width = txtModel.Width * 480 / 640;
                txtModel.Height = txtModel.Height * 272 / (appY);
                txtModel.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblTaHi.Top = txtModel.Bottom + padding;
                lblTaHi.Left = lblTaHi.Left * 480 / 640;
                lblTaHi.Width = lblTaHi.Width * 480 / 640;
                lblTaHi.Height = lblTaHi.Height * 272 / (appX);
                lblTaHi.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtTaHi.Top = txtModel.Bottom + padding;
                txtTaHi.Left = txtTaHi.Left * 480 / 640;
                txtTaHi.Width = txtTaHi.Width * 480 / 640;
                txtTaHi.Height = txtTaHi.Height * 272 / (appY);
                txtTaHi.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblTaLow.Top = txtModel.Bottom + padding;
                lblTaLow.Left = lblTaLow.Left * 480 / 640;
                lblTaLow.Width = lblTaLow.Width * 480 / 640;
                lblTaLow.Height = lblTaLow.Height * 272 / (appX);
                lblTaLow.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                txtTaLo.Top = txtModel.Bottom + padding;
                txtTaLo.Left = txtTaLo.Left * 480 / 640;
                txtTaLo.Width = txtTaLo.Width * 480 / 640;
                txtTaLo.Height = txtTaLo.Height * 272 / (appY);
                txtTaLo.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblVoltage.Top = txtTaHi.Bottom + padding;
                lblVoltage.Left = lblVoltage.Left * 480 / 640;
                lblVoltage.Width = lblVoltage.Width * 480 / 640;
                lblVoltage.Height = lblVoltage.Height * 272 / (appX);
                lblVoltage.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboVoltage.Top = txtTaHi.Bottom + padding;
                cboVoltage.Left = cboVoltage.Left * 480 / 640;
                cboVoltage.Width = cboVoltage.Width * 480 / 640;
                cboVoltage.Height = cboVoltage.Height * 272 / (appY);
                cboVoltage.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblCurrentClass.Top = cboVoltage.Bottom + padding;
                lblCurrentClass.Left = lblCurrentClass.Left * 480 / 640;
                lblCurrentClass.Width = lblCurrentClass.Width * 480 / 640;
                lblCurrentClass.Height = lblCurrentClass.Height * 272 / (appX);
                lblCurrentClass.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboCurrentClass.Top = cboVoltage.Bottom + padding;
                cboCurrentClass.Left = cboCurrentClass.Left * 480 / 640;
                cboCurrentClass.Width = cboCurrentClass.Width * 480 / 640;
                cboCurrentClass.Height = cboCurrentClass.Height * 272 / (appY);
                cboCurrentClass.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                lblDemandTestTime.Top = cboCurrentClass.Bottom + padding;
                lblDemandTestTime.Left = lblDemandTestTime.Left * 480 / 640;
                lblDemandTestTime.Width = lblDemandTestTime.Width * 480 / 640;
                lblDemandTestTime.Height = lblDemandTestTime.Height * 272 / (appX);
                lblDemandTestTime.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboDemandTestMinutes.Top = cboCurrentClass.Bottom + padding;
                cboDemandTestMinutes.Left = cboDemandTestMinutes.Left * 480 / 640;
                cboDemandTestMinutes.Width = cboDemandTestMinutes.Width * 480 / 640;
                cboDemandTestMinutes.Height = cboDemandTestMinutes.Height * 272 / (appY);
                cboDemandTestMinutes.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                // Enabled is the last row of the second column.
                lblEnabled.Top = cboDemandTestMinutes.Bottom + padding;
                lblEnabled.Left = lblEnabled.Left * 480 / 640;
                lblEnabled.Width = lblEnabled.Width * 480 / 640;
                lblEnabled.Height = lblEnabled.Height * 272 / (appX);
                lblEnabled.Font = new Font("Tahoma", fontSize, FontStyle.Regular);

                cboEnabled.Top = cboDemandTestMinutes.Bottom + padding;
                cboEnabled.Left = cboEnabled.Left * 480 / 640;
                cboEnabled.Width = cboEnabled.Width * 480 / 640;
                cboEnabled.Height = cboEnabled.Height * 272 / (appY);
                cboEnabled.Font = new Font("Tahoma", fontSize, FontStyle.Regular);
            }
        }
            

        /// <summary>
        /// Shows the Imax, In and Ist labels and boxes for any metering type other than 0, and
        /// hides all six for 0. It is wired to cboStyle's SelectedIndexChanged, so it follows every
        /// change of selection, whether made by the user or from code.
        /// </summary>
        private void OnStyleChanged(object sender, EventArgs e)
        {
            int meteringModeLongVal = m_meteringTypeList.GetSelectedValue(cboStyle, 0);
            if (meteringModeLongVal == 0)
            {
                lblImax.Hide();
                lblIn.Hide();
                lblIst.Hide();
                txtImax.Hide();
                txtIn.Hide();
                txtIst.Hide();
            }
            else
            {
                lblImax.Show();
                lblIn.Show();
                lblIst.Show();
                txtImax.Show();
                txtIn.Show();
                txtIst.Show();               
            }            
        }

        #region IDisposable Overrides

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The m_disposed flag makes the body run once. A repeated call skips everything,
            // base.Dispose included.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Designer components are disposed first. Then the metering list and every
                        // control field are set to null, so this form no longer references them.
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        m_meteringTypeList = null;

                        lblAccClass           = null;
                        cboAccClassEditor     = null;
                        txtCatNum             = null;
                        lblCatNumber          = null;
                        cboManufEditor        = null;
                        lblManufacturer       = null;
                        lv                    = null;
                        lblForm               = null;
                        cboMeterForm          = null;
                        lblType               = null;
                        cboType               = null;
                        txtKt                 = null;
                        lblKt                 = null;
                        lblCurrentClass       = null;
                        cboCurrentClass       = null;
                        txtModel              = null;
                        lblModel              = null;
                        lblVoltage            = null;
                        cboVoltage            = null;
                        txtTaHi               = null;
                        lblTaHi               = null;
                        txtTaLo               = null;
                        lblTaLow              = null;
                        lblEnabled            = null;
                        cboEnabled            = null;
                        lblDemandTestTime     = null;
                        cboDemandTestMinutes  = null;
                        pnlEditor             = null;
                        lblFrequency          = null;
                        cboFrequency          = null;
                        lblImax               = null;
                        lblIn                 = null;
                        lblIst                = null;
                        cboStyle              = null;
                        lblStyle              = null;
                        txtImax               = null;
                        txtIn                 = null;
                        txtIst                = null;
                    }

                    // Set only when the try body completes. If that body throws, the finally block
                    // still calls base.Dispose.
                    m_disposed = true;
                }
                finally 
                {
                    base.Dispose (disposing);
                }
            }
        }
        #endregion

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer control fields. Dispose sets each one to null, so none may be used after the
        /// form is disposed.
        /// </summary>
        internal System.Windows.Forms.Label lblAccClass;
        internal System.Windows.Forms.ComboBox cboAccClassEditor;
        internal System.Windows.Forms.TextBox txtCatNum;
        internal System.Windows.Forms.Label lblCatNumber;
        internal System.Windows.Forms.ComboBox cboManufEditor;
        internal System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.ListView lv;
        internal System.Windows.Forms.Label lblForm;
        internal System.Windows.Forms.ComboBox cboMeterForm;
        internal System.Windows.Forms.Label lblType;
        internal System.Windows.Forms.ComboBox cboType;
        internal System.Windows.Forms.TextBox txtKt;
        internal System.Windows.Forms.Label lblKt;
        internal System.Windows.Forms.Label lblCurrentClass;
        internal System.Windows.Forms.ComboBox cboCurrentClass;
        internal System.Windows.Forms.TextBox txtModel;
        internal System.Windows.Forms.Label lblModel;
        internal System.Windows.Forms.Label lblVoltage;
        internal System.Windows.Forms.ComboBox cboVoltage;
        internal System.Windows.Forms.TextBox txtTaHi;
        internal System.Windows.Forms.Label lblTaHi;
        internal System.Windows.Forms.TextBox txtTaLo;
        internal System.Windows.Forms.Label lblTaLow;
        internal System.Windows.Forms.Label lblEnabled;
        internal System.Windows.Forms.ComboBox cboEnabled;
        internal System.Windows.Forms.Label lblDemandTestTime;
        internal System.Windows.Forms.ComboBox cboDemandTestMinutes;
        private System.Windows.Forms.Panel pnlEditor;
        
        internal System.Windows.Forms.Label lblFrequency;
        internal System.Windows.Forms.ComboBox cboFrequency;
        internal System.Windows.Forms.Label lblStyle;
        internal System.Windows.Forms.TextBox txtIst;
        internal System.Windows.Forms.Label lblIst;
        internal System.Windows.Forms.TextBox txtIn;
        internal System.Windows.Forms.Label lblIn;
        internal System.Windows.Forms.TextBox txtImax;
        internal System.Windows.Forms.Label lblImax;
        internal System.Windows.Forms.ComboBox cboStyle;

        /// <summary>
        /// Creates every control and sets its designer position and size for a 638 by 455 client
        /// area. It places all editor controls inside pnlEditor and adds the list view and the
        /// panel to the form. It also wires cboStyle.SelectedIndexChanged to OnStyleChanged and
        /// Load to frmMeterEditor_Load, with layout suspended during setup. AdjustForSmallScreen
        /// later rescales from these designer values.
        /// </summary>
        private void InitializeComponent()
        {
            lblAccClass = new System.Windows.Forms.Label();
            cboAccClassEditor = new System.Windows.Forms.ComboBox();
            txtCatNum = new System.Windows.Forms.TextBox();
            lblCatNumber = new System.Windows.Forms.Label();
            cboManufEditor = new System.Windows.Forms.ComboBox();
            lblManufacturer = new System.Windows.Forms.Label();
            lv = new System.Windows.Forms.ListView();
            lblForm = new System.Windows.Forms.Label();
            cboMeterForm = new System.Windows.Forms.ComboBox();
            lblType = new System.Windows.Forms.Label();
            cboType = new System.Windows.Forms.ComboBox();
            txtKt = new System.Windows.Forms.TextBox();
            lblKt = new System.Windows.Forms.Label();
            lblCurrentClass = new System.Windows.Forms.Label();
            cboCurrentClass = new System.Windows.Forms.ComboBox();
            txtModel = new System.Windows.Forms.TextBox();
            lblModel = new System.Windows.Forms.Label();
            lblVoltage = new System.Windows.Forms.Label();
            cboVoltage = new System.Windows.Forms.ComboBox();
            txtTaHi = new System.Windows.Forms.TextBox();
            lblTaHi = new System.Windows.Forms.Label();
            txtTaLo = new System.Windows.Forms.TextBox();
            lblTaLow = new System.Windows.Forms.Label();
            lblEnabled = new System.Windows.Forms.Label();
            cboEnabled = new System.Windows.Forms.ComboBox();
            lblDemandTestTime = new System.Windows.Forms.Label();
            cboDemandTestMinutes = new System.Windows.Forms.ComboBox();
            pnlEditor = new System.Windows.Forms.Panel();
            cboStyle = new System.Windows.Forms.ComboBox();
            lblStyle = new System.Windows.Forms.Label();
            txtIst = new System.Windows.Forms.TextBox();
            lblIst = new System.Windows.Forms.Label();
            txtIn = new System.Windows.Forms.TextBox();
            lblIn = new System.Windows.Forms.Label();
            txtImax = new System.Windows.Forms.TextBox();
            lblImax = new System.Windows.Forms.Label();
            cboFrequency = new System.Windows.Forms.ComboBox();
            lblFrequency = new System.Windows.Forms.Label();
            pnlEditor.SuspendLayout();
            this.SuspendLayout();
// 
// lblAccClass
// 
            this.lblAccClass.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAccClass.Location = new System.Drawing.Point(3, 72);
            this.lblAccClass.Name = "lblAccClass";
            this.lblAccClass.Size = new System.Drawing.Size(191, 23);
            this.lblAccClass.Text = "Accuracy Class";
            this.lblAccClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboAccClassEditor
// 
            this.cboAccClassEditor.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboAccClassEditor.Location = new System.Drawing.Point(200, 69);
            this.cboAccClassEditor.Name = "cboAccClassEditor";
            this.cboAccClassEditor.Size = new System.Drawing.Size(102, 26);
            this.cboAccClassEditor.TabIndex = 2;
// 
// txtCatNum
// 
            this.txtCatNum.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtCatNum.Location = new System.Drawing.Point(113, 37);
            this.txtCatNum.MaxLength = 16;
            this.txtCatNum.Name = "txtCatNum";
            this.txtCatNum.Size = new System.Drawing.Size(189, 26);
            this.txtCatNum.TabIndex = 1;
// 
// lblCatNumber
// 
            this.lblCatNumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCatNumber.Location = new System.Drawing.Point(3, 40);
            this.lblCatNumber.Name = "lblCatNumber";
            this.lblCatNumber.Size = new System.Drawing.Size(104, 23);
            this.lblCatNumber.Text = "Cat #";
            this.lblCatNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboManufEditor
// 
            this.cboManufEditor.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboManufEditor.Location = new System.Drawing.Point(113, 5);
            this.cboManufEditor.Name = "cboManufEditor";
            this.cboManufEditor.Size = new System.Drawing.Size(189, 26);
            this.cboManufEditor.TabIndex = 0;
// 
// lblManufacturer
// 
            this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblManufacturer.Location = new System.Drawing.Point(3, 8);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(104, 23);
            this.lblManufacturer.Text = "Manufacturer";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// lv
// 
            this.lv.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv.Location = new System.Drawing.Point(9, 32);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(620, 169);
            this.lv.TabIndex = 0;
            this.lv.View = System.Windows.Forms.View.Details;
// 
// lblForm
// 
            this.lblForm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblForm.Location = new System.Drawing.Point(6, 104);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(66, 23);
            this.lblForm.Text = "Form";
            this.lblForm.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboMeterForm
// 
            this.cboMeterForm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboMeterForm.Location = new System.Drawing.Point(78, 101);
            this.cboMeterForm.Name = "cboMeterForm";
            this.cboMeterForm.Size = new System.Drawing.Size(102, 26);
            this.cboMeterForm.TabIndex = 3;
// 
// lblType
// 
            this.lblType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblType.Location = new System.Drawing.Point(182, 104);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(43, 23);
            this.lblType.Text = "Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboType
// 
            this.cboType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboType.Location = new System.Drawing.Point(231, 101);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(71, 26);
            this.cboType.TabIndex = 4;
// 
// txtKt
// 
            this.txtKt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtKt.Location = new System.Drawing.Point(57, 133);
            this.txtKt.MaxLength = 16;
            this.txtKt.Name = "txtKt";
            this.txtKt.Size = new System.Drawing.Size(71, 26);
            this.txtKt.TabIndex = 5;
// 
// lblKt
// 
            this.lblKt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblKt.Location = new System.Drawing.Point(2, 136);
            this.lblKt.Name = "lblKt";
            this.lblKt.Size = new System.Drawing.Size(55, 23);
            this.lblKt.Text = "Kt";
            this.lblKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// lblCurrentClass
// 
            this.lblCurrentClass.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCurrentClass.Location = new System.Drawing.Point(308, 104);
            this.lblCurrentClass.Name = "lblCurrentClass";
            this.lblCurrentClass.Size = new System.Drawing.Size(209, 23);
            this.lblCurrentClass.Text = "Current Class";
            this.lblCurrentClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboCurrentClass
// 
            this.cboCurrentClass.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboCurrentClass.Location = new System.Drawing.Point(523, 101);
            this.cboCurrentClass.Name = "cboCurrentClass";
            this.cboCurrentClass.Size = new System.Drawing.Size(78, 26);
            this.cboCurrentClass.TabIndex = 15;
// 
// txtModel
// 
            this.txtModel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtModel.Location = new System.Drawing.Point(405, 5);
            this.txtModel.MaxLength = 16;
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(196, 26);
            this.txtModel.TabIndex = 11;
// 
// lblModel
// 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblModel.Location = new System.Drawing.Point(308, 8);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(91, 23);
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// lblVoltage
// 
            this.lblVoltage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblVoltage.Location = new System.Drawing.Point(308, 72);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(154, 23);
            this.lblVoltage.Text = "Voltage";
            this.lblVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboVoltage
// 
            this.cboVoltage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboVoltage.Location = new System.Drawing.Point(468, 69);
            this.cboVoltage.Name = "cboVoltage";
            this.cboVoltage.Size = new System.Drawing.Size(133, 26);
            this.cboVoltage.TabIndex = 14;
// 
// txtTaHi
// 
            this.txtTaHi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtTaHi.Location = new System.Drawing.Point(405, 37);
            this.txtTaHi.MaxLength = 16;
            this.txtTaHi.Name = "txtTaHi";
            this.txtTaHi.Size = new System.Drawing.Size(75, 26);
            this.txtTaHi.TabIndex = 12;
// 
// lblTaHi
// 
            this.lblTaHi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblTaHi.Location = new System.Drawing.Point(308, 40);
            this.lblTaHi.Name = "lblTaHi";
            this.lblTaHi.Size = new System.Drawing.Size(91, 23);
            this.lblTaHi.Text = "TA:  Hi";
            this.lblTaHi.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// txtTaLo
// 
            this.txtTaLo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtTaLo.Location = new System.Drawing.Point(541, 37);
            this.txtTaLo.MaxLength = 16;
            this.txtTaLo.Name = "txtTaLo";
            this.txtTaLo.Size = new System.Drawing.Size(60, 26);
            this.txtTaLo.TabIndex = 13;
// 
// lblTaLow
// 
            this.lblTaLow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblTaLow.Location = new System.Drawing.Point(486, 40);
            this.lblTaLow.Name = "lblTaLow";
            this.lblTaLow.Size = new System.Drawing.Size(49, 23);
            this.lblTaLow.Text = "Low";
            this.lblTaLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// lblEnabled
// 
            this.lblEnabled.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblEnabled.Location = new System.Drawing.Point(405, 168);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(112, 23);
            this.lblEnabled.Text = "Enabled";
            this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboEnabled
// 
            this.cboEnabled.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboEnabled.Location = new System.Drawing.Point(523, 165);
            this.cboEnabled.Name = "cboEnabled";
            this.cboEnabled.Size = new System.Drawing.Size(78, 26);
            this.cboEnabled.TabIndex = 17;
// 
// lblDemandTestTime
// 
            this.lblDemandTestTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDemandTestTime.Location = new System.Drawing.Point(308, 136);
            this.lblDemandTestTime.Name = "lblDemandTestTime";
            this.lblDemandTestTime.Size = new System.Drawing.Size(209, 23);
            this.lblDemandTestTime.Text = "Demand Period";
            this.lblDemandTestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboDemandTestMinutes
// 
            this.cboDemandTestMinutes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboDemandTestMinutes.Location = new System.Drawing.Point(523, 133);
            this.cboDemandTestMinutes.Name = "cboDemandTestMinutes";
            this.cboDemandTestMinutes.Size = new System.Drawing.Size(78, 26);
            this.cboDemandTestMinutes.TabIndex = 16;
// 
// pnlEditor
// 
            this.pnlEditor.Controls.Add(this.cboStyle);
            this.pnlEditor.Controls.Add(this.lblStyle);
            this.pnlEditor.Controls.Add(this.txtIst);
            this.pnlEditor.Controls.Add(this.lblIst);
            this.pnlEditor.Controls.Add(this.txtIn);
            this.pnlEditor.Controls.Add(this.lblIn);
            this.pnlEditor.Controls.Add(this.txtImax);
            this.pnlEditor.Controls.Add(this.lblImax);
            this.pnlEditor.Controls.Add(this.cboFrequency);
            this.pnlEditor.Controls.Add(this.lblFrequency);
            this.pnlEditor.Controls.Add(this.lblManufacturer);
            this.pnlEditor.Controls.Add(this.lblDemandTestTime);
            this.pnlEditor.Controls.Add(this.cboManufEditor);
            this.pnlEditor.Controls.Add(this.cboDemandTestMinutes);
            this.pnlEditor.Controls.Add(this.lblCatNumber);
            this.pnlEditor.Controls.Add(this.lblEnabled);
            this.pnlEditor.Controls.Add(this.txtCatNum);
            this.pnlEditor.Controls.Add(this.cboEnabled);
            this.pnlEditor.Controls.Add(this.cboAccClassEditor);
            this.pnlEditor.Controls.Add(this.txtTaLo);
            this.pnlEditor.Controls.Add(this.lblAccClass);
            this.pnlEditor.Controls.Add(this.lblTaLow);
            this.pnlEditor.Controls.Add(this.cboMeterForm);
            this.pnlEditor.Controls.Add(this.txtTaHi);
            this.pnlEditor.Controls.Add(this.lblForm);
            this.pnlEditor.Controls.Add(this.lblTaHi);
            this.pnlEditor.Controls.Add(this.cboType);
            this.pnlEditor.Controls.Add(this.lblVoltage);
            this.pnlEditor.Controls.Add(this.lblType);
            this.pnlEditor.Controls.Add(this.cboVoltage);
            this.pnlEditor.Controls.Add(this.lblKt);
            this.pnlEditor.Controls.Add(this.txtModel);
            this.pnlEditor.Controls.Add(this.txtKt);
            this.pnlEditor.Controls.Add(this.lblModel);
            this.pnlEditor.Controls.Add(this.cboCurrentClass);
            this.pnlEditor.Controls.Add(this.lblCurrentClass);
            this.pnlEditor.Location = new System.Drawing.Point(9, 207);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(620, 231);
// 
// cboStyle
// 
            this.cboStyle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboStyle.Location = new System.Drawing.Point(62, 165);
            this.cboStyle.Name = "cboStyle";
            this.cboStyle.Size = new System.Drawing.Size(86, 26);
            this.cboStyle.TabIndex = 10;
            this.cboStyle.SelectedIndexChanged += new System.EventHandler(this.OnStyleChanged);
// 
// lblStyle
// 
            this.lblStyle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblStyle.Location = new System.Drawing.Point(7, 168);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(49, 23);
            this.lblStyle.Text = "Style";
            this.lblStyle.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// txtIst
// 
            this.txtIst.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtIst.Location = new System.Drawing.Point(227, 197);
            this.txtIst.MaxLength = 16;
            this.txtIst.Name = "txtIst";
            this.txtIst.Size = new System.Drawing.Size(75, 26);
            this.txtIst.TabIndex = 9;
// 
// lblIst
// 
            this.lblIst.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblIst.Location = new System.Drawing.Point(163, 200);
            this.lblIst.Name = "lblIst";
            this.lblIst.Size = new System.Drawing.Size(58, 23);
            this.lblIst.Text = "Ist";
            this.lblIst.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// txtIn
// 
            this.txtIn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtIn.Location = new System.Drawing.Point(62, 200);
            this.txtIn.MaxLength = 16;
            this.txtIn.Name = "txtIn";
            this.txtIn.Size = new System.Drawing.Size(60, 26);
            this.txtIn.TabIndex = 8;
// 
// lblIn
// 
            this.lblIn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblIn.Location = new System.Drawing.Point(7, 203);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(49, 23);
            this.lblIn.Text = "In";
            this.lblIn.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// txtImax
// 
            this.txtImax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.txtImax.Location = new System.Drawing.Point(237, 165);
            this.txtImax.MaxLength = 16;
            this.txtImax.Name = "txtImax";
            this.txtImax.Size = new System.Drawing.Size(65, 26);
            this.txtImax.TabIndex = 7;
// 
// lblImax
// 
            this.lblImax.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblImax.Location = new System.Drawing.Point(154, 168);
            this.lblImax.Name = "lblImax";
            this.lblImax.Size = new System.Drawing.Size(67, 23);
            this.lblImax.Text = "Imax";
            this.lblImax.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// cboFrequency
// 
            this.cboFrequency.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.cboFrequency.Location = new System.Drawing.Point(231, 133);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(71, 26);
            this.cboFrequency.TabIndex = 6;
// 
// lblFrequency
// 
            this.lblFrequency.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblFrequency.Location = new System.Drawing.Point(140, 136);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(85, 23);
            this.lblFrequency.Text = "Frequency";
            this.lblFrequency.TextAlign = System.Drawing.ContentAlignment.TopRight;
// 
// frmMeterEditor
// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pnlEditor);
            this.Controls.Add(this.lv);
            this.Name = "frmMeterEditor";
            this.Text = "frmMeterEditor";
            this.Load += new System.EventHandler(this.frmMeterEditor_Load);
            pnlEditor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
