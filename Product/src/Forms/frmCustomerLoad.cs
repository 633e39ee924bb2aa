/*
 * Shows a customer-load test setup for the current site, lets the user adjust it, and writes it
 * back. On load it fills the read-only site fields, then calls ResetToOriginal, which reloads
 * Program.EditedSiteTestSetup and pushes its values into the controls. Edits raise
 * SomethingChanged, which sets m_somethingChanged once, enables the Reset key and shows an alert
 * anchored to the bottom of the form. The demand checkbox switches between two control groups
 * through UpdateFieldLayout. Next copies the control values into the edited setup and a
 * configuration flag, then sets DialogResult to OK; Reset reloads the setup and locks the form
 * again.
 */
using System;
using System.Windows.Forms;
using Ui;
using Utility;
using Product.LowLevel;

namespace Product.Forms
{
    /// <summary>
    /// Soft keys, NumericOnlyTextBoxes and WorkingArea used below are not declared here and come
    /// from FullScreenForm, which also receives the title and the small-screen flag in the
    /// constructor.
    /// </summary>
    public class frmCustomerLoad : Ui.FullScreenForm
    {
        /*-----------------------------------
         * Constants
         * ---------------------------------- */
        
        // SoftKey indexes - all keys exist on both small and full screens
        private const int SK_RESET = 0;
        /// <summary>
        /// Index of the key that stores the setup and sets DialogResult; it is the only key created
        /// with the bright legend colors.
        /// </summary>
        private const int SK_NEXT = 1;
        /// <summary>
        /// Index of the key that opens the meter editor; it is created first and bound to F1 even
        /// though its index is 2.
        /// </summary>
        private const int SK_METER_EDITOR = 2;
        

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtKt;
        private System.Windows.Forms.TextBox txtRevs;
        private System.Windows.Forms.TextBox txtSeconds;
        private System.Windows.Forms.Label lblTestTime;
        private System.Windows.Forms.Label lblMeterModel;
        private System.Windows.Forms.TextBox txtMfgSn;
        private System.Windows.Forms.Label lblMfgSn;
        private System.Windows.Forms.TextBox txtMeterNo;
        private System.Windows.Forms.Label lblMeterNo;
        private System.Windows.Forms.CheckBox chkSynchronize;
        private System.Windows.Forms.Label lblTestTimeUnits;
        private System.Windows.Forms.TextBox txtMeterModel;
        private System.Windows.Forms.Label lblRevs;
        private ComboBox cboEnergyTestMode;
        private Label lblEnergyTestMode;
        /// <summary>
        /// ResetToOriginal writes the combo through this property and skNext_Press reads it, so the
        /// int-to-enum mapping lives only in EnergyTestModeOptions.
        /// </summary>
        private TestConst.EnergyTestMode SelectedEnergyTestMode
        {
            // The 2 is passed as the fallback value for GetSelectedValue.
            get { return (TestConst.EnergyTestMode)SpecialLists.EnergyTestModeOptions.GetSelectedValue(cboEnergyTestMode, 2); }
            set { SpecialLists.EnergyTestModeOptions.SetSelectedValue(cboEnergyTestMode, (int)value); }
        }
        private ComboBox cboDemandInterval;
        private CheckBox chkDoDemandTest;
        private Label lblKt;
        /// <summary>
        /// Set once the cleanup in Dispose has run, so later calls skip it.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// Captured in the constructor so UpdateFieldLayout can swap the header and units text each
        /// time the demand mode flips.
        /// </summary>
        private readonly string m_demandTestTimeString;
        private readonly string m_testTimeString;
        private readonly string m_minutesString;
        private readonly string m_secondsString;
        /// <summary>
        /// True after the first edit since the last load or reset; it gates SomethingChanged so the
        /// Reset key is enabled and the alert is placed only once.
        /// </summary>
        private bool m_somethingChanged = false;
        /// <summary>
        /// The two groups UpdateFieldLayout shows and hides against each other; they are built in
        /// the constructor and dropped on dispose.
        /// </summary>
        private System.Windows.Forms.Control[] m_demandTestControls;
        private System.Windows.Forms.Control[] m_limitTestControls;
        private TextBox txtServiceType;
        private Label lblServiceType;
        private Label lblChanges;
        private CheckBox chkUseInternalPulser;

