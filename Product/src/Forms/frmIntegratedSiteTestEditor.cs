using System;
using System.Drawing;
using System.Windows.Forms;

using Product;
using Product.LowLevel;
using Ui;

using OpenNETCF.Windows.Forms;

namespace Product.Forms
{
	public partial class frmIntegratedSiteTestEditor : FullScreenForm
	{
        #region Constants

        private const string DEFAULT_1 = "Default 1";
        private const string DEFAULT_2 = "Default 2";
        private const string TRUE = "True";

		///////////////////////////////////////////////
		// Field Personality
		///////////////////////////////////////////////
		protected enum FieldPersonality { AsText, AsComboBox };

        #endregion

        #region Fields

        /// <summary>
        /// This guards Dispose so its body runs once even if it is called repeatedly.
        /// </summary>
        private bool m_disposed;
        private string m_demandTestTimeString;
        private string m_testTimeString;
        private string m_secondsString;
        private string m_minutesString;
        private readonly Rectangle m_groupBox1;
        protected Control[] m_customerLoadControls;
        protected Control[] m_phantomLoadControls;
        protected Control[] m_ctControls;
        protected Control[] m_ptControls;

        #endregion

        #region Properties

        public float KT
        {
            get
            {
                try
                {
                    return Convert.ToSingle(txtKt.Text);
                }
                catch
                {
                    // Any parse failure, including empty text, yields a Kt of 1.0 instead of an
                    // exception. Convert.ToSingle parses with the current culture.
                    return 1.0f;
                }
            }
        }

		///////////////////////////////////////////////
		// test parameters
		///////////////////////////////////////////////

        protected TestConst.EnergyTestMode SelectedEnergyTestMode
        {
            // Wh is returned when nothing valid is selected.
            get { return (TestConst.EnergyTestMode)SpecialLists.EnergyTestModeOptions.GetSelectedValue(cboEnergyTestMode, (int)TestConst.EnergyTestMode.Wh); }
            set { SpecialLists.EnergyTestModeOptions.SetSelectedValue(cboEnergyTestMode, (int)value); }
        }

        protected int SelectedDemandTestMinutes
        {
            // 15 minutes is returned when no interval is selected.
            get { return SpecialLists.DemandIntervalOptions.GetSelectedValue(cboDemandInterval, 15); }
            set { SpecialLists.DemandIntervalOptions.SetSelectedValue(cboDemandInterval, value); }
        }

        ///////////////////////////////////////////////
        // max burden
        ///////////////////////////////////////////////

        protected float SelectedCtMaxBurden
        {
            // 1 is returned when no burden is selected.
            get { return SpecialLists.CtMaxBurdenOptions.GetSelectedValue(cboCtMaxBurden, 1f); }
            set { SpecialLists.CtMaxBurdenOptions.SetSelectedValue(cboCtMaxBurden, value); }
        }

        ///////////////////////////////////////////////
        // mode
        ///////////////////////////////////////////////

        protected TestConst.TransformerTestMode SelectedCtTestMode
        {
            // When the CT mode combo is hidden (three-series units, or MeteringType 1, set in the
            // constructor), this reports RatioOnly whatever the combo holds. If the combo's
            // selection cannot be resolved, BurdenIphase is the fallback.
            get { return (cboCtMode.Visible ? (TestConst.TransformerTestMode)SpecialLists.TransformerTestModeOptions.GetSelectedValue(cboCtMode, (int)TestConst.TransformerTestMode.BurdenIphase) : TestConst.TransformerTestMode.RatioOnly); }
            set { SpecialLists.TransformerTestModeOptions.SetSelectedValue(cboCtMode, (int)value); }
        }

		#endregion

		 /** frmIntegratedSiteTestEditor - Constructor
		 *
		 * @access		public
		 *
		 * @param		none
		 *
		 */
        public frmIntegratedSiteTestEditor()
        {
            // This constructor runs only InitializeComponent. The control groups, time strings and
            // combo lists stay unset, and the outline rectangle keeps its default value.
            InitializeComponent();
        }

