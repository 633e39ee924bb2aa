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
                result = ShowPreTestCheckThenCapture(capture, Strings.PhantomLoadTest, TestMode.PHANTOM_LOAD);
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
        /// The pre-test check, which starts the load box for the first test through the capture
        /// form, then the capture form; a pre-test check not closed with OK stops the load box and
        /// its result is returned.
        /// </summary>
        private static DialogResult ShowPreTestCheckThenCapture<T>(T capture, string title, TestMode mode)
            where T : Form, IWfgStarter
        {
            DialogResult result;
            using (PulseForm pulse = new PulseForm(title, mode, capture))
            {
                result = pulse.ShowDialog();
            }
            if (result != DialogResult.OK)
            {
                // The capture form never showed, so nothing else releases the load box.
                capture.StopWfg();
                return result;
            }
            return capture.ShowDialog();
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
    }
}
