/*
 * Builds the calibration verification menu and runs the chosen single calibration check. The
 * constructor adds items only when the platform checks allow them. Each handler shows a setup
 * dialog and, on OK, runs the check with the program site cleared and a calibration service type
 * set, then restores the site. The handler repeats this while the test returns Cancel, and closes
 * the menu once the loop ends.
 */
using Ui;
using Resources = Product.Resources;
using Product.LowLevel;

namespace Product
{
    /// <summary>
    /// Calibration menu. The manual check is offered only when TORDENIA_IsFourSeries is false, and the
    /// load box check only when CanDoLoadBoxTesting is true.
    /// </summary>
    public class MnuCalibration : Ui.Menu
    {
        #region Constructor
        /// <summary>
        /// Either item can be left out, so the menu may hold zero, one or two items depending on
        /// the two checks.
        /// </summary>
        public MnuCalibration()
            : base(Resources.Strings.CalibrationVerification)
        {
            if (!DataDll.TORDENIA_IsFourSeries())
            {
                this.AddItem(Resources.Strings.ManualCalibrationCheck, null, null,
                    SingleCalibrationCheck_Choose);
            }
            if (DataAcquisition.CanDoLoadBoxTesting)
            {
                this.AddItem
                    (Resources.Strings.AutoCalibrationCheckLoadBox,
                      null, null, LoadBoxCalibrationCheck_Choose);
            }
        }
        #endregion

        #region Events
        private void SingleCalibrationCheck_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            Forms.SetupSingleCalCheck.SingleCalCheckConfig
                singleCalCheckConfig = null;
            System.Windows.Forms.DialogResult result =
                System.Windows.Forms.DialogResult.Cancel;
            // Starting at Cancel makes the dialog show at least once; a test run that returns
            // Cancel sends the user back to setup.
            while (result == System.Windows.Forms.DialogResult.Cancel)
            {
                // The form gets false here, while the load box handler passes true; otherwise the
                // two handlers share the same dialog flow.
                using (Forms.SetupSingleCalCheck singleCalCheckSetupForm =
                    new Forms.SetupSingleCalCheck(false))
                {
                    result = singleCalCheckSetupForm.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        // Config is read inside the using block, before the form is disposed.
                        singleCalCheckConfig = singleCalCheckSetupForm.Config;
                    }
                    else
                    {
                        singleCalCheckConfig = null;
                    }
                }

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The site is saved, set to null for the duration of the test, and put back
                    // afterwards.
                    SiteInfo origSite = Program.Current.Site;
                    Program.Current.Site = null;
                    Program.Current.TemporaryServiceType = ServiceType.DefaultForCalibration;
                    result = TestAutomation.RunSingleCalibrationCheckTest(
                        singleCalCheckConfig);
                    Program.Current.Site = origSite;
                }
                else
                {
                    // Any dialog result other than OK closes the menu and ends the handler.
                    CloseMenu();
                    return;
                }
            }
            // Reached once a test run returns something other than Cancel.
            CloseMenu();
        }

        private void LoadBoxCalibrationCheck_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            Forms.SetupSingleCalCheck.SingleCalCheckConfig singleCalCheckConfig =
                null;

            System.Windows.Forms.DialogResult result =
                System.Windows.Forms.DialogResult.Cancel;
            while (result == System.Windows.Forms.DialogResult.Cancel)
            {
                using (Forms.SetupSingleCalCheck singleCalCheckSetupForm =
                    new Forms.SetupSingleCalCheck(true))
                {
                    result = singleCalCheckSetupForm.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        singleCalCheckConfig = singleCalCheckSetupForm.Config;
                    }
                    else
                    {
                        singleCalCheckConfig = null;
                    }
                }

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // On four-series hardware the ZIF socket must be prepared first; if
                    // ZifSocketOpen reports true or ApplyZifSocket fails, the handler returns
                    // without running the test or closing the menu.
                    if (DataDll.TORDENIA_IsFourSeries())
                    {
                        if (ZifSocket.ZifSocketOpen())
                            return;
                        else
                        {
                            if (!ZifSocket.ApplyZifSocket("9", null, null, false))
                                return;
                        }
                    }

                    SiteInfo origSite = Program.Current.Site;
                    Program.Current.Site = null;
                    Program.Current.TemporaryServiceType = ServiceType.DefaultForCalibration;
                    result = TestAutomation.RunSingleCalibrationCheckTest(
                        singleCalCheckConfig);
                    Program.Current.Site = origSite;

                    // The socket is cleared after each run on four-series hardware, so a repeated
                    // loop pass applies it again.
                    if (DataDll.TORDENIA_IsFourSeries())
                    {
                        ZifSocket.ClearZifSocket();
                    }
                }
                else
                {
                    CloseMenu();
                    return;
                }
            }
            CloseMenu();
        }
        
         private void SeriesParallel_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
        {
            // Shows the series or parallel check form modally and disposes it on close;
            // ThreePhase_Choose does the same with the three-phase type.
            using (Forms.frmSeriesParallelCalibrationCheck scf = 
                new Forms.frmSeriesParallelCalibrationCheck
                    (Forms.frmSeriesParallelCalibrationCheck.CalibrationType.SERIES_OR_PARALLEL))
            {
                scf.ShowDialog();
            }
        }
         private void ThreePhase_Choose(object sender, Ui.Menu.MenuItemEventArgs e)
         {
             using (Forms.frmSeriesParallelCalibrationCheck scf =
                 new Forms.frmSeriesParallelCalibrationCheck
                     (Forms.frmSeriesParallelCalibrationCheck.CalibrationType.THREE_PHASE))
             {
                 scf.ShowDialog();
             }
         }
     
        #endregion
    }
}
