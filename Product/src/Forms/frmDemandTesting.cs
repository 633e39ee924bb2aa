/*
 * Builds a full-screen form that collects demand-test settings: the meter's Kt value, a demand
 * period of 5, 15 or 30, an energy test mode, and whether the meter carries customer load or a
 * phantom load. The constructor first lays out the controls through InitializeComponent, then
 * fills the label texts and combo items from the localized Strings. The Load handler then adds a
 * Start Test soft key. Picking the phantom-load item enables the panel of phase, amps,
 * power-factor and lead/lag controls, which starts out disabled.
 */
using System;
using Product.LowLevel;
using Product.Resources;
using System.Windows.Forms;
using Ui;
using Utility;

namespace Product.Forms
{
    public class frmDemandTesting : Ui.FullScreenForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cboEnergyTestMode;
        private System.Windows.Forms.Label lblEnergyTestMode;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Label lblMeterKt;
        private System.Windows.Forms.TextBox txtMeterKt;
        private System.Windows.Forms.ComboBox cboDemandInterval;
        private System.Windows.Forms.Label lblTestTime;
        private System.Windows.Forms.ComboBox cboMeterInfo;
        private System.Windows.Forms.Label lblMeterInfo;
        private System.Windows.Forms.Label lblPhantomLoadSetup;
        private System.Windows.Forms.Panel pnlPhantomLoadSetup;
        private System.Windows.Forms.TextBox txtPf;
        private System.Windows.Forms.Label lblPF;
        private System.Windows.Forms.ComboBox cboPhase;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.TextBox txtAmps;
        private System.Windows.Forms.Label lblAmps;
        private System.Windows.Forms.ComboBox cboLeadLag;
        private System.Windows.Forms.Label lblLeadLag;
        /// <summary>
        /// Slot id of the Start Test soft key, passed to CreateKey.
        /// </summary>
        const int SK_START = 0;
        /// <summary>
        /// Set once disposal has run, so a second Dispose call skips everything, including
        /// base.Dispose.
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// The flag is set inside try and base.Dispose runs in finally, so the base form is still
        /// disposed if disposing the components container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
                        this.cboEnergyTestMode = null;
                        this.lblEnergyTestMode = null;
                        this.lblFormTitle = null;
                        this.lblMeterKt = null;
                        this.txtMeterKt = null;
                        this.cboDemandInterval = null;
                        this.lblTestTime = null;
                        this.cboMeterInfo = null;
                        this.lblMeterInfo = null;
                        this.lblPhantomLoadSetup = null;
                        this.pnlPhantomLoadSetup = null;
                        this.txtPf = null;
                        this.lblPF = null;
                        this.cboPhase = null;
                        this.lblPhase = null;
                        this.txtAmps = null;
                        this.lblAmps = null;
                        this.cboLeadLag = null;
                        this.lblLeadLag = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
            this.lblEnergyTestMode = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.lblMeterKt = new System.Windows.Forms.Label();
            this.txtMeterKt = new System.Windows.Forms.TextBox();
            this.cboDemandInterval = new System.Windows.Forms.ComboBox();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.cboMeterInfo = new System.Windows.Forms.ComboBox();
            this.lblMeterInfo = new System.Windows.Forms.Label();
            this.lblPhantomLoadSetup = new System.Windows.Forms.Label();
            this.pnlPhantomLoadSetup = new System.Windows.Forms.Panel();
            this.txtPf = new System.Windows.Forms.TextBox();
            this.lblPF = new System.Windows.Forms.Label();
            this.cboPhase = new System.Windows.Forms.ComboBox();
            this.lblPhase = new System.Windows.Forms.Label();
            this.txtAmps = new System.Windows.Forms.TextBox();
            this.lblAmps = new System.Windows.Forms.Label();
            this.cboLeadLag = new System.Windows.Forms.ComboBox();
            this.lblLeadLag = new System.Windows.Forms.Label();
            this.pnlPhantomLoadSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboEnergyTestMode
            // 
            this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cboEnergyTestMode.Location = new System.Drawing.Point(206, 156);
            this.cboEnergyTestMode.Name = "cboEnergyTestMode";
            this.cboEnergyTestMode.Size = new System.Drawing.Size(256, 32);
            this.cboEnergyTestMode.TabIndex = 2;
            // 
            // lblEnergyTestMode
            // 
            this.lblEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblEnergyTestMode.Location = new System.Drawing.Point(12, 160);
            this.lblEnergyTestMode.Name = "lblEnergyTestMode";
            this.lblEnergyTestMode.Size = new System.Drawing.Size(188, 28);
            this.lblEnergyTestMode.Text = "Energy Test Mode";
            this.lblEnergyTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblFormTitle.Location = new System.Drawing.Point(114, 32);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(410, 36);
            this.lblFormTitle.Text = "Demand Test Setup";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMeterKt
            // 
            this.lblMeterKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblMeterKt.Location = new System.Drawing.Point(9, 88);
            this.lblMeterKt.Name = "lblMeterKt";
            this.lblMeterKt.Size = new System.Drawing.Size(191, 28);
            this.lblMeterKt.Text = "Kt";
            this.lblMeterKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMeterKt
            // 
            this.txtMeterKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtMeterKt.Location = new System.Drawing.Point(206, 84);
            this.txtMeterKt.Name = "txtMeterKt";
            this.txtMeterKt.Size = new System.Drawing.Size(256, 32);
            this.txtMeterKt.TabIndex = 0;
            // 
            // cboDemandInterval
            // 
            this.cboDemandInterval.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cboDemandInterval.Items.Add("5");
            this.cboDemandInterval.Items.Add("15");
            this.cboDemandInterval.Items.Add("30");
            this.cboDemandInterval.Location = new System.Drawing.Point(206, 120);
            this.cboDemandInterval.Name = "cboDemandInterval";
            this.cboDemandInterval.Size = new System.Drawing.Size(256, 32);
            this.cboDemandInterval.TabIndex = 1;
            // 
            // lblTestTime
            // 
            this.lblTestTime.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblTestTime.Location = new System.Drawing.Point(12, 124);
            this.lblTestTime.Name = "lblTestTime";
            this.lblTestTime.Size = new System.Drawing.Size(188, 28);
            this.lblTestTime.Text = "Demand Period";
            this.lblTestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboMeterInfo
            // 
            this.cboMeterInfo.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cboMeterInfo.Location = new System.Drawing.Point(206, 192);
            this.cboMeterInfo.Name = "cboMeterInfo";
            this.cboMeterInfo.Size = new System.Drawing.Size(256, 32);
            this.cboMeterInfo.TabIndex = 3;
            this.cboMeterInfo.SelectedIndexChanged += new System.EventHandler(this.cboMeterInfo_SelectedIndexChanged);
            // 
            // lblMeterInfo
            // 
            this.lblMeterInfo.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblMeterInfo.Location = new System.Drawing.Point(12, 196);
            this.lblMeterInfo.Name = "lblMeterInfo";
            this.lblMeterInfo.Size = new System.Drawing.Size(188, 28);
            this.lblMeterInfo.Text = "Meter Info";
            this.lblMeterInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPhantomLoadSetup
            // 
            this.lblPhantomLoadSetup.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Underline);
            this.lblPhantomLoadSetup.Location = new System.Drawing.Point(4, 12);
            this.lblPhantomLoadSetup.Name = "lblPhantomLoadSetup";
            this.lblPhantomLoadSetup.Size = new System.Drawing.Size(224, 28);
            this.lblPhantomLoadSetup.Text = "Phantom Load Setup";
            // 
            // pnlPhantomLoadSetup
            // 
            this.pnlPhantomLoadSetup.Controls.Add(this.txtPf);
            this.pnlPhantomLoadSetup.Controls.Add(this.lblPhantomLoadSetup);
            this.pnlPhantomLoadSetup.Controls.Add(this.lblPF);
            this.pnlPhantomLoadSetup.Controls.Add(this.cboPhase);
            this.pnlPhantomLoadSetup.Controls.Add(this.lblPhase);
            this.pnlPhantomLoadSetup.Controls.Add(this.txtAmps);
            this.pnlPhantomLoadSetup.Controls.Add(this.lblAmps);
            this.pnlPhantomLoadSetup.Controls.Add(this.cboLeadLag);
            this.pnlPhantomLoadSetup.Controls.Add(this.lblLeadLag);
            this.pnlPhantomLoadSetup.Enabled = false;
            this.pnlPhantomLoadSetup.Location = new System.Drawing.Point(8, 240);
            this.pnlPhantomLoadSetup.Name = "pnlPhantomLoadSetup";
            this.pnlPhantomLoadSetup.Size = new System.Drawing.Size(493, 188);
            // 
            // txtPf
            // 
            this.txtPf.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtPf.Location = new System.Drawing.Point(198, 116);
            this.txtPf.Name = "txtPf";
            this.txtPf.Size = new System.Drawing.Size(256, 32);
            this.txtPf.TabIndex = 2;
            // 
            // lblPF
            // 
            this.lblPF.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblPF.Location = new System.Drawing.Point(4, 120);
            this.lblPF.Name = "lblPF";
            this.lblPF.Size = new System.Drawing.Size(188, 28);
            this.lblPF.Text = "PF";
            this.lblPF.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboPhase
            // 
            this.cboPhase.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cboPhase.Location = new System.Drawing.Point(198, 44);
            this.cboPhase.Name = "cboPhase";
            this.cboPhase.Size = new System.Drawing.Size(256, 32);
            this.cboPhase.TabIndex = 0;
            // 
            // lblPhase
            // 
            this.lblPhase.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblPhase.Location = new System.Drawing.Point(4, 48);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(188, 28);
            this.lblPhase.Text = "Phase";
            this.lblPhase.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAmps
            // 
            this.txtAmps.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtAmps.Location = new System.Drawing.Point(198, 80);
            this.txtAmps.Name = "txtAmps";
            this.txtAmps.Size = new System.Drawing.Size(256, 32);
            this.txtAmps.TabIndex = 1;
            // 
            // lblAmps
            // 
            this.lblAmps.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblAmps.Location = new System.Drawing.Point(4, 84);
            this.lblAmps.Name = "lblAmps";
            this.lblAmps.Size = new System.Drawing.Size(188, 28);
            this.lblAmps.Text = "Amps";
            this.lblAmps.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboLeadLag
            // 
            this.cboLeadLag.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cboLeadLag.Location = new System.Drawing.Point(198, 152);
            this.cboLeadLag.Name = "cboLeadLag";
            this.cboLeadLag.Size = new System.Drawing.Size(256, 32);
            this.cboLeadLag.TabIndex = 3;
            // 
            // lblLeadLag
            // 
            this.lblLeadLag.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblLeadLag.Location = new System.Drawing.Point(4, 156);
            this.lblLeadLag.Name = "lblLeadLag";
            this.lblLeadLag.Size = new System.Drawing.Size(188, 28);
            this.lblLeadLag.Text = "Lead/Lag";
            this.lblLeadLag.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmDemandTesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pnlPhantomLoadSetup);
            this.Controls.Add(this.cboMeterInfo);
            this.Controls.Add(this.lblMeterInfo);
            this.Controls.Add(this.cboDemandInterval);
            this.Controls.Add(this.lblTestTime);
            this.Controls.Add(this.txtMeterKt);
            this.Controls.Add(this.lblMeterKt);
            this.Controls.Add(this.cboEnergyTestMode);
            this.Controls.Add(this.lblEnergyTestMode);
            this.Controls.Add(this.lblFormTitle);
            this.KeyPreview = true;
            this.Name = "frmDemandTesting";
            this.Text = "frmDemandTesting";
            this.Load += new System.EventHandler(this.frmDemandTesting_Load);
            this.pnlPhantomLoadSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Holds the same localized text that is added to cboMeterInfo. The selection handler
        /// compares against this field, so the item and the comparison always match.
        /// </summary>
        readonly string m_phantomLoad;
        public frmDemandTesting() 
            : base(Strings.DemandTestSetup, DataDll.TORDENIA_IsSmallScreen())
		{
            InitializeComponent();
            // Hands the base form the three text boxes that take numeric entry: Kt, amps and power
            // factor.
            this.NumericOnlyTextBoxes = new Control[] { txtMeterKt, txtAmps, txtPf };

            //Text
            lblFormTitle.Text = Strings.DemandTestSetup;
            // The language block below reassigns most of these labels. lblTestTime therefore ends
            // up showing Strings.DemandPeriod, not DemandTestTime.
            lblTestTime.Text = Strings.DemandTestTime;
            lblEnergyTestMode.Text = Strings.EnergyTestMode;
            lblMeterInfo.Text = Strings.MeterInfo;
            // Item order is customer load first, phantom load second. Only the second item enables
            // the phantom-load panel.
            cboMeterInfo.Items.Add(Strings.CustomerLoad);
            m_phantomLoad = Strings.PhantomLoad;
            cboMeterInfo.Items.Add(m_phantomLoad);
            lblPhantomLoadSetup.Text = Strings.PhantomLoadSetup;
            lblPhase.Text = Strings.Phase;
            // Phase choices are A, B, C, then All, in that index order.
            cboPhase.Items.Add(Strings.PhaseASymbol);
            cboPhase.Items.Add(Strings.PhaseBSymbol);
            cboPhase.Items.Add(Strings.PhaseCSymbol);
            cboPhase.Items.Add(Strings.All);
            lblAmps.Text = Strings.Amps;
            lblPF.Text = Strings.PowerFactorAbbrev;
            lblLeadLag.Text = Strings.LeadLag;
            cboLeadLag.Items.Add(Strings.Lead);
            cboLeadLag.Items.Add(Strings.Lag);

            // Default Values
            SpecialLists.EnergyTestModeOptions.FillComboBox(cboEnergyTestMode);

            // Setting Language values.
            this.lblEnergyTestMode.Text = Strings.EnergyTestMode;
            this.lblFormTitle.Text = Strings.DemandTestSetup;
            // The Kt label text comes from Configuration rather than from a fixed string, so it
            // can differ between Kt and impulses per kWh.
            this.lblMeterKt.Text = Configuration.GetKtOrImpPerKWHString();
            this.lblTestTime.Text = Strings.DemandPeriod;
            this.lblMeterInfo.Text = Strings.MeterInfo;
            this.lblPhantomLoadSetup.Text = Strings.PhantomLoadSetup;
            this.lblPF.Text = Strings.PowerFactorAbbrev;
            this.lblPhase.Text = Strings.Phase;
            this.lblAmps.Text = Strings.Amps;
            this.lblLeadLag.Text = Strings.LeadLag;
        }

        private void frmDemandTesting_Load(object sender, EventArgs e)
        {
            //Buttons
            SoftKeyPanel bar = SoftKeys;
            // The key is bound to F6 and raises skStart_Press when pressed.
            bar.CreateKey(SK_START, 0, Strings.StartTest, System.Windows.Forms.Keys.F6, new EventHandler(skStart_Press));
        }

        private void skStart_Press(object sender, EventArgs e)
        {
        }

        private void cboMeterInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When nothing is selected, SelectedItem is null and the cast gives null, so the
            // comparison fails and the panel stays disabled. String == compares contents, not
            // references.
            if ((string)cboMeterInfo.SelectedItem == m_phantomLoad)
            {
                pnlPhantomLoadSetup.Enabled = true;
            }
            else
            {
                pnlPhantomLoadSetup.Enabled = false;
            }
        }
    }
}
