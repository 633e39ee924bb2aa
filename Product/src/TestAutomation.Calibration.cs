using System.Windows.Forms;
using Product.Forms;
using Product.Resources;

namespace Product
{
    /// <summary>
    /// The calibration check of the analyzer against a standard (MnuCalibration).
    /// </summary>
    public static partial class TestAutomation
    {
        /// <summary>
        /// Calibration check with the setup chosen in SetupSingleCalCheck: its energy mode and test
        /// time go into the edited test setup and its standard Kt into the test data. With the
        /// load box, the pre-test check starts the first test of the chosen test file and the
        /// capture runs them all; without it, the single check runs until it is not restarted.
        /// Cancel sends the menu back to the setup.
        /// </summary>
        public static DialogResult RunSingleCalibrationCheckTest(SetupSingleCalCheck.SingleCalCheckConfig config)
        {
            DialogResult result;
            SiteTestSetupInfo setup = Program.EditedSiteTestSetup;
            setup.EnergyTestMode = config.EnergyTestMode;
            setup.TestSeconds = (short)config.TestSeconds;
            setup.UsingWFG = config.useWFG;

            if (config.useWFG)
            {
                Program.TestData.Clear(setup, config.Kt);
                using (CapturePhantomCalCheck capture = new CapturePhantomCalCheck(config))
                {
                    return ShowPreTestCheckThenCapture(capture, Strings.CalibrationCheck, TestMode.CALIBRATION_CHECK);
                }
            }

            do
            {
                Program.TestData.Clear(setup, config.Kt);
                using (CaptureSingleCalCheck capture = new CaptureSingleCalCheck(true))
                {
                    result = capture.ShowDialog();
                }
            }
            while (result == DialogResult.Retry);
            return result;
        }
    }
}
