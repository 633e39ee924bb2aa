/*
 * Builds a menu titled "Display Mode" whose entries depend on a constructor argument. The
 * constructor switches on a DisplayModeOption value and registers one handler per entry through
 * the base class's AddItem. Entries that appear in more than one set reuse the same handler
 * method. The handlers are private and are referenced only from those registrations.
 */
using System;
using Ui;

namespace Product
{
	public class MnuDisplayMode : Ui.Menu
	{
        #region Menu Items


        /// <summary>
        /// Selects which of the three entry sets the constructor registers; each value maps to
        /// exactly one case of the switch.
        /// </summary>
        public enum DisplayModeOption
        {
            CluelessIdentifierThatShouldBeChangedToSomethingMeaningful_1,
            CluelessIdentifierThatShouldBeChangedToSomethingMeaningful_2,
            CluelessIdentifierThatShouldBeChangedToSomethingMeaningful_3
        }


        /// <summary>
        /// The base constructor receives the title and runs before this body, so items are added to
        /// a menu that already has its title.
        /// </summary>
        public MnuDisplayMode(DisplayModeOption option):base("Display Mode")
		{
            // An option value outside the three named members, which a cast can produce, matches
            // no case, so this constructor adds no items.
            switch (option)
            {
                // Five entries, covering currents, voltages, voltage and current, power and VARs,
                // each with null second and third arguments.
                case DisplayModeOption.CluelessIdentifierThatShouldBeChangedToSomethingMeaningful_1:
                    AddItem("Phase Currents", null, null, phaseCurrents_Choose);
                    AddItem("Phase Voltages", null, null, phaseVoltages_Choose);
                    AddItem("Phase Voltage And Current", null, null, phaseVoltageAndCurrent_Choose);
                    AddItem("Phase Power", null, null, phasePower_Choose);
                    AddItem("VARs", null, null, vars_Choose);
                    break;
                // The first set's entries plus Voltage Current Pair in fourth place, six in all,
                // using the same handlers; only the first two entries pass a non-null second
                // string.
                case DisplayModeOption.CluelessIdentifierThatShouldBeChangedToSomethingMeaningful_2:
                    AddItem("Phase Currents", "Vector Analysis", null, phaseCurrents_Choose);
                    AddItem("Phase Voltages", "Vector Voltages", null, phaseVoltages_Choose);
                    AddItem("Phase Voltage And Current", null, null, phaseVoltageAndCurrent_Choose);
                    AddItem("Voltage Current Pair", null, null, voltageCurrentPair_Choose);
                    AddItem("Phase Power", null, null, phasePower_Choose);
                    AddItem("VARs", null, null, vars_Choose);
                    break;
                // Seven entries that share no handler with the other two sets.
                case DisplayModeOption.CluelessIdentifierThatShouldBeChangedToSomethingMeaningful_3:
                    AddItem("Probe Selection", null, null, probeSelection_Choose);
                    AddItem("CT Testing", null, null, ctTesting_Choose);
                    AddItem("Meter Testing", null, null, meterTesting_Choose);
                    AddItem("Demand Testing", null, null, demandTesting_Choose);

                    AddItem("Service Type", null, null, serviceType_Choose);

                    AddItem("Site Data", null, null, siteData_Choose);
                    
                    AddItem("Register Probes", null, null, registerProbes_Choose);
                    break;
            }
		}

        /// <summary>
        /// Each handler below has the signature AddItem's fourth argument accepts and is bound to
        /// one entry label in the constructor.
        /// </summary>
        private void registerProbes_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void siteData_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void serviceType_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void demandTesting_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void meterTesting_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void probeSelection_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void ctTesting_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void phaseCurrents_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void phaseVoltages_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void phaseVoltageAndCurrent_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void phasePower_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        private void vars_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }

        /// <summary>
        /// Registered only in the second option set, right after Phase Voltage And Current.
        /// </summary>
        private void voltageCurrentPair_Choose(object sender, Menu.MenuItemEventArgs e)
        {
        }
        #endregion
    }
}
