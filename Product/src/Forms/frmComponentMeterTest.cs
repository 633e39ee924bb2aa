/*
 * Collects the settings for a component meter test and saves them as a component test record and
 * as defaults for the next run. The constructor builds the soft keys and fills the combo boxes in
 * a fixed chain: meter forms, then the models for the chosen form, then the service types for the
 * chosen model. Load restores the saved entries from Configuration and lays out the fields. Edits
 * go through SomethingChanged, which enables Reset and allows Next only while the manufacturer
 * serial is filled. Next writes the choices into Program.EditedSiteTestSetup and the component
 * record, stores them back in Configuration and closes with OK; m_meterList and m_serviceTypeList
 * turn combo selections into keys and file names, so they must stay in step with their combo
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Product.LowLevel;
using Product.Resources;
using Ui;
using Utility;
using static Product.SpecialLists.Types;

namespace Product.Forms
{
    /// <summary>
    /// Derives from FullScreenForm, whose SoftKeys panel and NumericOnlyTextBoxes list are used by
    /// the constructor.
    /// </summary>
    public class frmComponentMeterTest : FullScreenForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Kt is shown here in display units; ResetToOriginal, cboMeterModelChanged and
        /// skNext_Press convert between this text and the internal value kept in Configuration and
        /// in the record.
        /// </summary>
        private TextBox txtKt;
        private TextBox txtRevs;
        private Label lblMeterModel;
        private Label lblMfgSn;
        private Label lblMeterNo;
        private Label lblTestTimeUnits;
        private Label lblRevs;
        private ComboBox cboEnergyTestMode;
        private Label lblEnergyTestMode;
        private TextBox txtSeconds;
        private TextBox txtMfgSn;
        private TextBox txtMeterNo;
        private ComboBox cboDemandInterval;
        private Label lblKt;
        private Label lblServiceType;
        private CheckBox chkUseInternalPulser;
        private Label lblTestTime;
        private ComboBox cboMeterModel;
        /// <summary>
        /// Key ids passed to CreateKey, EnableKey and DisableKey; each key must keep a distinct id.
        /// </summary>
        private const int SK_RESET = 0;
        private const int SK_NEXT  = 1;
        private const int SK_METER_EDITOR =2;
        private ComboBox cboServiceType;
        private CheckBox chkDoDemand;
        private CheckBox chkSynchronize;

        private ComboBox cboForm;
        private Label lblForm;

        #region Win Form Designer Stuff

        /// <summary>
        /// Once set, a later Dispose call does nothing at all, including the base call.
        /// </summary>
        private bool m_disposed = false;
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.

            if (!m_disposed)
            {
                // The finally block makes base.Dispose run even if clearing the lists throws.
                try
                {
                    // When called with disposing false, the managed fields are left alone and only
                    // the flag is set.
                    if (disposing)
                    {
                        // Release references to components.

                        if (components != null)
                            components.Dispose();

                        // Release references to controls.

                        if (m_demandTestControls != null)
                            m_demandTestControls = null;
                        if (m_limitTestControls != null)
                            m_limitTestControls = null;

                        if (txtKt != null)
                            txtKt = null;
                        if (txtRevs != null)
                            txtRevs = null;
                        if (txtSeconds != null)
                            txtSeconds = null;
                        if (lblMeterModel != null)
                            lblMeterModel = null;
                        if (txtMfgSn != null)
                            txtMfgSn = null;
                        if (lblMfgSn != null)
                            lblMfgSn = null;
                        if (txtMeterNo != null)
                            txtMeterNo = null;
                        if (lblMeterNo != null)
                            lblMeterNo = null;
                        if (lblTestTimeUnits != null)
                            lblTestTimeUnits = null;
                        if (lblRevs != null)
                            lblRevs = null;
                        if (cboEnergyTestMode != null)
                            cboEnergyTestMode = null;
                        if (lblEnergyTestMode != null)
                            lblEnergyTestMode = null;
                        if (cboDemandInterval != null)
                            cboDemandInterval = null;
                        if (lblKt != null)
                            lblKt = null;
                        if (lblServiceType != null)
                            lblServiceType = null;
                        if (chkUseInternalPulser != null)
                            chkUseInternalPulser = null;
                        if (lblTestTime != null)
                            lblTestTime = null;
                        if (cboMeterModel != null)
                            cboMeterModel = null;
                        if (cboServiceType != null)
                            cboServiceType = null;
                        if (chkDoDemand != null)
                            chkDoDemand = null;
                        if (chkSynchronize != null)
                            chkSynchronize = null;

                        if (cboForm != null)
                            cboForm = null;

                        if (lblForm != null)
                            lblForm = null;

                        // The meter and form lists are cleared without a null check, so they must
                        // have been filled before disposal.
                        if (m_serviceTypeList != null)
                            m_serviceTypeList.Clear();
                        m_serviceTypeList = null;

                        m_meterList.Clear();
                        m_meterList = null;

                        m_meterFormList.Clear();
                        m_meterFormList = null;
                    }

                    // There are no unmanaged resources to release, but 
                    // if we add them, they need to be released here.

                    m_disposed = true;
                }
                finally
                {
                    // Call base class implementation.
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Besides the layout, this wires the handlers that drive the form: the three numeric
        /// boxes, txtMfgSn and two combos go to SomethingChanged, cboMeterModel to
        /// cboMeterModelChanged, and cboForm to OnMeterFormChanged. chkDoDemand is wired to Click,
        /// so setting Checked in code does not re-run the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtKt = new System.Windows.Forms.TextBox();
            this.txtRevs = new System.Windows.Forms.TextBox();
            this.txtSeconds = new System.Windows.Forms.TextBox();
            this.lblMeterModel = new System.Windows.Forms.Label();
            this.txtMfgSn = new System.Windows.Forms.TextBox();
            this.lblMfgSn = new System.Windows.Forms.Label();
            this.txtMeterNo = new System.Windows.Forms.TextBox();
            this.lblMeterNo = new System.Windows.Forms.Label();
            this.lblTestTimeUnits = new System.Windows.Forms.Label();
            this.lblRevs = new System.Windows.Forms.Label();
            this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
            this.lblEnergyTestMode = new System.Windows.Forms.Label();
            this.cboDemandInterval = new System.Windows.Forms.ComboBox();
            this.lblKt = new System.Windows.Forms.Label();
            this.lblServiceType = new System.Windows.Forms.Label();
            this.chkUseInternalPulser = new System.Windows.Forms.CheckBox();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.cboMeterModel = new System.Windows.Forms.ComboBox();
            this.cboServiceType = new System.Windows.Forms.ComboBox();
            this.chkDoDemand = new System.Windows.Forms.CheckBox();
            this.chkSynchronize = new System.Windows.Forms.CheckBox();
            this.cboForm = new System.Windows.Forms.ComboBox();
            this.lblForm = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtKt
            // 
            this.txtKt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtKt.Location = new System.Drawing.Point(372, 202);
            this.txtKt.Name = "txtKt";
            this.txtKt.Size = new System.Drawing.Size(77, 29);
            this.txtKt.TabIndex = 6;
            this.txtKt.Text = "1.8";
            this.txtKt.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // txtRevs
            // 
            this.txtRevs.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtRevs.Location = new System.Drawing.Point(297, 340);
            this.txtRevs.Name = "txtRevs";
            this.txtRevs.Size = new System.Drawing.Size(91, 29);
            this.txtRevs.TabIndex = 12;
            this.txtRevs.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // txtSeconds
            // 
            this.txtSeconds.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtSeconds.Location = new System.Drawing.Point(297, 305);
            this.txtSeconds.Name = "txtSeconds";
            this.txtSeconds.Size = new System.Drawing.Size(91, 29);
            this.txtSeconds.TabIndex = 10;
            this.txtSeconds.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblMeterModel
            // 
            this.lblMeterModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterModel.Location = new System.Drawing.Point(12, 82);
            this.lblMeterModel.Name = "lblMeterModel";
            this.lblMeterModel.Size = new System.Drawing.Size(152, 29);
            this.lblMeterModel.Text = "Meter Model";
            this.lblMeterModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMfgSn
            // 
            this.txtMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMfgSn.Location = new System.Drawing.Point(170, 167);
            this.txtMfgSn.Name = "txtMfgSn";
            this.txtMfgSn.Size = new System.Drawing.Size(140, 29);
            this.txtMfgSn.TabIndex = 3;
            this.txtMfgSn.TextChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblMfgSn
            // 
            this.lblMfgSn.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMfgSn.Location = new System.Drawing.Point(2, 170);
            this.lblMfgSn.Name = "lblMfgSn";
            this.lblMfgSn.Size = new System.Drawing.Size(160, 29);
            this.lblMfgSn.Text = "Mfg SN";
            this.lblMfgSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMeterNo.Location = new System.Drawing.Point(478, 167);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.Size = new System.Drawing.Size(140, 29);
            this.txtMeterNo.TabIndex = 4;
            // 
            // lblMeterNo
            // 
            this.lblMeterNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblMeterNo.Location = new System.Drawing.Point(327, 170);
            this.lblMeterNo.Name = "lblMeterNo";
            this.lblMeterNo.Size = new System.Drawing.Size(145, 29);
            this.lblMeterNo.Text = "Meter No";
            this.lblMeterNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTestTimeUnits
            // 
            this.lblTestTimeUnits.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTestTimeUnits.Location = new System.Drawing.Point(394, 308);
            this.lblTestTimeUnits.Name = "lblTestTimeUnits";
            this.lblTestTimeUnits.Size = new System.Drawing.Size(88, 29);
            this.lblTestTimeUnits.Text = "Min.";
            // 
            // lblRevs
            // 
            this.lblRevs.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblRevs.Location = new System.Drawing.Point(12, 343);
            this.lblRevs.Name = "lblRevs";
            this.lblRevs.Size = new System.Drawing.Size(279, 29);
            this.lblRevs.Text = "Test Revs";
            this.lblRevs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboEnergyTestMode
            // 
            this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboEnergyTestMode.Location = new System.Drawing.Point(170, 202);
            this.cboEnergyTestMode.Name = "cboEnergyTestMode";
            this.cboEnergyTestMode.Size = new System.Drawing.Size(96, 29);
            this.cboEnergyTestMode.TabIndex = 5;
            this.cboEnergyTestMode.SelectedValueChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblEnergyTestMode
            // 
            this.lblEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblEnergyTestMode.Location = new System.Drawing.Point(13, 205);
            this.lblEnergyTestMode.Name = "lblEnergyTestMode";
            this.lblEnergyTestMode.Size = new System.Drawing.Size(151, 29);
            this.lblEnergyTestMode.Text = "Test Mode";
            this.lblEnergyTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboDemandInterval
            // 
            this.cboDemandInterval.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboDemandInterval.Location = new System.Drawing.Point(499, 305);
            this.cboDemandInterval.Name = "cboDemandInterval";
            this.cboDemandInterval.Size = new System.Drawing.Size(77, 29);
            this.cboDemandInterval.TabIndex = 11;
            this.cboDemandInterval.SelectedValueChanged += new System.EventHandler(this.SomethingChanged);
            // 
            // lblKt
            // 
            this.lblKt.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblKt.Location = new System.Drawing.Point(272, 205);
            this.lblKt.Name = "lblKt";
            this.lblKt.Size = new System.Drawing.Size(94, 29);
            this.lblKt.Text = "Kt";
            this.lblKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblServiceType
            // 
            this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblServiceType.Location = new System.Drawing.Point(12, 117);
            this.lblServiceType.Name = "lblServiceType";
            this.lblServiceType.Size = new System.Drawing.Size(151, 29);
            this.lblServiceType.Text = "Service Type";
            this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkUseInternalPulser
            // 
            this.chkUseInternalPulser.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkUseInternalPulser.Location = new System.Drawing.Point(372, 237);
            this.chkUseInternalPulser.Name = "chkUseInternalPulser";
            this.chkUseInternalPulser.Size = new System.Drawing.Size(204, 29);
            this.chkUseInternalPulser.TabIndex = 8;
            this.chkUseInternalPulser.Text = "Use Internal Pulser";
            // 
            // lblTestTime
            // 
            this.lblTestTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTestTime.Location = new System.Drawing.Point(12, 305);
            this.lblTestTime.Name = "lblTestTime";
            this.lblTestTime.Size = new System.Drawing.Size(279, 29);
            this.lblTestTime.Text = "Test Time";
            this.lblTestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMeterModel
            // 
            this.cboMeterModel.Location = new System.Drawing.Point(169, 82);
            this.cboMeterModel.Name = "cboMeterModel";
            this.cboMeterModel.Size = new System.Drawing.Size(449, 23);
            this.cboMeterModel.TabIndex = 1;
            this.cboMeterModel.SelectedValueChanged += new System.EventHandler(this.cboMeterModelChanged);
            // 
            // cboServiceType
            // 
            this.cboServiceType.Location = new System.Drawing.Point(169, 117);
            this.cboServiceType.Name = "cboServiceType";
            this.cboServiceType.Size = new System.Drawing.Size(449, 23);
            this.cboServiceType.TabIndex = 2;
            // 
            // chkDoDemand
            // 
            this.chkDoDemand.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkDoDemand.Location = new System.Drawing.Point(62, 237);
            this.chkDoDemand.Name = "chkDoDemand";
            this.chkDoDemand.Size = new System.Drawing.Size(204, 29);
            this.chkDoDemand.TabIndex = 7;
            this.chkDoDemand.Text = "Do Demand Test";
            this.chkDoDemand.Click += new System.EventHandler(this.chkDoDemandTest_CheckStateChanged);
            // 
            // chkSynchronize
            // 
            this.chkSynchronize.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkSynchronize.Location = new System.Drawing.Point(95, 268);
            this.chkSynchronize.Name = "chkSynchronize";
            this.chkSynchronize.Size = new System.Drawing.Size(449, 29);
            this.chkSynchronize.TabIndex = 9;
            this.chkSynchronize.Text = "Synchronize Test to Clock (End-to-End Testing)";
            // 
            // cboForm
            // 
            this.cboForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cboForm.Location = new System.Drawing.Point(169, 47);
            this.cboForm.Name = "cboForm";
            this.cboForm.Size = new System.Drawing.Size(76, 29);
            this.cboForm.TabIndex = 0;
            this.cboForm.SelectedIndexChanged += new System.EventHandler(this.OnMeterFormChanged);
            // 
            // lblForm
            // 
            this.lblForm.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblForm.Location = new System.Drawing.Point(69, 48);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(94, 29);
            this.lblForm.Text = "Form";
            this.lblForm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmComponentMeterTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.cboForm);
            this.Controls.Add(this.lblForm);
            this.Controls.Add(this.chkSynchronize);
            this.Controls.Add(this.chkDoDemand);
            this.Controls.Add(this.cboServiceType);
            this.Controls.Add(this.cboMeterModel);
            this.Controls.Add(this.lblTestTime);
            this.Controls.Add(this.chkUseInternalPulser);
            this.Controls.Add(this.lblServiceType);
            this.Controls.Add(this.lblKt);
            this.Controls.Add(this.cboEnergyTestMode);
            this.Controls.Add(this.lblEnergyTestMode);
            this.Controls.Add(this.lblTestTimeUnits);
            this.Controls.Add(this.txtMeterNo);
            this.Controls.Add(this.lblMeterNo);
            this.Controls.Add(this.txtMfgSn);
            this.Controls.Add(this.lblMfgSn);
            this.Controls.Add(this.lblMeterModel);
            this.Controls.Add(this.txtSeconds);
            this.Controls.Add(this.txtRevs);
            this.Controls.Add(this.lblRevs);
            this.Controls.Add(this.txtKt);
            this.Controls.Add(this.cboDemandInterval);
            this.KeyPreview = true;
            this.Name = "frmComponentMeterTest";
            this.Text = "frmComponentMeterTest";
            this.Load += new System.EventHandler(this.frmComponentMeterTest_Load);
            this.ResumeLayout(false);

        }
 
        #endregion

        #region Properties and methods

        private TestConst.EnergyTestMode SelectedEnergyTestMode
        {
            get
            {
                // Reads the selection through EnergyTestModeOptions, passing 2 as the fallback, in
                // the same way the other lists here pass a default value.
                return (TestConst.EnergyTestMode)SpecialLists.EnergyTestModeOptions.GetSelectedValue(
                    cboEnergyTestMode, 2);
            }

            set
            {
                SpecialLists.EnergyTestModeOptions.SetSelectedValue(
                    cboEnergyTestMode, (int)value);
            }
        }

        /// <summary>
        /// Label texts are cached in the constructor so UpdateFieldLayout can switch the test-time
        /// label and its units between demand and timed modes.
        /// </summary>
        private string m_demandTestTimeString;
        private string m_testTimeString;
        private string m_minutesString;
        private string m_secondsString;

        /// <summary>
        /// Stays false until the first edit after load or reset; it controls whether
        /// SomethingChanged runs its one-time work.
        /// </summary>
        private bool m_somethingChanged = false;
        /// <summary>
        /// Both arrays are built in the constructor, and UpdateFieldLayout shows them as opposing
        /// groups.
        /// </summary>
        private Control[] m_demandTestControls = null;
        private Control[] m_limitTestControls = null;
        
        /// <summary>
        /// Maps cboMeterModel rows to database keys. FillMeterComboBox replaces it, and it is null
        /// until the first fill, which cboMeterModelChanged checks for.
        /// </summary>
        private DatabaseKeyList  m_meterList = null;
        private DatabaseKeyList m_meterFormList = null;
        /// <summary>
        /// Maps cboServiceType rows to service file names. It is null until a model yields a list,
        /// and each FillServiceTypeComboBox call replaces it.
        /// </summary>
        private SpecialList<string> m_serviceTypeList = null;
        /// <summary>
        /// Set from the constructor argument and passed to EditedServiceTypeListContaining twice,
        /// once as is and once negated.
        /// </summary>
        private bool m_usingMTA15Z;

        /// <summary>
        /// Recomputed each time the model changes; cboMeterModelChanged shows how the value is
        /// derived.
        /// </summary>
        public float m_meterCurrent;

        /// <summary>
        /// The form list is read and the adapter disposed before cboForm is filled. Filling cboForm
        /// can raise OnMeterFormChanged, and the explicit FillMeterComboBox call loads the models
        /// whether or not that event fires.
        /// </summary>
        private void FillMeterFormComboBox()
        {
            using (var adapter = Program.Database.MeterServiceDefinitionTableAdapter)
            {
                m_meterFormList = adapter.GetUniqueMeterFormList(true, TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.NON_Z_FORMS_ONLY);
            }
            m_meterFormList.FillComboBox(cboForm);
            FillMeterComboBox();
        }

        private void FillMeterComboBox()
        {
            using (var adapter = Program.Database.MeterTableAdapter)
            {
                // MeteringType 1 loads models by metering type alone, which is why the Form
                // selector is hidden in ResetToOriginal; any other value filters models by the
                // text in cboForm.
                if (Configuration.MeteringType == 1)
                    m_meterList = adapter.GetMeterList(true, false, Configuration.MeteringType);
                else
                    m_meterList = adapter.GetMeterListWithMeterForm(true, false, cboForm.Text);
         
            }
            // An empty model list empties cboMeterModel, so no stale entry stays selected.
            if (m_meterList.Entries.Length > 0)
                m_meterList.FillComboBox(cboMeterModel);
            else
            {
                // DataSource is cleared first because WinForms does not allow Items to be changed
                // while a DataSource is bound.
                cboMeterModel.DataSource = null;
                cboMeterModel.Items.Clear();
            }
        }

        /// <summary>
        /// Builds the service-type choices for the selected model. The model's stored form, minus
        /// its last character, selects rows from one of two definition tables, and their file names
        /// feed EditedServiceTypeListContaining. For example, a stored form of "12S" is looked up
        /// as "12".
        /// </summary>
        private void FillServiceTypeComboBox()
        {
            // Falls back to DatabaseKey.Empty when no model is selected, and the method then
            // returns early, leaving the service-type list and combo box as they were.
            DatabaseKey key = m_meterList.GetSelectedValue(cboMeterModel, DatabaseKey.Empty);
            if (key.IsEmpty)
                return;
            MeterInfo meterInfo = MeterInfo.Load(key);
            string meterForm = meterInfo.MeterForm;

            // Drops the last character of the stored form before the service-definition lookup, so
            // the form text is assumed non-empty; an empty form would make Remove throw.
            meterForm = meterForm.Remove(meterForm.Length-1);

            // Only the MeteringType 0 branch can set this, so IEC models always start on the first
            // service entry.
            bool wantDefaultToTypeII = false;

            // Gets one file name per definition row that matches the trimmed form, in table order.
            List<string> fileNames = new List<string>();

            // MeteringType 0 reads MeterServiceDefinition rows; any other value reads
            // IECMeterServiceDefinition rows. Both branches build the list with the same call.
            if (Configuration.MeteringType == 0)
            {
                if (meterForm == "2")
                    wantDefaultToTypeII = true;
                // The list is built while the table is still open, and the table is disposed at
                // the end of the using block.
                using (var table = new PowerMasterDataSet.MeterServiceDefinitionDataTable())
                {
                    using (var admin = Program.Database.MeterServiceDefinitionTableAdapter)
                        admin.FillByMeterForm(table, meterForm);
                    foreach (var row in table)
                        fileNames.Add(row.FileName);
                    m_serviceTypeList = SpecialLists.EditedServiceTypeListContaining(meterForm, fileNames,
                                                                                     !m_usingMTA15Z, m_usingMTA15Z);
                }
            }
            else
            {
                using (var table = new PowerMasterDataSet.IECMeterServiceDefinitionDataTable())
                {
                    using (var admin = Program.Database.IECMeterServiceDefinitionTableAdapter)
                        admin.FillByMeterForm(table, meterForm);
                    foreach (var row in table)
                        fileNames.Add(row.FileName);
                    m_serviceTypeList = SpecialLists.EditedServiceTypeListContaining(meterForm, fileNames,
                                                                                     !m_usingMTA15Z, m_usingMTA15Z);
                }
            }

            // The list can be null when nothing is built for this form; the combo box keeps its
            // previous items in that case.
            if (m_serviceTypeList != null)
            {
                m_serviceTypeList.FillComboBox(cboServiceType);

                // Form "2" prefers the second service entry when there is one; otherwise the first
                // entry is chosen, and an empty list leaves no selection.
                if (wantDefaultToTypeII && cboServiceType.Items.Count > 1)
                    cboServiceType.SelectedIndex = 1;
                else if (cboServiceType.Items.Count > 0)
                    cboServiceType.SelectedIndex = 0;
            }
         
        }

        #endregion


        /// <summary>
        /// The order matters: the controls must exist before keys, labels and lists are set up, and
        /// the combo chain must be filled before the saved Configuration values are copied into the
        /// text boxes.
        /// </summary>
        public frmComponentMeterTest(bool usingMTA15Z)
            : base(Product.Resources.Strings.ComponentMeterTest, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            m_usingMTA15Z = usingMTA15Z;

            // Gives the base form the Kt, revs and seconds boxes as its numeric-only text boxes.
            this.NumericOnlyTextBoxes = new TextBox[]
            {
                txtKt,
                txtRevs,
                txtSeconds
            };

            SoftKeyPanel sk = this.SoftKeys;
            // All three keys are in group 0, the first argument; the second is the key id that
            // EnableKey and DisableKey take.
            sk.CreateKey(0, SK_METER_EDITOR, Strings.MeterEditor, Keys.F1, skMeterEditor_Press);
            sk.CreateKey(0, SK_RESET, Strings.Reset, Keys.F3, skReset_Press);
            sk.CreateKey(0, SK_NEXT, Strings.Next, Keys.F6, skNext_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

            // The demand-interval combo sits exactly over the seconds box; UpdateFieldLayout shows
            // only one of them at a time.
            this.cboDemandInterval.Bounds = this.txtSeconds.Bounds;

            lblServiceType.Text = Strings.ServiceType;
            lblEnergyTestMode.Text = Strings.TestMode;
            lblRevs.Text = Strings.TestRevs;
            // The label text set above is replaced again by the assignments that follow.
            m_testTimeString = Strings.TestTime;
            m_demandTestTimeString = Strings.DemandPeriod;
            m_minutesString = Strings.MinutesAbbrev;
            m_secondsString = Strings.Seconds;
            lblTestTime.Text = m_testTimeString;
            lblTestTimeUnits.Text = Strings.Seconds;
            lblMeterModel.Text = Strings.MeterModel;
            lblMfgSn.Text = Strings.ManufacturerSerialNoAbbrev;
            lblMeterNo.Text = Strings.MeterNoAbbrev;
            lblKt.Text = Configuration.GetKtOrImpPerKWHString();
            // The test-mode and demand-interval combos are filled here so that ResetToOriginal can
            // later select saved or first entries by index.
            SpecialLists.EnergyTestModeOptions.FillComboBox(cboEnergyTestMode);
            FastLoad.FL_DemandIntervals(cboDemandInterval);

            m_demandTestControls = new Control[]
            {
                cboDemandInterval, chkUseInternalPulser, chkSynchronize
            };

            // lblTestTime and lblTestTimeUnits belong to neither array, so on eight-series units
            // they stay visible in both modes and only their text changes.
            m_limitTestControls = new Control[]
            {
                lblRevs, txtRevs, txtSeconds
            };

            // These later assignments are the ones that stay in effect.
            lblTestTime.Text = Strings.DemandPeriod;
            lblMeterModel.Text = Strings.MeterModel;
            lblMfgSn.Text = Strings.MfgSN;
            lblMeterNo.Text = Strings.MeterNo;
            lblTestTimeUnits.Text = Strings.MinutesAbbrev;
            lblRevs.Text = Strings.TestRevs;
            lblEnergyTestMode.Text = Strings.TestMode;
            lblServiceType.Text = Strings.ServiceType;
            chkUseInternalPulser.Text = Strings.UseInternalPulser;

        // Forms are filled first because the meter list can be filtered by cboForm.Text, and
        // service types come from the selected model.
        FillMeterFormComboBox();
            FillServiceTypeComboBox();
            // Kt is stored in its internal form and converted for display, so the stored string
            // must parse as a number for Convert.ToSingle.
            this.txtMeterNo.Text = Configuration.ComponentTestMeterNumber;
            this.txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(Convert.ToSingle(Configuration.ComponentTestKt));

            // Seconds and revs are restored as raw text and parsed only when Next is pressed.
            this.txtSeconds.Text = Configuration.ComponentTestTestTime;
            this.txtRevs.Text = Configuration.ComponentTestTestRevs;

            chkDoDemand.Text = Strings.DoDemandTest;
            lblForm.Text = Strings.Form;

            // On units that are not eight-series the demand test is hidden and forced off;
            // skNext_Press and UpdateFieldLayout check the same condition again.
            if (!DataDll.TORDENIA_IsEightSeries())
            {
                // Setting Checked in code raises no Click event, so the layout is applied later by
                // Load through UpdateFieldLayout.
                chkDoDemand.Checked = false;
                chkDoDemand.Visible = false;
            }

            chkSynchronize.Text = Strings.SynchronizeTestToClockEndToEndTesting;
        }

        /// <summary>
        /// Saved entries are restored first so that the layout and the Next key reflect them.
        /// </summary>
        private void frmComponentMeterTest_Load(object sender, EventArgs e)
        {
            ResetToOriginal();
            UpdateFieldLayout();
            // Next starts disabled because ResetToOriginal always clears the serial number.
            UpdateFieldColorAndSoftKey(false);
        }

        private void skNext_Press(object sender, EventArgs e)
        {
            float kt;
            // A Kt that does not parse stops Next before anything is written; the setup, the
            // record and Configuration are all left unchanged.
            try
            {
                kt = Convert.ToSingle(this.txtKt.Text);
            }
            catch (FormatException)
            {
                txtKt.Focus();
                return;
            }

            // UsingWFG and SyncDemandToRealTime are forced false here whatever their earlier
            // values were.
            SiteTestSetupInfo line = Program.EditedSiteTestSetup;

            line.UsingWFG = false;
            line.EnergyTestMode = SelectedEnergyTestMode;

            // Blank or unparsable entries fall back to 2 revs, 0 seconds and a 15-minute demand
            // interval.
            line.TestRevs = ConvertString.ToInt16(txtRevs.Text, 2);
            line.TestSeconds = ConvertString.ToInt16(txtSeconds.Text, 0);
            // The interval combo text is parsed even when the demand test is off; for example, an
            // empty combo gives 15.
            line.DemandTestMinutes = ConvertString.ToInt16(cboDemandInterval.Text, 15);
            line.SyncDemandToRealTime = false;
            // On units that are not eight-series, the customer-load-with-demand flag is off
            // whatever state chkDoDemand has.
            if (DataDll.TORDENIA_IsEightSeries())
                line.DoCustomerLoadWithDemand = chkDoDemand.Checked;
            else
                line.DoCustomerLoadWithDemand = false;
            
            // The internal pulser is saved as on only when the demand test is also checked, so a
            // checked pulser box alone has no effect.
            Configuration.MeterTestUseInternalPulser = chkUseInternalPulser.Checked && chkDoDemand.Checked;

            // An existing component record is reused and overwritten, so pressing Next again
            // updates the same record.
            ComponentTestRecordInfo record = Program.Current.Component;
            if (record == null)
            {
                record = ComponentTestRecordInfo.Create();
                // Created is set only for a new record; an existing record keeps its creation time
                // and only TestDate is refreshed.
                record.Created = DateTime.Now;
            }

            record.TestDate = DateTime.Now;
            record.CompCustSN = this.txtMeterNo.Text;
            // Kt is entered in display units and converted back to the internal value before
            // saving; Convert.ToSingle throws on empty or non-numeric text.
            record.Kt = Configuration.ConvertToInternalValueIfNeeded(kt);
            record.CompSN = this.txtMfgSn.Text;
            // When no model is selected, DatabaseKey.Empty is stored as the component key.
            record.ComponentKey = m_meterList.GetSelectedValue(cboMeterModel, DatabaseKey.Empty);
            record.ComponentType = 1;
            // Used when no service type is selected.
            record.ServiceTypeFileName = m_serviceTypeList != null
                ? m_serviceTypeList.GetSelectedValue(cboServiceType, "S000F09.SRV")
                : "S000F09.SRV";

            
            record.Save();
            // The cache is cleared after saving so later reads see the new record.
            Program.Database.ClearCache();

            // Program.Current.Component then holds the saved record, so the next press reuses it
            // through the null check above.
            Program.Current.Component = record;

            // Combo selections are stored as indexes, so they restore correctly only if the lists
            // are in the same order next time. ResetToOriginal range-checks them for that reason.
            Configuration.ComponentTestMeterModel = cboMeterModel.SelectedIndex;
            Configuration.ComponentTestServiceType = cboServiceType.SelectedIndex;
            Configuration.ComponentTestTestMode = cboEnergyTestMode.SelectedIndex;

            // The form is saved as text, not as an index, and ResetToOriginal restores it by
            // setting cboForm.Text.
            Configuration.ComponentTestMeterForm = cboForm.Text;

            Configuration.ComponentTestMfgSN = txtMfgSn.Text;
            Configuration.ComponentTestMeterNumber = txtMeterNo.Text;
            // The configuration keeps Kt converted from the text box text, while the record uses
            // the parsed float; both come from the same entry.
            Configuration.ComponentTestKt = Configuration.ConvertToInternalValueIfNeeded(txtKt.Text);
            Configuration.ComponentTestTestTime = this.txtSeconds.Text;
            Configuration.ComponentTestTestRevs = this.txtRevs.Text;

            // Setting DialogResult closes the form when it was opened with ShowDialog.
            Configuration.Write();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handlers fired while fields are restored see the flag still true, so they neither reload
        /// Kt nor re-enable Reset; the flag is cleared only afterwards. Because the serial is
        /// cleared, those handlers leave Next disabled.
        /// </summary>
        private void skReset_Press(object sender, EventArgs e)
        {
            ResetToOriginal();
            SoftKeys.DisableKey(SK_RESET);
            m_somethingChanged = false;
        }

        private void skMeterEditor_Press(object sender, EventArgs e)
        {
            DatabaseKey newKey = DatabaseKey.Empty;

            try
            {
                using (Janitor janitor = new Janitor())
                {
                    // The Janitor takes ownership of the editor and disposes it when the using
                    // block ends, after SelectedKey has been read.
                    frmMeterEditor frmMeterEditor = janitor.Add(new frmMeterEditor(DatabaseKey.Empty, false, Strings.LoadingDataPleaseWait));
                    frmMeterEditor.ShowDialog();
                    newKey = frmMeterEditor.SelectedKey;
                }
                // The model list is reloaded so that meters added in the editor appear. Any error
                // from the editor or the reload is ignored.
                FillMeterComboBox();
            }
            catch
            {
            }


            try
            {
                // A zero key means the editor returned no choice, so the first model is selected
                // instead.
                if (newKey.Value != 0)
                {
                    m_meterList.SetSelectedValue(cboMeterModel, newKey);
                }
                else
                {
                    // With an empty model list this index throws, and the catch leaves the combo
                    // without a selection.
                    cboMeterModel.SelectedIndex = 0;
                }
            }
            catch
            {
            }

            // Service types are rebuilt for whatever model ends up selected.
            FillServiceTypeComboBox();
        }

        /// <summary>
        /// Controls are shown, enabled and put in the tab order together. Labels stay out of the
        /// tab order.
        /// </summary>
        private void UpdateControlArray(Control[] array, bool enable)
        {
            // Each control in the array is shown or hidden and enabled or disabled as one, so a
            // group never shows a disabled or invisible active field.
            foreach (Control c in array)
            {
                c.Enabled = enable;
                c.Visible = enable;
                if (!(c is Label))
                    c.TabStop = enable;
            }
        }

        /// <summary>
        /// Chooses between the demand layout and the timed layout. For example, on an eight-series
        /// unit with the demand box checked, the interval, pulser and sync controls appear, revs
        /// and seconds are hidden, the units read minutes, and focus moves to the interval.
        /// </summary>
        private void UpdateFieldLayout()
        {

            // Demand controls and limit-test controls are mutually exclusive: the seconds box and
            // the interval combo share one spot.
            bool enableDemandTest = chkDoDemand.Checked && DataDll.TORDENIA_IsEightSeries();

            UpdateControlArray(m_demandTestControls, enableDemandTest);
            UpdateControlArray(m_limitTestControls, !enableDemandTest);

            // On units that are not eight-series, every time, revs and interval field is hidden
            // regardless of the arrays above.
            if (!DataDll.TORDENIA_IsEightSeries())
            {
                lblTestTimeUnits.Text = m_secondsString;
                lblTestTime.Text = m_testTimeString;

                this.txtRevs.Enabled = false;
                this.chkUseInternalPulser.Enabled = false;
                this.cboDemandInterval.Enabled = false;
                this.lblRevs.Enabled = false;
                this.txtSeconds.Enabled = false;
                this.lblTestTime.Enabled = false;
                this.lblTestTimeUnits.Enabled = false;
                this.txtRevs.Visible = false;
                this.chkUseInternalPulser.Visible = false;
                this.cboDemandInterval.Visible = false;
                this.lblRevs.Visible = false;
                this.txtSeconds.Visible = false;
                this.lblTestTime.Visible = false;
                this.lblTestTimeUnits.Visible = false;

            }
            else
            {
                // On eight-series units the label pair follows the mode. Demand shows the
                // demand-period text with minutes, and timed shows the test-time text with
                // seconds.
                lblTestTimeUnits.Text = enableDemandTest ? m_minutesString : m_secondsString;
                lblTestTime.Text = enableDemandTest ? m_demandTestTimeString : m_testTimeString;

                if (enableDemandTest)
                    cboDemandInterval.Focus();
                else
                    txtSeconds.Focus();
            }
        }


        /// <summary>
        /// The Goldenrod backdrop and the Next key both follow the same flag, so a missing serial
        /// is shown while Next is unavailable.
        /// </summary>
        private void UpdateFieldColorAndSoftKey(bool enabled)
        {
            txtMfgSn.BackColor = enabled ? Color.White : Color.Goldenrod;
            SoftKeys.EnableKey(SK_NEXT, enabled);
        }

        /// <summary>
        /// The layout is updated before the change is recorded, so the shown fields match the box
        /// before the one-time work in SomethingChanged runs.
        /// </summary>
        private void chkDoDemandTest_CheckStateChanged(object sender, EventArgs e)
        {

            UpdateFieldLayout();

            SomethingChanged(sender, e);
        }

        private void SomethingChanged(object sender, EventArgs e)
        {
            // Runs once per edit session: the first change enables Reset and reloads the meter
            // model's service types and Kt, which overwrites whatever Kt was typed. skReset_Press
            // clears the flag again.
            if (!m_somethingChanged)
            {
                m_somethingChanged = true;
                SoftKeys.EnableKey(SK_RESET);
                cboMeterModelChanged(sender, e);
            }

            // Next is enabled only while the manufacturer serial number is non-empty; the empty
            // field is highlighted Goldenrod.
            if (this.txtMfgSn.Text.Length > 0)
            {
                UpdateFieldColorAndSoftKey(true);
            }
            else
            {
                UpdateFieldColorAndSoftKey(false);
            }
        }


        /// <summary>
        /// Restores the screen from Configuration: the form by text, the model, service type and
        /// test mode by index, and the text boxes directly.
        /// </summary>
        private void ResetToOriginal()
        {
            if (Configuration.MeteringType == 1)
            {
                this.cboForm.Hide();
                this.lblForm.Hide();
            }

            try
            {
                // Setting the form text fires OnMeterFormChanged, which reloads the models before
                // the saved model index is applied. An out-of-range index throws and is ignored.
                cboForm.Text = Configuration.ComponentTestMeterForm;
                cboMeterModel.SelectedIndex = Configuration.ComponentTestMeterModel;
            }
            catch
            {
            }

            try
            {
                // If the saved index is out of range, the catch falls back to the first entry; on
                // an empty list it leaves no selection.
                cboServiceType.SelectedIndex = Configuration.ComponentTestServiceType;
            }
            catch
            {
                if (cboServiceType.Items.Count > 0)
                    cboServiceType.SelectedIndex = 0;
            }
            try
            {
                cboEnergyTestMode.SelectedIndex = Configuration.ComponentTestTestMode;
            }
            catch
            {
                if (cboEnergyTestMode.Items.Count > 0)
                    cboEnergyTestMode.SelectedIndex = 0;
            }
            // The saved indexes are applied a second time with range checks, because the model
            // change can rebuild the service-type list and reset its selection.
            int index = Configuration.ComponentTestMeterModel;
            try
            {
                // Only the upper bound is checked; a saved value of -1 passes and clears the
                // selection, because -1 is a valid SelectedIndex.
                if (index < this.cboMeterModel.Items.Count)
                    this.cboMeterModel.SelectedIndex = index;
            }
            catch
            {
            }
            index = Configuration.ComponentTestServiceType;
            if (index < this.cboServiceType.Items.Count)
                this.cboServiceType.SelectedIndex = index;

            index = Configuration.ComponentTestTestMode;
            if (index < this.cboEnergyTestMode.Items.Count)
                this.cboEnergyTestMode.SelectedIndex = index;

            this.txtMeterNo.Text = Configuration.ComponentTestMeterNumber;
            this.txtSeconds.Text = Configuration.ComponentTestTestTime;
            this.txtRevs.Text = Configuration.ComponentTestTestRevs;

            // The serial number is never remembered and must be typed for each test.
            this.txtMfgSn.Text = "";
            // The demand interval is not saved between runs and always restarts on its first
            // entry.
            this.cboDemandInterval.SelectedIndex = 0;
            // This is applied last so that the saved Kt replaces the model's Kt, which
            // cboMeterModelChanged writes when the model selection changes above.
            this.txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(Convert.ToSingle(Configuration.ComponentTestKt));
        }

        private void cboMeterModelChanged(object sender, EventArgs e)
        {

            // Guards against SelectedValueChanged firing during InitializeComponent, before the
            // meter list exists.
            if (m_meterList == null)
                return;


            SiteTestSetupInfo selectedSetup = Program.EditedSiteTestSetup;

            // If no model is selected, DatabaseKey.Empty is passed to MeterInfo.Load.
            DatabaseKey key = m_meterList.GetSelectedValue(cboMeterModel, DatabaseKey.Empty);

            MeterInfo meterInfo = MeterInfo.Load(key);

            // Service types are rebuilt before Kt is updated. FillServiceTypeComboBox reads the
            // same combo selection, so both follow the newly chosen model.
            FillServiceTypeComboBox();

            // This replaces any typed Kt with the model's value, converted to display units.
            this.txtKt.Text = Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(meterInfo.Kt);
 
            // Test current is limited to the lower of the meter class and the maximum the waveform
            // generator can supply. For example, class 200 with a 120 A generator gives 120.
            m_meterCurrent = (float)Math.Min((float)meterInfo.Class, (float)DataAcquisition.GetWfgMaxAmps(true));
        }

        /// <summary>
        /// A new form changes which models are listed, and that in turn changes the service types.
        /// </summary>
        private void OnMeterFormChanged(object sender, EventArgs e)
        {
            FillMeterComboBox();
            FillServiceTypeComboBox();
        }


    }
}
