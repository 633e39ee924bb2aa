/*
 * Lays out a full-screen editor for one site test setup: a service type and setup name row, a
 * customer-load energy or demand test, a register test, CT/PT ratio tests and CT/PT burden checks.
 * The captioned constructor builds the controls, sets captions, groups controls under master
 * checkboxes and fills the mode and interval combos, all before the Load event calls the virtual
 * LoadFormData. Ticking customer load, CT or PT calls the virtual EnableAppropriateFields, which a
 * subclass implements with EnableGroup. Toggling the demand checkbox swaps the time field between
 * seconds and a minutes combo. Values are read back through SelectedEnergyTestMode,
 * SelectedDemandTestMinutes and KT.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Product.LowLevel;
using Product.Resources;

namespace Product.Forms
{
    #region frmIntegratedSiteTestEditor3Series

    /// <summary>
    /// Base screen for the stored site test plan: customer-load energy or demand test, register
    /// test, CT/PT ratio tests and burden checks. Subclasses fill the fields in LoadFormData and
    /// set which are enabled in EnableAppropriateFields.
    /// </summary>
    public class frmIntegratedSiteTestEditor3Series : Ui.FullScreenForm
    {
        /// <summary>
        /// Boilerplate
        /// </summary>
        public frmIntegratedSiteTestEditor3Series()
        {
            // Builds only the designer controls. The captions, the control group arrays and the
            // combo contents set by the captioned constructor stay unset on this path.
            InitializeComponent();
        }

        /// <summary>
        /// Setup names compared against cboSiteTestSetup.Text in IsDefaultSiteTestSetup; the match
        /// is exact and case-sensitive.
        /// </summary>
        const string DEFAULT_1 = "Default 1";
        const string DEFAULT_2 = "Default 2";
        const string TRUE = "True";
        bool m_disposed;

        /// <summary>
        /// These captions are filled in the constructor and swapped into lblTime and lblTimeUnit by
        /// SetDemandTestOptions, so they must be assigned before that method first runs.
        /// </summary>
        string m_demandTestTimeString;
        string m_testTimeString;
        string m_secondsString;
        string m_minutesString;

        /// <summary>
		/// Constructor
		/// </summary>
        public frmIntegratedSiteTestEditor3Series(string caption)
            : base(caption, LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            // Labels set here are set again further down from Strings, so the later assignment
            // wins.
            InitializeComponent();
            lblTestRevs.Text = Product.Resources.Strings.Revs;
            // The caption comes from configuration, either Kt or imp/kWh. The same value is
            // assigned again further down.
            lblMeterKt.Text = Configuration.GetKtOrImpPerKWHString();
            lblTestMode.Text = Resources.Strings.TestMode;
            lblTime.Text = Resources.Strings.TestTime;

            // This abbreviation lasts only until the constructor ends, when
            // SetDemandTestOptions(false) replaces it with the full seconds caption.
            lblTimeUnit.Text = Resources.Strings.SecondsAbbrev;

            this.lblSiteTestSetup.Text = Resources.Strings.TestSetup;
            this.chkCustomerLoad.Text = Resources.Strings.CustomerLoad;
            this.chkPt.Text = Resources.Strings.PTTest;
            this.chkSync.Text = Resources.Strings.SynchronizeTestToClockEndToEndTesting;
            this.chkCustomerLoadDemandTest.Text = Resources.Strings.DoDemandTest;
            this.lblServiceType.Text = Resources.Strings.ServiceType;
            this.chkDoubleWrap.Text = Resources.Strings.DoubleWrap;

            NumericOnlyTextBoxes = new TextBox[] { txtKt, txtTestTime, txtTestRevs };

            // The demand interval combo takes the test time box's place; SetDemandTestOptions
            // shows only one of the two at a time.
            cboDemandInterval.Bounds = txtTestTime.Bounds;

            // The setup name combo takes the text box's place; SetFieldPersonality shows only one
            // of the two.
            cboSiteTestSetup.Bounds = txtSiteTestSetup.Bounds;

            // Disabled, so the user cannot edit it; its text comes only from
            // SetServiceTypeVisibility.
            EnableField(txtServiceType, false);

            EnableField(txtSiteTestSetup, false);
            // Already read-only and out of the tab order from the designer. Disabling it too
            // leaves KT reading whatever text code puts here.
            EnableField(txtKt, false);

            // Each group's first control is its master checkbox. EnableGroup enables the master
            // from its caller's flag and the other controls only when the master is also checked.
            m_customerLoadControls = new Control[] { chkCustomerLoad, cboEnergyTestMode, this.txtTestTime, this.txtTestRevs, chkCustomerLoadDemandTest, cboDemandInterval, txtKt, chkSync };
            // Empty, so EnableGroup on this array enables or disables nothing.
            m_phantomLoadControls = new Control[] {  };
            m_ctControls = new Control[] { chkCt, chkDoubleWrap };
            m_ctBurdenControls = new Control[] { chkCTBurden };
            m_ptControls = new Control[] { chkPt };
            m_ptBurdenControls = new Control[] { chkPTBurden };

            lblSiteTestSetup.Text = Strings.TestSetup;
            chkCustomerLoad.Text = Strings.CustomerLoad;
            chkCustomerLoadDemandTest.Text = Strings.DoDemandTest;
            m_demandTestTimeString = Strings.DemandTestTime;
            m_testTimeString = Strings.TestTime;
            m_secondsString = Strings.Seconds;
            m_minutesString = Strings.Minutes;
            lblTestMode.Text = Strings.TestMode;
            lblMeterKt.Text = Configuration.GetKtOrImpPerKWHString();
            lblTestRevs.Text = Strings.TestRevs;
            chkSync.Text = Strings.SynchronizeTestToClockEndToEndTesting;
            chkCt.Text = Strings.CTRatioTest;
            chkPt.Text = Strings.PTRatioTest;

            // Starts in energy mode (time in seconds, revs shown) until LoadFormData sets the
            // demand checkbox.
            SetDemandTestOptions(false);

            // The double wrap, register and burden checkboxes are not listed here and keep their
            // designer sizes.
            foreach (CheckBox chk in new CheckBox[] { chkCustomerLoad, chkCustomerLoadDemandTest, chkCt, chkPt, chkSync })
            {
                Ui.Drawing.AutoSizeCheckBox(chk);
            }

            // Both combos must be filled before LoadFormData runs on Load, or selecting the stored
            // values finds no items.
            SpecialLists.EnergyTestModeOptions.FillComboBox(cboEnergyTestMode);
            FastLoad.FL_DemandIntervals(cboDemandInterval);
        }

        /// <summary>
        /// Does nothing here. An override must set every field from its source, because it also
        /// runs after a change of setup selection, where unsaved edits would otherwise stay on
        /// screen.
        /// </summary>
        protected virtual void LoadFormData(bool firstTime) {

        }


        /// <summary>
        /// Shows either the text box or the combo, never both. New text is written only in text
        /// mode, and a null newText keeps the current text.
        /// </summary>
        void SetFieldPersonality(FieldPersonality personality, Control txt, Control cbo, string newText)
        {
            // Any value other than AsText, including AsComboBox, selects combo mode.
            bool isText = personality == FieldPersonality.AsText;
            bool isCbo = !isText;

            if (isText && newText != null)
            {
                txt.Text = newText;
            }

            txt.Visible = isText;
            cbo.Visible = isCbo;
        }

        /// <summary>
        /// newText is written only when visible is true; hiding the field leaves its old text in
        /// place.
        /// </summary>
        protected void SetServiceTypeVisibility(bool visible, string newText) {
            if (visible) {
                txtServiceType.Text = newText;
            }

            lblServiceType.Visible = visible;
            txtServiceType.Visible = visible;

        }
      

        /// <summary>
        /// In combo mode newText is ignored, so the combo keeps its own items and selection.
        /// </summary>
        protected void SetSiteTestSetupNamePersonality(FieldPersonality personality, string newText)
        {
            SetFieldPersonality(personality, txtSiteTestSetup, cboSiteTestSetup, newText);
        }


        /// <summary>
        /// Demand mode hides test time and revs and shows the interval combo and clock sync,
        /// measured in minutes. Energy mode is the reverse, measured in seconds.
        /// </summary>
        void SetDemandTestOptions(bool doDemand)
        {
            bool doNonDemand = !doDemand;

            txtTestTime.Visible = doNonDemand;
            lblTestRevs.Visible = doNonDemand;
            txtTestRevs.Visible = doNonDemand;
            cboDemandInterval.Visible = doDemand;
            // lblTime, lblTimeUnit and the Kt box stay visible in both modes; only their captions
            // change below.
            chkSync.Visible = doDemand; ;

            if (doDemand) {
                lblTime.Text = m_demandTestTimeString;
                lblTimeUnit.Text = m_minutesString;
            }
            else {
                lblTime.Text = m_testTimeString;
                lblTimeUnit.Text = m_secondsString;
            }
        }


        /// <summary>
        /// Maps the combo's selected item to the enum through its integer value, so combo values
        /// and enum values must agree.
        /// </summary>
        protected TestConst.EnergyTestMode SelectedEnergyTestMode
        {
            get
            {
                // Returns mode value 2 when the combo has no valid selection.
                return (TestConst.EnergyTestMode)SpecialLists.EnergyTestModeOptions.GetSelectedValue(cboEnergyTestMode, 2);
            }

            set
            {
                SpecialLists.EnergyTestModeOptions.SetSelectedValue(cboEnergyTestMode, (int)value);
            }
        }

        /// <summary>
        /// The value is a count of minutes taken from the selected demand interval item.
        /// </summary>
        protected int SelectedDemandTestMinutes
        {
            get
            {
                // Returns 15 minutes when the combo has no valid selection.
                return SpecialLists.DemandIntervalOptions.GetSelectedValue(cboDemandInterval, 15);
            }
            set
            {
                SpecialLists.DemandIntervalOptions.SetSelectedValue(cboDemandInterval, value);
            }
        }

        /// <summary>
        /// Kt parsed from the read-only Kt box. Returns 1.0 when the text is empty or not a number;
        /// this includes the Kt-or-imp/kWh display string, which may not parse as a plain number.
        /// </summary>
        public float KT
        {
            // Convert.ToSingle uses the current culture, so "7.2" reads as 7.2 only where the dot
            // is the decimal separator; elsewhere it may throw and return 1.0.
            get
            {
                try
                {
                    return Convert.ToSingle(txtKt.Text);
                }
                catch
                {
                    return 1.0f;
                }
            }
        }



        /// <summary>
        /// Does nothing here. It runs on every check change of customer load, CT or PT, so an
        /// override must be able to run repeatedly and in any order with LoadFormData.
        /// </summary>
        protected virtual void EnableAppropriateFields()
        {
        
        }

        /// <summary>
        /// Example: for the customer load group with masterEnabled true and chkCustomerLoad
        /// unchecked, chkCustomerLoad is enabled and the other seven controls are disabled. Ticking
        /// it reruns the caller, which enables all eight.
        /// </summary>
        protected void EnableGroup(Control[] group, CheckBox master, bool masterEnabled)
        {
            // Group members other than the master are enabled only when the master is both enabled
            // and checked.
            bool el = masterEnabled && master.Checked;

            foreach (Control c in group) //all must be same
            {
                // The master itself follows masterEnabled, so the user can still tick it to unlock
                // the rest of its group.
                EnableField(c, (object.ReferenceEquals(c, master) ? masterEnabled : el));
            }
        }

        #region Local vars - Variables declaration----------------------------------

     
        /// <summary>
        /// Given in fixed pixels; unlike the controls, it is not rescaled by the DPI auto-scaling.
        /// </summary>
        readonly Rectangle m_groupBox1 = new Rectangle(10, 42, 696, 108);

        /// <summary>
        /// Filled by the captioned constructor with the master checkbox first, passed to
        /// EnableGroup by subclasses, and set to null in Dispose.
        /// </summary>
        protected Control[] m_customerLoadControls;
        protected Control[] m_phantomLoadControls;
        protected Control[] m_ctControls;
        protected Control[] m_ptControls;

        protected Control[] m_ctBurdenControls;
        protected Control[] m_ptBurdenControls;

        protected System.Windows.Forms.Label lblTestRevs;
        protected System.Windows.Forms.TextBox txtTestRevs;

        protected System.Windows.Forms.TextBox txtKt;
        protected System.Windows.Forms.Label lblMeterKt;
        protected System.Windows.Forms.Label lblTestMode;
        protected System.Windows.Forms.ComboBox cboEnergyTestMode;

        protected System.Windows.Forms.TextBox txtTestTime;
        protected System.Windows.Forms.Label lblTime;
        protected System.Windows.Forms.Label lblTimeUnit;
        protected System.Windows.Forms.ComboBox cboDemandInterval;

        protected System.Windows.Forms.Label lblSiteTestSetup;
        protected System.Windows.Forms.ComboBox cboSiteTestSetup;

        protected System.Windows.Forms.CheckBox chkCustomerLoad;
     
        protected System.Windows.Forms.CheckBox chkCt;
        protected System.Windows.Forms.TextBox txtSiteTestSetup;
     
        protected System.Windows.Forms.CheckBox chkPt;
        protected System.Windows.Forms.CheckBox chkSync;
        protected System.Windows.Forms.CheckBox chkCustomerLoadDemandTest;
        protected System.Windows.Forms.TextBox txtServiceType;
        protected System.Windows.Forms.Label lblServiceType;
        protected System.Windows.Forms.CheckBox chkDoubleWrap;
        /// <summary>
        /// Belongs to no control group and has no check-change handler, so EnableGroup never
        /// changes its enabled state.
        /// </summary>
        protected System.Windows.Forms.CheckBox chkRegister;
        protected System.Windows.Forms.CheckBox chkPTBurden;
        protected System.Windows.Forms.CheckBox chkCTBurden;
        private IContainer components;

        #endregion 


        #region Designer
        /// <summary>
        /// Runs only once, guarded by m_disposed. base.Dispose runs in finally so the base class is
        /// released even if cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null) { components.Dispose(); }

                        // Only drops references here. The controls themselves are disposed by
                        // base.Dispose as children of the form.
                        this.m_customerLoadControls = null;
                        this.m_phantomLoadControls = null;
                        this.m_ctControls = null;
                        this.m_ptControls = null;
                        this.m_ctBurdenControls = null;
                        this.m_ptBurdenControls = null;

                        this.chkDoubleWrap = null;
                        this.cboDemandInterval = null;
                        this.cboEnergyTestMode = null;
                        this.cboSiteTestSetup = null;
                        this.chkCt = null;
                        this.chkCustomerLoad = null;

                        this.chkCustomerLoadDemandTest = null;
                        this.chkPt = null;
                        this.chkSync = null;
                        this.lblMeterKt = null;
                        this.lblSiteTestSetup = null;
                        this.lblTestMode = null;
                        this.lblTestRevs = null;
                        this.lblTimeUnit = null;
                        this.txtKt = null;
                        this.txtSiteTestSetup = null;
                        this.txtTestRevs = null;
                        this.txtTestTime = null;
                        this.txtServiceType = null;
                        this.lblServiceType = null;
                        this.chkCTBurden = null;
                        this.chkPTBurden = null;
                    }
                    // Set only after cleanup succeeds. If cleanup throws, the flag stays false and
                    // a later call repeats the cleanup.
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Runs first in both constructors, before any caption or bounds change. The two combos get
        /// placeholder bounds that the captioned constructor overwrites. Handlers are wired here,
        /// so setting Checked from code in LoadFormData also fires chkStateChanged and the demand
        /// toggle.
        /// </summary>
        private void InitializeComponent() {
            this.lblTestRevs = new System.Windows.Forms.Label();
            this.txtTestRevs = new System.Windows.Forms.TextBox();
            this.txtKt = new System.Windows.Forms.TextBox();
            this.lblMeterKt = new System.Windows.Forms.Label();
            this.lblTestMode = new System.Windows.Forms.Label();
            this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
            this.txtTestTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTimeUnit = new System.Windows.Forms.Label();
            this.cboDemandInterval = new System.Windows.Forms.ComboBox();
            this.lblSiteTestSetup = new System.Windows.Forms.Label();
            this.cboSiteTestSetup = new System.Windows.Forms.ComboBox();
            this.chkCustomerLoad = new System.Windows.Forms.CheckBox();
            this.chkCt = new System.Windows.Forms.CheckBox();
            this.txtSiteTestSetup = new System.Windows.Forms.TextBox();
            this.chkPt = new System.Windows.Forms.CheckBox();
            this.chkSync = new System.Windows.Forms.CheckBox();
            this.chkCustomerLoadDemandTest = new System.Windows.Forms.CheckBox();
            this.txtServiceType = new System.Windows.Forms.TextBox();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.chkDoubleWrap = new System.Windows.Forms.CheckBox();
            this.chkRegister = new System.Windows.Forms.CheckBox();
            this.chkPTBurden = new System.Windows.Forms.CheckBox();
            this.chkCTBurden = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblTestRevs
            // 
            this.lblTestRevs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblTestRevs.Location = new System.Drawing.Point(353, 205);
            this.lblTestRevs.Name = "lblTestRevs";
            this.lblTestRevs.Size = new System.Drawing.Size(116, 20);
            this.lblTestRevs.Text = "Revs";
            this.lblTestRevs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTestRevs
            // 
            this.txtTestRevs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtTestRevs.Location = new System.Drawing.Point(475, 201);
            this.txtTestRevs.Name = "txtTestRevs";
            this.txtTestRevs.Size = new System.Drawing.Size(116, 26);
            this.txtTestRevs.TabIndex = 8;
            // 
            // txtKt
            // 
            this.txtKt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtKt.Location = new System.Drawing.Point(475, 147);
            this.txtKt.Name = "txtKt";
            this.txtKt.ReadOnly = true;
            this.txtKt.Size = new System.Drawing.Size(116, 26);
            this.txtKt.TabIndex = 5;
            this.txtKt.TabStop = false;
            // 
            // lblMeterKt
            // 
            this.lblMeterKt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblMeterKt.Location = new System.Drawing.Point(382, 151);
            this.lblMeterKt.Name = "lblMeterKt";
            this.lblMeterKt.Size = new System.Drawing.Size(87, 20);
            this.lblMeterKt.Text = "Kt";
            this.lblMeterKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTestMode
            // 
            this.lblTestMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblTestMode.Location = new System.Drawing.Point(11, 151);
            this.lblTestMode.Name = "lblTestMode";
            this.lblTestMode.Size = new System.Drawing.Size(133, 20);
            this.lblTestMode.Text = "Test Mode";
            this.lblTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboEnergyTestMode
            // 
            this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cboEnergyTestMode.Location = new System.Drawing.Point(150, 147);
            this.cboEnergyTestMode.Name = "cboEnergyTestMode";
            this.cboEnergyTestMode.Size = new System.Drawing.Size(116, 26);
            this.cboEnergyTestMode.TabIndex = 4;
            // 
            // txtTestTime
            // 
            this.txtTestTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtTestTime.Location = new System.Drawing.Point(150, 201);
            this.txtTestTime.Name = "txtTestTime";
            this.txtTestTime.Size = new System.Drawing.Size(116, 26);
            this.txtTestTime.TabIndex = 7;
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblTime.Location = new System.Drawing.Point(11, 205);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(133, 20);
            this.lblTime.Text = "Test Time";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblTimeUnit.Location = new System.Drawing.Point(272, 205);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(75, 20);
            this.lblTimeUnit.Text = "Sec";
            // 
            // cboDemandInterval
            // 
            this.cboDemandInterval.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cboDemandInterval.Location = new System.Drawing.Point(640, 201);
            this.cboDemandInterval.Name = "cboDemandInterval";
            this.cboDemandInterval.Size = new System.Drawing.Size(29, 26);
            this.cboDemandInterval.TabIndex = 9;
            // 
            // lblSiteTestSetup
            // 
            this.lblSiteTestSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblSiteTestSetup.Location = new System.Drawing.Point(3, 63);
            this.lblSiteTestSetup.Name = "lblSiteTestSetup";
            this.lblSiteTestSetup.Size = new System.Drawing.Size(141, 20);
            this.lblSiteTestSetup.Text = "Test Setup";
            this.lblSiteTestSetup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboSiteTestSetup
            // 
            this.cboSiteTestSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cboSiteTestSetup.Location = new System.Drawing.Point(640, 60);
            this.cboSiteTestSetup.Name = "cboSiteTestSetup";
            this.cboSiteTestSetup.Size = new System.Drawing.Size(29, 26);
            this.cboSiteTestSetup.TabIndex = 2;
            this.cboSiteTestSetup.SelectedIndexChanged += new System.EventHandler(this.cboSiteTestSetup_SelectedIndexChanged);
            // 
            // chkCustomerLoad
            // 
            this.chkCustomerLoad.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.chkCustomerLoad.Location = new System.Drawing.Point(11, 124);
            this.chkCustomerLoad.Name = "chkCustomerLoad";
            this.chkCustomerLoad.Size = new System.Drawing.Size(163, 20);
            this.chkCustomerLoad.TabIndex = 3;
            this.chkCustomerLoad.Text = "Customer Load";
            this.chkCustomerLoad.CheckStateChanged += new System.EventHandler(this.chkStateChanged);
            // 
            // chkCt
            // 
            this.chkCt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.chkCt.Location = new System.Drawing.Point(11, 288);
            this.chkCt.Name = "chkCt";
            this.chkCt.Size = new System.Drawing.Size(142, 20);
            this.chkCt.TabIndex = 14;
            this.chkCt.Text = "CT Ratio Test";
            this.chkCt.CheckStateChanged += new System.EventHandler(this.chkStateChanged);
            // 
            // txtSiteTestSetup
            // 
            this.txtSiteTestSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtSiteTestSetup.Location = new System.Drawing.Point(150, 60);
            this.txtSiteTestSetup.MaxLength = 32;
            this.txtSiteTestSetup.Name = "txtSiteTestSetup";
            this.txtSiteTestSetup.Size = new System.Drawing.Size(477, 26);
            this.txtSiteTestSetup.TabIndex = 1;
            this.txtSiteTestSetup.Visible = false;
            // 
            // chkPt
            // 
            this.chkPt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.chkPt.Location = new System.Drawing.Point(11, 315);
            this.chkPt.Name = "chkPt";
            this.chkPt.Size = new System.Drawing.Size(142, 20);
            this.chkPt.TabIndex = 16;
            this.chkPt.Text = "PT Ratio Test";
            this.chkPt.CheckStateChanged += new System.EventHandler(this.chkStateChanged);
            // 
            // chkSync
            // 
            this.chkSync.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.chkSync.Location = new System.Drawing.Point(150, 236);
            this.chkSync.Name = "chkSync";
            this.chkSync.Size = new System.Drawing.Size(477, 20);
            this.chkSync.TabIndex = 10;
            this.chkSync.Text = "Synchronize Test to Clock (End-to-End Testing)";
            // 
            // chkCustomerLoadDemandTest
            // 
            this.chkCustomerLoadDemandTest.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.chkCustomerLoadDemandTest.Location = new System.Drawing.Point(150, 178);
            this.chkCustomerLoadDemandTest.Name = "chkCustomerLoadDemandTest";
            this.chkCustomerLoadDemandTest.Size = new System.Drawing.Size(225, 20);
            this.chkCustomerLoadDemandTest.TabIndex = 6;
            this.chkCustomerLoadDemandTest.Text = "Do Demand Test";
            this.chkCustomerLoadDemandTest.CheckStateChanged += new System.EventHandler(this.chkCustomerLoadDemandTest_CheckStateChanged);
            // 
            // txtServiceType
            // 
            this.txtServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtServiceType.Location = new System.Drawing.Point(150, 28);
            this.txtServiceType.MaxLength = 32;
            this.txtServiceType.Name = "txtServiceType";
            this.txtServiceType.Size = new System.Drawing.Size(477, 26);
            this.txtServiceType.TabIndex = 0;
            this.txtServiceType.Visible = false;
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblServiceType.Location = new System.Drawing.Point(3, 31);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(141, 20);
            this.lblServiceType.Text = "Service Type";
            this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkDoubleWrap
            // 
            this.chkDoubleWrap.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.chkDoubleWrap.Location = new System.Drawing.Point(200, 286);
            this.chkDoubleWrap.Name = "chkDoubleWrap";
            this.chkDoubleWrap.Size = new System.Drawing.Size(209, 28);
            this.chkDoubleWrap.TabIndex = 15;
            this.chkDoubleWrap.Text = "Double Wrap";
            // 
            // chkRegister
            // 
            this.chkRegister.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.chkRegister.Location = new System.Drawing.Point(11, 260);
            this.chkRegister.Name = "chkRegister";
            this.chkRegister.Size = new System.Drawing.Size(142, 20);
            this.chkRegister.TabIndex = 11;
            this.chkRegister.Text = "Register Test";
            // 
            // chkPTBurden
            // 
            this.chkPTBurden.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.chkPTBurden.Location = new System.Drawing.Point(11, 386);
            this.chkPTBurden.Name = "chkPTBurden";
            this.chkPTBurden.Size = new System.Drawing.Size(190, 20);
            this.chkPTBurden.TabIndex = 13;
            this.chkPTBurden.Text = "PT Burden Measure";
            // 
            // chkCTBurden
            // 
            this.chkCTBurden.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.chkCTBurden.Location = new System.Drawing.Point(11, 359);
            this.chkCTBurden.Name = "chkCTBurden";
            this.chkCTBurden.Size = new System.Drawing.Size(201, 20);
            this.chkCTBurden.TabIndex = 12;
            this.chkCTBurden.Text = "CT Burden Measure";
            // 
            // frmIntegratedSiteTestEditor3Series
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(707, 455);
            this.Controls.Add(this.chkPTBurden);
            this.Controls.Add(this.chkCTBurden);
            this.Controls.Add(this.chkRegister);
            this.Controls.Add(this.chkDoubleWrap);
            this.Controls.Add(this.txtServiceType);
            this.Controls.Add(this.lblServiceType);
            this.Controls.Add(this.chkCustomerLoadDemandTest);
            this.Controls.Add(this.chkSync);
            this.Controls.Add(this.chkPt);
            this.Controls.Add(this.txtSiteTestSetup);
            this.Controls.Add(this.chkCt);
            this.Controls.Add(this.chkCustomerLoad);
            this.Controls.Add(this.lblSiteTestSetup);
            this.Controls.Add(this.cboSiteTestSetup);
            this.Controls.Add(this.cboDemandInterval);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTestTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTestMode);
            this.Controls.Add(this.cboEnergyTestMode);
            this.Controls.Add(this.txtKt);
            this.Controls.Add(this.lblMeterKt);
            this.Controls.Add(this.txtTestRevs);
            this.Controls.Add(this.lblTestRevs);
            this.Name = "frmIntegratedSiteTestEditor3Series";
            this.Text = "frmIntegratedSiteTestSetup";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmIntegratedSiteTestSetup_Paint);
            this.Load += new System.EventHandler(this.frmIntegratedSiteTestSetup_Load);
            this.ResumeLayout(false);

        }


        #endregion 

        #region Form Events

        private void frmIntegratedSiteTestSetup_Load(object sender, System.EventArgs e)
        {
            // firstTime is true only here. Reset and a change of setup selection pass false.
            LoadFormData(true);
        }

        protected bool IsDefaultSiteTestSetup() {
            // True when the chosen setup is one of the two built-in default names.
            return cboSiteTestSetup.Text == DEFAULT_1 || cboSiteTestSetup.Text == DEFAULT_2;
        }

        /// <summary>
        /// Redraws the outline on every paint, because nothing drawn through e.Graphics persists
        /// between paints.
        /// </summary>
        private void frmIntegratedSiteTestSetup_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;

            using (Pen p = new Pen(Color.Black, 1.0f))
            {
                // The only outline drawn is a 696x108 box at (10,42), around the service type and
                // setup name rows.
                g.DrawRectangle(p, m_groupBox1);
            }

        }



        /// <summary>
        /// Fires for selection changes made by code as well as by the user.
        /// </summary>
        private void cboSiteTestSetup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changing the setup selection reloads every field and drops unsaved edits.
            LoadFormData(false);
        }


        private void chkStateChanged(object sender, System.EventArgs e)
        {
            // Shared by the customer load, CT and PT checkboxes, so a subclass's enable rules run
            // again on each tick change.
            EnableAppropriateFields();
        }

       

       
        private void chkCustomerLoadDemandTest_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Switches the time field between seconds and minutes on every toggle.
            SetDemandTestOptions(chkCustomerLoadDemandTest.Checked);
        }

        #endregion 

        /// <summary>
        /// Picks which control of a text box and combo pair is shown: AsText shows the text box and
        /// AsComboBox shows the combo.
        /// </summary>
        protected enum FieldPersonality
        {
            AsText,
            AsComboBox
        }

        
    }

    #endregion
}