        protected override void Dispose(bool disposing)
        {
            // The guard lets repeated Dispose calls run the cleanup only once, while the finally
            // still hands off to the base each time it runs.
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

                        // Nulling these fields does not stop base.Dispose in the finally from
                        // disposing the controls, since they are still in the form's Controls
                        // collection.
                        m_demandTestControls = null;
                        m_limitTestControls = null;
                        txtKt = null;
                        txtRevs = null;
                        txtSeconds = null;
                        lblTestTime = null;
                        lblMeterModel = null;
                        txtMfgSn = null;
                        lblMfgSn = null;
                        txtMeterNo = null;
                        lblMeterNo = null;
                        chkSynchronize = null;
                        lblTestTimeUnits = null;
                        txtMeterModel = null;
                        lblRevs = null;
                        cboEnergyTestMode = null;
                        lblEnergyTestMode = null;
                        cboDemandInterval = null;
                        chkDoDemandTest = null;
                        lblKt = null;
                        txtServiceType = null;
                        lblServiceType = null;
                        lblChanges = null;
                        chkUseInternalPulser = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Creates and places the controls, wires the edit events to SomethingChanged and the
        /// demand checkbox to its own handler, and attaches the Load handler; the constructor later
        /// replaces many of the texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtKt = new System.Windows.Forms.TextBox();
            this.txtRevs = new System.Windows.Forms.TextBox();
            this.txtSeconds = new System.Windows.Forms.TextBox();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.lblMeterModel = new System.Windows.Forms.Label();
            this.txtMfgSn = new System.Windows.Forms.TextBox();
            this.lblMfgSn = new System.Windows.Forms.Label();
            this.txtMeterNo = new System.Windows.Forms.TextBox();
            this.lblMeterNo = new System.Windows.Forms.Label();
            this.chkSynchronize = new System.Windows.Forms.CheckBox();
            this.lblTestTimeUnits = new System.Windows.Forms.Label();
            this.txtMeterModel = new System.Windows.Forms.TextBox();
            this.lblRevs = new System.Windows.Forms.Label();
            this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
            this.lblEnergyTestMode = new System.Windows.Forms.Label();
            this.cboDemandInterval = new System.Windows.Forms.ComboBox();
            this.chkDoDemandTest = new System.Windows.Forms.CheckBox();
            this.lblKt = new System.Windows.Forms.Label();
            this.txtServiceType = new System.Windows.Forms.TextBox();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.lblChanges = new System.Windows.Forms.Label();
            this.chkUseInternalPulser = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtKt
            // 
            this.txtKt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtKt.Location = new System.Drawing.Point(372, 132);
            this.txtKt.Name = "txtKt";
            this.txtKt.ReadOnly = true;
            this.txtKt.Size = new System.Drawing.Size(77, 29);
            this.txtKt.TabIndex = 1;
            this.txtKt.TabStop = false;
            this.txtKt.Text = "1.8";
            this.txtKt.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // txtRevs
            // 
            this.txtRevs.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtRevs.Location = new System.Drawing.Point(297, 238);
            this.txtRevs.Name = "txtRevs";
            this.txtRevs.Size = new System.Drawing.Size(91, 29);
            this.txtRevs.TabIndex = 6;
            this.txtRevs.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // txtSeconds
            // 
            this.txtSeconds.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtSeconds.Location = new System.Drawing.Point(297, 203);
            this.txtSeconds.Name = "txtSeconds";
            this.txtSeconds.Size = new System.Drawing.Size(91, 29);
            this.txtSeconds.TabIndex = 4;
            this.txtSeconds.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblTestTime
            // 
            this.lblTestTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTestTime.Location = new System.Drawing.Point(12, 206);
            this.lblTestTime.Name = "lblTestTime";
            this.lblTestTime.Size = new System.Drawing.Size(279, 29);
            this.lblTestTime.Text = "Demand Period";
            this.lblTestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMeterModel
            // 
            this.lblMeterModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterModel.Location = new System.Drawing.Point(12, 301);
            this.lblMeterModel.Name = "lblMeterModel";
            this.lblMeterModel.Size = new System.Drawing.Size(277, 29);
            this.lblMeterModel.Text = "Meter Model";
            this.lblMeterModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMfgSn
            // 
            this.txtMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMfgSn.Location = new System.Drawing.Point(297, 333);
            this.txtMfgSn.Name = "txtMfgSn";
            this.txtMfgSn.ReadOnly = true;
            this.txtMfgSn.Size = new System.Drawing.Size(321, 29);
            this.txtMfgSn.TabIndex = 9;
            this.txtMfgSn.TabStop = false;
            // 
            // lblMfgSn
            // 
            this.lblMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMfgSn.Location = new System.Drawing.Point(12, 336);
            this.lblMfgSn.Name = "lblMfgSn";
            this.lblMfgSn.Size = new System.Drawing.Size(277, 29);
            this.lblMfgSn.Text = "Mfg SN";
            this.lblMfgSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMeterNo.Location = new System.Drawing.Point(297, 367);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.ReadOnly = true;
            this.txtMeterNo.Size = new System.Drawing.Size(321, 29);
            this.txtMeterNo.TabIndex = 10;
            this.txtMeterNo.TabStop = false;
            // 
            // lblMeterNo
            // 
            this.lblMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterNo.Location = new System.Drawing.Point(12, 370);
            this.lblMeterNo.Name = "lblMeterNo";
            this.lblMeterNo.Size = new System.Drawing.Size(277, 29);
            this.lblMeterNo.Text = "Meter No";
            this.lblMeterNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkSynchronize
            // 
            this.chkSynchronize.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkSynchronize.Location = new System.Drawing.Point(169, 266);
            this.chkSynchronize.Name = "chkSynchronize";
            this.chkSynchronize.Size = new System.Drawing.Size(449, 29);
            this.chkSynchronize.TabIndex = 7;
            this.chkSynchronize.Text = "Synchronize Test to Clock (End-to-End Testing)";
            this.chkSynchronize.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblTestTimeUnits
            // 
            this.lblTestTimeUnits.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTestTimeUnits.Location = new System.Drawing.Point(394, 206);
            this.lblTestTimeUnits.Name = "lblTestTimeUnits";
            this.lblTestTimeUnits.Size = new System.Drawing.Size(88, 29);
            this.lblTestTimeUnits.Text = "Min.";
            // 
            // txtMeterModel
            // 
            this.txtMeterModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMeterModel.Location = new System.Drawing.Point(297, 298);
            this.txtMeterModel.Name = "txtMeterModel";
            this.txtMeterModel.ReadOnly = true;
            this.txtMeterModel.Size = new System.Drawing.Size(321, 29);
            this.txtMeterModel.TabIndex = 8;
            this.txtMeterModel.TabStop = false;
            // 
            // lblRevs
            // 
            this.lblRevs.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblRevs.Location = new System.Drawing.Point(12, 241);
            this.lblRevs.Name = "lblRevs";
            this.lblRevs.Size = new System.Drawing.Size(279, 29);
            this.lblRevs.Text = "Test Revs";
            this.lblRevs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboEnergyTestMode
            // 
            this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboEnergyTestMode.Location = new System.Drawing.Point(170, 132);
            this.cboEnergyTestMode.Name = "cboEnergyTestMode";
            this.cboEnergyTestMode.Size = new System.Drawing.Size(96, 29);
            this.cboEnergyTestMode.TabIndex = 0;
            this.cboEnergyTestMode.SelectedValueChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblEnergyTestMode
            // 
            this.lblEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblEnergyTestMode.Location = new System.Drawing.Point(13, 135);
            this.lblEnergyTestMode.Name = "lblEnergyTestMode";
            this.lblEnergyTestMode.Size = new System.Drawing.Size(151, 29);
            this.lblEnergyTestMode.Text = "Test Mode";
            this.lblEnergyTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboDemandInterval
            // 
            this.cboDemandInterval.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboDemandInterval.Location = new System.Drawing.Point(499, 203);
            this.cboDemandInterval.Name = "cboDemandInterval";
            this.cboDemandInterval.Size = new System.Drawing.Size(77, 29);
            this.cboDemandInterval.TabIndex = 5;
            this.cboDemandInterval.SelectedValueChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // chkDoDemandTest
            // 
            this.chkDoDemandTest.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkDoDemandTest.Location = new System.Drawing.Point(169, 167);
            this.chkDoDemandTest.Name = "chkDoDemandTest";
            this.chkDoDemandTest.Size = new System.Drawing.Size(181, 29);
            this.chkDoDemandTest.TabIndex = 3;
            this.chkDoDemandTest.Text = "Do Demand Test";
            this.chkDoDemandTest.CheckStateChanged += new System.EventHandler(this.chkDoDemandTest_CheckStateChanged);
            // 
            // lblKt
            // 
            this.lblKt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblKt.Location = new System.Drawing.Point(272, 135);
            this.lblKt.Name = "lblKt";
            this.lblKt.Size = new System.Drawing.Size(94, 29);
            this.lblKt.Text = "Kt";
            this.lblKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtServiceType
            // 
            this.txtServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtServiceType.Location = new System.Drawing.Point(169, 44);
            this.txtServiceType.Name = "txtServiceType";
            this.txtServiceType.ReadOnly = true;
            this.txtServiceType.Size = new System.Drawing.Size(449, 29);
            this.txtServiceType.TabIndex = 11;
            this.txtServiceType.TabStop = false;
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblServiceType.Location = new System.Drawing.Point(12, 47);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(151, 29);
            this.lblServiceType.Text = "Service Type";
            this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblChanges
            // 
            this.lblChanges.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblChanges.ForeColor = System.Drawing.Color.Firebrick;
            this.lblChanges.Location = new System.Drawing.Point(13, 408);
            this.lblChanges.Name = "lblChanges";
            this.lblChanges.Size = new System.Drawing.Size(605, 37);
            this.lblChanges.Text = "Setup changes will apply to this test only";
            this.lblChanges.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkUseInternalPulser
            // 
            this.chkUseInternalPulser.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkUseInternalPulser.Location = new System.Drawing.Point(372, 167);
            this.chkUseInternalPulser.Name = "chkUseInternalPulser";
            this.chkUseInternalPulser.Size = new System.Drawing.Size(204, 29);
            this.chkUseInternalPulser.TabIndex = 22;
            this.chkUseInternalPulser.Text = "Use Internal Pulser";
            // 
            // frmCustomerLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.chkUseInternalPulser);
            this.Controls.Add(this.lblChanges);
            this.Controls.Add(this.txtServiceType);
            this.Controls.Add(this.lblServiceType);
            this.Controls.Add(this.lblKt);
            this.Controls.Add(this.chkDoDemandTest);
            this.Controls.Add(this.cboEnergyTestMode);
            this.Controls.Add(this.lblEnergyTestMode);
            this.Controls.Add(this.txtMeterModel);
            this.Controls.Add(this.lblTestTimeUnits);
            this.Controls.Add(this.chkSynchronize);
            this.Controls.Add(this.txtMeterNo);
            this.Controls.Add(this.lblMeterNo);
            this.Controls.Add(this.txtMfgSn);
            this.Controls.Add(this.lblMfgSn);
            this.Controls.Add(this.lblMeterModel);
            this.Controls.Add(this.txtSeconds);
            this.Controls.Add(this.lblTestTime);
            this.Controls.Add(this.txtRevs);
            this.Controls.Add(this.lblRevs);
            this.Controls.Add(this.txtKt);
            this.Controls.Add(this.cboDemandInterval);
            this.KeyPreview = true;
            this.Name = "frmCustomerLoad";
            this.Text = "frmCustomerLoad";
            this.Load += new System.EventHandler(this.frmCustomerLoad_Load);
            this.ResumeLayout(false);
        }
        #endregion

