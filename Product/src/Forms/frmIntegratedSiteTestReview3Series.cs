/*
 * Shows a review screen for a three-series integrated site test setup, reusing the editor form's
 * controls. The constructor adds Reset and Next soft keys. LoadFormData resets the edited setup
 * from the site and copies its values into the controls. Next writes the controls back into
 * Program.EditedSiteTestSetup and sets DialogResult to OK, while Reset reloads the controls from a
 * fresh reset. EnableAppropriateFields turns the CT, PT and burden groups on only when the
 * service's meter type is 'T'.
 */
using System;
using System.Windows.Forms;

using Ui;

using Utility;

using Product.LowLevel;
using Product.Resources;



namespace Product.Forms
{
    #region frmIntergratedSiteTestReview3Series

    /// <summary>
    /// Summary description for FrmIntergratedSiteTestReview.
    /// </summary>
    public class frmIntegratedSiteTestReview3Series : frmIntegratedSiteTestEditor3Series
    {
        /// <summary>
        /// Both soft keys share group 0 and use ids 1 and 2 within it.
        /// </summary>
        const int SK_REVIEW_GROUP = 0;
        const int SK_RESET = 1;
        const int SK_NEXT = 2;

        #region Constructor

        /// <summary>
		/// Constructor
		/// </summary>
		public frmIntegratedSiteTestReview3Series()
           : base(Strings.IntegratedSiteTestReview)
		{
            SoftKeyPanel sk = this.SoftKeys;
            // Reset is bound to F3 and reloads from a freshly reset setup, so any edits not yet
            // saved with Next are lost.
            sk.CreateKey(SK_REVIEW_GROUP, SK_RESET, Strings.Reset, Keys.F3, new EventHandler(skReset_Press));   
            sk.CreateKey(SK_REVIEW_GROUP, SK_NEXT, Strings.Next, Keys.F6, new EventHandler(skNext_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
        }

		#endregion

       

        /// <summary>
        /// The customer load group is always enabled, while the CT, PT and both burden groups
        /// follow whether the meter type is 'T'.
        /// </summary>
        protected override void EnableAppropriateFields()
        {
            string sitename = Program.Current.Site.OriginalSiteTestSetup.Name;
            ServiceType dut = Program.Current.ServiceType;
            bool isThreePhaseService = (dut.MeterType == 'T');

            bool hasCtPtControls = isThreePhaseService;

            EnableGroup(m_ctBurdenControls, chkCTBurden, hasCtPtControls);
            EnableGroup(m_ptBurdenControls, chkPTBurden, hasCtPtControls);

            EnableGroup(m_customerLoadControls, chkCustomerLoad, true);
            EnableGroup(m_ctControls, chkCt, hasCtPtControls);
            chkDoubleWrap.Visible = hasCtPtControls;

            // Clearing both boxes for a non-'T' meter means skNext_Press records HasCTTest and
            // HasPTTest as false instead of keeping stale hidden values.
            if (!isThreePhaseService) chkCt.Checked = chkPt.Checked = false;
            
            EnableGroup(m_ptControls, chkPt, isThreePhaseService);
        }

      


        #region LoadFormData

        protected override void LoadFormData(bool firstTime) {
            // The edited setup is reset before it is read, so the form always starts from the
            // reset values rather than from earlier edits.
            Program.Current.Site.ResetEditedSiteTestSetup();

            SiteInfo site = Program.Current.Site;
            SiteTestSetupInfo setup = Program.EditedSiteTestSetup;

            // If the setup is not valid, every control keeps whatever value it already had.
            if (setup.IsValid) { // should always be true
                if (site.ServiceType != null) {
                    SetServiceTypeVisibility( true, site.ServiceType.Description );
                }
                else {

                    SetServiceTypeVisibility( false, null );
                }

                SetSiteTestSetupNamePersonality(FieldPersonality.AsText, setup.Name);
                chkCustomerLoad.Checked = setup.HasCustomerLoadTest;
                SelectedEnergyTestMode = setup.EnergyTestMode;
                // Kt is read from the site rather than the setup, and skNext_Press does not write
                // it back.
                txtKt.Text =  Configuration.ConvertKtToImpPerKWH_DISPLAYSTRING_IfNeeded(Program.Current.Site.Kt);
                txtTestTime.Text = setup.TestSeconds.ToString();
                txtTestRevs.Text = setup.TestRevs.ToString();
              
                chkCustomerLoadDemandTest.Checked = setup.DoCustomerLoadWithDemand;
                 FastLoad.SetSelection(cboDemandInterval,setup.DemandTestMinutes.ToString());

                chkSync.Checked = setup.SyncDemandToRealTime;

                PhantomLoadSetupInfo phantom;
                
                if (site.PhantomLoadSetup != null ) {
                    phantom = site.PhantomLoadSetup;
                    if ( phantom != null) {
                        string phantomName = phantom.Name;
                    }
                }

                chkRegister.Checked = setup.HasRegisterTest;
                chkCt.Checked = setup.HasCTTest;
                chkPt.Checked = setup.HasPTTest;
                chkCTBurden.Checked = setup.HasCTBurdenMeasure;
                chkPTBurden.Checked = setup.HasPTBurdenMeasure;
            }
        }


        #endregion LoadFormData

        private void skNext_Press(object sender, System.EventArgs e) {

            SiteTestSetupInfo tcp = Program.EditedSiteTestSetup;
            // The second argument is the default handed to ToInt16: 15 here, 2 for test revs and 0
            // for test seconds.
            tcp.DemandTestMinutes = ConvertString.ToInt16(cboDemandInterval.Text, 15);
            tcp.DoCustomerLoadWithDemand = chkCustomerLoadDemandTest.Checked;
            tcp.HasCTTest = chkCt.Checked;
            tcp.HasCustomerLoadTest = chkCustomerLoad.Checked;
            tcp.HasPTTest = chkPt.Checked;
            tcp.HasRegisterTest = chkRegister.Checked;
            tcp.HasCTBurdenMeasure = chkCTBurden.Checked;
            tcp.HasPTBurdenMeasure = chkPTBurden.Checked;

            // Probe wraps and MaxCtBurden are written only when the CT test is checked: double
            // wrap gives 2 wraps, otherwise 1. When the box is unchecked, the earlier values stay
            // in the setup.
            if (chkCt.Checked) {
                tcp.MaxCtBurden = 0f;
                if (chkDoubleWrap.Checked) {
                    tcp.NumOfCtProbeWraps = 2;
                }
                else {
                    tcp.NumOfCtProbeWraps = 1;
                }
            }

            tcp.SyncDemandToRealTime = chkSync.Checked;
            tcp.EnergyTestMode = SelectedEnergyTestMode;
            tcp.TestRevs = ConvertString.ToInt16(txtTestRevs.Text, 2);

            tcp.TestSeconds = ConvertString.ToInt16(txtTestTime.Text, 0);
         
            // DialogResult is set only after every field has been copied into the edited setup.
            DialogResult = DialogResult.OK;
        }

        private void skReset_Press(object sender, System.EventArgs e) {
            // Passing false tells LoadFormData this is not the first load.
            LoadFormData(false);
        }
    }

    #endregion
}
