/*
 * Builds the transformer testing menu for the current site and service type, and runs the test the
 * user picks. The constructor reads Program.Current's Site and ServiceType. It adds CT and PT
 * entries only when the site is valid and has a test setup, with further limits from the
 * transformer counts and the DataDll model checks. Each handler that the constructor wires up
 * shows a setup dialog and then runs the matching TestAutomation routine. When that routine
 * returns Cancel, the setup dialog is shown again; cancelling the dialog, or any other result from
 * the routine, closes the menu. IsEmpty uses its own rule and looks only at the meter type and the
 * CT count.
 */
using System.Windows.Forms;
using Product.Forms;
using Product.LowLevel;
using Product.Resources;
using WinApi;

namespace Product
{
    public class MnuTransformerTesting : Ui.Menu
    {
        /// <summary>
        /// True unless the meter type is 'T' and CtCount is nonzero. For example, MeterType 'T'
        /// with CtCount 3 sums to 3, so the result is false. Any other meter type leaves the sum at
        /// 0, so the result is true whatever the counts are. PtCount is never consulted.
        /// </summary>
        public static bool IsEmpty
        {
            get
            {
                ServiceType serviceType = Program.Current.ServiceType;
                int emptyCheck = 0;
                if (serviceType.MeterType == 'T')
                {
                    emptyCheck += serviceType.CtCount;
                }

                return emptyCheck == 0;
            }
        }

        public MnuTransformerTesting()
            : base(Strings.TransformerTesting)
        {
            SiteInfo site = Program.Current.Site;
            bool isValid = site.IsValid;
            // HasTestSetup is read only when IsValid is true, so an invalid site never has its
            // test setup queried.
            bool hasTestSetup = (isValid && site.HasTestSetup);

            if (isValid)
            {
                // only add the CT menu items if this site supports CT testing at the customer's load.
                if (hasTestSetup)
                {
                    ServiceType serviceType = Program.Current.ServiceType;
                    // The CT customer-load entry, and the CT burden entry that depends on it,
                    // appear only when the service has at least one CT.
                    bool flagCtTestingMenu = (serviceType.CtCount > 0);
        
                    if (flagCtTestingMenu)
                    {
                        AddItem(Strings.CTTestingCustomerLoad, null, null, CtCustomerLoadTest_Choose);
                        if (DataDll.TORDENIA_IsThreeSeries())
                        {
                            AddItem(Strings.CTBurdenMeasurement, null, null, CtBurdenMeasurement_Choose);
                        }
                    }

                    // The boost load-box entry depends on the test setup and the DataDll checks
                    // but not on CtCount, so it can appear for a service with no CTs. It is also
                    // mutually exclusive with the CT burden entry, since one requires
                    // TORDENIA_IsThreeSeries and the other its negation.
                    if (DataAcquisition.CanDoLoadBoxTesting && !DataDll.TORDENIA_IsThreeSeries())
                    {
                        AddItem(Strings.CTBoostTestingLoadBox, null, null, CtBoostLoadBoxTest_Choose);
                    }
                }
            }

            if (isValid)
            {
                // only add the PT menu items if this site supports PT testing at the customer's load
                if (hasTestSetup && DataDll.TORDENIA_HasPtTesting() && !DataDll.TORDENIA_Is3301())
                {
                    ServiceType serviceType = Program.Current.ServiceType;
                    // As on the CT side, both PT entries need at least one PT in the service type.
                    bool flagPtTestingMenu = (serviceType.PtCount > 0);

                    if (flagPtTestingMenu)
                    {
                        AddItem(Strings.PTTestingCustomerLoad, null, null, PtTest_Choose);
                        if (DataDll.TORDENIA_Is3302())
                        {
                            AddItem(Strings.PTBurdenMeasurement, null, null, PtBurdenMeasurement_Choose);
                        }
                    }
                }
            }
        }

        void CtBurdenMeasurement_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            TestAutomation.RunBurdenMeasurement(Forms.CaptureBurdenMeasurement.MeasurementType.MEASURE_CT, true);
            CloseMenu();
        }

        void PtBurdenMeasurement_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            TestAutomation.RunBurdenMeasurement(Forms.CaptureBurdenMeasurement.MeasurementType.MEASURE_PT, true);
            CloseMenu();
        }

        void CtCustomerLoadTest_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            DialogResult rslt = DialogResult.Cancel;
            // The loop runs while the last result is Cancel. The first pass starts at Cancel. If
            // RunCtTest returns Cancel, the user goes back to a newly created setup form. OK or
            // any other result from the test ends the loop and closes the menu below.
            while (rslt == DialogResult.Cancel)
            {
                // A new setup form is created and disposed on every pass, unlike the boost
                // handler, which keeps one form for all of its passes.
                using (frmCtTesting config = new frmCtTesting())
                {
                    rslt = config.ShowDialog();
                }

                if (rslt == DialogResult.OK)
                {
                    // The test's own result replaces the dialog's, so that result alone decides
                    // whether the setup form is shown again.
                    rslt = TestAutomation.RunCtTest(true);
                }
                else
                {
                    // cancel out of the test automation completely
                    CloseMenu();
                    return;
                }
            }

            CloseMenu();
        }

        void CtBoostLoadBoxTest_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            DialogResult rslt = DialogResult.Cancel;
            // One form instance serves every pass and is handed to RunLoadBoostCtTest. The values
            // entered before a retry are therefore still on the form when it is shown again.
            using (frmCtBoostTesting config = new frmCtBoostTesting())
            {
                while (rslt == DialogResult.Cancel)
                {
                    rslt = config.ShowDialog();
                
                    if (rslt == DialogResult.OK)
                    {
                        rslt = TestAutomation.RunLoadBoostCtTest(config, true);
                    }
                    else
                    {
                        // cancel out of the test automation completely
                        CloseMenu();
                        return; 
                    }
                }
            }

            CloseMenu();
        }

        /// <summary>
        /// Shows the bench-top CT setup modally, ignores its result and closes the menu.
        /// </summary>
        private void CtLoadBoxTest_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            using (SetUpBenchTopCtTest config = new SetUpBenchTopCtTest())
            {
                config.ShowDialog();
            }

            CloseMenu();
        }

        /// <summary>
        /// Follows the same retry pattern as CtCustomerLoadTest_Choose, using frmPtTesting and
        /// RunPtTest. A Cancel from the test reopens a new setup form, and cancelling the form
        /// closes the menu.
        /// </summary>
        private void PtTest_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            DialogResult rslt = DialogResult.Cancel;
            while (rslt == DialogResult.Cancel)
            {
                using (frmPtTesting config = new frmPtTesting())
                {
                    rslt = config.ShowDialog();
                }

                if (rslt == DialogResult.OK)
                {
                    rslt = TestAutomation.RunPtTest(true);
                }
                else
                {
                    // cancel out of the test automation completely
                    CloseMenu();
                    return;
                }
            }

            CloseMenu();
        }
    }
}