		/** frmIntegratedSiteTestEditor - Constructor
		 *
		 * @access		public
		 *
		 * @param caption	<Input> form caption
		 *
		 */
        public frmIntegratedSiteTestEditor(string caption)
            : base(caption, DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

			///////////////////////////////////////////////
			// Localize Static Strings
			///////////////////////////////////////////////
			lblCtMaxBurden.Text = Product.Resources.Strings.MaxBurden;
			lblCtMode.Text = Product.Resources.Strings.Mode;
			lblTestRevs.Text = Product.Resources.Strings.Revs;
			lblMeterKt.Text = Configuration.GetKtOrImpPerKWHString();
			lblTestMode.Text = Product.Resources.Strings.TestMode;
			lblTime.Text = Product.Resources.Strings.TestTime;
			lblTimeUnit.Text = Product.Resources.Strings.SecondsAbbrev;
			lblSiteTestSetup.Text = Product.Resources.Strings.TestSetup;
			chkCustomerLoad.Text = Product.Resources.Strings.CustomerLoad;
			chkPt.Text = Product.Resources.Strings.PTTest;
			chkPhantomLoad.Text = Product.Resources.Strings.PhantomLoad;
			lblPhantomLoadSetup.Text = Product.Resources.Strings.PhantomLoadSetup;
			chkSync.Text = Product.Resources.Strings.SynchronizeTestToClockEndToEndTesting;
			lblMeterTesting.Text = Product.Resources.Strings.MeterTesting;
			lblTransformerTesting.Text = Product.Resources.Strings.TransformerTesting;
			chkCustomerLoadDemandTest.Text = Product.Resources.Strings.DoDemandTest;
			lblPhantomLoadWarning.Text = Product.Resources.Strings.NOTEThisunitcannotperformPhantomLoadtests;
			lblServiceType.Text = Product.Resources.Strings.ServiceType;
            chkDoubleWrap.Text = Product.Resources.Strings.DoubleWrap;
			lblPtMode.Text = Product.Resources.Strings.ModeRatioOnly;
			chkUseMTA15Z.Text = Product.Resources.Strings.UseMTA15Z;

            // Kt, test time and revs are limited to numeric input by the base form.
            NumericOnlyTextBoxes = new TextBox[] { txtKt, txtTestTime, txtTestRevs };

            // position the demand, Setup, and PL Setup combo boxes directly atop their textbox counterparts
            cboDemandInterval.Bounds = txtTestTime.Bounds;
            // The combo boxes take the exact bounds of their text boxes so that the two controls
            // of each field share one spot. SetFieldPersonality and SetDemandTestOptions keep only
            // one of each pair visible. Moving one control without the other would show both or
            // leave a gap.
            cboSiteTestSetup.Bounds = txtSiteTestSetup.Bounds;
            cboPhantomLoadSetup.Bounds = txtPhantomLoadSetup.Bounds;

            // disable the textboxes
            EnableField(txtServiceType, false);
            // These text boxes display names or a derived value. Editing happens through the
            // matching combo boxes or elsewhere.
            EnableField(txtSiteTestSetup, false);
            EnableField(txtPhantomLoadSetup, false);
            EnableField(txtKt, false);

            // set up arrays holding related controls for easy enabling/disabling
            m_customerLoadControls = new Control[] { chkCustomerLoad, cboEnergyTestMode, txtTestTime,
                                                     txtTestRevs, chkCustomerLoadDemandTest, cboDemandInterval, chkSync };
            // Each group holds its master checkbox as well. EnableGroup finds the master by
            // reference within the array, so leaving it out would leave the master untouched.
            m_phantomLoadControls = new Control[] { chkPhantomLoad, cboPhantomLoadSetup };
			m_ctControls = new Control[] { chkCt, cboCtMode, cboCtMaxBurden, chkDoubleWrap };
			m_ptControls = new Control[] { chkPt };

			///////////////////////////////////////////////
			// Static labels
			///////////////////////////////////////////////
            lblSiteTestSetup.Text = Product.Resources.Strings.TestSetup;
            lblMeterTesting.Text = Product.Resources.Strings.MeterTests;
			chkCustomerLoad.Text = Product.Resources.Strings.CustomerLoad;
			chkCustomerLoadDemandTest.Text = Product.Resources.Strings.DoDemandTest;
			// These strings have to be set before SetDemandTestOptions runs below. Otherwise the
			// time labels would get null text.
			m_demandTestTimeString = Product.Resources.Strings.DemandTestTime;
			m_testTimeString = Product.Resources.Strings.TestTime;
			m_secondsString = Product.Resources.Strings.Seconds;
			m_minutesString = Product.Resources.Strings.Minutes;
            lblTestMode.Text = Product.Resources.Strings.TestMode;
			lblMeterKt.Text = Configuration.GetKtOrImpPerKWHString();
			lblTestRevs.Text = Product.Resources.Strings.TestRevs;
			chkSync.Text = Product.Resources.Strings.SynchronizeTestToClockEndToEndTesting;
			chkPhantomLoad.Text = Product.Resources.Strings.PhantomLoad;
			lblPhantomLoadSetup.Text = Product.Resources.Strings.PhantomLoadSetup;
			lblTransformerTesting.Text = Product.Resources.Strings.TransformerTesting;
			chkCt.Text = Product.Resources.Strings.CtTest;
			lblCtMode.Text = Product.Resources.Strings.Mode;
			lblCtMaxBurden.Text = Product.Resources.Strings.MaxBurden;
			chkPt.Text = Product.Resources.Strings.PTTest;
			lblPtMode.Text = Product.Resources.Strings.ModeRatioOnly;

			///////////////////////////////////////////////
			// Default demand/energy test options
			///////////////////////////////////////////////
			SetDemandTestOptions(false);

			///////////////////////////////////////////////
			// Size checkboxes for their text
			///////////////////////////////////////////////
			CheckBox[] checkboxes = new CheckBox[] { chkCustomerLoad, chkCustomerLoadDemandTest, chkPhantomLoad, chkCt, chkPt, chkSync };
            foreach (CheckBox checkbox in checkboxes)
				Ui.Drawing.AutoSizeCheckBox(checkbox);

            // show or hide the "NOTE: This unit cannot perform Load Box tests" label
            if (DataAcquisition.CanDoLoadBoxTesting)
            {
                lblPhantomLoadWarning.Visible = false;
            }
            else
            {
                // This must follow the checkbox auto-sizing loop, because chkPhantomLoad.Right
                // depends on the checkbox's final width.
                lblPhantomLoadWarning.Left = chkPhantomLoad.Right + 10;
                Ui.Drawing.AutoSizeSingleLine(lblPhantomLoadWarning);
                lblPhantomLoadWarning.Visible = true;
            }

            // create lookup lists suitable for combo boxes
            SpecialLists.EnergyTestModeOptions.FillComboBox(cboEnergyTestMode);
		    // Demand intervals are filled by a different loader from the other combos.
		    // SelectedDemandTestMinutes still reads them through DemandIntervalOptions.
		    FastLoad.FL_DemandIntervals(cboDemandInterval);
		    SpecialLists.CtMaxBurdenOptions.FillComboBox(cboCtMaxBurden);
		    SpecialLists.TransformerTestModeOptions.FillComboBox(cboCtMode);

			///////////////////////////////////////////////
			// Figure out where to draw a box around
			// "Meter Testing" through the bottom of the
			// phantom load combo box
			///////////////////////////////////////////////
			m_groupBox1 = Ui.Drawing.CalcGroupBoxOutline(lblMeterTesting, cboPhantomLoadSetup);

            // hide unused stuff
		    if ((DataDll.TORDENIA_IsThreeSeries()) || (Configuration.MeteringType == 1))
		    {
		        cboCtMode.Visible = false;
		        lblCtMode.Visible = false;
		    }
		}

