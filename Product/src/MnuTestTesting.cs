using System;
using System.Windows.Forms;

using Product.Forms;
using Product.LowLevel;
using Product.Resources;

using Ui;

namespace Product
{
    /// <summary>
    /// Test menu of the main menu's Test / Component Test item: a meter tested on its own, with no
    /// site selected.
    /// </summary>
    public class MnuTestTesting : Ui.Menu
    {
        public MnuTestTesting()
            : base(DataDll.TORDENIA_IsEightSeries() ? Strings.Test : Strings.ComponentTest)
        {
            AddItem(Strings.ComponentMeterTest, null, null, ComponentMeterTest_Choose);
        }

        /// <summary>
        /// Meter setup, then the probe assignment for its service type, then the test. A Cancel
        /// from the test reopens the setup; cancelling the setup or the probe form leaves.
        /// </summary>
        private void ComponentMeterTest_Choose(object sender, MenuItemEventArgs e)
        {
            bool usingSocket = DataDll.TORDENIA_HasMTA15ZConnected();
            DialogResult result = DialogResult.Cancel;
            try
            {
                while (result == DialogResult.Cancel)
                {
                    using (frmComponentMeterTest setup = new frmComponentMeterTest(usingSocket))
                    {
                        if (setup.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }
                    }

                    // The service type is loaded once from the component record, so the probe
                    // roles chosen below stay with it for the test.
                    Program.Current.TemporaryServiceType = null;
                    ServiceType serviceType = Program.Current.ServiceType;
                    using (frmProbeSelectForComponentTest probes = new frmProbeSelectForComponentTest(serviceType))
                    {
                        if (probes.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }
                        Program.Current.TemporaryServiceType = probes.ServiceType;
                    }

                    if (usingSocket && !ZifSocket.ApplyZifSocket(Configuration.ComponentTestMeterForm, serviceType.FileName, null, false))
                    {
                        //User failed to appropriately remove or insert the socket. Back out.
                        break;
                    }

                    result = TestAutomation.RunCustomerLoadTest(true);
                }
            }
            catch (Exception ex)
            {
                PromptFormEx.ExecuteExceptionPrompt(ex);
            }
            finally
            {
                Program.Current.TemporaryServiceType = null;
                Program.Current.Component = null;
                if (usingSocket)
                {
                    ZifSocket.ClearZifSocket();
                }
            }
            CloseMenu();
        }
    }
}
