/*
 * Lets the user pick, create or edit a phantom load setup: a named database record that owns a
 * list of test rows. LoadSetup reads the setup row into m_setupTable and its tests into
 * m_testTable. It then copies the tests into m_gridTable, which the grid shows and edits through
 * the IGridEditAdapter callbacks. The constructor picks a DisplayMode, and that mode decides
 * whether the name and cells are editable and which soft key group UpdateSoftKeys shows. Unsaved
 * edits are found by comparing CRCs of the setup panel and the grid with the snapshot taken by
 * SnapshotFieldData. SaveSetup writes the setup row first and then rewrites the test rows, and
 * each SomethingChanged call refreshes the soft keys.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Product;
using Product.Resources;
using Product.Forms;
using Product.LowLevel;
using Ui;
using Ui.Grid;
using Utility;
using static Utility.Crc32;
using WinApi;

namespace Product.SmallForms {
    public class frmPhantomLoadSetup : Ui.FullScreenForm, Ui.Grid.IGridEditAdapter {

        #region Public members

        /// <summary>
        /// The constructor picks the mode. readOnly gives Select, otherwise isQuickEdit gives
        /// QuickEdit, otherwise a non-empty key gives Modify, and an empty key gives Create. Select
        /// and QuickEdit show a setup combo box and read-only cells, Modify shows the name
        /// read-only, and Create lets the name be typed.
        /// </summary>
        public enum DisplayMode {
            Select = 0,
            Create = 1,
            Modify = 2,
            QuickEdit = 3
        }

        #endregion // Public members

        #region Convenience members

        /// <summary>
        /// Soft key group ids. UpdateSoftKeys enables exactly one group per display mode, and
        /// Modify uses the select group instead of the modify group when the loaded setup is not
        /// custom.
        /// </summary>
        private const int SK_SELECT_GROUP = 0;
        private const int SK_CREATE_GROUP = 1;
        private const int SK_MODIFY_GROUP = 2;
        private const int SK_QUICK_EDIT_GROUP = 3;

        /// <summary>
        /// Key ids passed to CreateKey and DisableKey. F4 is bound to Next, Save Setup and Done,
        /// each in a different group, so only one of them is active at a time.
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

        private const string TRUE = "True";
        private const string FALSE = "False";

        /// <summary>
        /// Largest current a transformer-rated site may request. It is compared with the test rows'
        /// Current values in skSelect_Press.
        /// </summary>
        private const int MAX_TRANSFORMER_RATED = 20;

        /// <summary>
        /// Grid column widths used by the column definitions in InitGridSupport.
        /// </summary>
        private const int COL_WIDTH = 60;
        private const int COL_WIDTH_2 = 42;
        private const int COL_WIDTH_3 = 39;

        /// <summary>
        /// Once the grid holds this many rows, UpdateSoftKeys disables New Row. That is the only
        /// place the limit is enforced.
        /// </summary>
        private const int MAX_SETUP_TESTS = 16;

        private const string DEFAULT_HARMONIC = "Default";

        #endregion // Convenience members

        #region Convenience classes

        /// <summary>
        /// Typed view over one grid DataRow. It uses the same column names that InitGridSupport
        /// gives the grid table, and it converts between that row and a database
        /// PhantomLoadTestRow. Reads and writes go straight to the wrapped row, so a wrapper holds
        /// no values of its own.
        /// </summary>
        public class TestRowWrapper {

            public const string DM_TEST_INDEX = "Order";
            public const string DM_PHASE = "Phase";
            public const string DM_LABEL = "Label";
            public const string DM_ENERGY_TEST_MODE = "EnergyTestMode";
            public const string DM_CURRENT = "Current";
            public const string DM_PF = "PF";
            public const string DM_LEAD_LAG = "LeadLag";
            public const string DM_FLOW = "Flow";
            public const string DM_PULSES = "Pulses";
            public const string DM_TIME = "Time";

            /// <summary>
            /// Static field, so it points at the default row array of whichever form ran
            /// InitGridSupport last.
            /// </summary>
            public static object[] DefaultRowValues;

            private DataRow m_row;

            public int TestIndex {
                // Direct casts. They rely on the grid column types InitGridSupport creates, for
                // example Int32 for Order and Single for Current.
                get { return (int)m_row[DM_TEST_INDEX]; }
                set { m_row[DM_TEST_INDEX] = value; }
            }
            public string Phase {
                get { return (string)m_row[DM_PHASE]; }
                set { m_row[DM_PHASE] = value; }
            }
            public string Label {
                get { return (string)m_row[DM_LABEL]; }
                set { m_row[DM_LABEL] = value; }
            }
            /// <summary>
            /// The grid stores the mode as text. The getter parses it without regard to case, and a
            /// string that names no enum member makes Enum.Parse throw ArgumentException.
            /// </summary>
            public TestConst.EnergyTestMode EnergyTestMode {
                get {
                    string v = (string)m_row[DM_ENERGY_TEST_MODE];
                    return (TestConst.EnergyTestMode)Enum.Parse(typeof(TestConst.EnergyTestMode), v, true);
                }
                set { m_row[DM_ENERGY_TEST_MODE] = value.ToString(); }
            }
            public float Current {
                get { return (float)m_row[DM_CURRENT]; }
                set { m_row[DM_CURRENT] = value; }
            }
            public float Pf {
                get { return (float)m_row[DM_PF]; }
                set { m_row[DM_PF] = value; }
            }
            public string LeadLag {
                get { return (string)m_row[DM_LEAD_LAG]; }
                set { m_row[DM_LEAD_LAG] = value; }
            }
            public string Flow {
                get { return (string)m_row[DM_FLOW]; }
                set { m_row[DM_FLOW] = value; }
            }
            public int Pulses {
                get { return (int)m_row[DM_PULSES]; }
                set { m_row[DM_PULSES] = value; }
            }
            public float Time {
                get { return (float)m_row[DM_TIME]; }
                set { m_row[DM_TIME] = value; }
            }
            public TestRowWrapper(DataRow testGridDataRow) {
                m_row = testGridDataRow;
            }
            /// <summary>
            /// Builds the values in column order Order, Phase, Label, mode, Current, PF, LeadLag,
            /// Flow, Pulses, Time. Rows.Add assigns them by position, so this order and the count
            /// of 10 must match the columns defined in InitGridSupport.
            /// </summary>
            public static TestRowWrapper AddRow(DataTable gridTable, int testIndex, string phase, string label,
                TestConst.EnergyTestMode energyTestMode, float current, float pf,
                string leadLag, string flow, int pulses, float time) {

                string energyTestModeString = energyTestMode.ToString();

                object[] itemArray = new object[10] {
                    testIndex, phase, label, energyTestModeString, current, pf,
                    leadLag, flow, pulses, time };

                DataRow newRow = gridTable.Rows.Add(itemArray);

                return new TestRowWrapper(newRow);
            }

            /// <summary>
            /// Database-to-grid conversion. The byte TestIndex and short Pulses widen to int, the
            /// short EnergyTestMode becomes the enum (stored as its name), and
            /// EnergyDeliveredOrReceived feeds the Flow column.
            /// </summary>
            public static TestRowWrapper AddRow(DataTable gridTable, PowerMasterDataSet.PhantomLoadTestRow testRow) {
                return AddRow(gridTable, (int)testRow.TestIndex, testRow.Phase, testRow.Label,
                    (TestConst.EnergyTestMode)testRow.EnergyTestMode, testRow.Current, testRow.CurrentPF,
                    testRow.LeadLag, testRow.EnergyDeliveredOrReceived,
                    (int)testRow.Pulses, testRow.Time);
            }

            /// <summary>
            /// Grid-to-database conversion and the reverse of the row overload of AddRow. TestIndex
            /// narrows to byte and Pulses to short. The grid validators keep Order within 0 to 255
            /// and Pulses within 1 to Int16.MaxValue, so those values fit.
            /// </summary>
            public void FillPhantomLoadTestRow(PowerMasterDataSet.PhantomLoadTestRow testRow, DateTime modificationTimestamp) {
                testRow.TestIndex = (byte)TestIndex;
                testRow.Phase = Phase;
                testRow.Label = Label;
                testRow.EnergyTestMode = (short)EnergyTestMode;
                testRow.Current = Current;
                testRow.CurrentPF = Pf;
                testRow.LeadLag = LeadLag;
                testRow.EnergyDeliveredOrReceived = Flow;
                testRow.Pulses = (short)Pulses;
                testRow.Time = Time;
                testRow.LastModified = modificationTimestamp;
            }
        }

        #endregion // Convenience classes

        #region Convenience members

        /// <summary>
        /// Grid column indices as used by the grid user (i.e. those defined
        /// by the autogenerated dataset, though they all match, which is
        /// required by this particular grid support object).
        /// </summary>
        private enum GridColumnIndices {
            /// <summary>
            /// Column positions in the grid table. They must follow the same order as the column
            /// definitions and the AddRow array, and NumIndices equals the column count of 10.
            /// </summary>
            TestIndex = 0, Phase, Label, EnergyTestMode, Current, CurrentPF,
            LeadLag, EnergyDeliveredOrReceived, Pulses, Time, NumIndices
        };

        #endregion // Convenience members

        #region Private/protected members

        /// <summary>
        /// Reused for every row that New Row adds. skNewRow_Press overwrites its entries before
        /// each Rows.Add, so the array always holds the values from the most recent use.
        /// </summary>
        protected object[] m_defaultRowValues;

        /// <summary>
        /// Upper limit for the Current column's validator and the cap LoadSetup applies to loaded
        /// currents.
        /// </summary>
        private float m_wfgMaxAmps;
        private bool m_hasVoltage;
        /// <summary>
        /// Amperage filter for the setup list built by FillPLSComboBox. It is the only use of this
        /// field.
        /// </summary>
        private float m_maxCurrent;
        /// <summary>
        /// Editable copy of the test rows and the grid's data source. m_testTable keeps the
        /// database rows it is saved back into.
        /// </summary>
        private DataTable m_gridTable = new DataTable();
        private DisplayMode m_displayMode;
        private Ui.Grid.GridManager m_gridManager;
        private DatabaseKeyList m_setupList;
        /// <summary>
        /// Holds at most the one loaded setup. SetupRow reads its first row, and
        /// SelectedPhantomLoadTestSetup derives the current key from it.
        /// </summary>
        private PowerMasterDataSet.PhantomLoadSetupDataTable m_setupTable = new PowerMasterDataSet.PhantomLoadSetupDataTable();
        private PowerMasterDataSet.PhantomLoadTestDataTable m_testTable = new PowerMasterDataSet.PhantomLoadTestDataTable();

        private bool m_disposed = false;

        private StringAndValueList<string> m_energyTestModeList;
        private StringAndValueList<string> m_wfgOptionList;

        /// <summary>
        /// Set after a successful save (m_addedChangedSetup) or delete (m_deletedSetup) so the
        /// opener can tell what happened. They are never reset here.
        /// </summary>
        public bool m_addedChangedSetup = false;
        public bool m_deletedSetup = false;

        /// <summary>
        /// True for new setups, for keys that were not found, and wherever the adapter reports a
        /// custom setup. It is written to CustomSetup on save and picks between the modify and
        /// select key groups in Modify mode.
        /// </summary>
        private bool m_isCustom;

        /// <summary>
        /// Baselines from SnapshotFieldData. FieldDataChanged compares them with freshly computed
        /// CRCs.
        /// </summary>
        private Crc32Result m_setupCrc;
        private Crc32Result m_testArrayCrc;

        #endregion // Private/protected members

        #region Component Designer support stuff

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// m_disposed makes a second call skip all cleanup. base.Dispose runs in the finally block,
        /// so the base form is disposed even if the cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (!m_disposed) {
                try {
                    if (disposing) {
                        if (components != null)
                            components.Dispose();

                        DataTable[] dataTables = { m_setupTable, m_testTable, m_gridTable };
                        foreach (DataTable dataTable in dataTables) {
                            dataTable.Clear();
                            dataTable.Dispose();
                        }

                        if (m_energyTestModeList != null) {
                            m_energyTestModeList.Clear();
                            m_energyTestModeList = null;
                        }
                        if (m_wfgOptionList != null) {
                            m_wfgOptionList.Clear();
                            m_wfgOptionList = null;
                        }
                        if (m_setupList != null) {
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
                } finally {
                    base.Dispose(disposing);
                }
            }
        }

        #region Designer generated code

        private void InitializeComponent() {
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
            this.txtKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtKt.Location = new System.Drawing.Point(153, 0);
            this.txtKt.Name = "txtKt";
            this.txtKt.ReadOnly = true;
            this.txtKt.Size = new System.Drawing.Size(165, 32);
            this.txtKt.TabIndex = 0;
            this.txtKt.TabStop = false;
            // 
            // lblMeterKt
            // 
            this.lblMeterKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblMeterKt.Location = new System.Drawing.Point(5, 4);
            this.lblMeterKt.Name = "lblMeterKt";
            this.lblMeterKt.Size = new System.Drawing.Size(142, 28);
            this.lblMeterKt.Text = "Kt";
            this.lblMeterKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gridTestRows
            // 
            this.gridTestRows.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.gridTestRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridTestRows.Location = new System.Drawing.Point(8, 101);
            this.gridTestRows.Name = "gridTestRows";
            this.gridTestRows.Size = new System.Drawing.Size(467, 143);
            this.gridTestRows.TabIndex = 0;
            // 
            // txtSetupName
            // 
            this.txtSetupName.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtSetupName.Location = new System.Drawing.Point(153, 14);
            this.txtSetupName.MaxLength = 32;
            this.txtSetupName.Name = "txtSetupName";
            this.txtSetupName.Size = new System.Drawing.Size(292, 32);
            this.txtSetupName.TabIndex = 0;
            this.txtSetupName.Visible = false;
            // 
            // lblSetupName
            // 
            this.lblSetupName.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblSetupName.Location = new System.Drawing.Point(5, 15);
            this.lblSetupName.Name = "lblSetupName";
            this.lblSetupName.Size = new System.Drawing.Size(142, 28);
            this.lblSetupName.Text = "Setup Name";
            this.lblSetupName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlSetup
            // 
            this.pnlSetup.Controls.Add(this.cboSetupName);
            this.pnlSetup.Controls.Add(this.txtSetupName);
            this.pnlSetup.Controls.Add(this.lblSetupName);
            this.pnlSetup.Location = new System.Drawing.Point(8, 8);
            this.pnlSetup.Name = "pnlSetup";
            this.pnlSetup.Size = new System.Drawing.Size(448, 56);
            // 
            // cboSetupName
            // 
            this.cboSetupName.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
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
            this.pnlInfo.Location = new System.Drawing.Point(8, 60);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(448, 35);
            // 
            // frmPhantomLoadSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(478, 247);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlSetup);
            this.Controls.Add(this.gridTestRows);
            this.KeyPreview = true;
            this.Name = "frmPhantomLoadSetup";
            this.Text = "frmPhantomLoad";
            this.Load += new System.EventHandler(this.frmPhantomLoadSetup_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPhantomLoadSetup_Closing);
            this.pnlSetup.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TextBox txtKt;
        private System.Windows.Forms.Label lblMeterKt;
        private Renvaren.Controls.SmartGrid.SmartGrid gridTestRows;
        private System.Windows.Forms.TextBox txtSetupName;
        private System.Windows.Forms.Label lblSetupName;
        private System.Windows.Forms.Panel pnlSetup;
        private System.Windows.Forms.ComboBox cboSetupName;
        private System.Windows.Forms.Panel pnlInfo;

        #endregion
        #endregion

        #region Form stuff

        /// <summary>
        /// The setter moves the grid's top to 4 pixels below the info panel (when showing it) or
        /// below the setup panel, and keeps the grid's bottom edge fixed. With the designer sizes,
        /// hiding the panel gives top 64+4=68 and height 244-68=176. Showing it gives top 95+4=99
        /// and height 145.
        /// </summary>
        public bool ShowInfoPanel {
            get {
                return pnlInfo.Visible;
            }
            set {
                const int pad = 4;

                int top = (value ? pnlInfo.Bottom : pnlSetup.Bottom) + pad;
                int gridHeight = gridTestRows.Bottom - top;

                gridTestRows.Visible = false;
                gridTestRows.Top = top;
                gridTestRows.Height = gridHeight;
                gridTestRows.Visible = true;

                pnlInfo.Visible = value;
            }
        }

        /// <summary>
        /// True when either the setup panel or the grid differs from the last snapshot. Both CRCs
        /// are recomputed on every read.
        /// </summary>
        public override bool FieldDataChanged {
            get {
                return SetupCrcChanged || TestArrayCrcChanged;
            }
        }

        public bool SetupCrcChanged {
            get {
                return !m_setupCrc.Equals(CalcSetupCrc());
            }
        }

        public bool TestArrayCrcChanged {
            get {
                return !m_testArrayCrc.Equals(CalcTestArrayCrc());
            }
        }

        /// <summary>
        /// Null when no setup is loaded, which happens in Create mode, after WipeOutSetup, or when
        /// the key was not found.
        /// </summary>
        public PowerMasterDataSet.PhantomLoadSetupRow SetupRow {
            get {
                if (m_setupTable.Count > 0) {
                    return (PowerMasterDataSet.PhantomLoadSetupRow)m_setupTable.Rows[0];
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Comes from the loaded setup row, not from the combo box. The two can differ until a
        /// selection change reloads the setup.
        /// </summary>
        public DatabaseKey SelectedPhantomLoadTestSetup {
            get {
                PowerMasterDataSet.PhantomLoadSetupRow row = SetupRow;
                return (row == null) ? DatabaseKey.Empty : new DatabaseKey(row.PhantomLoadSetup_Key);
            }
        }

        private bool GotGridRows {
            get { return m_gridTable.Rows.Count > 0; }
        }

        /// <summary>
        /// InitGridSupport must run before any LoadSetup call, because LoadSetup fills m_gridTable,
        /// whose columns are created there. The snapshot is taken last, so the state the form opens
        /// with becomes the unchanged baseline.
        /// </summary>
        public frmPhantomLoadSetup(DatabaseKey initialDbk, bool readOnly, bool isQuickEdit, float maxCurrent)
            : base(Strings.PhantomLoadSetup, DataDll.TORDENIA_IsSmallScreen()) {

            InitializeComponent();
            m_maxCurrent = maxCurrent;

            lblMeterKt.Text = Configuration.GetKtOrImpPerKWHString();
            lblSetupName.Text = Strings.SetupName;

            Configuration.MeterTestUseInternalPulser = false; // internal pulser is not compatible with a phantom load

            NumericOnlyTextBoxes = new TextBox[] { txtKt };

            // Read before InitGridSupport because the Current validator uses it as its maximum.
            m_wfgMaxAmps = (float)DataAcquisition.GetWfgMaxAmps(true);
            m_hasVoltage = DataDll.TORDENIA_WfgHasVoltage();
            InitGridSupport();
            InitSoftKeys();
            ShowInfoPanel = false;

            // A load is attempted whenever any of the three conditions holds. With an empty key in
            // Select or QuickEdit, LoadSetup leaves the setup table alone and the combo selection
            // below picks the setup.
            if (readOnly || initialDbk != DatabaseKey.Empty || isQuickEdit) {
                LoadSetup(initialDbk);
                if (readOnly)
                    m_displayMode = DisplayMode.Select;
                else if (isQuickEdit)
                    m_displayMode = DisplayMode.QuickEdit;
                else
                    m_displayMode = DisplayMode.Modify;
            } else {
                WipeOutSetup();
                m_displayMode = DisplayMode.Create;
            }

            // setup form based on whether we're making a new object or editing an existing one
            bool setupNameEditable = false;
            bool setupNameVisible = true;

            switch (m_displayMode) {
            case DisplayMode.Select:
            case DisplayMode.QuickEdit:
                DatabaseKey selectedSetupDbk = SelectedPhantomLoadTestSetup;
                FillPLSComboBox();

                // The combo box is placed over the name box, which is then hidden. The handler is
                // attached only after FillPLSComboBox, so filling the list does not trigger a
                // reload through the event.
                cboSetupName.Bounds = txtSetupName.Bounds;
                cboSetupName.Visible = true;
                cboSetupName.SelectedIndexChanged += new System.EventHandler(this.cboSetupName_SelectedIndexChanged);
                // When no setup came in, the combo box's current selection is loaded instead. An
                // empty selection leaves the form with no setup.
                if (selectedSetupDbk.IsEmpty) {
                    selectedSetupDbk = m_setupList.GetSelectedValue(cboSetupName, selectedSetupDbk);
                    if (!selectedSetupDbk.IsEmpty) {
                        LoadSetup(selectedSetupDbk);
                    }
                }

                setupNameEditable = false;
                setupNameVisible = false;
                break;
            case DisplayMode.Modify:
                setupNameEditable = false;
                setupNameVisible = true;
                break;
            case DisplayMode.Create:
                setupNameEditable = true;
                setupNameVisible = true;
                break;
            }

            txtSetupName.Enabled = setupNameEditable;
            txtSetupName.Visible = setupNameVisible;

            // The binding comes after the rows are loaded, so the grid first appears with the
            // loaded tests.
            gridTestRows.DataSource = m_gridTable;

            // Kt comes from the site when it is valid, otherwise from the current component, and
            // otherwise is left blank.
            SiteInfo si = Program.Current.Site;
            if (si.IsValid) {
                txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(si.Kt);
            } else {
                if (Program.Current.Component != null) {
                    txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(Program.Current.Component.Kt);
                } else {
                    txtKt.Text = "";
                }
            }
            txtKt.Enabled = false;

            SomethingChanged();

            SnapshotFieldData();
        }

        // IMPLEMENTATION OF IGridEditAdapter

        public CellEditorType GetCellEditorType(int rowIndex, int columnIndex, CellEditorType suggestion) {
            // Select and QuickEdit are browse-only, so no cell gets an editor. The other modes use
            // the grid manager's suggested editor.
            if (m_displayMode == DisplayMode.Select || m_displayMode == DisplayMode.QuickEdit)
                return CellEditorType.None;
            else
                return suggestion;
        }

        public void ConfigureCellEditor(Control editor, int rowIndex, int columnIndex) {
            return;
        }

        /// <summary>
        /// The grid manager stores the edited value in the selected cell. SomethingChanged then
        /// re-checks the CRCs, so Save becomes enabled once the grid differs from the snapshot.
        /// </summary>
        public void CellDataChanged(object newData) {
            m_gridManager.TypicalCellDataChanged(gridTestRows.SelectedCell, newData);
            SomethingChanged();
        }

        #endregion // Form stuff

        #region Field data change detection

        /// <summary>
        /// Records the current state as unchanged. Callers run it after loading or saving so that
        /// later edits are measured against that point.
        /// </summary>
        public override void SnapshotFieldData() {
            m_setupCrc = CalcSetupCrc();
            m_testArrayCrc = CalcTestArrayCrc();
        }

        #endregion // Field data change detection

        #region Initialization

        private void InitGridSupport() {
            // The mode list maps each readable name to itself, so a grid cell holds the readable
            // name. FillTestRowFromGridRowObjects turns it back into a number with GetValueByKey.
            StringAndValueList<int>.Entry[] energyTestModeOptions = SpecialLists.EnergyTestModeOptions.List.Entries;
            m_energyTestModeList = new StringAndValueList<string>(energyTestModeOptions.GetLength(0));
            foreach (StringAndValueList<int>.Entry entry in energyTestModeOptions) {
                m_energyTestModeList.Add(entry.HumanReadableKey, entry.HumanReadableKey);
            }

            FillInWfgTestSetupComboBox();

            // row defaults
            m_defaultRowValues = new object[10];
            // Defaults are indexed by column position: 1 phase, 2 label, 3 mode, 4 current 5, 5 PF
            // 1, 6 lead/lag, 7 flow, 8 pulses 10, 9 time 30. Index 0 (Order) is filled in by
            // skNewRow_Press for each new row.
            TestRowWrapper.DefaultRowValues = m_defaultRowValues;

            m_defaultRowValues[4] = 5;
            m_defaultRowValues[5] = 1;
            m_defaultRowValues[3] = SpecialLists.EnergyTestModeOptions.DefaultItem.Key;
            m_defaultRowValues[2] = SpecialLists.LoadTypeCodeOptions.DefaultItem.Value;
            m_defaultRowValues[7] = SpecialLists.FlowOptions.DefaultItem.Value;
            m_defaultRowValues[6] = SpecialLists.LeadLagOptions.DefaultItem.Value;
            m_defaultRowValues[1] = SpecialLists.PhaseOptions.DefaultItem.Value;
            m_defaultRowValues[8] = 10;
            m_defaultRowValues[9] = 30;

            // Order allows 0 to 255 to fit the byte TestIndex, and Pulses allows 1 to
            // Int16.MaxValue to fit the short column. Current runs from 0.1 to m_wfgMaxAmps, PF
            // from -1 to 1, and Time takes any float.
            IntegerStringValidator intOneToOrder = new IntegerStringValidator(0, System.Byte.MaxValue);
            IntegerStringValidator intOneToMax = new IntegerStringValidator(1, System.Int16.MaxValue);
            FloatStringValidator flValid = new FloatStringValidator(System.Single.MinValue, System.Single.MaxValue, 9);
            FloatStringValidator currentValidator = new FloatStringValidator(0.1, m_wfgMaxAmps, 4, Strings.EntryForAmpsMustBeBetween + "\n{min} " + Strings.And + " {max}");
            FloatStringValidator powerFactorValidator = new FloatStringValidator(-1F, 1F, 3, Strings.EntryForPowerFactorMustBeBetween + "\n{min} " + Strings.And + " {max}");
            // Definitions are listed in GridColumnIndices order. Their DataMember strings are the
            // same names TestRowWrapper uses as column keys.
            GridColumnDefinition[] pdef = {
        new GridColumnDefinition(CellEditorType.None,      30, "System.Int32",  "Order",              Strings.Test,   intOneToOrder),
        new GridColumnDefinition(CellEditorType.List,      COL_WIDTH_2, "System.String", "Phase",            Strings.Phase,  SpecialLists.PhaseOptions.List),
        new GridColumnDefinition(CellEditorType.List,      COL_WIDTH_2, "System.String", "Label",            Strings.Label,  SpecialLists.LoadTypeCodeOptions.List),
        new GridColumnDefinition(CellEditorType.List,      COL_WIDTH_2, "System.String", "EnergyTestMode",   Strings.Mode,   m_energyTestModeList),
        new GridColumnDefinition(CellEditorType.Text,      COL_WIDTH, "System.Single", "Current",          Strings.Current, currentValidator),
        new GridColumnDefinition(CellEditorType.Text,      COL_WIDTH, "System.Single", "PF",               Strings.PowerFactorAbbrev, powerFactorValidator),
        new GridColumnDefinition(CellEditorType.List,      COL_WIDTH, "System.String", "LeadLag",          Strings.LeadLag, SpecialLists.LeadLagOptions.List),
        new GridColumnDefinition(CellEditorType.List,      COL_WIDTH_3, "System.String", "Flow",             Strings.Flow,   SpecialLists.FlowOptions.List),
        new GridColumnDefinition(CellEditorType.Text,      COL_WIDTH_2, "System.Int32", "Pulses",           Strings.Pulses, intOneToMax),
        new GridColumnDefinition(CellEditorType.Text,      COL_WIDTH_2, "System.Single", "Time",             Strings.Time,   flValid)
      };

            // The form passes itself as the edit adapter, so the grid manager calls back into
            // GetCellEditorType, ConfigureCellEditor and CellDataChanged.
            m_gridManager = new GridManager(gridTestRows, this);

            // Each definition is registered with the grid manager and also becomes a typed column
            // in m_gridTable. Type.GetType resolves names such as "System.Single".
            foreach (GridColumnDefinition def in pdef) {
                m_gridManager.AddColumnDefinition(def);
                m_gridTable.Columns.Add(def.DataMember, Type.GetType(def.DataType));
            }
        }

        /// <summary>
        /// Lists the .wsu files in the waveform directory, using the name without extension as both
        /// text and value. If the directory does not exist, m_wfgOptionList stays null, and Dispose
        /// checks for that.
        /// </summary>
        private void FillInWfgTestSetupComboBox() {
            if (Directory.Exists(Program.WaveformDirectory)) {
                m_wfgOptionList = new StringAndValueList<string>();
                string[] files = Directory.GetFiles(Program.WaveformDirectory, "*.wsu");
                foreach (string file in files) {
                    string completeFileName = Path.GetFileNameWithoutExtension(file);
                    m_wfgOptionList.Add(new StringAndValueList<string>.Entry(completeFileName, completeFileName));
                }
            }
        }

        /// <summary>
        /// Rebuilds m_setupList from the database, keeping only setups whose amperage does not
        /// exceed m_maxCurrent, and selects the key of the setup currently loaded.
        /// </summary>
        private void FillPLSComboBox() {
            DatabaseKey selectedPsDbk = SelectedPhantomLoadTestSetup;

            using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter) {
                m_setupList = adapter.GetPhantomLoadSetupListWithAmperageNotExceeding(m_maxCurrent, false);
            }

            m_setupList.FillComboBoxSelectInternalValue(cboSetupName, selectedPsDbk);
        }

        /// <summary>
        /// Save, New Row and Delete Row belong to both the Create and Modify groups. Delete Setup
        /// belongs only to Modify, and Next and Edit only to Select.
        /// </summary>
        private void InitSoftKeys() {
            SoftKeyPanel softKeys = SoftKeys;

            // select
            softKeys.CreateKey(SK_SELECT_GROUP, SK_SELECT, Strings.Next, Keys.F4, skSelect_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // setup
            softKeys.CreateKey(SK_SELECT_GROUP, SK_EDIT_PLS, Strings.Edit, Keys.F3, skEditPLS_Press);

            // create/modify
            int[] createModifyIndices = { SK_CREATE_GROUP, SK_MODIFY_GROUP };

            softKeys.CreateKey(createModifyIndices, SK_SAVE, Strings.SaveSetup, Keys.F4, skSave_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
            softKeys.CreateKey(createModifyIndices, SK_NEW_ROW, Strings.NewRow, Keys.F2, skNewRow_Press);
            softKeys.CreateKey(createModifyIndices, SK_DELETE_ROW, Strings.DeleteRow, Keys.F3, skDeleteRow_Press);

            // modify
            softKeys.CreateKey(SK_MODIFY_GROUP, SK_DELETE_SETUP, Strings.DeleteSetup, Keys.F1, skDeleteSetup_Press);
            if (m_displayMode == DisplayMode.Create) {
                softKeys.DisableKey(SK_DELETE_SETUP);
            }

            // quick edit
            softKeys.CreateKey(SK_QUICK_EDIT_GROUP, SK_NEW_SETUP, Strings.New, Keys.F2, skNewSetup_Press);
            softKeys.CreateKey(SK_QUICK_EDIT_GROUP, SK_EDIT_SETUP, Strings.Edit, Keys.F3, skEditSetup_Press);
            softKeys.CreateKey(SK_QUICK_EDIT_GROUP, SK_DONE, Strings.Done, Keys.F4, skDone_Press);
        }

        #endregion // Initialization

        #region Control flow

        /// <summary>
        /// Enables the whole group for the current mode, then disables single keys. For example, a
        /// custom setup in Modify with 16 rows and no edits gets Save and New Row disabled but
        /// Delete Row enabled. With an empty grid, Delete Row is disabled instead.
        /// </summary>
        private void UpdateSoftKeys() {
            int group = -1;
            switch (m_displayMode) {
            case DisplayMode.Select:
                group = SK_SELECT_GROUP;
                break;
            case DisplayMode.Create:
                group = SK_CREATE_GROUP;
                break;
            case DisplayMode.Modify:
                group = (m_isCustom) ? SK_MODIFY_GROUP : SK_SELECT_GROUP;
                break;
            case DisplayMode.QuickEdit:
                group = SK_QUICK_EDIT_GROUP;
                break;
            }

            SoftKeyPanel sk = SoftKeys;

            if (group == -1) { // disable all
                sk.DisableGroup();
            } else {
                sk.EnableGroup(group);
                bool createOrModify = (group == SK_MODIFY_GROUP || group == SK_CREATE_GROUP);

                if (createOrModify) {
                    if (!FieldDataChanged) {
                        sk.DisableKey(SK_SAVE);
                    }

                    if (GotGridRows) {
                        if (m_gridTable.Rows.Count >= MAX_SETUP_TESTS) {
                            sk.DisableKey(SK_NEW_ROW);
                        }
                    } else {
                        sk.DisableKey(SK_DELETE_ROW);
                    }
                }

                if (group == SK_SELECT_GROUP) {
                    DatabaseKey setupDbk = SelectedPhantomLoadTestSetup;
                    // Keys 1 and 2 are the same two setups that skEditPLS_Press refuses to edit,
                    // so Edit is disabled for them.
                    if (setupDbk.Value == 1 || setupDbk.Value == 2) {
                        sk.DisableKey(SK_EDIT_PLS);
                    }
                }
            } // if (group != -1)
        }

        #endregion // Control flow

        #region Serialization stuff

        /// <summary>
        /// Load a setup given its key.
        /// </summary>
        /// <param name="psDbk">database key pertinent to the setup to load</param>
        /// <returns>true if psDbk is a valid DatabaseKey and a setup was loaded successfully; false otherwise</returns>
        private bool LoadSetup(DatabaseKey psDbk) {
            // With an empty key, the setup table and name keep their contents, and only the tests
            // are reloaded for whatever SetupRow still holds.
            if (psDbk != DatabaseKey.Empty) {
                using (TordeniaPhantomLoadSetupTableAdapter psAdapter = Program.Database.PhantomLoadSetupTableAdapter) {
                    psAdapter.FillByPhantomLoadSetupKey(m_setupTable, psDbk);
                }
                PowerMasterDataSet.PhantomLoadSetupRow setupRow = SetupRow;

                // The key matched no row. The name is cleared, the setup is treated as custom, and
                // the method reports failure through the emptied key.
                if (setupRow == null) {
                    psDbk = DatabaseKey.Empty;
                    txtSetupName.Text = "";
                    m_isCustom = true;
                } else {
                    txtSetupName.Text = setupRow.Name;
                    using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter) {
                        m_isCustom = adapter.IsCustomSetup(psDbk);
                    }
                }

            }

            using (TordeniaPhantomLoadTestTableAdapter tsAdapter = Program.Database.PhantomLoadTestTableAdapter) {
                // Tests are fetched by the loaded setup row's key, not by psDbk.
                tsAdapter.FillBySetupKey(m_testTable, SelectedPhantomLoadTestSetup);
            }
            // The grid is rebuilt from the database rows, and each current is capped at the
            // generator maximum. A stored 50 with a maximum of 30 shows as 30. Callers that
            // snapshot afterwards treat the capped value as unchanged.
            m_gridTable.Clear();
            foreach (PowerMasterDataSet.PhantomLoadTestRow testRow in m_testTable.Rows) {
                TestRowWrapper wrapper = TestRowWrapper.AddRow(m_gridTable, testRow);
                wrapper.Current = Math.Min(wrapper.Current, m_wfgMaxAmps);
            }

            return (psDbk != DatabaseKey.Empty);
        }

        /// <summary>
        /// Returns the form to an empty Create state. All three tables are cleared and the empty
        /// state becomes the new baseline, so there is nothing to save until the user edits.
        /// </summary>
        private void WipeOutSetup() {
            m_displayMode = DisplayMode.Create;
            m_setupTable.Clear();
            m_testTable.Clear();
            m_gridTable.Clear();

            m_isCustom = true;

            SnapshotFieldData();
            SomethingChanged();
        }

        #endregion // Serialization stuff

        #region Event handling

        private void frmPhantomLoadSetup_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // Asks about saving only when editing was possible, the form is not closing with OK,
            // and the data differs from the snapshot. Choosing to save and exit still keeps the
            // form open if SaveSetup fails. Choosing to save and keep editing always keeps it
            // open.
            if (m_displayMode != DisplayMode.Select &&
                DialogResult != DialogResult.OK && FieldDataChanged) {

                PromptForm.PromptResult r = PromptFormEx.ExecuteSavePrompt(true, true);
                switch (r) {
                case PromptForm.PromptResult.ExitWithoutSaving:
                    break;
                case PromptForm.PromptResult.SaveAndExit:
                    if (!SaveSetup()) {
                        e.Cancel = true;
                    }
                    break;
                case PromptForm.PromptResult.SaveAndKeepEditing:
                    SaveSetup();
                    e.Cancel = true;
                    break;
                case PromptForm.PromptResult.Cancel:
                    e.Cancel = true;
                    break;
                }
            }

        }

        private void frmPhantomLoadSetup_Load(object sender, System.EventArgs e) {
            Control controlToHaveFocus;

            // Focus goes to the setup list when browsing, to the name when it can be typed, and
            // otherwise to the grid.
            if (m_displayMode == DisplayMode.Select || m_displayMode == DisplayMode.QuickEdit) {
                controlToHaveFocus = cboSetupName;
            } else if (!txtSetupName.ReadOnly) {
                controlToHaveFocus = txtSetupName;
            } else {
                controlToHaveFocus = gridTestRows;
            }
            controlToHaveFocus.Focus();
        }

        /// <summary>
        /// Loads the newly chosen setup, then refreshes the keys and re-snapshots, so switching
        /// setups does not count as an unsaved edit.
        /// </summary>
        private void cboSetupName_SelectedIndexChanged(object sender, EventArgs e) {
            DatabaseKey selectedDbk = m_setupList.GetSelectedValue(cboSetupName, DatabaseKey.Empty);

            LoadSetup(selectedDbk);
            SomethingChanged();
            SnapshotFieldData();
        }

        /// <summary>
        /// Deletion is refused while any test configuration still references the setup. Otherwise
        /// the test rows are deleted before their setup row, the flag is set for the caller, and
        /// the form closes.
        /// </summary>
        private void skDeleteSetup_Press(object sender, EventArgs e) {
            PowerMasterDataSet.PhantomLoadSetupRow setupRow = SetupRow;
            if (setupRow != null) {
                DatabaseKey psDbk = SelectedPhantomLoadTestSetup;
                if (!psDbk.IsEmpty) {
                    int numTestSetupReferences;
                    using (TordeniaTestSetupTableAdapter adapter = Program.Database.TestSetupTableAdapter) {
                        numTestSetupReferences = adapter.CountPhantomLoadSetupInstances(psDbk);
                    }
                    if (numTestSetupReferences > 0) {
                        PromptFormEx.ExecuteMessagePrompt(Strings.UnableToDelete, Strings.Wecannotdeletethisphantomloadtestsetupbecauseitisinusebyatestconfiguration, true);
                    } else {
                        PromptForm.PromptResult result = PromptFormEx.ExecuteDeletePrompt(Strings.PhantomLoadSetup);
                        if (result == PromptForm.PromptResult.Delete) {
                            using (TordeniaPhantomLoadTestTableAdapter adapter = Program.Database.PhantomLoadTestTableAdapter) {
                                adapter.DeleteBySetupKey(psDbk);
                            }
                            using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter) {
                                adapter.DeleteByPhantomLoadSetupKey(psDbk);
                            }
                            m_deletedSetup = true;
                            Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The new row's Order is one more than the largest existing Order. Orders 1, 3 and 2 give
        /// 4, and an empty grid gives 1.
        /// </summary>
        private void skNewRow_Press(object sender, EventArgs e) {
            int index = 0;
            foreach (DataRow row in m_gridTable.Rows) {
                index = Math.Max(new TestRowWrapper(row).TestIndex, index);
            }
            m_defaultRowValues[0] = index + 1;

            int numRows = m_gridTable.Rows.Count;
            // The other columns are copied from the last grid row so the new test repeats its
            // settings. On an empty grid the shared array keeps whatever values it last held.
            if (numRows > 0) {
                DataRow refRow = m_gridTable.Rows[m_gridTable.Rows.Count - 1];

                // "simulate" a Clone(
                m_defaultRowValues[(int)GridColumnIndices.Current] = refRow.ItemArray[(int)GridColumnIndices.Current];
                m_defaultRowValues[(int)GridColumnIndices.CurrentPF] = refRow.ItemArray[(int)GridColumnIndices.CurrentPF];
                m_defaultRowValues[(int)GridColumnIndices.EnergyTestMode] = refRow.ItemArray[(int)GridColumnIndices.EnergyTestMode];
                m_defaultRowValues[(int)GridColumnIndices.EnergyDeliveredOrReceived] = refRow.ItemArray[(int)GridColumnIndices.EnergyDeliveredOrReceived];
                m_defaultRowValues[(int)GridColumnIndices.Label] = refRow.ItemArray[(int)GridColumnIndices.Label];
                m_defaultRowValues[(int)GridColumnIndices.LeadLag] = refRow.ItemArray[(int)GridColumnIndices.LeadLag];
                m_defaultRowValues[(int)GridColumnIndices.Phase] = refRow.ItemArray[(int)GridColumnIndices.Phase];
                m_defaultRowValues[(int)GridColumnIndices.Pulses] = refRow.ItemArray[(int)GridColumnIndices.Pulses];
                m_defaultRowValues[(int)GridColumnIndices.Time] = refRow.ItemArray[(int)GridColumnIndices.Time];
            }

            m_gridTable.Rows.Add(m_defaultRowValues);
            SomethingChanged();
        }

        private void skDeleteRow_Press(object sender, EventArgs e) {
            // A negative index means no cell is selected, so nothing is removed.
            int i = gridTestRows.SelectedCell.RowIndex;
            if (i >= 0) {
                m_gridTable.Rows.RemoveAt(i);
                SomethingChanged();
            }
        }

        /// <summary>
        /// Opens a nested form in Modify mode for the loaded setup. Afterwards the setup list is
        /// rebuilt, and a setup is loaded from the combo box only if none is loaded yet.
        /// </summary>
        private void skEditPLS_Press(object sender, EventArgs e) {
            DatabaseKey selectedTsDbk = SelectedPhantomLoadTestSetup;
            // the no-load phantom load setup unfortunately doesn't really behave like the other setups as a built-in.
            // for now we will just disallow editing that one
            if (selectedTsDbk.Value == 1 || selectedTsDbk.Value == 2) {
                return;
            }

            using (frmPhantomLoadSetup form = new frmPhantomLoadSetup(selectedTsDbk, false, false, 0)) { // could ignore results, but...
                form.ShowDialog();
            }

            DatabaseKey selectedDbk = SelectedPhantomLoadTestSetup;
            FillPLSComboBox();
            cboSetupName.Visible = true;
            if (selectedDbk.IsEmpty) {
                selectedDbk = m_setupList.GetSelectedValue(cboSetupName, selectedDbk);
                if (!selectedDbk.IsEmpty) {
                    LoadSetup(selectedDbk);
                }
            }
        }


        /// <summary>
        /// Requires at least one test row. The peak current is taken from m_testTable, which holds
        /// the rows as loaded from the database, not the grid. With tests of 10 and 25 against a
        /// generator maximum of 20, the user is warned and Cancel returns without selecting.
        /// </summary>
        private void skSelect_Press(object sender, EventArgs e) {
            if (!GotGridRows) {
                PromptFormEx.ExecuteMessagePrompt(Strings.Problem, Strings.MustHaveATest, true);
                return;
            }

            double maxAmpsPossible = m_wfgMaxAmps;

            double tmpV = 0;
            foreach (DataRow r in m_testTable.Rows) {
                PowerMasterDataSet.PhantomLoadTestRow row = (PowerMasterDataSet.PhantomLoadTestRow)r;
                tmpV = Math.Max(tmpV, row.Current);
            }
            if (tmpV > maxAmpsPossible) {
                PromptForm.PromptResult res = PromptForm.ExecuteOkCancelPrompt(Strings.TestConfigurationProblem, string.Format(Strings.ThisTestRequestsaCurrentFfAmps, tmpV, maxAmpsPossible), Strings.Reduce, Strings.GoBack, PromptForm.PromptResult.Cancel, PromptForm.PromptResult.Cancel, DataDll.TORDENIA_IsSmallScreen());
                if (res == PromptForm.PromptResult.Cancel) {
                    return;
                }
            }

            // Transformer-rated sites cannot use a setup whose peak current exceeds
            // MAX_TRANSFORMER_RATED, even if the generator accepted it above. Setting DialogResult
            // closes the modal form.
            if (tmpV > MAX_TRANSFORMER_RATED && SiteIsTransformerRated()) {
                PromptFormEx.ExecuteMessagePrompt(Strings.TestConfigurationProblem, Strings.ThisSetupExceedsTheCurrentRating, true);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void skSave_Press(object sender, EventArgs e) {
            if (!GotGridRows) {
                PromptFormEx.ExecuteMessagePrompt(Strings.Problem, Strings.MustHaveATest, true);
                return;
            }

            // The form closes with OK only after a successful save. A save with nothing changed
            // also counts as a success.
            if (SaveSetup()) {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Opens a nested form in Create mode. Afterwards the full setup list, with no amperage
        /// filter, is reloaded, and the setup already loaded stays selected.
        /// </summary>
        private void skNewSetup_Press(object sender, EventArgs e) {
            using (frmPhantomLoadSetup form = new frmPhantomLoadSetup(DatabaseKey.Empty, false, false, 0)) { // could ignore results, but...
                form.ShowDialog();
            }
            DatabaseKey selectedDbk = SelectedPhantomLoadTestSetup;
            using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter) {
                m_setupList = adapter.GetPhantomLoadSetupList(false);
            }
            m_setupList.FillComboBoxSelectInternalValue(cboSetupName, selectedDbk);
            cboSetupName.Visible = true;
            if (selectedDbk.IsEmpty) {
                selectedDbk = m_setupList.GetSelectedValue(cboSetupName, selectedDbk);
                if (!selectedDbk.IsEmpty) {
                    LoadSetup(selectedDbk);
                }
            }
        }

        private void skDone_Press(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Edits the setup chosen in the combo box in a nested form, then reruns the selection
        /// handler so changes from the nested form are reloaded and re-snapshotted.
        /// </summary>
        private void skEditSetup_Press(object sender, EventArgs e) {
            DatabaseKey selectedDbk = m_setupList.GetSelectedValue(cboSetupName, DatabaseKey.Empty);
            if (!selectedDbk.IsEmpty) {
                using (frmPhantomLoadSetup form = new frmPhantomLoadSetup(selectedDbk, false, false, 0)) { // could ignore results, but...
                    form.ShowDialog();
                    // mimic stuff probably not necessary
                    cboSetupName_SelectedIndexChanged(null, null);
                }
            }
        }

        #endregion // Event handling

        #region Input validation

        /// <summary>
        /// When a current component exists, its rating decides. Otherwise the site's rating does.
        /// </summary>
        private bool SiteIsTransformerRated() {
            return (Program.Current.Component != null) ?
              Program.Current.Component.IsTransformerRated() :
              Program.Current.Site.IsTransformerRated;
        }

        #endregion // Input validation

        #region DataTable manipulation

        /// <summary>
        /// The name is checked only while it can be typed, which is Create mode or before the first
        /// save. Empty names and names already in the database are rejected. Disabling the name box
        /// after the setup row is written means later saves skip these checks.
        /// </summary>
        private bool SaveSetup() {
            string setupName = txtSetupName.Text;

            string errorTitle = null;

            if (txtSetupName.Enabled) {

                if (string.IsNullOrEmpty(setupName)) {
                    errorTitle = string.Format(Strings.PleaseEnterValueForItem, Strings.SetupName);
                    PromptFormEx.ExecuteMessagePrompt(errorTitle, errorTitle, true);
                    return false;
                }
                using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter) {
                    if (adapter.CountSetupNameInstances(setupName) > 0) {
                        errorTitle = Strings.ItemNameAlreadyExists;
                    }
                }
                if (errorTitle != null) {
                    PromptFormEx.ExecuteMessagePrompt(errorTitle, String.Format("{0} '{1}'", setupName, errorTitle), true);
                    return false;
                }
            }

            bool setupChanged = SetupCrcChanged;
            bool rowsChanged = TestArrayCrcChanged;

            // Nothing differs from the snapshot, so there is nothing to write. This still counts
            // as a successful save.
            if (!setupChanged && !rowsChanged) {
                return true;
            }

            DateTime saveTime = SystemTime.GetLocalTime();

            if (setupChanged) {
                bool newRow;
                PowerMasterDataSet.PhantomLoadSetupRow setupRow = SetupRow;
                DatabaseKey psDbk;
                // A new setup gets a generated key and a creation date. Adding it to the table
                // before Update makes the adapter insert it, while an existing row is updated in
                // place.
                if (setupRow == null) {
                    psDbk = DatabaseKey.Generate();
                    setupRow = (PowerMasterDataSet.PhantomLoadSetupRow)m_setupTable.NewRow();
                    setupRow.PhantomLoadSetup_Key = psDbk.Value;
                    setupRow.CreationDate = saveTime;
                    newRow = true;
                } else {
                    psDbk = new DatabaseKey(setupRow.PhantomLoadSetup_Key);
                    newRow = false;
                }

                setupRow.Name = setupName;
                setupRow.CustomSetup = m_isCustom;
                setupRow.LastModified = saveTime;


                if (newRow) {
                    m_setupTable.Rows.Add(setupRow);
                }
                using (TordeniaPhantomLoadSetupTableAdapter adapter = Program.Database.PhantomLoadSetupTableAdapter) {
                    adapter.AdoTableAdapter.Update(m_setupTable);
                }
                m_addedChangedSetup = true;
                txtSetupName.Enabled = false;
            }

            // Test rows are rewritten by position. Database rows beyond the grid count are
            // deleted, the rest are overwritten in sorted order, and extra grid rows are appended
            // as new rows.
            if (rowsChanged) {
                DataRowCollection gtRowCol = m_gridTable.Rows;
                DataRowCollection tsRowCol = m_testTable.Rows;

                int numTestRows = tsRowCol.Count;
                int numGridRows = gtRowCol.Count;

                // delete anything greater than number of grid table rows
                for (int i = numGridRows; i < numTestRows; i++) {
                    // Delete only marks the row, so it stays at a position the overwrite loop
                    // below never reaches, and Update then removes it from the database.
                    tsRowCol[i].Delete();
                }

                // sort the grid table
                SortedList<int, DataRow> sortedGridRows = new SortedList<int, DataRow>(numGridRows);
                for (int i = 0; i < numGridRows; i++) {
                    DataRow row = gtRowCol[i];
                    // The sort key is Order * 1000 + grid position, so equal Orders keep their
                    // grid order. Orders 2, 1, 2 give keys 2000, 1001, 2002, which sorts the rows
                    // as second, first, third. Keys stay unique while there are fewer than 1000
                    // rows.
                    int idx = Convert.ToInt32(row.ItemArray.GetValue((int)GridColumnIndices.TestIndex)) * 1000 + i;
                    sortedGridRows.Add(idx, row);
                }

                // for each, modify existing or create a new one
                IList<DataRow> sortedGridRowsArray = sortedGridRows.Values;
                // By this point the setup row exists, because a new setup was written above, so
                // new test rows get its key.
                DatabaseKey psDbk = SelectedPhantomLoadTestSetup;
                for (int i = 0; i < numGridRows; i++) {
                    DataRow gridRow = sortedGridRowsArray[i];
                    PowerMasterDataSet.PhantomLoadTestRow testRow;
                    bool isNewRow;

                    if (i < numTestRows) {
                        isNewRow = false;
                        testRow = (PowerMasterDataSet.PhantomLoadTestRow)tsRowCol[i];
                    } else {
                        isNewRow = true;
                        testRow = (PowerMasterDataSet.PhantomLoadTestRow)m_testTable.NewRow();
                        testRow.PhantomLoadSetup_Key = psDbk.Value;
                    }

                    // Passing i + 1 renumbers the saved tests 1..n in sorted order, whatever Order
                    // values the grid held.
                    FillTestRowFromGridRowObjects(testRow, gridRow.ItemArray, i + 1, saveTime);
                    if (isNewRow) {
                        tsRowCol.Add(testRow);
                    }
                }

                using (TordeniaPhantomLoadTestTableAdapter adapter = Program.Database.PhantomLoadTestTableAdapter) {
                    adapter.AdoTableAdapter.Update(m_testTable);
                }
            }

            // The saved state becomes the new baseline, so FieldDataChanged turns false and Save
            // is disabled.
            SnapshotFieldData();

            return true;
        }

        protected object[] FillGridRowObjectsFromTestRow(object[] colArray, PowerMasterDataSet.PhantomLoadTestRow row) {
            // Turns the stored mode number back into the readable name the grid's mode list shows.
            string modeString = SpecialLists.EnergyTestModeOptions.List.GetKeyByValue(row.EnergyTestMode);

            colArray[(int)GridColumnIndices.Current] = row.Current;
            colArray[(int)GridColumnIndices.CurrentPF] = row.CurrentPF;
            colArray[(int)GridColumnIndices.EnergyTestMode] = modeString;
            colArray[(int)GridColumnIndices.EnergyDeliveredOrReceived] = row.EnergyDeliveredOrReceived;
            colArray[(int)GridColumnIndices.Label] = row.Label;
            colArray[(int)GridColumnIndices.LeadLag] = row.LeadLag;
            colArray[(int)GridColumnIndices.Phase] = row.Phase;
            colArray[(int)GridColumnIndices.Pulses] = row.Pulses;
            colArray[(int)GridColumnIndices.TestIndex] = row.TestIndex;
            colArray[(int)GridColumnIndices.Time] = row.Time;

            return colArray;
        }

        /// <summary>
        /// Reads grid values by column position. Position 3 is the readable mode name, mapped to
        /// its number. A rowIndex of -1 keeps the row's existing TestIndex. Voltage, Rotation,
        /// ComplexTestFile and MeterTestErrorLimits are always given the same fixed values. Numbers
        /// are parsed from each cell's text with ConvertString, with 0 passed as the second
        /// argument.
        /// </summary>
        protected PowerMasterDataSet.PhantomLoadTestRow FillTestRowFromGridRowObjects(PowerMasterDataSet.PhantomLoadTestRow row, object[] colArray, int rowIndex, DateTime lastModified) {
            int i = 3;
            string vString = (string)colArray.GetValue(i);
            int modeInt = SpecialLists.EnergyTestModeOptions.List.GetValueByKey(vString);

            if (rowIndex > -1) { // preserve the index
                row.TestIndex = (byte)rowIndex;
            }
            row.EnergyDeliveredOrReceived = colArray.GetValue(7).ToString();
            row.EnergyTestMode = (short)modeInt;
            row.Phase = colArray.GetValue(1).ToString();
            row.Label = colArray.GetValue(2).ToString();
            row.Voltage = "Line";
            row.LeadLag = colArray.GetValue(6).ToString();
            row.Rotation = "ABC";
            row.Current = Utility.ConvertString.ToSingle(colArray.GetValue(4).ToString(), 0);
            row.CurrentPF = Utility.ConvertString.ToSingle(colArray.GetValue(5).ToString(), 0);
            row.Time = Utility.ConvertString.ToSingle(colArray.GetValue(9).ToString(), 0);
            row.Pulses = Utility.ConvertString.ToInt16(colArray.GetValue(8).ToString(), 0);
            row.ComplexTestFile = null;
            row.ComplexTestFile = null;
            row.LastModified = lastModified;
            row.MeterTestErrorLimits = 0;
            return row;
        }

        /// <summary>
        /// Covers the controls inside the setup panel, meaning the name box and the setup combo
        /// box. A change of name or selection therefore shows up as a changed setup.
        /// </summary>
        protected Crc32Result CalcSetupCrc() {
            Crc32Result res = Crc32Result.Empty;
            CalcFieldDataCrc(ref res, pnlSetup.Controls);

            return res;
        }

        /// <summary>
        /// Covers the grid's contents, so adding, deleting or editing a row changes this CRC.
        /// </summary>
        protected Crc32Result CalcTestArrayCrc() {
            Crc32Result res = Crc32Result.Empty;
            CalcGridDataCrc(ref res, gridTestRows);
            return res;
        }

        #endregion // DataTable manipulation

        #region Internal management

        /// <summary>
        /// Single hook run after every edit, load or reset. It currently only refreshes the soft
        /// keys.
        /// </summary>
        private void SomethingChanged() {
            UpdateSoftKeys();
        }

        #endregion // Internal management
    }
}