		/** LoadFormData - method to load controls with defaults/last-used values
		 *
		 * derivatives must define this method
		 *
		 * @param firstTime		<Input> true if data should be loaded from the currently selected setup settings object
									false if combo boxes already contain data and a different setup was selected
		 *
		 */
		protected virtual void LoadFormData(bool firstTime)
        {
            // derivatives must define this method.
        }

        ///////////////////////////////////////////////
        // field personality methods
        ///////////////////////////////////////////////

		/** SetFieldPersonality - set up a field to be a combobox or textbox
		 *
		 * If no new text is supplied, the existing contents are used.
		 *
		 * @access		private
		 *
		 * @param name<txt>		<Input> the sole visible edit control
		 * @param name<cbo>		<Input> the sole visible combobox control
		 * @param newText		<Input> text to use only if name<txt> is visible, or else
									null to use the current contents of name<txt>
		 *
		 */
        private void SetFieldPersonality(FieldPersonality personality, Control txt, Control cbo, string newText)
        {
            bool textVisible = (personality == FieldPersonality.AsText);
            bool comboVisible = !textVisible;
            // A null newText keeps the text box's current contents. In combo mode newText is
            // ignored and the text box keeps whatever it had.
            if (textVisible && newText != null) // only setting textbox text if we're switching to textbox mode
                txt.Text = newText;
            txt.Visible = textVisible;
            cbo.Visible = comboVisible;
        }

		/** SetServiceTypeVisibility - show or hide the Service Type setter
		 *
		 * @access		protected
		 *
		 * @param visible<Input> true to show, false to hide
		 * @param newText<Input> optional new text to place into txtServiceType
		 *
		 */
        protected void SetServiceTypeVisibility(bool visible, string newText)
        {
            if (visible)
                txtServiceType.Text = newText;
            lblServiceType.Visible = visible;
            txtServiceType.Visible = visible; // always a textbox
        }

