using System.Windows.Forms;
using Product.Forms;

namespace Product
{
    /// <summary>
    /// Runs the tests the menus start: each Run method shows the forms of one test in turn and
    /// returns the result of the last one. The class is partial so that each group of tests keeps
    /// its Run methods in a file of its own; this part holds the test modes and the instrument
    /// transformer tests.
    /// </summary>
    public static partial class TestAutomation
    {
        /// <summary>
        /// The kind of test a probe connection or pulse form is shown for.
        /// </summary>
        public enum TestMode
        {
            CUSTOMER_LOAD,
            PHANTOM_LOAD,
            CALIBRATION_CHECK,
            BENCH_TOP_CT_TEST,
            CT_TEST,
            PT_TEST
        }

        /// <summary>
        /// CT test at the customer's load, with the mode frmCtTesting stored in the edited test
        /// setup: burden only runs the burden graphs, the other modes the ratio panels.
        /// </summary>
        public static DialogResult RunCtTest(bool lastInSequence)
        {
            if (Program.EditedSiteTestSetup.CtTestMode == TestConst.TransformerTestMode.BurdenOnly)
            {
                using (CaptureCtPtBurdenOnly capture = new CaptureCtPtBurdenOnly(true, lastInSequence))
                {
                    return capture.ShowDialog();
                }
            }
            using (CaptureCtPtWithRatio capture = new CaptureCtPtWithRatio(true, lastInSequence, false, null))
            {
                return capture.ShowDialog();
            }
        }

        /// <summary>
        /// PT test at the customer's load; PTs are tested for ratio only.
        /// </summary>
        public static DialogResult RunPtTest(bool lastInSequence)
        {
            using (CaptureCtPtWithRatio capture = new CaptureCtPtWithRatio(false, lastInSequence, false, null))
            {
                return capture.ShowDialog();
            }
        }

        /// <summary>
        /// CT boost test: the setup form drives the load box for each phase in turn.
        /// </summary>
        public static DialogResult RunLoadBoostCtTest(frmCtBoostTesting config, bool lastInSequence)
        {
            using (CaptureCtPtWithRatio capture = new CaptureCtPtWithRatio(true, lastInSequence, true, config))
            {
                return capture.ShowDialog();
            }
        }

        /// <summary>
        /// Bench-top test of the CT chosen from the database. The ratio capture tests the first
        /// phase only when it has a load box starter, so the chosen CT stands in the site's phase A
        /// place for the time of the test.
        /// </summary>
        public static DialogResult RunBenchTopCtTest(SetUpBenchTopCtTest config, DatabaseKey ctKey)
        {
            CtInfo[] cts = Program.Current.Site.CT;
            CtInfo siteCt = cts[0];
            cts[0] = CtInfo.Load('a', ctKey);
            try
            {
                using (CaptureCtPtWithRatio capture = new CaptureCtPtWithRatio(true, true, false, config))
                {
                    return capture.ShowDialog();
                }
            }
            finally
            {
                cts[0] = siteCt;
            }
        }

        /// <summary>
        /// CT or PT burden measurement: the wire setup first, then the measurement with the wire
        /// lengths and gauges entered. A simultaneous measurement runs all phases in one go.
        /// </summary>
        public static DialogResult RunBurdenMeasurement(CaptureBurdenMeasurement.MeasurementType type, bool lastInSequence)
        {
            using (frmBurdenMeasurementSetup setup = new frmBurdenMeasurementSetup(type, lastInSequence))
            {
                DialogResult result = setup.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return result;
                }
                using (CaptureBurdenMeasurement capture = new CaptureBurdenMeasurement(type, setup.RunSimultaneous, lastInSequence))
                {
                    capture.WireLength = new float[] { setup.WireLengthA, setup.WireLengthB, setup.WireLengthC };
                    capture.WireDiameter = new float[] { setup.WireDiameterA, setup.WireDiameterB, setup.WireDiameterC };
                    return capture.ShowDialog();
                }
            }
        }
    }
}
