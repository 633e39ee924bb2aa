using System;
using System.Windows.Forms;

using Product.Forms;
using Product.LowLevel;
using Product.Resources;

using Ui;

namespace Product
{
    /// <summary>
    /// Meter tests of the selected site, opened from the main menu's Meter Testing item.
    /// </summary>
    public class MnuMeterTesting : Ui.Menu
    {
        public MnuMeterTesting()
            : base(Strings.MeterTesting)
        {
            AddItem(Strings.CustomerLoadTest, null, null, CustomerLoadTest_Choose);
            // The title frmMultipleMeter gives itself; the string table has no entry for it.
            AddItem("Multiple Meter Test", null, null, MultipleMeterTest_Choose);
            AddItem(Strings.TestCalibrationSetup, null, null, ShuntSocket_Choose);
            // The transducer menu has items only on instruments that can test transducers.
            if (DataAcquisition.CanDoTransducerTesting)
            {
                AddItem(Strings.TransducerTest, null, null, TransducerTesting_Choose);
            }
        }

        private void CustomerLoadTest_Choose(object sender, MenuItemEventArgs e)
        {
            RunSetupAndTest(delegate { return new frmCustomerLoad(); });
        }

        /// <summary>
        /// frmMultipleMeter makes the first chosen site current and sets the customer load test
        /// (revs, seconds, no demand, no internal pulser), which then runs.
        /// </summary>
        private void MultipleMeterTest_Choose(object sender, MenuItemEventArgs e)
        {
            RunSetupAndTest(delegate { return new frmMultipleMeter(); });
        }

        /// <summary>
        /// Shows the setup form, then runs the customer load test. A Cancel returned by the test
        /// reopens the setup; cancelling the setup leaves the menu.
        /// </summary>
        private void RunSetupAndTest(Func<FullScreenForm> newSetup)
        {
            DialogResult result = DialogResult.Cancel;
            while (result == DialogResult.Cancel)
            {
                using (FullScreenForm setup = newSetup())
                {
                    result = setup.ShowDialog();
                }

                if (result != DialogResult.OK)
                {
                    break;
                }
                result = TestAutomation.RunCustomerLoadTest(true);
            }
            CloseMenu();
        }

        private void ShuntSocket_Choose(object sender, MenuItemEventArgs e)
        {
            using (SmallForms.frmShuntSocket frm = new SmallForms.frmShuntSocket())
            {
                frm.ShowDialog();
            }
        }

        private void TransducerTesting_Choose(object sender, MenuItemEventArgs e)
        {
            try
            {
                using (MnuTransducerTesting menu = new MnuTransducerTesting())
                {
                    menu.ShowDialog(DataDll.TORDENIA_IsSmallScreen());
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
        }
    }
}