		/** SetSiteTestSetupNamePersonality - change the name of the setup and make/show a text or combo box
		 *
		 * @access		protected
		 *
		 * @param personality<Input> what kind of text box to use
		 * @param newText<Input> optional new text to place into txtSiteTestSetup
		 *
		 */
        protected void SetSiteTestSetupNamePersonality(FieldPersonality personality, string newText)
        {
            SetFieldPersonality(personality, txtSiteTestSetup, cboSiteTestSetup, newText);
        }

		/** SetPhantomLoadSetupPersonality - change the name of the setup and make/show a text or combo box
		 *
		 * @access		protected
		 *
		 * @param personality<Input> what kind of text box to use
		 * @param newText	 <Input> optional new text to place into txtPhantomLoadSetup
		 *
		 */
        protected void SetPhantomLoadSetupPersonality(FieldPersonality personality, string newText)
        {
            SetFieldPersonality(personality, txtPhantomLoadSetup, cboPhantomLoadSetup, newText);
        }

		/** SetDemandTestOptions
		 *
		 * @access		private
		 *
		 * @param doDemand	 <Input> true to show demand test fields, false for energy test fields
		 *
		 */
		private void SetDemandTestOptions(bool doDemand)
		{
			///////////////////////////////////////////////
			// show demand fields if a demand test is selected, else
			// energy test info
			///////////////////////////////////////////////
			bool demandTestHidden = !doDemand;
			// In demand mode the interval combo replaces the seconds text box at the same bounds,
			// and the revs fields are hidden. Energy mode reverses this.
			txtTestTime.Visible = demandTestHidden;
			lblTestRevs.Visible = demandTestHidden;
			txtTestRevs.Visible = demandTestHidden;
			cboDemandInterval.Visible = doDemand;
			chkSync.Visible = doDemand;
			if (doDemand)
			{
				lblTime.Text = m_demandTestTimeString;
				lblTimeUnit.Text = m_minutesString;
			}
			else
			{
				lblTime.Text = m_testTimeString;
				lblTimeUnit.Text = m_secondsString;
			}
		}

        #region Control Enablers

		/** EnableAppropriateFields
         *
		 * derivatives must define this method
		 *
		 * @access		protected
		 *
		 * @param		none
		 *
		 */
		protected virtual void EnableAppropriateFields()
        {
            // derivatives must define this method.
        }

		/** EnableGroup
		 *
		 * Enables all controls in array group if the "master" checkbox is checked, else
		 * disables all.  Also enables or disables the master checkbox based on the 3rd param.
		 *
		 * @access		protected
		 *
		 * @param group			<Input> group / array of related controls, including master checkbox
		 * @param master		<Input> the "master" checkbox
		 * @param masterEnabled	<Input> the caller's determination of availability of test or PL type
		 *
		 */
		protected void EnableGroup(Control[] group, CheckBox master, bool masterEnabled)
        {
            // The master checkbox follows only masterEnabled. The other controls also need the
            // master to be checked. For example, masterEnabled true with master unchecked enables
            // the master and disables the rest. masterEnabled false disables everything, even if
            // the master is checked.
            bool groupShouldBeEnabled = masterEnabled && master.Checked;

            foreach (Control control in group)
                EnableField(control, ReferenceEquals(control, master) ? masterEnabled : groupShouldBeEnabled);
        }

        #endregion
        #region Event Handlers

        private void frmIntegratedSiteTestSetup_Load(object sender, EventArgs e)
        {
            // The first load reads from the currently selected setup settings object.
            LoadFormData(true);
        }

        protected bool IsDefaultSiteTestSetup()
        {
            // The match is on the displayed text against fixed literals, so renaming a default
            // setup in the list stops it from being recognised here.
            return (cboSiteTestSetup.Text == DEFAULT_1 || cboSiteTestSetup.Text == DEFAULT_2);
        }

        private void frmIntegratedSiteTestSetup_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The pen is disposed after each paint so that a GDI object is not held between
            // repaints.
            using (Pen pen = new Pen(Color.Black, 1.0f))
            {
                g.DrawRectangle(pen, m_groupBox1);
            }
        }

        #endregion

        private void cboSiteTestSetup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combos already hold data here, so derived screens reload only for the newly
            // chosen setup.
            LoadFormData(false);
        }

        private void chkStateChanged(object sender, EventArgs e)
        {
            // All four test-type checkboxes share this handler. The derived screen re-evaluates
            // every group on any change.
            EnableAppropriateFields();
        }

        private void chkCustomerLoadDemandTest_CheckStateChanged(object sender, EventArgs e)
        {
            // This toggles between the demand fields (interval in minutes, sync) and the energy
            // fields (time in seconds, revs).
            SetDemandTestOptions(chkCustomerLoadDemandTest.Checked);
        }
    }
}
