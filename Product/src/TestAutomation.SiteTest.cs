using System.Collections.Generic;
using System.Windows.Forms;
using Product.Forms;

namespace Product
{
    /// <summary>
    /// The integrated site test: the parts chosen in the site's test setup, one after the other.
    /// </summary>
    public static partial class TestAutomation
    {
        private delegate DialogResult SiteTestPart(bool lastInSequence);

        /// <summary>
        /// Runs each part that Program.EditedSiteTestSetup has: the CT and PT burden
        /// measurements, the CT and PT tests, the phantom load test and the customer load test.
        /// Only the last part runs as the last in the sequence; a part not closed with OK ends the
        /// sequence and its result is returned.
        /// </summary>
        public static DialogResult RunIntegratedSiteTest()
        {
            SiteTestSetupInfo setup = Program.EditedSiteTestSetup;
            List<SiteTestPart> parts = new List<SiteTestPart>();
            if (setup.HasCTBurdenMeasure)
            {
                parts.Add(delegate(bool last) { return RunBurdenMeasurement(CaptureBurdenMeasurement.MeasurementType.MEASURE_CT, last); });
            }
            if (setup.HasPTBurdenMeasure)
            {
                parts.Add(delegate(bool last) { return RunBurdenMeasurement(CaptureBurdenMeasurement.MeasurementType.MEASURE_PT, last); });
            }
            if (setup.HasCTTest)
            {
                parts.Add(RunCtTest);
            }
            if (setup.HasPTTest)
            {
                parts.Add(RunPtTest);
            }
            if (setup.HasPhantomLoadTest)
            {
                parts.Add(delegate(bool last) { return RunMeterTest(setup.PhantomLoadSetupKey, last); });
            }
            if (setup.HasCustomerLoadTest)
            {
                parts.Add(RunCustomerLoadTest);
            }

            DialogResult result = DialogResult.Cancel;
            for (int i = 0; i < parts.Count; i++)
            {
                result = parts[i](i == parts.Count - 1);
                if (result != DialogResult.OK)
                {
                    break;
                }
            }
            return result;
        }
    }
}
