/*
 * Lets the user set up a CT test: it shows the site's service type and one phase's CT nameplate
 * data, and collects the test mode, maximum burden and probe wrap count. The constructor localizes
 * labels, decides whether the burden combo is shown, adds a soft key for each phase whose CT the
 * service type defines, and fills both combos, which runs probe detection. Load then picks the
 * starting mode and burden and shows phase A. The phase keys call SelectPhase, Rescan rebuilds the
 * mode list, and Start writes the choices into Program.EditedSiteTestSetup and returns
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ui;
using Utility;
using static Product.TestConst;
using static Product.Program;
using Product.LowLevel;
using Product.Resources;

namespace Product.Forms
{
    public partial class frmCtTesting : Ui.FullScreenForm
    {

        #region Constructors

        /// <summary>
        /// The base form gets the localized title and the small-screen flag from DataDll, so layout
        /// is settled before InitializeComponent builds the controls.
        /// </summary>
        public frmCtTesting()
            : base(Product.Resources.Strings.CtTesting, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
        {
            InitializeComponent();

            // Registers the four nameplate fields with the base form's NumericOnlyTextBoxes list.
            this.NumericOnlyTextBoxes = new Control[] {
                this.txtRatingFactor, this.txtAccuracyClass, this.txtBurdenClass, this.txtNameplateRatio };
            lblFormTitle.Text = Resources.Strings.CtTestSetup;

            lblServiceType.Text = Resources.Strings.ServiceType;
            lblCtMode.Text = Resources.Strings.CtMode;
            lblMaximumBurden.Text = Resources.Strings.MaximumBurden;
            lblTransformerSpecs.Text = Resources.Strings.TransformerSpecsForPhase;
            lblManufacturer.Text = Resources.Strings.Manufacturer;
            lblModel.Text = Resources.Strings.Model;
            lblCatNum.Text = Resources.Strings.CatalogNo;
            lblRatingFactor.Text = Resources.Strings.RatingFactor;
            lblAccClass.Text = Resources.Strings.AccuracyClass;
            lblBurdenClass.Text = Resources.Strings.BurdenClass;
            lblNPR.Text = Resources.Strings.NameplateRatio;
            // The ratio suffix label matches how SelectPhase scales the nameplate ratio: with a
            // divisor of 1 the ratio is shown per 1, otherwise per 5.
            if (Configuration.NameplateRatioDivisor == 1)
            {
                lblRatioToFive.Text = string.Format(Resources.Strings.FormatRatio, "", 1);
            }
            else
            {
                lblRatioToFive.Text = string.Format(Resources.Strings.FormatRatio, "", 5);
            }
            // The SelectedIndexChanged handler also sets this combo's visibility, so a later
            // test-mode selection can override what is set here.
            if (Configuration.MeteringType == MeteringType.FourWire ||
                LowLevel.DataDll.TORDENIA_IsThreeSeries())//G3Rev2.00 supports 3 wire user selectable burden and four-wire ONLY
            {
                this.cboMaxBurden.Visible = false;
            }
            else
            {
                this.cboMaxBurden.Visible = true;
            }
            lblSerialNo.Text = Resources.Strings.SerialNo;

            // Greek capital phi, used as a prefix on each phase soft-key legend.
            char phi = '\u03a6';
            SoftKeyPanel skp = this.SoftKeys;
            Context context = Program.Current;
            SiteInfo site = context.Site;
            ServiceType serviceType = context.ServiceType;
            CtInfo[] ctinfo = site.CT ;
            // A phase key is created only when the service type defines that phase's CT, so
            // site.CT must have at least three entries.
            if (serviceType.HasDefinedCt(ctinfo[0]))
            {
                skp.CreateKey(0, SK_PHASE_A, string.Format("{0} {1}", phi, Product.Resources.Strings.PhaseASymbol), Keys.F2, this.skPhaseA_Press);
            }
            if (serviceType.HasDefinedCt(ctinfo[1]))
            {
                skp.CreateKey(0, SK_PHASE_B, string.Format("{0} {1}", phi, Product.Resources.Strings.PhaseBSymbol), Keys.F3, this.skPhaseB_Press);
            }
            if (serviceType.HasDefinedCt(ctinfo[2]))
            {
                skp.CreateKey(0, SK_PHASE_C, string.Format("{0} {1}", phi, Product.Resources.Strings.PhaseCSymbol), Keys.F4, this.skPhaseC_Press);
            }
            // Rescan and Start are always created, whatever CTs are defined.
            skp.CreateKey(0, SK_RESCAN, Product.Resources.Strings.Rescan, Keys.F5, this.skRescan_Press);
            skp.CreateKey(0, SK_START, Product.Resources.Strings.StartTest, Keys.F6, this.skStart_Press, Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS );

            // Filling the test-mode list calls DetectProbes, so the modes offered reflect the
            // probes found when the form is built.
            FillBurdenOptionsComboBox();
            FillTestModeOptionsComboBox();

            // These assignments override the earlier ones. lblCatNum ends up with the abbreviated
            // catalog text, and the check box gets its text only here.
            lblFormTitle.Text = Product.Resources.Strings.CtTestSetup;
            lblCtMode.Text = Product.Resources.Strings.CtMode;
            lblMaximumBurden.Text = Product.Resources.Strings.MaximumBurden;
            lblTransformerSpecs.Text = Product.Resources.Strings.TransformerSpecsForPhase;
            lblManufacturer.Text = Product.Resources.Strings.Manufacturer;
            lblModel.Text = Product.Resources.Strings.Model;
            lblCatNum.Text = Product.Resources.Strings.CatalogNumberAbbrev;
            lblRatingFactor.Text = Product.Resources.Strings.RatingFactor;
            lblAccClass.Text = Product.Resources.Strings.AccuracyClass;
            lblBurdenClass.Text = Product.Resources.Strings.BurdenClass;
            lblNPR.Text = Product.Resources.Strings.NameplateRatio;
            lblSerialNo.Text = Product.Resources.Strings.SerialNo;
            lblServiceType.Text = Product.Resources.Strings.ServiceType;
            chkDoubleWrap.Text = Product.Resources.Strings.DoubleWrap;
        }

        #endregion //Constructors

        #region Methods

        //**********************************************************************************
        private void frmCtTesting_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, once the test-mode combo has entries, so the setters
            // below can find their values in it.
            Product.Context context = Product.Program.Current;
            SiteInfo site = context.Site;

            // Falls back to the Unknown string when the service type is null or its description is
            // empty.
            this.txtServiceType.Text = (site.ServiceType != null && !String.IsNullOrEmpty(site.ServiceType.Description)) ?
                site.ServiceType.Description : Strings.Unknown;

            // The site's original test setup takes priority; the edited setup is the fallback, and
            // it may also be null.
            SiteTestSetupInfo sts = site.OriginalSiteTestSetup;
            if (sts == null)
            {
                sts = Program.EditedSiteTestSetup;
            }

            // These configurations force ratio-only testing with zero burden and lock the mode
            // combo.
            if (Configuration.MeteringType == MeteringType.FourWire ||
                LowLevel.DataDll.TORDENIA_IsThreeSeries()) //G3Rev2.00 supports 3 wire user selectable burden and four-wire ONLY
            {
                this.SelectedCtTestMode = TestConst.TransformerTestMode.RatioOnly;
                this.SelectedMaxBurden = 0.0F;
                this.cboTestMode.Enabled = false;
            }
            else
            {
                if (sts != null)
                {
                    this.SelectedCtTestMode = sts.CtTestMode;
                    this.SelectedMaxBurden = sts.MaxCtBurden;
                }
                else
                {
                    this.SelectedCtTestMode = TestConst.TransformerTestMode.BurdenPlusRatio;
                    this.SelectedMaxBurden = 0.5F;  //50VA is a suggested default for between 10A and 150A.  In the absence of customer and company standards, it is a good middle-of-the-road choice.
                }
            }
            // Phase A is shown first even if it has no defined CT; SelectPhase then leaves the
            // fields as they are.
            SelectPhase('A');
 
        }

        //**********************************************************************************
        private void FillBurdenOptionsComboBox()
        {
            Product.SpecialLists.CtMaxBurdenOptions.FillComboBox(this.cboMaxBurden);
        }

        //**********************************************************************************
        private void FillTestModeOptionsComboBox()
        {
            ServiceType serviceType = Product.Program.Current.ServiceType;

            // Probe detection must come before CanDoBurdenTesting is read below.
            serviceType.DetectProbes(true);   // True means that the tests will be reported that the PT can perform

            // The current index is kept so a rescan can restore the selection. On the first fill
            // it is -1.
            int indOrigMode = this.cboTestMode.SelectedIndex;

            StringAndValueList<int> tmList = new StringAndValueList<int>();
            tmList.Add(Product.Resources.Strings.RatioOnly, (int)TestConst.TransformerTestMode.RatioOnly);

            if (serviceType.CanDoBurdenTesting)
            {
                tmList.Add(Product.Resources.Strings.BurdenPlusRatio, (int)TestConst.TransformerTestMode.BurdenPlusRatio);
                tmList.Add(Product.Resources.Strings.BurdenOnly, (int)TestConst.TransformerTestMode.BurdenOnly);
            }
            tmList.ConnectTo(this.cboTestMode);

            // Clamps the old index into the new list. Example: BurdenOnly was at index 2, and
            // after a rescan burden testing is unavailable, so the list has one entry and Min(2,
            // 0) = 0 selects RatioOnly. A first fill clamps -1 up to 0.
            this.cboTestMode.SelectedIndex = Math.Max(
                0,
                Math.Min(
                    indOrigMode,
                    tmList.Entries.GetLength(0) - 1)
            );
        }

        //**********************************************************************************
        private TransformerTestMode SelectedCtTestMode
        {
            get 
            {
                // The 0 is passed to GetSelectedValue as the fallback value.
                return (TransformerTestMode)SpecialLists.TransformerTestModeOptions.GetSelectedValue(this.cboTestMode, 0);
            }
            set 
            {
                SpecialLists.TransformerTestModeOptions.SetSelectedValue(this.cboTestMode, (int)value);
            }
        }

        //**********************************************************************************
        private float SelectedMaxBurden
        {
            get 
            { 
                // For these configurations the combo is ignored and no burden is reported.
                // Otherwise the selected value is used, with 1.0F passed as the fallback.
                if (Configuration.MeteringType == MeteringType.FourWire ||
                    LowLevel.DataDll.TORDENIA_IsThreeSeries())//G3Rev2.00 supports 3 wire user selectable burden and four-wire ONLY
                { return 0.0F; }
                return SpecialLists.CtMaxBurdenOptions.GetSelectedValue(cboMaxBurden, 1.0F); 
            }
            // The setter writes to the combo even while it is hidden.
            set { SpecialLists.CtMaxBurdenOptions.SetSelectedValue(this.cboMaxBurden, value); }
        }

        //**********************************************************************************
        private void SelectPhase(
            char            /* in  */ which
        )
        {
            // Any letter other than A, B or C (after upper-casing) keeps index 0 and leaves lbl
            // unchanged.
            int ind = 0;
            which = Char.ToUpper(which);
            
            switch (which)
            {
                case 'A' :
                    ind = 0;
                    this.lbl = Strings.PhaseASymbol;
                    break;
                case 'B' :
                    ind = 1;
                    this.lbl = Strings.PhaseBSymbol;
                    break;
                case 'C' :
                    ind = 2;
                    this.lbl = Strings.PhaseCSymbol;
                    break;
            }

            SiteInfo site = Product.Program.Current.Site;
            CtInfo[] ctinfo = site.CT;
            // Fields are filled only when a manufacturer is recorded. Otherwise the text boxes and
            // the phase label keep whatever they showed before.
            if (ctinfo[ind].Manufacturer != "")
            {
                this.txtManufacturer.Text = ctinfo[ind].Manufacturer;
                this.txtModel.Text = ctinfo[ind].Model;
                this.txtCatalogNo.Text = ctinfo[ind].CatalogNumber;
                this.txtSerialNo.Text = ctinfo[ind].SerialNo;
                this.txtAccuracyClass.Text = ctinfo[ind].AccuracyClass.Name;
                this.txtBurdenClass.Text = ctinfo[ind].BurdenClass.ToString();
                this.txtRatingFactor.Text = ctinfo[ind].RatingFactor.ToString();
                float nameplateRatio = ctinfo[ind].NameplateRatio;
                if (Configuration.NameplateRatioDivisor == 1)
                {
                
                    // Converts a per-5 ratio to per-1 to match the ":1" suffix. Example: 400
                    // becomes 80, so 400:5 is displayed as 80:1.
                    nameplateRatio = nameplateRatio / 5;
                }
                this.txtNameplateRatio.Text = nameplateRatio.ToString();

                this.lblTransformerPhase.Text = lbl;
            }
        }

        //Events
        private void skPhaseA_Press(object sender, EventArgs e)
        {
            SelectPhase('A');
        }
        //**********************************************************************************
        private void skPhaseB_Press(object sender, EventArgs e)
        {
            SelectPhase('B');
        }
        //**********************************************************************************
        private void skPhaseC_Press(object sender, EventArgs e)
        {
            SelectPhase('C');
        }

        //**********************************************************************************
        private void skRescan_Press(object sender, EventArgs e)
        {
            // Re-runs probe detection and rebuilds the mode list, keeping the selected index where
            // it still fits.
            FillTestModeOptionsComboBox();
        }

        //**********************************************************************************
        private void skStart_Press(object sender, EventArgs e)
        {
            // Changes go to the shared edited setup object, which the caller reads once
            // DialogResult is OK.
            SiteTestSetupInfo editedSiteTestSetup = Program.EditedSiteTestSetup;
            editedSiteTestSetup.UsingWFG = false;
            editedSiteTestSetup.CtTestMode = this.SelectedCtTestMode;
            float maxburden;
            // Ratio-only tests store zero burden, whatever the hidden combo holds.
            if (this.SelectedCtTestMode == TransformerTestMode.RatioOnly)
            {
                maxburden = 0.0F;
            }
            else
            {
                maxburden = this.SelectedMaxBurden;
            }
            editedSiteTestSetup.MaxCtBurden = maxburden;
            // A checked Double Wrap means two wraps of the field CT probe; the bench-top probe
            // wrap count is always set to 1.
            if (this.chkDoubleWrap.Checked)
            {
                editedSiteTestSetup.NumOfCtProbeWraps = 2;
            }
            else
            {
                editedSiteTestSetup.NumOfCtProbeWraps = 1;
            }
            editedSiteTestSetup.NumOfBenchTopCtProbeWraps = 1;
            // Setting DialogResult ends a modal ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        //**********************************************************************************
        private void cboTestMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The burden label and combo are hidden whenever ratio-only is selected and shown for
            // the burden modes.
            bool ratioOnly = (this.SelectedCtTestMode == TransformerTestMode.RatioOnly);
            this.lblMaximumBurden.Visible = !ratioOnly;
            this.cboMaxBurden.Visible = !ratioOnly;
        }

        #endregion //Methods

        #region Member Vars

        /// <summary>
        /// Soft-key identifiers passed to CreateKey.
        /// </summary>
        private const int SK_RESCAN  = 1;
        private const int SK_PHASE_A = 2;
        private const int SK_PHASE_B = 3;
        private const int SK_PHASE_C = 4;
        private const int SK_START   = 6;
        /// <summary>
        /// Checked by Dispose in the designer part so that cleanup runs only once.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// The phase symbol last picked by SelectPhase, copied into lblTransformerPhase when that
        /// phase has CT data.
        /// </summary>
        string lbl;

        #endregion //Member Vars

    } // End class frmCtTesting
}
