/*
 * Edits and selects phantom load test setups, each a named setup row with its test rows, loaded
 * from and written back to the database through table adapters. The constructor picks one of four
 * display modes from its arguments, then either loads a setup or starts empty, and each mode shows
 * its own soft key group; grid cells can be edited only in Create and Modify. Data flows from
 * m_setupTable and m_testTable into the untyped m_gridTable that the grid shows, and SaveSetup
 * copies the grid rows back, renumbered, before updating the database. Unsaved changes are found
 * by comparing CRCs of the setup panel and the grid with a snapshot taken after each load or save.
 * Buttons in Select and QuickEdit open nested instances of this same form to create or edit
 * setups, then refresh the combo box list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using OpenNETCF.Windows.Forms;


using Ui;
using Ui.Grid;
using Utility;
using WinApi;

using Label = System.Windows.Forms.Label;
using DataRow = System.Data.DataRow;

namespace Product.Forms
{
    /// <summary>
    /// Full-screen dialog that is also the grid's edit adapter: the GridManager calls
    /// GetCellEditorType, ConfigureCellEditor and CellDataChanged to learn whether and how a cell
    /// may be edited, and to report each edit back.
    /// </summary>
    public class frmPhantomLoadSetup : Ui.FullScreenForm, IGridEditAdapter
    {
        #region PhantomLoadSetup Members
        /// <summary>
        /// Set once in the constructor. It chooses the soft key group in UpdateSoftKeys, whether
        /// grid cells are editable, how the name text box and combo box appear, and whether closing
        /// prompts to save.
        /// </summary>
        public enum DisplayMode
        {
            Select,
            Create,
            Modify,
            QuickEdit
        }

        /// <summary>
        /// Soft key group ids passed to the soft key panel; UpdateSoftKeys enables one group per
        /// display mode, and a key created for several groups appears in each of them.
        /// </summary>
        private const int SK_SELECT_GROUP = 0;
        private const int SK_CREATE_GROUP = 1;
        private const int SK_MODIFY_GROUP = 2;
        private const int SK_QUICK_EDIT_GROUP = 3;
        /// <summary>
        /// Key ids within the groups; DisableKey is called with these ids alone, without a group.
        /// </summary>
        private const int SK_SELECT = 0;
        private const int SK_SAVE = 1;
        private const int SK_DELETE_SETUP = 2;
        private const int SK_DELETE_ROW = 3;
        private const int SK_NEW_ROW = 4;
        private const int SK_EDIT_SETUP = 5;
        private const int SK_NEW_SETUP = 6;
        private const int SK_DONE = 7;
        private const int SK_EDIT_PLS = 8;

        /// <summary>
        /// Current limit in amps checked in skSelect_Press: a setup whose largest current exceeds
        /// it is refused when the site or component is transformer rated.
        /// </summary>
        private const int MAX_TRANSFORMER_RATED = 20;		//20A
        private const string TRUE = "True";
        private const string FALSE = "False";

        /// <summary>
        /// Positions of the grid columns. The columns array in InitGridSupport, the row array in
        /// TestRowWrapper.AddRow and m_defaultRowValues all rely on this order, because rows are
        /// added and read by index. NumIndices (14) is the column count and sizes
        /// m_defaultRowValues.
        /// </summary>
        private enum GridColumnIndices
        {
            TestIndex = 0,
            Phase,
            Label,
            EnergyTestMode,
            Voltage,
            Current,
            CurrentPF,
            LeadLag,
            EnergyDeliveredOrReceived,
            Pulses,
            Time,
            Rotation,
            Harmonics,
            MeterErrorLimits,
            NumIndices
        }

        /// <summary>
        /// Base column widths in pixels; on a small screen InitGridSupport narrows them by 13, 10
        /// and 9, giving 39, 30 and 27.
        /// </summary>
        private const int COL_WIDTH = 52;
        private const int COL_WIDTH_2 = 40;
        private const int COL_WIDTH_3 = 36;
        /// <summary>
        /// Row count at which UpdateSoftKeys disables the New Row key.
        /// </summary>
        private const int MAX_SETUP_TESTS = 16;
        /// <summary>
        /// Harmonics grid value that FillTestRowFromGridRowObjects stores as a null complex test
        /// file.
        /// </summary>
        private const string DEFAULT_HARMONIC = "Default";
        #endregion

        #region General data members
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtKt;
        private System.Windows.Forms.Label lblMeterKt;
        private Renvaren.Controls.SmartGrid.SmartGrid gridTestRows;
        private System.Windows.Forms.TextBox txtSetupName;
        private System.Windows.Forms.Label lblSetupName;
        private System.Windows.Forms.Panel pnlSetup;
        private System.Windows.Forms.ComboBox cboSetupName;
        private System.Windows.Forms.Panel pnlInfo;
        #endregion

        #region Frame Support Members
        /// <summary>
        /// The body runs only once, guarded by m_disposed. The managed cleanup (components, the
        /// three data tables, the option lists, the grid manager and the control references)
        /// happens only when disposing is true, and base.Dispose runs in the finally block even if
        /// that cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (null != components)
                        {
                            components.Dispose();
                        }
                        // Each table is cleared before it is disposed; m_setupTable and
                        // m_testTable are cleared once more below, before their fields are set to
                        // null.
                        foreach (DataTable iDisp in new DataTable[] { m_setupTable, m_testTable, m_gridTable })
                        {
                            iDisp.Clear();
                            iDisp.Dispose();
                        }
                        if (null != m_energyTestModeList)
                        {
                            m_energyTestModeList.Clear();
                            m_energyTestModeList = null;
                        }

                        if (null != m_wfgOptionList)
                        {
                            m_wfgOptionList.Clear();
                            m_wfgOptionList = null;
                        }

                        if (null != m_setupList)
                        {
                            m_setupList.Clear();
                            m_setupList = null;
                        }
                        m_gridManager.Dispose();

                        m_setupTable.Clear();
                        m_setupTable = null;
                        m_testTable.Clear();
                        m_testTable = null;
                        m_gridTable = null;
                        m_gridManager = null;
                        m_defaultRowValues = null;

                        txtKt = null;
                        lblMeterKt = null;
                        gridTestRows = null;
                        txtSetupName = null;
                        cboSetupName = null;
                        lblSetupName = null;
                        pnlSetup = null;
                        pnlInfo = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtKt = new System.Windows.Forms.TextBox();
            this.lblMeterKt = new System.Windows.Forms.Label();
            this.gridTestRows = new Renvaren.Controls.SmartGrid.SmartGrid();
            this.txtSetupName = new System.Windows.Forms.TextBox();
            this.lblSetupName = new System.Windows.Forms.Label();
            this.pnlSetup = new System.Windows.Forms.Panel();
            this.cboSetupName = new System.Windows.Forms.ComboBox();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlSetup.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtKt
            // 
            this.txtKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);//turn off bold
            this.txtKt.Location = new System.Drawing.Point(196, 3);
            this.txtKt.Name = "txtKt";
            this.txtKt.ReadOnly = true;
            this.txtKt.Size = new System.Drawing.Size(165, 32);
            this.txtKt.TabIndex = 0;
            this.txtKt.TabStop = false;
            // 
            // lblMeterKt
            // 
            this.lblMeterKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);//turn off bold
            this.lblMeterKt.Location = new System.Drawing.Point(5, 4);
            this.lblMeterKt.Name = "lblMeterKt";
            this.lblMeterKt.Size = new System.Drawing.Size(185, 28);
            this.lblMeterKt.Text = "Kt";
            this.lblMeterKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gridTestRows
            // 
            this.gridTestRows.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.gridTestRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridTestRows.Location = new System.Drawing.Point(8, 150);
            this.gridTestRows.Name = "gridTestRows";
            this.gridTestRows.Size = new System.Drawing.Size(624, 282);
            this.gridTestRows.TabIndex = 0;
            // 
            // txtSetupName
            // 
            this.txtSetupName.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);//turn off bold
            this.txtSetupName.Location = new System.Drawing.Point(196, 14);
            this.txtSetupName.MaxLength = 32;
            this.txtSetupName.Name = "txtSetupName";
            this.txtSetupName.Size = new System.Drawing.Size(373, 32);
            this.txtSetupName.TabIndex = 0;
            this.txtSetupName.Visible = false;
            this.txtSetupName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OnSetupNameKeyPress);
            // 
            // lblSetupName
            // 
            this.lblSetupName.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);//turn off bold

            this.lblSetupName.Location = new System.Drawing.Point(5, 15);
            this.lblSetupName.Name = "lblSetupName";
            this.lblSetupName.Size = new System.Drawing.Size(185, 28);
            this.lblSetupName.Text = "Setup Name";
            this.lblSetupName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlSetup
            // 
            this.pnlSetup.Controls.Add(this.cboSetupName);
            this.pnlSetup.Controls.Add(this.txtSetupName);
            this.pnlSetup.Controls.Add(this.lblSetupName);
            this.pnlSetup.Location = new System.Drawing.Point(8, 24);
            this.pnlSetup.Name = "pnlSetup";
            this.pnlSetup.Size = new System.Drawing.Size(624, 63);
            // 
            // cboSetupName
            // 
            this.cboSetupName.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);//turn off bold
            this.cboSetupName.Location = new System.Drawing.Point(575, 15);
            this.cboSetupName.Name = "cboSetupName";
            this.cboSetupName.Size = new System.Drawing.Size(34, 32);
            this.cboSetupName.TabIndex = 1;
            this.cboSetupName.Visible = false;

            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.txtKt);
            this.pnlInfo.Controls.Add(this.lblMeterKt);
            this.pnlInfo.Location = new System.Drawing.Point(8, 93);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(624, 51);
            // 
            // frmPhantomLoadSetup
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlSetup);
            this.Controls.Add(this.gridTestRows);
            this.KeyPreview = true;
            this.Name = "frmPhantomLoadSetup";
            this.Text = "frmPhantomLoad";
            this.Load += new EventHandler(frmPhantomLoadSetup_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(frmPhantomLoadSetup_Closing);
            this.pnlSetup.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
        #region Constructor/Destructor
        /// <summary>
        /// Creates the form to select, create or modify a phantom load test setup.
        /// </summary>
		/// <param name="maxCurrent">The maximum current seen in previous tests.</param>
		/// <remarks>The user has to create a Phantom Load test setup from scratch.
		/// So we disallow any phantom setups that have too much current.</remarks>
        public frmPhantomLoadSetup(DatabaseKey initialDbk, bool readOnly, bool isQuickEdit, float maxCurrent)
            : base(Product.Resources.Strings.PhantomLoadSetup, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            // The controls must exist before the labels, grid columns and soft keys below use
            // them.
            InitializeComponent();

            lblMeterKt.Text = Configuration.GetKtOrImpPerKWHString();
            lblSetupName.Text = Product.Resources.Strings.SetupName;

            m_maxCurrent = maxCurrent;

            // testing the phantom load...this should be set to false.
            Product.Configuration.MeterTestUseInternalPulser = false;

            NumericOnlyTextBoxes = new TextBox[] { txtKt };

            // The WFG amp limit sets the top of the Current validator built in InitGridSupport and
            // clamps each loaded row's current in LoadSetup, so it has to be read before
            // InitGridSupport and before any LoadSetup call.
            m_wfgMaxAmps = (float)DataAcquisition.GetWfgMaxAmps(true);
            // m_hasVoltage decides in LoadSetup whether loaded voltages are kept or zeroed.
            m_hasVoltage = Product.LowLevel.DataDll.TORDENIA_WfgHasVoltage();

            // The grid columns must exist in m_gridTable before LoadSetup adds rows. Soft keys are
            // created here, before m_displayMode is chosen below; the SomethingChanged call at the
            // end enables the group for the chosen mode.
            InitGridSupport();
            InitSoftKeys();

            // Hides the Kt panel and stretches the grid up to just below the setup panel.
            ShowInfoPanel = false;

            DatabaseKey selectedPhXCTR = DatabaseKey.Empty;

            // Read-only, a given key or quick edit each cause a load; an empty key loads no setup
            // row. Otherwise the form starts empty in Create mode. Read-only takes precedence over
            // quick edit, and quick edit over Modify.
            if (readOnly || initialDbk != DatabaseKey.Empty || isQuickEdit)
            {
                LoadSetup(initialDbk);

                if (readOnly)
                {
                    m_displayMode = DisplayMode.Select;
                }
                else if (isQuickEdit)
                {
                    m_displayMode = DisplayMode.QuickEdit;
                }
                else
                {
                    m_displayMode = DisplayMode.Modify;
                }
            }
            else
            {
                WipeOutSetup();
                m_displayMode = DisplayMode.Create;
            }

            bool txtSetNameReadOnly = false;
            bool txtSetNameInvis = true;

            switch (m_displayMode)
            {
                // Final state, fill the combo box with all saved Setups and load the selected Setup data.
                case DisplayMode.Select:
                case DisplayMode.QuickEdit:

                    // Make sure there was an XCTR saved in the last test.
                    selectedPhXCTR = SelectedPhantomLoadTestSetup;

                    //No Phantom Load test configuration was loaded, so use the default.
                    if (selectedPhXCTR.IsEmpty)
                    {
                        using (TordeniaPhantomLoadSetupTableAdapter setupTba =
                            Program.Database.PhantomLoadSetupTableAdapter)
                        {
                            DatabaseKeyList keyList = setupTba.GetDefaultPhantomLoadSetupList(true);
                            // When no setup row was loaded, the entry at index 1 of the default
                            // setup list is used as the fallback.
                            selectedPhXCTR = keyList.GetEntryAt(1).InternalValue;
                        }

                        LoadSetup(selectedPhXCTR);
                    }

                    // Fills the combo box with setups whose amperage does not exceed m_maxCurrent,
                    // selecting the loaded setup when it is in the list.
                    FillPLSComboBox();

                    // The combo box takes the name text box's place on screen.
                    cboSetupName.Bounds = txtSetupName.Bounds;
                    cboSetupName.Visible = true;
                    // The handler is attached only after the list is filled, so selection changes
                    // made during filling do not reload the setup.
                    cboSetupName.SelectedIndexChanged += new EventHandler(cboSetupName_SelectedIndexChanged);

                    // If still no test configuration, use the one selected in the combo box.
                    if (selectedPhXCTR.IsEmpty)
                    {
                        // Falls back to whatever entry the combo box now shows, and loads it.
                        selectedPhXCTR = m_setupList.GetSelectedValue(cboSetupName, selectedPhXCTR);
                        if (!selectedPhXCTR.IsEmpty)
                        {
                            LoadSetup(selectedPhXCTR);
                        }
                    }
                    // In Select and QuickEdit the name text box ends up disabled and hidden,
                    // leaving the combo box in its place.
                    txtSetNameReadOnly = false;
                    txtSetNameInvis = false;

                    break;

                // We're modifying an existing test configuration
                case DisplayMode.Modify:
                    // Modify shows the existing name but disables the text box, so SaveSetup skips
                    // the name checks.
                    txtSetNameReadOnly = false;
                    txtSetNameInvis = true;
                    break;

                // Ok, we're creating or editing an existing Setup. The save button should be enabled if the
                // user has entered some kind of input. The rows are editable and can be added/removed.
                // Prompt the user on cancel to save changes.
                case DisplayMode.Create:
                    // Only Create enables the name text box, and that is what makes SaveSetup
                    // require a non-empty, unused name.
                    txtSetNameReadOnly = true;
                    txtSetNameInvis = true;
                    break;
            }

            txtSetupName.Enabled = txtSetNameReadOnly;
            txtSetupName.Visible = txtSetNameInvis;

            // The grid is bound after the rows have been loaded into m_gridTable.
            gridTestRows.DataSource = m_gridTable;

            // Show the meter kt here and disable it so its just info
            if (Program.Current.Component != null)
            {
                // Kt comes from the current component when there is one, otherwise from the site
                // when it is valid; if neither applies the field is left blank. Configuration
                // converts the value for display.
                ComponentTestRecordInfo ctri = Program.Current.Component;
                txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(ctri.Kt);
            }
            else
            {
                SiteInfo si = Program.Current.Site;
                if (si.IsValid)
                {
                    txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(si.Kt);
                }
                else
                {
                    txtKt.Text = "";
                }
            }

            txtKt.Enabled = false;

            // Layout is scaled after everything is placed. SomethingChanged then sets the soft
            // keys for the mode, and the CRC snapshot is taken last, so FieldDataChanged starts
            // out false.
            AdjustForSmallScreen();
            SomethingChanged();
            SnapshotFieldData();
        }
        #endregion

        #region PhantomLoadSetup Members
        /// <summary>
        /// Shows or hides the info panel while keeping the grid's bottom edge fixed: the grid's top
        /// moves to 4 pixels below whichever panel stays visible. With the designer layout, hiding
        /// it puts the top at 87 + 4 = 91 and the height at 432 - 91 = 341.
        /// </summary>
        public bool ShowInfoPanel
        {
            get { return pnlInfo.Visible; }
            set
            {
                int yBegin = (value ? pnlInfo.Bottom : pnlSetup.Bottom) + 4;
                int newHeight = (gridTestRows.Bottom - yBegin);

                // The grid is hidden while it is moved and resized, then shown again.
                gridTestRows.Visible = false;
                gridTestRows.Top = yBegin;
                gridTestRows.Height = newHeight;
                gridTestRows.Visible = true;
                pnlInfo.Visible = value;
            }
        }

        /// <summary>
        /// True once the setup panel's controls or the grid's contents hash differently from the
        /// last SnapshotFieldData. This drives the Save key and the close prompt.
        /// </summary>
        public override bool FieldDataChanged
        {
            get { return SetupCrcChanged || TestArrayCrcChanged; }
        }

        public bool SetupCrcChanged
        {
            get { return !m_setupCrc.Equals(CalcSetupCrc()); }
        }

        public bool TestArrayCrcChanged
        {
            get { return !m_testArrayCrc.Equals(CalcTestArrayCrc()); }
        }

        /// <summary>
        /// Reads the combo box rather than the name text box, so it reflects the selection made in
        /// Select and QuickEdit modes.
        /// </summary>
        public string SetupName
        {
            get { return cboSetupName.Text; }
        }

        /// <summary>
        /// The loaded setup is the first row of m_setupTable. The value is null when no setup is
        /// loaded, as in Create mode before the first save.
        /// </summary>
        public PowerMasterDataSet.PhantomLoadSetupRow SetupRow
        {
            get
            {
                return (m_setupTable.Count > 0) ? (PowerMasterDataSet.PhantomLoadSetupRow)m_setupTable.Rows[0] : null;
            }
        }

        /// <summary>
        /// Return the XCTRTestSetup key for the selected configuration used in the meter test.
        /// </summary>
        public DatabaseKey SelectedPhantomLoadTestSetup
        {
            // Empty when no setup row is loaded. LoadSetup, SaveSetup and the refresh handlers use
            // this as the current setup key.
            get
            {
                PowerMasterDataSet.PhantomLoadSetupRow setupRow = SetupRow;
                return (null != setupRow)
                ? new DatabaseKey(setupRow.PhantomLoadSetup_Key)
                : DatabaseKey.Empty;
            }
        }
        #endregion

        #region PhantomLoadSetup Private Members
        /// <summary>
        /// True when the grid has at least one test row; Save and Continue both require it.
        /// </summary>
        private bool GotGridRows { get { return m_gridTable.Rows.Count > 0; } }

        #endregion

        #region Grid Support

        #region Grid support data members

        /// <summary>
        /// Typed view over one untyped m_gridTable row. The DM_ names must equal the DataMember
        /// names given to the grid columns in InitGridSupport, because each property reads and
        /// writes its column by that name.
        /// </summary>
        public class TestRowWrapper
        {
            public const string DM_TEST_INDEX = "Order";
            public const string DM_PHASE = "Phase";
            public const string DM_LABEL = "Label";
            public const string DM_ENERGY_TEST_MODE = "EnergyTestMode";
            public const string DM_VOLTAGE = "Voltage";
            public const string DM_CURRENT = "Current";
            public const string DM_PF = "PF";

            public const string DM_LEAD_LAG = "LeadLag";
            public const string DM_FLOW = "Flow";

            public const string DM_PULSES = "Pulses";
            public const string DM_TIME = "Time";

            public const string DM_ROTATION = "Rotation";

            public const string DM_HARMONICS = "Harmonics";

            public const string DM_ERROR_LIMITS = "Error Limits";

            /// <summary>
            /// Static, so all wrappers share it; InitGridSupport points it at the form's
            /// m_defaultRowValues array.
            /// </summary>
            public static object[] DefaultRowValues;

            private DataRow m_row;

            public int TestIndex
            {
                get { return (int)m_row[DM_TEST_INDEX]; }
                set { m_row[DM_TEST_INDEX] = value; }
            }

            public string Phase
            {
                get { return (string)m_row[DM_PHASE]; }
                set { m_row[DM_PHASE] = value; }
            }

            public string Label
            {
                get { return (string)m_row[DM_LABEL]; }
                set { m_row[DM_LABEL] = value; }
            }

            /// <summary>
            /// The grid stores the mode as a string, which is parsed back ignoring case; a value
            /// that names no enum member throws.
            /// </summary>
            public TestConst.EnergyTestMode EnergyTestMode
            {
                get
                {
                    string enumStr = (string)m_row[DM_ENERGY_TEST_MODE];
                    TestConst.EnergyTestMode enumVal = (TestConst.EnergyTestMode)
                                                       Enum.Parse(
                                                          typeof(TestConst.EnergyTestMode), enumStr, true);
                    return enumVal;
                }
                set { m_row[DM_ENERGY_TEST_MODE] = value.ToString(); }
            }

            public string VoltageString
            {
                get { return (string)m_row[DM_VOLTAGE]; }
                set { m_row[DM_VOLTAGE] = value; }
            }

            /// <summary>
            /// Converts between the grid's voltage text and a number through VoltageConversion.
            /// </summary>
            public float VoltageValue
            {
                get { return (float)VoltageConversion.FromString(VoltageString); }
                set { VoltageString = VoltageConversion.ToString(value); }
            }

            public float Current
            {
                get { return (float)m_row[DM_CURRENT]; }
                set { m_row[DM_CURRENT] = value; }
            }

            public float Pf
            {
                get { return (float)m_row[DM_PF]; }
                set { m_row[DM_PF] = value; }
            }

            public string LeadLag
            {
                get { return (string)m_row[DM_LEAD_LAG]; }
                set { m_row[DM_LEAD_LAG] = value; }
            }

            public string Flow
            {
                get { return (string)m_row[DM_FLOW]; }
                set { m_row[DM_FLOW] = value; }
            }

            public int Pulses
            {
                get { return (int)m_row[DM_PULSES]; }
                set { m_row[DM_PULSES] = value; }
            }

            public float Time
            {
                get { return (float)m_row[DM_TIME]; }
                set { m_row[DM_TIME] = value; }
            }

            public string Rotation
            {
                get { return (string)m_row[DM_ROTATION]; }
                set { m_row[DM_ROTATION] = value; }
            }

            public string Harmonics
            {
                get { return (string)m_row[DM_HARMONICS]; }
                set { m_row[DM_HARMONICS] = value; }
            }

            public string ErrorLimitsString
            {
                get { return (string)m_row[DM_ERROR_LIMITS]; }
                set { m_row[DM_ERROR_LIMITS] = value; }
            }

            /// <summary>
            /// Stored as text in the grid and converted through VoltageConversion, like the
            /// voltage.
            /// </summary>
            public float ErrorLimitsValue
            {
                get { return (float)VoltageConversion.FromString(ErrorLimitsString); }
                set { ErrorLimitsString = VoltageConversion.ToString(value); }
            }

            public TestRowWrapper(DataRow testGridDataRow)
            {
                m_row = testGridDataRow;
            }

            /// <summary>
            /// Builds the row array in GridColumnIndices order and adds it to the table. The
            /// voltage is stored as its VoltageConversion text and the mode as the enum name.
            /// </summary>
            public static TestRowWrapper AddRow(DataTable gridTable,
                int testIndex, string phase, string label, TestConst.EnergyTestMode energyTestMode,
                float voltage, float current, float pf, string leadLag, string flow,
                int pulses, float time, string rotation, string harmonics, float errorlimits)
            {
                string energyTestModeStr = energyTestMode.ToString();
                object[] rowArray = new object[]
                {
				    testIndex,
				    phase,
				    label,
				    energyTestModeStr,
				    VoltageConversion.ToString(voltage),
				    current,
				    pf,
				    leadLag,
				    flow,
				    pulses,
				    time,
				    rotation,
				    harmonics,
				    errorlimits
			    };
                DataRow newRow = gridTable.Rows.Add(rowArray);
                return new TestRowWrapper(newRow);
            }

            /// <summary>
            /// Copies a database test row into the grid. The stored mode number becomes the enum, a
            /// null complex test file becomes an empty harmonics string, and a null error limit
            /// falls back to Configuration.MeterTestErrorLimits.
            /// </summary>
            public static TestRowWrapper AddRow(DataTable gridTable, PowerMasterDataSet.PhantomLoadTestRow testRow)
            {
                return AddRow(gridTable,
                    testRow.TestIndex,
                    testRow.Phase,
                    testRow.Label,
                    (TestConst.EnergyTestMode)(int)testRow.EnergyTestMode,
                    (float)VoltageConversion.FromString(testRow.Voltage),
                    testRow.Current,
                    testRow.CurrentPF,
                    testRow.LeadLag,
                    testRow.EnergyDeliveredOrReceived,
                    testRow.Pulses,
                    testRow.Time,
                    testRow.Rotation,
                    (testRow.IsComplexTestFileNull() ? "" : testRow.ComplexTestFile),
                    ((testRow.IsMeterTestErrorLimitsNull()) ? Configuration.MeterTestErrorLimits : (float)testRow.MeterTestErrorLimits));
            }

            /// <summary>
            /// Writes this grid row into a database test row with narrowing casts: TestIndex to
            /// byte, and Pulses and the mode to short. The voltage keeps only its whole-number
            /// part, so 120.7 is stored as "120".
            /// </summary>
            public void FillPhantomLoadTestRow(PowerMasterDataSet.PhantomLoadTestRow testRow,
                                               DateTime modificationTimestamp)
            {
                string voltageStr = ((int)VoltageValue).ToString();
                testRow.TestIndex = (byte)TestIndex;
                testRow.Phase = Phase;
                testRow.Label = Label;
                testRow.EnergyTestMode = (short)EnergyTestMode;
                testRow.Voltage = voltageStr;
                testRow.Current = Current;
                testRow.CurrentPF = Pf;
                testRow.LeadLag = LeadLag;
                testRow.EnergyDeliveredOrReceived = Flow;
                testRow.Pulses = (short)Pulses;
                testRow.Time = Time;
                testRow.Rotation = Rotation;
                // Completely arbitrary choice to only set a non-null harmonics file name value if the
                // default harmonics option is NOT selected.
                // Good thing it was not picked as a sql column name
                testRow.ComplexTestFile = string.IsNullOrEmpty(Harmonics) ? null : Harmonics;
                testRow.MeterTestErrorLimits = ErrorLimitsValue;
                testRow.LastModified = modificationTimestamp;
            }
        }
        #endregion

        #region Grid support member variables
        /// <summary>
        /// Values for the next New Row; skNewRow_Press overwrites most entries from the last grid
        /// row before each add.
        /// </summary>
        private object[] m_defaultRowValues;
        private float m_wfgMaxAmps;
        private bool m_hasVoltage;
        /// <summary>
        /// Current ceiling passed to the setup list query in FillPLSComboBox; nested forms opened
        /// from this form pass 0.
        /// </summary>
        private float m_maxCurrent;
        /// <summary>
        /// Untyped table bound to the grid; its columns are created in InitGridSupport.
        /// </summary>
        private DataTable m_gridTable = new DataTable();
        private DisplayMode m_displayMode;
        private GridManager m_gridManager;
        private DatabaseKeyList m_setupList;
        /// <summary>
        /// Holds at most the loaded setup row, read through SetupRow. m_testTable holds that
        /// setup's test rows as they are in the database.
        /// </summary>
        private PowerMasterDataSet.PhantomLoadSetupDataTable m_setupTable = new PowerMasterDataSet.PhantomLoadSetupDataTable();
        private PowerMasterDataSet.PhantomLoadTestDataTable m_testTable = new PowerMasterDataSet.PhantomLoadTestDataTable();
        private bool m_disposed;
        private StringAndValueList<string> m_energyTestModeList;
        private StringAndValueList<string> m_wfgOptionList;
        /// <summary>
        /// Set to true when SaveSetup writes the setup row; it is public so callers can read it
        /// after the dialog closes.
        /// </summary>
        public bool m_addedChangedSetup = false;
        /// <summary>
        /// Set to true just before the form closes after deleting a setup.
        /// </summary>
        public bool m_deletedSetup = false;
        /// <summary>
        /// Whether the loaded setup is custom; new and empty setups count as custom. A non-custom
        /// setup in Modify gets the Select key group and no Edit key. SaveSetup writes the flag
        /// back.
        /// </summary>
        private bool m_isCustom;
        /// <summary>
        /// CRC baselines from SnapshotFieldData, which SetupCrcChanged and TestArrayCrcChanged
        /// compare against freshly computed CRCs.
        /// </summary>
        private Crc32.Crc32Result m_setupCrc;
        private Crc32.Crc32Result m_testArrayCrc;
        #endregion

        #region Grid support public methods
        /// <summary>
        /// Cells are never editable in Select or QuickEdit; in other modes the column's suggested
        /// editor is used unchanged.
        /// </summary>
        public CellEditorType GetCellEditorType(
            int rowIndex, int columnIndex, CellEditorType suggestion)
        {
            if (m_displayMode == DisplayMode.Select || m_displayMode == DisplayMode.QuickEdit)
            {
                // None of the grid cells are editable by the user in Select mode.
                return CellEditorType.None;
            }
            else
            {
                // The cells that would normally be editable are in the other modes.
                return suggestion;
            }
        }

        public void ConfigureCellEditor(Control editor, int rowIndex, int columnIndex)
        {
            // none needed
        }

        /// <summary>
        /// GridManager stores the new value in the selected cell. Refreshing the soft keys then
        /// enables Save once the grid CRC differs from the snapshot.
        /// </summary>
        public void CellDataChanged(object newData)
        {
            m_gridManager.TypicalCellDataChanged(gridTestRows.SelectedCell, newData);
            SomethingChanged();
        }

        /// <summary>
        /// Records the current CRCs as the unchanged baseline. It is called after construction,
        /// after each load from the combo box, from WipeOutSetup, and after a successful save.
        /// </summary>
        public override void SnapshotFieldData()
        {
            m_setupCrc = CalcSetupCrc();
            m_testArrayCrc = CalcTestArrayCrc();
        }
        #endregion

        #region Grid support private methods
        /// <summary>
        /// Scales the 640-wide designer layout to a 480 by 272 screen. Vertical values are
        /// multiplied by 272/480 and horizontal ones by 480/640, using integer division. For
        /// example, pnlSetup.Top 24 becomes 24 * 272 / 480 = 13, and its width 624 becomes 468.
        /// </summary>
        private void AdjustForSmallScreen()
        {
            if (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                this.Width = 480;
                this.Height = 272;

                int verticalGap = 10;
                //pnlSetup
                pnlSetup.Top = ((pnlSetup.Top * 272) / 480);
                pnlSetup.Height = ((pnlSetup.Height * 272) / 480);
                pnlSetup.Width = ((pnlSetup.Width * 480) / 640);

                //text box
                txtSetupName.Top = ((txtSetupName.Top * 272) / 480);
                txtSetupName.Height = ((txtSetupName.Height * 272) / 480);
                txtSetupName.Width = ((txtSetupName.Width * 480) / 640);
                txtSetupName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                txtSetupName.Left = ((txtSetupName.Left * 480) / 640);
                //label
                lblSetupName.Top = ((lblSetupName.Top * 272) / 480);
                lblSetupName.Height = ((lblSetupName.Height * 272) / 480);
                lblSetupName.Width = ((lblSetupName.Width * 480) / 640);
                lblSetupName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                lblSetupName.Left = ((lblSetupName.Left * 480) / 640);

                //combo box
                cboSetupName.Top = ((cboSetupName.Top * 272) / 480);
                cboSetupName.Height = ((cboSetupName.Height * 272) / 480);
                cboSetupName.Width = ((cboSetupName.Width * 480) / 640);
                cboSetupName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                cboSetupName.Left = ((cboSetupName.Left * 480) / 640);


                //pnlInfo
                pnlInfo.Top = pnlSetup.Bottom + verticalGap;
                pnlInfo.Height = ((pnlInfo.Height * 272) / 480);
                pnlInfo.Width = ((pnlInfo.Width * 480) / 640);

                //text box
                txtKt.Top = ((txtKt.Top * 272) / 480);
                txtKt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                txtKt.Height = ((txtKt.Height * 272) / 480);
                txtKt.Width = ((txtKt.Width * 480) / 640);
                txtKt.Left = ((txtKt.Left * 480) / 640);
                //label
                lblMeterKt.Top = ((lblMeterKt.Top * 272) / 480);
                lblMeterKt.Height = ((lblMeterKt.Height * 272) / 480);
                lblMeterKt.Width = ((lblMeterKt.Width * 480) / 640);
                lblMeterKt.Left = ((lblMeterKt.Left * 480) / 640);

                lblMeterKt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                //grid
                gridTestRows.Top = pnlInfo.Bottom + verticalGap;
                gridTestRows.Height = ((gridTestRows.Height * 272) / 480);
                gridTestRows.Width = ((gridTestRows.Width * 480) / 640);

            }
        }
        /// <summary>
        /// Builds the mode list, the harmonics file list and the default row values. It then
        /// defines the 14 grid columns with their editors, widths, validators and option lists, and
        /// adds a matching column to m_gridTable for each.
        /// </summary>
        private void InitGridSupport()
        {
            // Each mode entry uses its human-readable key as both text and value, so the grid
            // stores that string.
            var intStringList = SpecialLists.EnergyTestModeOptions.List.Entries;
            var endCount = intStringList.GetLength(0);
            m_energyTestModeList = new StringAndValueList<string>(endCount);
            foreach (var pair in intStringList)
            {
                m_energyTestModeList.Add(pair.HumanReadableKey, pair.HumanReadableKey);
            }

            // NOTE: we need this here, before setting the default row values, because
            // setting that object array requires part of the WFG test setup list object.
            FillInWfgTestSetupComboBox();
            m_defaultRowValues = new object[(int)GridColumnIndices.NumIndices];
            TestRowWrapper.DefaultRowValues = m_defaultRowValues;
            // Starting values for the first new row in an empty grid; skNewRow_Press fills in
            // TestIndex.
            m_defaultRowValues[(int)GridColumnIndices.Current] = 5;
            m_defaultRowValues[(int)GridColumnIndices.CurrentPF] = 1;
            m_defaultRowValues[(int)GridColumnIndices.EnergyDeliveredOrReceived] = SpecialLists.FlowOptions.DefaultItem.Value;
            m_defaultRowValues[(int)GridColumnIndices.EnergyTestMode] = SpecialLists.EnergyTestModeOptions.DefaultItem.Key;
            m_defaultRowValues[(int)GridColumnIndices.Label] = SpecialLists.LoadTypeCodeOptions.DefaultItem.Value;
            m_defaultRowValues[(int)GridColumnIndices.LeadLag] = SpecialLists.LeadLagOptions.DefaultItem.Value;
            m_defaultRowValues[(int)GridColumnIndices.Phase] = SpecialLists.PhaseOptions.DefaultItem.Value;
            m_defaultRowValues[(int)GridColumnIndices.Pulses] = 10;
            m_defaultRowValues[(int)GridColumnIndices.Rotation] = SpecialLists.RotationOptions.DefaultItem.Value;
            m_defaultRowValues[(int)GridColumnIndices.Time] = 30;
            m_defaultRowValues[(int)GridColumnIndices.Voltage] = "0V";
            m_defaultRowValues[(int)GridColumnIndices.MeterErrorLimits] = "1";

            // The test order uses a byte range, matching the byte cast on save. The pulse limit is
            // 65535 >> 1 = 32767, which fits the short column.
            var validatorMaxByteCount = new IntegerStringValidator(0, 255);
            var validatorMaxUInt16Count = new IntegerStringValidator(0, ushort.MaxValue >> 1);
            var validatorFloat = new FloatStringValidator();
            // Current is limited to between 0.1 and what the waveform generator can deliver.
            var validatorAmps = new FloatStringValidator(0.1, m_wfgMaxAmps, 4,
                Product.Resources.Strings.EntryForAmpsMustBeBetween + "\n{min} " +
                Product.Resources.Strings.And + " {max}");
            var validatorVolts = new FloatStringValidator(50.0, 480.0, 1,
                Product.Resources.Strings.EntryForVoltsMustBeBetween + "\n{min} " +
                Product.Resources.Strings.And + " {max}");
            var validatorPower = new FloatStringValidator(-1.0, 1.0, 3,
                Product.Resources.Strings.EntryForPowerFactorMustBeBetween + "\n{min} " +
                Product.Resources.Strings.And + " {max}");

            var validatorAngleErrorLimitsVA = new FloatStringValidator(0.0, 100.0, 1,
                Product.Resources.Strings.EntryForErrorLimitsMustBe + "\n{min} " +
                Product.Resources.Strings.And + " {max}");

            // Small screens narrow the columns and shrink the order column from 30 to 30 * 272 /
            // 360 = 22 pixels.
            int colWidth1 = COL_WIDTH;
            int colWidth2 = COL_WIDTH_2;
            int colWidth3 = COL_WIDTH_3;
            int rowHeader = 30;
            if (Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                colWidth1 = COL_WIDTH - 13;
                colWidth2 = COL_WIDTH_2 - 10;
                colWidth3 = COL_WIDTH_3 - 9;
                rowHeader = (rowHeader * 272) / 360;
            }

            GridColumnDefinition[] columns = new GridColumnDefinition[]
             {
				    new GridColumnDefinition(CellEditorType.None, rowHeader, typeof(int).ToString(), 
					    "Order", Product.Resources.Strings.Test, validatorMaxByteCount),
				    new GridColumnDefinition(CellEditorType.List, colWidth2, typeof(string).ToString(), 
					    "Phase", Product.Resources.Strings.Phase, SpecialLists.PhaseOptions.List),
				    new GridColumnDefinition(CellEditorType.List, colWidth2, typeof(string).ToString(), 
					    "Label", Product.Resources.Strings.Label, SpecialLists.LoadTypeCodeOptions.List),
				    new GridColumnDefinition(CellEditorType.List, colWidth2, typeof(string).ToString(), 
					    "EnergyTestMode", Product.Resources.Strings.Mode, m_energyTestModeList),
				    new GridColumnDefinition(CellEditorType.Text, colWidth1, typeof(string).ToString(), 
					    "Voltage", Product.Resources.Strings.Voltage, validatorVolts),
				    new GridColumnDefinition(CellEditorType.Text, colWidth1, typeof(float).ToString(), 
					    "Current", Product.Resources.Strings.Current, validatorAmps),
				    new GridColumnDefinition(CellEditorType.Text, colWidth3, typeof(float).ToString(), 
					    "PF", Product.Resources.Strings.PowerFactorAbbrev, validatorPower),
				    new GridColumnDefinition(CellEditorType.List, colWidth1, typeof(string).ToString(), 
					    "LeadLag", Product.Resources.Strings.LdLag, SpecialLists.LeadLagOptions.List),
				    new GridColumnDefinition(CellEditorType.List, colWidth3, typeof(string).ToString(), 
					    "Flow", Product.Resources.Strings.Flow, SpecialLists.FlowOptions.List),
				    new GridColumnDefinition(CellEditorType.Text, colWidth2, typeof(int).ToString(), 
					    "Pulses", Product.Resources.Strings.Pulses, validatorMaxUInt16Count),
				    new GridColumnDefinition(CellEditorType.Text, colWidth2, typeof(float).ToString(), 
					    "Time", Product.Resources.Strings.Time, validatorFloat),
				    new GridColumnDefinition(CellEditorType.List, colWidth1, typeof(string).ToString(), 
					    "Rotation", Product.Resources.Strings.Rotation, SpecialLists.RotationOptions.List),
				    new GridColumnDefinition(CellEditorType.List, colWidth1, typeof(string).ToString(), 
					    "Harmonics", Product.Resources.Strings.HarmonicAbbrev, m_wfgOptionList),
				    new GridColumnDefinition(CellEditorType.Text, colWidth1, typeof(string).ToString(), 
					    "Error Limits", Product.Resources.Strings.ErrorLim, validatorFloat),
			    };

            // GridManager ties the grid to this form as its edit adapter.
            m_gridManager = new GridManager(this.gridTestRows, this);

            foreach (GridColumnDefinition column in columns)
            {
                m_gridManager.AddColumnDefinition(column);
                // typeof(...).ToString() gives names such as System.Int32, which Type.GetType
                // resolves back to the column type.
                m_gridTable.Columns.Add(column.DataMember, Type.GetType(column.DataType));
            }
        }

        /// <summary>
        /// Lists the names of the .wsu files in the waveform directory, without their extension, as
        /// the harmonics choices. When the directory does not exist, m_wfgOptionList stays null.
        /// </summary>
        private void FillInWfgTestSetupComboBox()
        {
            var rootTestSetupsPath = Program.WaveformDirectory;
            if (Directory.Exists(rootTestSetupsPath))
            {
                m_wfgOptionList = new StringAndValueList<string>();
                var filePaths = Directory.GetFiles(rootTestSetupsPath, "*.wsu");
                foreach (var filePath in filePaths)
                {
                    var fileName = Path.GetFileNameWithoutExtension(filePath);
                    m_wfgOptionList.Add(new StringAndValueList<string>.Entry(fileName, fileName));
                }
            }
        }

        /// <summary>
        /// Creates every key once; a key given a group array appears in each of those groups. On a
        /// small screen several keys move to other function keys; for example, Continue and Save
        /// move from F6 to F4.
        /// </summary>
        private void InitSoftKeys()
        {
            SoftKeyPanel keyPanel = this.SoftKeys;

            int[] deleteOrSave = new int[] { SK_CREATE_GROUP, SK_MODIFY_GROUP };
            int[] editSetups = new int[] { SK_QUICK_EDIT_GROUP, SK_MODIFY_GROUP };

            keyPanel.CreateKey(SK_SELECT_GROUP, SK_SELECT,
                Product.Resources.Strings.Continue, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(skSelect_Press),
                NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            keyPanel.CreateKey(SK_SELECT_GROUP, SK_EDIT_PLS,
                Product.Resources.Strings.Edit, Keys.F3, new EventHandler(skEditPLS_Press));
            keyPanel.CreateKey(deleteOrSave, SK_SAVE,
                Product.Resources.Strings.SaveSetup, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(skSave_Press),
                NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            keyPanel.CreateKey(editSetups, SK_DELETE_SETUP,
                Product.Resources.Strings.DeleteSetup, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F1 : Keys.F3, new EventHandler(skDeleteSetup_Press));
            if (m_displayMode == DisplayMode.Create)
            {
                keyPanel.DisableKey(SK_DELETE_SETUP);
            }
            keyPanel.CreateKey(deleteOrSave, SK_NEW_ROW,
                Product.Resources.Strings.NewRow, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F2 : Keys.F4, new EventHandler(skNewRow_Press));
            keyPanel.CreateKey(deleteOrSave, SK_DELETE_ROW,
                Product.Resources.Strings.DeleteRow, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F3 : Keys.F5, new EventHandler(skDeleteRow_Press));
            keyPanel.CreateKey(SK_QUICK_EDIT_GROUP, SK_NEW_SETUP,
                Product.Resources.Strings.New, Keys.F2, new EventHandler(skNewSetup_Press));
            keyPanel.CreateKey(SK_QUICK_EDIT_GROUP, SK_EDIT_SETUP,
                Product.Resources.Strings.Edit, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F3 : Keys.F1, new EventHandler(skEditSetup_Press));
            keyPanel.CreateKey(SK_QUICK_EDIT_GROUP, SK_DONE,
                Product.Resources.Strings.Done, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(skDone_Press));
        }

        /// <summary>
        /// Maps the display mode to a key group and enables it, then disables keys that do not
        /// apply: Save while nothing has changed, New Row at 16 rows, Delete Row when there are no
        /// rows, and Edit for a non-custom setup in Modify. It runs through SomethingChanged after
        /// every change.
        /// </summary>
        private void UpdateSoftKeys()
        {
            int group;
            switch (m_displayMode)
            {
                case DisplayMode.Select:
                    group = SK_SELECT_GROUP;
                    break;
                case DisplayMode.Create:
                    group = SK_CREATE_GROUP;
                    break;
                case DisplayMode.Modify:
                    // A non-custom setup opened in Modify gets the Select group, so its Save,
                    // Delete Setup and row keys are not offered.
                    group = m_isCustom ? SK_MODIFY_GROUP : SK_SELECT_GROUP;
                    break;
                case DisplayMode.QuickEdit:
                    group = SK_QUICK_EDIT_GROUP;
                    break;
                default:
                    group = -1;
                    break;
            }
            SoftKeyPanel keyPanel = SoftKeys;
            if (group == -1)
            {
                keyPanel.DisableGroup();
                return;
            }

            keyPanel.EnableGroup(group);
            bool bEditing = ((group == SK_MODIFY_GROUP) || (group == SK_CREATE_GROUP));

            if (bEditing)
            {
                if (!FieldDataChanged)
                {
                    keyPanel.DisableKey(SK_SAVE);
                }
                if (GotGridRows)
                {
                    // Don't let more rows be added if we're at max capacity.
                    if (m_gridTable.Rows.Count >= MAX_SETUP_TESTS)
                    {
                        keyPanel.DisableKey(SK_NEW_ROW);
                    }
                }
                else
                {
                    // No rows exist in the grid.
                    keyPanel.DisableKey(SK_DELETE_ROW);
                }
            }

            bool disableEditButton = (!m_isCustom) && (m_displayMode == DisplayMode.Modify);
            if (disableEditButton)
            {
                keyPanel.DisableKey(SK_EDIT_PLS);
            }
        }

        /// <summary>
        /// Loads the setup row for dbk, then that setup's test rows, and rebuilds m_gridTable from
        /// them. With an empty dbk the setup table is left as it is, and the test rows come from
        /// whatever setup row it already holds. Returns true only when a non-empty key found its
        /// row.
        /// </summary>
        private bool LoadSetup(DatabaseKey dbk)
        {
            PowerMasterDataSet.PhantomLoadSetupRow setupRow;
            if (!dbk.IsEmpty)
            {
                using (TordeniaPhantomLoadSetupTableAdapter setupTba = Program.Database.PhantomLoadSetupTableAdapter)
                {
                    setupTba.FillByPhantomLoadSetupKey(m_setupTable, dbk);
                    setupRow = SetupRow;
                    // A key with no row is treated as a new custom setup with a blank name.
                    if (setupRow == null)
                    {
                        dbk = DatabaseKey.Empty;
                        txtSetupName.Text = "";
                        m_isCustom = true;
                    }
                    else
                    {
                        txtSetupName.Text = setupRow.Name;
                        m_isCustom = setupTba.IsCustomSetup(dbk);

                    }
                }
            }

            using (TordeniaPhantomLoadTestTableAdapter testTba = Program.Database.PhantomLoadTestTableAdapter)
            {
                // The key comes from the setup row just loaded, not directly from dbk.
                testTba.FillBySetupKey(m_testTable, SelectedPhantomLoadTestSetup);
            }

            // The grid table is emptied before it is refilled, so rows from a previous setup do
            // not remain.
            m_gridTable.Clear();

            foreach (PowerMasterDataSet.PhantomLoadTestRow row in m_testTable.Rows)
            {
                TestRowWrapper w = TestRowWrapper.AddRow(m_gridTable, row);
                // we are ignoring the W-V-Var column since we
                // only have the computer-type WFG/XEL units
                if (!m_hasVoltage)
                {
                    // Without voltage support, every loaded voltage is shown as zero.
                    w.VoltageValue = 0.0f;
                }
                // Currents above the generator limit are clamped, so 30 A with a 20 A limit shows
                // as 20 A; the rows in m_testTable keep the original value.
                w.Current = Math.Min(w.Current, m_wfgMaxAmps);
            }

            return (dbk != DatabaseKey.Empty);
        }

        /// <summary>
        /// Empties all three tables for a new setup in Create mode, takes a fresh CRC snapshot and
        /// refreshes the keys.
        /// </summary>
        private void WipeOutSetup()
        {
            m_displayMode = DisplayMode.Create;
            m_setupTable.Clear();
            m_testTable.Clear();
            m_gridTable.Clear();
            m_isCustom = true;
            SnapshotFieldData();
            SomethingChanged();
        }

        /// <summary>
        /// Only closes outside Select mode, not ended by OK and with unsaved changes are checked.
        /// If any row has both zero time and zero pulses, the close is cancelled without a prompt;
        /// otherwise the save prompt decides. Prompt results not handled below let the form close
        /// without saving.
        /// </summary>
        private void frmPhantomLoadSetup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((DisplayMode.Select != m_displayMode) &&
                (base.DialogResult != System.Windows.Forms.DialogResult.OK) &&
                FieldDataChanged)
            {
                // Prompt the user, if they want to save, do it, then close. If the save button prompt fails, cancel this
                // closing event.
                if (GridHasNonZeroPulsesOrTime())
                {
                    e.Cancel = true;
                }
                else
                {
                    PromptForm.PromptResult result = PromptFormEx.ExecuteSavePrompt(true, true);
                    switch (result)
                    {
                        case PromptForm.PromptResult.SaveAndExit:
                            // A failed save, such as a missing or duplicate name, keeps the form
                            // open.
                            if (!SaveSetup())
                            {
                                e.Cancel = true;
                            }
                            break;
                        // Save and keep editing saves and then keeps the form open.
                        case PromptForm.PromptResult.SaveAndKeepEditing:
                            // The close is cancelled whether or not this save succeeds.
                            SaveSetup();
                            e.Cancel = true;
                            break;

                        case PromptForm.PromptResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Focus goes to the combo box in Select and QuickEdit; otherwise to the name text box
        /// unless it is read-only, and failing that to the grid.
        /// </summary>
        private void frmPhantomLoadSetup_Load(object sender, System.EventArgs e)
        {
            Control focusControl;
            if (m_displayMode == DisplayMode.Select || m_displayMode == DisplayMode.QuickEdit)
            {
                focusControl = cboSetupName;
            }
            else if (!txtSetupName.ReadOnly)
            {
                focusControl = txtSetupName;
            }
            else
            {
                focusControl = gridTestRows;
            }
            focusControl.Focus();
        }

        /// <summary>
        /// Loads the newly chosen setup and resets the CRC baseline, so switching setups does not
        /// count as a change. It is also called directly, with null arguments, after a nested edit
        /// form closes.
        /// </summary>
        private void cboSetupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DatabaseKey selectedItem = m_setupList.GetSelectedValue(cboSetupName, DatabaseKey.Empty);
            LoadSetup(selectedItem);

            SomethingChanged();
            SnapshotFieldData();
        }

        /// <summary>
        /// Deletes the loaded setup after several checks: keys 1 and 2 are refused, and so is a
        /// setup still referenced by a test setup. After the user confirms, the test rows are
        /// deleted before the setup row, and the form closes.
        /// </summary>
        private void skDeleteSetup_Press(object sender, EventArgs e)
        {
            PowerMasterDataSet.PhantomLoadSetupRow currentSetup = SetupRow;
            if (currentSetup != null)
            {
                DatabaseKey XCTRTestSetupRowKey = SelectedPhantomLoadTestSetup;
                if (!XCTRTestSetupRowKey.IsEmpty)
                {
                    // The built-in ANSI setups cannot be deleted.
                    long lvalue = XCTRTestSetupRowKey.Value;
                    if ((1L == lvalue) || (2L == lvalue))
                    {
                        PromptForm.ExecuteMessagePrompt(Product.Resources.Strings.CannotDelete, Product.Resources.Strings.Wecannotdeletethisansipls, true, Product.Resources.Strings.Continue, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen());
                        return;
                    }

                    int setupCount;
                    using (TordeniaTestSetupTableAdapter setupTba = Program.Database.TestSetupTableAdapter)
                    {
                        // Counts the test setups that refer to this phantom load setup.
                        setupCount = setupTba.CountPhantomLoadSetupInstances(XCTRTestSetupRowKey);
                    }
                    if (setupCount > 0)
                    {
                        PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.UnableToDelete, Product.Resources.Strings.Wecannotdeletethisphantomloadtestsetupbecauseitisinusebyatestconfiguration, true);

                        return;
                    }

                    PromptForm.PromptResult result = PromptFormEx.ExecuteDeletePrompt(Product.Resources.Strings.PhantomLoadSetup);
                    if (result == PromptForm.PromptResult.Delete)
                    {
                        // The child test rows are deleted first, then the setup row.
                        using (TordeniaPhantomLoadTestTableAdapter testTba = Program.Database.PhantomLoadTestTableAdapter)
                        {
                            testTba.DeleteBySetupKey(XCTRTestSetupRowKey);
                        }
                        using (TordeniaPhantomLoadSetupTableAdapter setupTba = Program.Database.PhantomLoadSetupTableAdapter)
                        {
                            setupTba.DeleteByPhantomLoadSetupKey(XCTRTestSetupRowKey);
                        }
                        m_deletedSetup = true;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Appends a row numbered one past the highest TestIndex in the grid, copying the last
        /// row's values except the error limits; with rows ordered 1, 4, 2 the new row gets 5. An
        /// empty grid uses whatever m_defaultRowValues last held, which starts as the
        /// InitGridSupport defaults.
        /// </summary>
        private void skNewRow_Press(object sender, EventArgs e)
        {
            int maxIndex = 0;
            foreach (DataRow row in m_gridTable.Rows)
            {
                maxIndex = Math.Max(new TestRowWrapper(row).TestIndex, maxIndex);
            }
            m_defaultRowValues[(int)GridColumnIndices.TestIndex] = maxIndex + 1;

            DataRowCollection rows = m_gridTable.Rows;
            if (rows.Count > 0)
            {
                DataRow lastRow = rows[rows.Count - 1];
                m_defaultRowValues[(int)GridColumnIndices.Current] = lastRow.ItemArray[(int)GridColumnIndices.Current];
                m_defaultRowValues[(int)GridColumnIndices.CurrentPF] = lastRow.ItemArray[(int)GridColumnIndices.CurrentPF];
                m_defaultRowValues[(int)GridColumnIndices.EnergyTestMode] = lastRow.ItemArray[(int)GridColumnIndices.EnergyTestMode];
                m_defaultRowValues[(int)GridColumnIndices.Label] = lastRow.ItemArray[(int)GridColumnIndices.Label];
                m_defaultRowValues[(int)GridColumnIndices.Phase] = lastRow.ItemArray[(int)GridColumnIndices.Phase];
                m_defaultRowValues[(int)GridColumnIndices.LeadLag] = lastRow.ItemArray[(int)GridColumnIndices.LeadLag];
                m_defaultRowValues[(int)GridColumnIndices.Rotation] = lastRow.ItemArray[(int)GridColumnIndices.Rotation];
                m_defaultRowValues[(int)GridColumnIndices.EnergyDeliveredOrReceived] = lastRow.ItemArray[(int)GridColumnIndices.EnergyDeliveredOrReceived];
                m_defaultRowValues[(int)GridColumnIndices.Harmonics] = lastRow.ItemArray[(int)GridColumnIndices.Harmonics];
                m_defaultRowValues[(int)GridColumnIndices.Pulses] = lastRow.ItemArray[(int)GridColumnIndices.Pulses];
                m_defaultRowValues[(int)GridColumnIndices.Time] = lastRow.ItemArray[(int)GridColumnIndices.Time];
                m_defaultRowValues[(int)GridColumnIndices.Voltage] = lastRow.ItemArray[(int)GridColumnIndices.Voltage];
            }
            // The new row keeps the last row's parameters instead of resetting to the defaults.

            m_gridTable.Rows.Add(m_defaultRowValues);
            SomethingChanged();
        }

        /// <summary>
        /// Removes the grid row of the selected cell; a negative index means nothing is selected,
        /// and nothing is removed.
        /// </summary>
        private void skDeleteRow_Press(object sender, EventArgs e)
        {
            int row = gridTestRows.SelectedCell.RowIndex;
            if (row >= 0)
            {
                m_gridTable.Rows.RemoveAt(row);
                SomethingChanged();
            }
        }

        /// <summary>
        /// Uses the component's rating when a component is current, otherwise the site's.
        /// </summary>
        private bool SiteIsTransformerRated()
        {
            if (null != Program.Current.Component)
            {
                return Program.Current.Component.IsTransformerRated();
            }
            else
            {
                return Program.Current.Site.IsTransformerRated;
            }
        }

        /// <summary>
        /// Accepts the selected setup with OK after checks. The grid needs a row, and the largest
        /// current among the test rows in m_testTable is compared with the generator limit and with
        /// MAX_TRANSFORMER_RATED. For example, 25 A against a 20 A generator first asks the user;
        /// if the answer is not Cancel, 25 still exceeds 20 A, so a transformer-rated site then
        /// refuses the setup.
        /// </summary>
        private void skSelect_Press(object sender, EventArgs e)
        {
            if (!GotGridRows)
            {
                PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.Problem, Product.Resources.Strings.MustHaveATest, true);
                return;
            }
            double maxAmpsWfgCanDeliver = (double)m_wfgMaxAmps;
            double currentInSetup = 0;

            // Scans m_testTable, whose currents are not clamped, rather than the grid.
            foreach (DataRow row in m_testTable.Rows)
            {
                PowerMasterDataSet.PhantomLoadTestRow loadTestRow = (PowerMasterDataSet.PhantomLoadTestRow)row;
                currentInSetup = Math.Max(currentInSetup, loadTestRow.Current);
            }
            if (currentInSetup > maxAmpsWfgCanDeliver)
            {
                PromptForm.PromptResult result = PromptForm.ExecuteOkCancelPrompt(
                   Product.Resources.Strings.TestConfigurationProblem,
                   String.Format(
                      Product.Resources.Strings.ThisTestRequestsaCurrentFfAmps,
                      currentInSetup, maxAmpsWfgCanDeliver),
                   Product.Resources.Strings.Reduce,
                   Product.Resources.Strings.GoBack,
                   PromptForm.PromptResult.Cancel,
                   PromptForm.PromptResult.Cancel,
                   Product.LowLevel.DataDll.TORDENIA_IsSmallScreen());
                if (PromptForm.PromptResult.Cancel == result)
                {
                    return;
                }
            }
            if (currentInSetup > MAX_TRANSFORMER_RATED)
            {
                if (SiteIsTransformerRated())
                {
                    PromptFormEx.ExecuteMessagePrompt(
                        Product.Resources.Strings.TestConfigurationProblem,
                        Product.Resources.Strings.ThisSetupExceedsTheCurrentRating, true);
                    return;
                }
            }
            // Setting DialogResult closes a modal dialog, and OK also skips the save prompt in the
            // Closing handler.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens a nested form in Modify mode for the setup selected in the combo box, then reloads
        /// that selection so edits made there show here.
        /// </summary>
        private void skEditSetup_Press(object sender, EventArgs e)
        {
            DatabaseKey selectedItem = m_setupList.GetSelectedValue(cboSetupName, DatabaseKey.Empty);
            if (!selectedItem.IsEmpty)
            {
                using (frmPhantomLoadSetup setupForm = new frmPhantomLoadSetup(selectedItem, false, false, 0))
                {
                    setupForm.ShowDialog();
                    cboSetupName_SelectedIndexChanged(null, null);
                }
            }

        }

        /// <summary>
        /// Opens a nested form in QuickEdit mode with no key, which falls back to the default setup
        /// list, then refills this form's combo box.
        /// </summary>
        private void skEditPLS_Press(object sender, EventArgs e)
        {
            using (frmPhantomLoadSetup setupForm = new frmPhantomLoadSetup(DatabaseKey.Empty, false, true, 0))
            {
                setupForm.ShowDialog();
            }
            // Refill the combobox and stay on the currently selected item if its still there.
            DatabaseKey currentTestKey = SelectedPhantomLoadTestSetup;
            FillPLSComboBox();
            cboSetupName.Visible = true;
            if (currentTestKey.IsEmpty)
            {
                currentTestKey = m_setupList.GetSelectedValue(cboSetupName, currentTestKey);
                if (!currentTestKey.IsEmpty)
                {
                    LoadSetup(currentTestKey);
                }
            }
        }

        /// <summary>
        /// Opens a nested form in Create mode, then rebuilds the list from
        /// GetPhantomLoadSetupList(false) instead of the amperage-limited query, so here the list
        /// is not limited by m_maxCurrent.
        /// </summary>
        private void skNewSetup_Press(object sender, EventArgs e)
        {
            using (frmPhantomLoadSetup setupForm = new frmPhantomLoadSetup(DatabaseKey.Empty, false, false, 0))
            {
                setupForm.ShowDialog();
            }

            // Refill the combobox and stay on the currently selected item if its still there.
            DatabaseKey currentTestKey = SelectedPhantomLoadTestSetup;

            using (TordeniaPhantomLoadSetupTableAdapter baseTba = Program.Database.PhantomLoadSetupTableAdapter)
            {
                m_setupList = baseTba.GetPhantomLoadSetupList(false);
            }
            m_setupList.FillComboBoxSelectInternalValue(cboSetupName, currentTestKey);
            cboSetupName.Visible = true;
            // When no setup was loaded, whatever the refilled combo box selects is loaded.
            if (currentTestKey.IsEmpty)
            {
                currentTestKey = m_setupList.GetSelectedValue(cboSetupName, currentTestKey);
                if (!currentTestKey.IsEmpty)
                {
                    LoadSetup(currentTestKey);
                }
            }
        }

        private void skDone_Press(object sender, EventArgs e)
        {
            // QuickEdit closes with OK without further checks.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true as soon as a row has both Time and Pulses equal to zero. A row with Time 0
        /// and 10 pulses, or Time 30 and 0 pulses, does not count.
        /// </summary>
        private bool GridHasNonZeroPulsesOrTime()
        {
            DataRowCollection rows = m_gridTable.Rows;
            int count = rows.Count;
            for (int i = 0; i < count; i++)
            {
                float time = (float)rows[i][(int)GridColumnIndices.Time];
                int pulses = (int)rows[i][(int)GridColumnIndices.Pulses];

                if ((time == 0.0) && (pulses == 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rejects a grid that has a zero-time, zero-pulse row or no rows at all, then saves and
        /// closes with OK if SaveSetup succeeds.
        /// </summary>
        private void skSave_Press(object sender, EventArgs e)
        {
            if (GridHasNonZeroPulsesOrTime())
            {
                PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.Problem, Product.Resources.Strings.EachTestMustHaveANonZero, true);
                return;
            }
            if (!GotGridRows)
            {
                PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.Problem, Product.Resources.Strings.MustHaveATest, true);
                return;
            }

            if (SaveSetup())
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Writes changes, returning false only when the name checks fail. When the name text box
        /// is enabled, the name must be non-empty and unused. If neither CRC has changed, it
        /// returns true without writing to the database. The setup row is saved before the test
        /// rows, so a new setup's generated key is in place when the test rows read it.
        /// </summary>
        private bool SaveSetup()
        {
            string setupName = txtSetupName.Text;
            string prompt = null;
            // Only Create enables the name text box, and it is disabled after the first save, so
            // existing setups skip these checks.
            if (txtSetupName.Enabled)
            {
                if (string.IsNullOrEmpty(setupName))
                {
                    prompt = string.Format(Product.Resources.Strings.PleaseEnterValueForItem, Product.Resources.Strings.SetupName);
                    PromptFormEx.ExecuteMessagePrompt(Product.Resources.Strings.Problem, prompt, true);
                    return false;
                }
                else
                {
                    using (TordeniaPhantomLoadSetupTableAdapter setupTba = Program.Database.PhantomLoadSetupTableAdapter)
                    {
                        if (setupTba.CountSetupNameInstances(setupName) > 0)
                        {
                            prompt = Product.Resources.Strings.ItemNameAlreadyExists;
                        }
                    }

                    if (prompt != null)
                    {
                        // The prompt text serves as the title and, after the quoted name, as the
                        // message.
                        PromptFormEx.ExecuteMessagePrompt(prompt, String.Format("{0} '{1}'", setupName, prompt), true);
                        return false;
                    }
                }
            }

            bool setupCrcChanged = SetupCrcChanged;
            bool testArrayCrcChanged = TestArrayCrcChanged;

            if (!setupCrcChanged && !testArrayCrcChanged)
            {
                return true;
            }

            // One timestamp is shared by the setup row and every test row in this save.
            DateTime timestamp = WinApi.SystemTime.GetLocalTime();
            if (setupCrcChanged)
            {
                bool isNewConfiguration;
                PowerMasterDataSet.PhantomLoadSetupRow setup = SetupRow;
                DatabaseKey key;
                // No loaded row means a new setup: a key is generated and a new row is created,
                // which is added to the table just before the update.
                if (setup == null)
                {
                    key = DatabaseKey.Generate();
                    setup = (PowerMasterDataSet.PhantomLoadSetupRow)m_setupTable.NewRow();
                    setup.PhantomLoadSetup_Key = key.Value;
                    setup.CreationDate = timestamp;
                    isNewConfiguration = true;
                }
                else
                {
                    key = new DatabaseKey(setup.PhantomLoadSetup_Key);
                    isNewConfiguration = false;
                }
                setup.Name = setupName;
                setup.CustomSetup = m_isCustom;
                setup.LastModified = timestamp;

                using (TordeniaPhantomLoadSetupTableAdapter setupTba = Program.Database.PhantomLoadSetupTableAdapter)
                {
                    if (isNewConfiguration)
                    {
                        m_setupTable.Rows.Add(setup);
                    }

                    // The adapter update inserts or updates the setup row according to its row
                    // state.
                    setupTba.AdoTableAdapter.Update(m_setupTable);
                }
                m_addedChangedSetup = true;
                // From now on, saves from this form skip the name checks.
                txtSetupName.Enabled = false;
            }

            // Reuses the database rows in place: rows beyond the grid's count are deleted, the
            // first rows are overwritten, and extra grid rows are appended.
            if (testArrayCrcChanged)
            {
                DataRowCollection viewRows = m_gridTable.Rows;
                DataRowCollection dbRows = m_testTable.Rows;
                int nDbRows = dbRows.Count;
                int nViewRows = viewRows.Count;

                // Surplus database rows are marked deleted, so the adapter update removes them.
                for (int i = nViewRows; i < nDbRows; i++)
                {
                    dbRows[i].Delete();
                }

                // Orders grid rows by TestIndex, breaking ties by grid position: rows with order
                // 2, 1, 2 get keys 2000, 1001 and 2002, and sort as 1, 2, 2. The keys stay unique
                // while there are fewer than 1000 rows.
                int sortKeyFactor = 1000;
                SortedList<int, DataRow> temp = new SortedList<int, DataRow>(nViewRows);
                for (int i = 0; i < nViewRows; i++)
                {
                    DataRow row = viewRows[i];
                    int key = Convert.ToInt32(row.ItemArray.GetValue(0)) * sortKeyFactor + i;
                    temp.Add(key, row);
                }

                IList<DataRow> sortedRows = temp.Values;
                DatabaseKey key1 = SelectedPhantomLoadTestSetup;
                for (int i = 0; i < nViewRows; i++)
                {
                    DataRow viewRow = sortedRows[i];
                    PowerMasterDataSet.PhantomLoadTestRow dbRow;
                    bool append;
                    if (i < nDbRows)
                    {
                        append = false;
                        dbRow = (PowerMasterDataSet.PhantomLoadTestRow)dbRows[i];
                    }
                    else
                    {
                        append = true;
                        dbRow = (PowerMasterDataSet.PhantomLoadTestRow)m_testTable.NewRow();
                        dbRow.PhantomLoadSetup_Key = key1.Value;
                    }
                    // Each saved row is renumbered by its sorted position (1, 2, 3 and so on), so
                    // gaps and duplicates in the grid's order column do not reach the database.
                    FillTestRowFromGridRowObjects(dbRow, viewRow.ItemArray, i + 1, timestamp);
                    if (append)
                    {
                        dbRows.Add(dbRow);
                    }
                }

                using (TordeniaPhantomLoadTestTableAdapter testTba = Program.Database.PhantomLoadTestTableAdapter)
                {
                    testTba.AdoTableAdapter.Update(m_testTable);
                }
            }

            // The new baseline keeps FieldDataChanged false until the next edit.
            SnapshotFieldData();
            return true;
        }

        /// <summary>
        /// Reloads the list limited to m_maxCurrent and selects the current setup when it is
        /// present.
        /// </summary>
        private void FillPLSComboBox()
        {
            DatabaseKey xctrSetupKey = SelectedPhantomLoadTestSetup;
            using (TordeniaPhantomLoadSetupTableAdapter setupTba = Program.Database.PhantomLoadSetupTableAdapter)
            {
                m_setupList = setupTba.GetPhantomLoadSetupListWithAmperageNotExceeding(
                    m_maxCurrent, false);
            }
            m_setupList.FillComboBoxSelectInternalValue(cboSetupName, xctrSetupKey);
        }

        /// <summary>
        /// Copies a database test row into an array in grid column order, mapping the mode number
        /// to its list key.
        /// </summary>
        protected object[] FillGridRowObjectsFromTestRow(object[] colArray,
                                                         PowerMasterDataSet.PhantomLoadTestRow row)
        {
            string energyTestMode = SpecialLists.EnergyTestModeOptions.List.GetKeyByValue(row.EnergyTestMode);
            colArray[(int)GridColumnIndices.Current] = row.Current;
            colArray[(int)GridColumnIndices.CurrentPF] = row.CurrentPF;
            colArray[(int)GridColumnIndices.EnergyTestMode] = energyTestMode;
            colArray[(int)GridColumnIndices.EnergyDeliveredOrReceived] = row.EnergyDeliveredOrReceived;
            colArray[(int)GridColumnIndices.Label] = row.Label;
            colArray[(int)GridColumnIndices.LeadLag] = row.LeadLag;
            colArray[(int)GridColumnIndices.Phase] = row.Phase;
            colArray[(int)GridColumnIndices.Pulses] = row.Pulses;
            colArray[(int)GridColumnIndices.Rotation] = row.Rotation;
            colArray[(int)GridColumnIndices.TestIndex] = row.TestIndex;
            colArray[(int)GridColumnIndices.Time] = row.Time;
            colArray[(int)GridColumnIndices.Voltage] = row.Voltage;
            colArray[(int)GridColumnIndices.Harmonics] = row.ComplexTestFile;

            return colArray;
        }

        /// <summary>
        /// Reverse of the grid copy: converts each grid value into the database row's type. A
        /// rowIndex of -1 or less keeps the row's TestIndex. Voltage text passes through
        /// VoltageConversion.ValidateString, and a Harmonics value of "Default" is stored as null.
        /// </summary>
        protected PowerMasterDataSet.PhantomLoadTestRow FillTestRowFromGridRowObjects(
            PowerMasterDataSet.PhantomLoadTestRow row, object[] colArray, int rowIndex, DateTime lastModified)
        {
            // Raise an exception if casting this object as an array index fails.
            int energyTestModeIndex = (int)GridColumnIndices.EnergyTestMode;
            string energyTestMode = (string)colArray.GetValue(energyTestModeIndex);
            int energyTestModeValue = SpecialLists.EnergyTestModeOptions.List.GetValueByKey(energyTestMode);

            if (rowIndex > -1)
            {
                row.TestIndex = (byte)rowIndex;
            }
            row.EnergyDeliveredOrReceived = colArray.GetValue((int)GridColumnIndices.EnergyDeliveredOrReceived).ToString();
            row.EnergyTestMode = (short)energyTestModeValue;
            row.Phase = colArray.GetValue((int)GridColumnIndices.Phase).ToString();
            row.Label = colArray.GetValue((int)GridColumnIndices.Label).ToString();
            string voltageString = colArray.GetValue((int)GridColumnIndices.Voltage).ToString();
            row.Voltage = VoltageConversion.ValidateString(voltageString);
            row.LeadLag = colArray.GetValue((int)GridColumnIndices.LeadLag).ToString();
            row.Rotation = colArray.GetValue((int)GridColumnIndices.Rotation).ToString();
            row.Current = ConvertString.ToSingle(colArray.GetValue((int)GridColumnIndices.Current).ToString(), 0.0f);
            row.CurrentPF = ConvertString.ToSingle(colArray.GetValue((int)GridColumnIndices.CurrentPF).ToString(), 0.0f);
            row.Time = ConvertString.ToSingle(colArray.GetValue((int)GridColumnIndices.Time).ToString(), 0.0f);
            row.Pulses = ConvertString.ToInt16(colArray.GetValue((int)GridColumnIndices.Pulses).ToString(), 0);
            string harmonics = colArray.GetValue((int)GridColumnIndices.Harmonics).ToString();
            if (harmonics == DEFAULT_HARMONIC)
            {
                harmonics = null;
            }
            row.ComplexTestFile = harmonics;
            row.MeterTestErrorLimits = Convert.ToDouble(colArray.GetValue((int)GridColumnIndices.MeterErrorLimits).ToString());
            row.LastModified = lastModified;
            return row;
        }

        /// <summary>
        /// Hashes the setup panel's controls, which include the name text box and the combo box.
        /// </summary>
        protected Crc32.Crc32Result CalcSetupCrc()
        {
            Crc32.Crc32Result result = Crc32.Crc32Result.Empty;
            CalcFieldDataCrc(ref result, pnlSetup.Controls);
            return result;
        }

        /// <summary>
        /// Hashes the grid's contents for TestArrayCrcChanged.
        /// </summary>
        protected Crc32.Crc32Result CalcTestArrayCrc()
        {
            Crc32.Crc32Result result = Crc32.Crc32Result.Empty;
            CalcGridDataCrc(ref result, gridTestRows);
            return result;
        }

        /// <summary>
        /// Single hook after any change; it only refreshes the soft keys.
        /// </summary>
        private void SomethingChanged()
        {
            UpdateSoftKeys();
        }
        #endregion

        #endregion

        /// <summary>
        /// Swallows backslash key presses, so a backslash cannot be typed into the setup name.
        /// </summary>
        private void OnSetupNameKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\\')
            {
                e.Handled = true;
            }
        }
    }
}
