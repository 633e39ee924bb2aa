namespace Product
{
    /// <summary>
    /// Settings of a site's test setup as the default setups store them.
    /// </summary>
    public static class Site
    {
        /// <summary>
        /// A test's mode as stored in the TestSetup table: a transformer test off or normal
        /// (TransformerTestMode: OFF is BurdenOnly's 0, NORMAL is BurdenPlusRatio's 1), the energy
        /// test in DAYTONA mode (EnergyTestMode.Wh's 2).
        /// </summary>
        public enum TestMode
        {
            OFF, NORMAL, DAYTONA
        }
    }
}