        public frmCustomerLoad() :
            base(Resources.Strings.CustomerLoadTestSetup, DataDll.TORDENIA_IsSmallScreen())
        {
            // Must run before anything below, because every later step reads or changes the
            // controls it creates.
            InitializeComponent();

            // Kt is listed even though it is read-only.
            NumericOnlyTextBoxes = new Control[] { txtKt, txtRevs, txtSeconds };

            SoftKeyPanel sk = SoftKeys;

            // All three keys are created on page 0 with fixed function keys: F1 opens the editor,
            // F3 resets and F6 goes next.
            sk.CreateKey(0, SK_METER_EDITOR, Resources.Strings.MeterEditor, Keys.F1, new EventHandler(skMeterEditor_Press));
            sk.CreateKey(0, SK_RESET, Resources.Strings.Reset, Keys.F3, new EventHandler(skReset_Press));
            sk.CreateKey(0, SK_NEXT, Resources.Strings.Next, Keys.F6, new EventHandler(skNext_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // Align with other test screens
            cboDemandInterval.Bounds = txtSeconds.Bounds;
            chkSynchronize.Top = txtRevs.Top;

            // Build field labels
            lblServiceType.Text = Resources.Strings.ServiceType;
            lblEnergyTestMode.Text = Resources.Strings.TestMode;
            lblRevs.Text = Resources.Strings.TestRevs;
            m_testTimeString = Resources.Strings.TestTime;
            m_demandTestTimeString = Resources.Strings.DemandPeriod;
            m_minutesString = Resources.Strings.MinutesAbbrev;
            m_secondsString = Resources.Strings.Seconds;
            lblTestTime.Text = m_testTimeString;
            lblTestTimeUnits.Text = Resources.Strings.Seconds;
            lblMeterModel.Text = Resources.Strings.MeterModel;
            lblMfgSn.Text = Resources.Strings.ManufacturerSerialNoAbbrev;
            lblMeterNo.Text = Resources.Strings.MeterNoAbbrev;

            // Adjust label layout
            Drawing.AutoSizeSingleLine(lblChanges);
            // Leaves equal margins on both sides; with the designer values Left 13 and client
            // width 638 this gives 638 - 26 = 612.
            lblChanges.Width = ClientSize.Width - (2 * lblChanges.Left);

            // Filled here so that SelectedEnergyTestMode has items to select when ResetToOriginal
            // runs at load.
            SpecialLists.EnergyTestModeOptions.FillComboBox(cboEnergyTestMode);

            // The interval list must exist before ResetToOriginal picks an entry by its minutes
            // text.
            FastLoad.FL_DemandIntervals(cboDemandInterval);
            // lblTestTime and lblTestTimeUnits are in neither group because they stay visible in
            // both modes and only their text changes.
            m_demandTestControls = new Control[] { cboDemandInterval, chkUseInternalPulser, chkSynchronize };
            m_limitTestControls = new Control[] { lblRevs, txtRevs, txtSeconds };

            // Texts that need localized
            lblTestTime.Text = Resources.Strings.DemandPeriod;
            lblMeterModel.Text = Resources.Strings.MeterModel;
            lblMfgSn.Text = Resources.Strings.MfgSN;
            lblMeterNo.Text = Resources.Strings.MeterNo;
            chkSynchronize.Text = Resources.Strings.SynchronizeTestToClockEndToEndTesting;
            lblTestTimeUnits.Text = Resources.Strings.MinutesAbbrev;
            lblRevs.Text = Resources.Strings.TestRevs;
            lblEnergyTestMode.Text = Resources.Strings.TestMode;
            chkDoDemandTest.Text = Resources.Strings.DoDemandTest;
            lblServiceType.Text = Resources.Strings.ServiceType;
            lblChanges.Text = Resources.Strings.Setupchangeswillapplytothistestonly;
            chkUseInternalPulser.Text = Resources.Strings.UseInternalPulser;
            // The label text follows the configuration, matching how txtKt is formatted in
            // ResetToOriginal.
            lblKt.Text = Configuration.GetKtOrImpPerKWHString();
        }

        private void frmCustomerLoad_Load(object sender, EventArgs e)
        {
            SiteInfo site = Program.Current.Site;
            SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;

            // Site Info
            if (site.ServiceType != null)
            {
                // When the site has no service type, the box keeps its empty designer text.
                txtServiceType.Text = site.ServiceType.Description;
            }
            txtMfgSn.Text = site.Meter.MeterSN;
            txtMeterNo.Text = site.MeterNumber;
            txtMeterModel.Text = site.Meter.Model;

            // ResetToOriginal sets chkDoDemandTest.Checked, which can fire CheckStateChanged and
            // lay out fields, so UpdateFieldLayout runs afterward to cover the case where the
            // value did not change and no event fired.
            ResetToOriginal();
            UpdateFieldLayout();
            // Undoes what SomethingChanged did while the controls were being filled, so the form
            // opens with no alert, Reset disabled and the flag clear.
            lblChanges.Visible = false;
            SoftKeys.DisableKey(SK_RESET);
            m_somethingChanged = false;
        }

        private void skNext_Press(object sender, EventArgs e)
        {
            // The setup is fetched here rather than kept in a field, because ResetToOriginal may
            // have replaced it since load.
            SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;
            
            // Clears WFG use for any setup leaving this screen.
            siteTestSetup.UsingWFG = false;
            // The fields from both control groups are written whatever the mode, so a hidden
            // group's values are stored as they stand.
            siteTestSetup.EnergyTestMode = SelectedEnergyTestMode;
            // Unparseable text falls back to these defaults: 2 revs, 0 seconds, and a 15-minute
            // demand interval.
            siteTestSetup.TestRevs = ConvertString.ToInt16(txtRevs.Text, 2);
            siteTestSetup.TestSeconds = ConvertString.ToInt16(txtSeconds.Text, 0);
            // The interval is parsed from the combo's text; for example an entry "15" stores 15.
            siteTestSetup.DemandTestMinutes = ConvertString.ToInt16(cboDemandInterval.Text, 15);
            siteTestSetup.DoCustomerLoadWithDemand = chkDoDemandTest.Checked;
            siteTestSetup.SyncDemandToRealTime = chkSynchronize.Checked;
            // The internal pulser setting is stored only when a demand test is chosen; with demand
            // off it is forced false even if the hidden checkbox is still ticked.
            Configuration.MeterTestUseInternalPulser = (chkUseInternalPulser.Checked && chkDoDemandTest.Checked);

            // On a form shown with ShowDialog, this closes the form and returns OK to the caller.
            DialogResult = DialogResult.OK;
            return;
        }

        private void skMeterEditor_Press(object sender, EventArgs e)
        {
            using (Janitor cleaner = new Janitor())
            {
                // DatabaseKey.Empty and false are passed as they stand; the editor is disposed
                // through the Janitor when the using block ends.
                frmMeterEditor meterEditor = cleaner.Add<frmMeterEditor>(new frmMeterEditor(DatabaseKey.Empty, false, Resources.Strings.LoadingDataPleaseWait));
                meterEditor.ShowDialog();
            }

            // Unit info may have changed, so must consider it saved
            m_somethingChanged = true;
        }

        private void skReset_Press(object sender, EventArgs e)
        {
            // Only SomethingChanged enables this key, and it sets the flag at the same time, so
            // the flag is true here; the change events that ResetToOriginal raises skip their
            // branch and the alert hidden here stays hidden.
            lblChanges.Visible = false;
            ResetToOriginal();
            // Reset stays disabled until SomethingChanged enables it on the next edit.
            SoftKeys.DisableKey(SK_RESET); // Must have at least one change left to matter
            // Cleared after ResetToOriginal, whose control updates raise SomethingChanged and
            // would otherwise leave the flag set.
            m_somethingChanged = false; // Now that settings have returned to default, re-lock save changes

            return;
        }

        /// <summary>
        /// Shows and enables the given controls together, or hides and disables them together, so a
        /// hidden control never keeps focus or a tab stop.
        /// </summary>
        private void UpdateControlArray(Control[] array, bool enable)
        {
            foreach (Control ctrl in array)
            {
                // Visible goes with Enabled so a hidden control cannot keep input or focus.
                ctrl.Enabled = enable;
                ctrl.Visible = enable;

                // Tabstops cannot be set to Labels
                if (ctrl is Label == false)
                {
                    ctrl.TabStop = enable;
                }
            }

            return;
        }

        /// <summary>
        /// Demand mode shows interval, pulser and clock sync; limit mode shows revs and seconds
        /// instead. Units and header text follow the mode.
        /// </summary>
        private void UpdateFieldLayout()
        {
            bool useDemand = chkDoDemandTest.Checked;

            UpdateControlArray(m_demandTestControls, useDemand);
            UpdateControlArray(m_limitTestControls, useDemand == false);

            // Change the header text
            lblTestTimeUnits.Text = useDemand ? m_minutesString : m_secondsString;
            lblTestTime.Text      = useDemand ? m_demandTestTimeString : m_testTimeString;

            // Focus goes to the first visible input for the active mode.
            if (useDemand == false)
            {
                txtSeconds.Focus();
            }
            else
            {
                cboDemandInterval.Focus();
            }

            return;
        }

        private void chkDoDemandTest_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateFieldLayout();
            // A toggle of the demand checkbox counts as an edit and shows the alert.
            SomethingChanged(sender, e); // Show temporary changes alert
        }

        /// <summary>
        /// Shared handler for every edit event wired in InitializeComponent and for the demand
        /// checkbox; it does not use sender or e.
        /// </summary>
        private void SomethingChanged(object sender, EventArgs e)
        {
            if (m_somethingChanged == false)
            {
                // Runs only on the first change: later edits skip the reset-key enable and alert
                // placement until skReset_Press clears the flag again.
                m_somethingChanged = true;
                SoftKeys.EnableKey(SK_RESET);

                // Show temporary changes alert
                int topMargin = lblChanges.Left;
                // Bottom-anchors the alert inside the working area, reusing its left inset as the
                // gap below it so the margins match; width was set in the constructor from the
                // same inset.
                lblChanges.Top = (WorkingArea.Bottom - (lblChanges.Height + topMargin));
                lblChanges.Visible = true;
            }
        }

        private void ResetToOriginal()
        {
            // Discards the edited setup and reloads it from the site, so the form must read
            // Program.EditedSiteTestSetup only after this call; a reference taken earlier may no
            // longer match what the controls show.
            SiteInfo site = Program.Current.Site;
            site.ResetEditedSiteTestSetup();
            SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;

            // Kt is converted for display by the configuration, matching the unit shown in lblKt.
            txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(site.Kt);
            SelectedEnergyTestMode = siteTestSetup.EnergyTestMode;
            // Counts are written as plain integer text, which skNext_Press parses back with
            // ToInt16.
            txtRevs.Text = siteTestSetup.TestRevs.ToString();
            txtSeconds.Text = siteTestSetup.TestSeconds.ToString();
            // The interval is chosen by matching its minutes text against the entries loaded by
            // FL_DemandIntervals.
            FastLoad.SetSelection(cboDemandInterval, siteTestSetup.DemandTestMinutes.ToString());
            this.chkSynchronize.Checked = siteTestSetup.SyncDemandToRealTime;
            // Set last because its CheckStateChanged handler relayouts and calls SomethingChanged,
            // which can mark the form changed right after a reset; skReset_Press clears the flag
            // afterwards to undo that.
            this.chkDoDemandTest.Checked = siteTestSetup.DoCustomerLoadWithDemand;
        }
    }
}
