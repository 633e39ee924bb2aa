using System.Windows.Forms;
using Product.Forms;
using Product.Resources;

namespace Product
{
    /// <summary>
    /// The meter tests: phantom load (test meter), customer load and multiple meter. Each test
    /// starts from cleared test data, so the registration uses the Kt of the component under test
    /// or, without one, of the site (TestData.Clear).
    /// </summary>
    public static partial class TestAutomation
    {
        /// <summary>
        /// Phantom load test of the meter with the tests of the given setup. The pre-test check
        /// starts the load box for the first test through the capture form; the capture then runs
        /// and saves every test, and the saved results are shown once more from the database.
        /// </summary>
        public static DialogResult RunMeterTest(DatabaseKey phantomLoadSetupKey, bool lastInSequence)
        {
            DialogResult result;
            DatabaseKey testGroupKey;
            Program.TestData.Clear(Program.EditedSiteTestSetup);
            // The capture drives the load box through the program's session, as the other load
            // box forms do, opening one when none is open yet.
            if (Program.WfgSession == null)
            {
                Program.WfgSession = new WfgSession();
            }
            using (CapturePhantomLoad capture = new CapturePhantomLoad(phantomLoadSetupKey, lastInSequence))
            {
                using (PulseForm pulse = new PulseForm(Strings.PhantomLoadTest, TestMode.PHANTOM_LOAD, capture))
                {
                    result = pulse.ShowDialog();
                }
                if (result != DialogResult.OK)
                {
                    // The capture form never showed, so nothing else releases the load box.
                    capture.StopWfg();
                    return result;
                }
                result = capture.ShowDialog();
                testGroupKey = capture.TestGroupKey;
            }
            if (result == DialogResult.OK)
            {
                using (DisplayPhantomLoad display = new DisplayPhantomLoad(phantomLoadSetupKey, testGroupKey))
                {
                    display.ShowDialog();
                }
            }
            return result;
        }

        /// <summary>
        /// Customer load test with the setup in Program.EditedSiteTestSetup: the pre-test check,
        /// then the capture, which saves the result when closed with OK. Restart (Retry) runs both
        /// again.
        /// </summary>
        public static DialogResult RunCustomerLoadTest(bool lastInSequence)
        {
            DialogResult result;
            do
            {
                Program.TestData.Clear(Program.EditedSiteTestSetup);
                using (PulseForm pulse = new PulseForm(Strings.CustomerLoadTest, TestMode.CUSTOMER_LOAD, null))
                {
                    result = pulse.ShowDialog();
                }
                if (result != DialogResult.OK)
                {
                    return result;
                }
                using (CaptureCustomerLoad capture = new CaptureCustomerLoad(lastInSequence))
                {
                    result = capture.ShowDialog();
                }
            }
            while (result == DialogResult.Retry);
            return result;
        }

        /// <summary>
        /// Multiple meter test: frmMultipleMeter has made the first chosen site current and set
        /// the customer load test (revs, seconds, no demand, no internal pulser), which runs here.
        /// </summary>
        public static DialogResult RunMultipleMeterTest(bool lastInSequence)
        {
            return RunCustomerLoadTest(lastInSequence);
        }
    }
}
