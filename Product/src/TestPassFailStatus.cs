namespace Product
{
    /// <summary>
    /// Values of MeterTestInterval.passed, as stored in the Passed column of a meter test
    /// interval. A Passed column read back as null is -1 (see TestData.ReadMeterTest).
    /// </summary>
    public static class TestPassFailStatus
    {
        public const int Fail = 0;
        public const int Pass = 1;
    }
}
