/*
 * Holds per-interval meter test results and trend curves. The DLL supplies pulse counts and
 * four-slot power arrays: slots 0 to 2 are phases A to C, and slot 3 backs the unsuffixed
 * properties. The static factories on MeterTestInterval read those counts and arrays, derive time
 * remaining, expected pulses and percent registration from the edited site test setup, and freeze
 * the results. MeterTrendData builds one Measurements curve per quantity, either from the DLL
 * trend buffers or from a CSV written by its own ExportToCsv. Each curve can be turned into a
 * PercentDeviation series for full-scale graphing.
 */
namespace Product
{
  using System;
  using System.IO;
  using System.Text;
  using Utility;
  using WinApi;
  using DataAcq = Product.DataAcquisition;
  using Dll = Product.LowLevel.DataDll;

  #region MeterTestInterval

  /// <summary>
  /// Immutable-by-convention snapshot of one interval; values are copied in at construction and the
  /// public fields are the backing store for the read-only properties.
  /// </summary>
  public sealed class MeterTestInterval
  {
    /// <summary>
    /// Every array argument must be non-null with at least four elements, or the copy loop throws;
    /// elements past index 3 are ignored.
    /// </summary>
    public MeterTestInterval(DateTime dateTime, float timeSeconds, float timeRemaining,
                             float pulsesExpected, float pulsesMeasured, float[] voltage, float[] current, float[] vphase, float[] iphase,
                             float[] w, float[] va, float[] var, float[] pf, float registration, string label)
    {
      this.m_dateTime         = dateTime;
      this.m_timeSeconds      = timeSeconds;
      this.m_timeRemaining    = timeRemaining;
      this.m_pulsesExpected   = pulsesExpected;
      this.m_pulsesMeasured   = pulsesMeasured;

      // Fresh arrays are allocated so later changes to the caller's buffers do not alter this
      // interval.
      this.m_voltage          = new float[4];
      this.m_current          = new float[4];
      this.m_vphase           = new float[4];
      this.m_iphase           = new float[4];
      this.m_w                = new float[4];
      this.m_va               = new float[4];
      this.m_var              = new float[4];
      this.m_pf               = new float[4];
      for (int ix = 0; ix < 4; ix++)
      {
        this.m_voltage[ix]    = voltage[ix];
        this.m_current[ix]    = current[ix];
        this.m_vphase[ix]     = vphase[ix];
        this.m_iphase[ix]     = iphase[ix];
        this.m_w[ix]          = w[ix];
        this.m_va[ix]         = va[ix];
        this.m_var[ix]        = var[ix];
        this.m_pf[ix]         = pf[ix];
      }

      this.m_registration   = registration;
      // With no measured pulses the registration has no meaning, so both display strings are left
      // empty rather than showing a number.
      this.m_registrationString      = pulsesMeasured > 0.0f ? registration.ToString("N3") : "";

      float error = 0.0f;
      // The string form subtracts 100 from the absolute registration, so 99.5 gives "-0.500" and
      // 101.2 gives "1.200", keeping the sign of the deviation.
      error = (Math.Abs(registration) - 100.0f);
      this.m_registrationErrorString = pulsesMeasured > 0.0f ? error.ToString("N3") : "";
      this.m_label            = label;
        
      // The field initializer already sets the same value; every new interval starts marked as
      // passed.
      passed = 1;
    }

    /// <summary>
    /// <see cref="DateTime"/> of this Interval.
    /// </summary>
    public DateTime DateTime { get { return this.m_dateTime; } }

    /// <summary>
    /// Test duration time for this Interval
    /// </summary>
    public float TimeSeconds { get { return this.m_timeSeconds; } }

    /// <summary>
    /// TimeRemaining and PulsesExpected are zero for demand intervals, which do not compute them.
    /// </summary>
    public float TimeRemaining { get { return this.m_timeRemaining; } }
    public float PulsesExpected { get { return this.m_pulsesExpected; } }
    /// <summary>
    /// Assists in determination of reg. This value determined by 2 sources, Meter Measured
    /// and External Measured. 
    /// </summary>
    public float PulsesMeasured { get { return this.m_pulsesMeasured; } }

    /// <summary>
    /// VWavg
    /// </summary>
    public float Voltage { get { return this.m_voltage[3]; } }

    /// <summary>
    /// V1avg
    /// </summary>
    public float VoltageA { get { return this.m_voltage[0]; } }

    /// <summary>
    /// V2avg
    /// </summary>
    public float VoltageB { get { return this.m_voltage[1]; } }

    /// <summary>
    /// V3avg
    /// </summary>
    public float VoltageC { get { return this.m_voltage[2]; } }

    /// <summary>
    /// The Current, W, Va and Var families follow the same layout as voltage: slot 3 unsuffixed,
    /// slots 0 to 2 for A to C.
    /// </summary>
    public float Current { get { return this.m_current[3]; } }

    public float CurrentA { get { return this.m_current[0]; } }

    public float CurrentB { get { return this.m_current[1]; } }

    public float CurrentC { get { return this.m_current[2]; } }

    /// <summary>
    /// Wavg4
    /// </summary>
    public float W { get { return this.m_w[3]; } }

    public float WA { get { return this.m_w[0]; } }

    public float WB { get { return this.m_w[1]; } }

    public float WC { get { return this.m_w[2]; } }

    public float Va { get { return this.m_va[3]; } }

    public float VaA { get { return this.m_va[0]; } }

    public float VaB { get { return this.m_va[1]; } }

    public float VaC { get { return this.m_va[2]; } }

    public float Var { get { return this.m_var[3]; } }

    public float VarA { get { return this.m_var[0]; } }

    public float VarB { get { return this.m_var[1]; } }

    public float VarC { get { return this.m_var[2]; } }

    /// <summary>
    /// Pf (Power Factor)
    /// </summary>
    public float Pf { get { return this.m_pf[3]; } }

    /// <summary>
    /// Pfa (Power Factor)
    /// </summary>
    public float PfA { get { return this.m_pf[0]; } }

    /// <summary>
    /// Pfb (Power Factor)
    /// </summary>
    public float PfB { get { return this.m_pf[1]; } }

    /// <summary>
    /// Pfc (Power Factor)
    /// </summary>
    public float PfC { get { return this.m_pf[2]; } }

    public float Registration
    {
      get { return this.m_registration; }
    }
    public float RegistrationError
    {
      get {
        // Unlike the string form, this returns the distance from 100 with no sign, so 99.5 gives
        // 0.5; it is zero when no pulses were measured.
        if (m_pulsesMeasured > 0.0f)
          return Math.Abs(m_registration - 100.0f);
        return 0.0f;
      }
    }
     /// <summary>
    /// Returns either m_registrationString or m_registrationErrorString.
    /// </summary>
    public string RegistrationString
    {
      get
      {
        // The configuration switch picks the display: 1 shows raw registration, any other value
        // shows the error string.
        if (Configuration.PercentErrorOrRegistration == 1)
          return m_registrationString;
        else
          return m_registrationErrorString;
      }
    }
   
    public string Label
    {
      // A null label is replaced by and stored as an empty string, so callers never see null.
      get { if (m_label == null) m_label = string.Empty; return m_label; }
      set { this.m_label = value; }
    }
    
    /// <summary>
    /// Returns the value of the quantity tested (W, VA, or VAR) for the integration
    /// duration of this data acquisition.
    /// </summary>
    public float GetTestedQty(TestConst.EnergyTestMode testMode)
    {
      // Each case reads slot 3, the same value the unsuffixed property returns.
      switch (testMode)
      {
        case TestConst.EnergyTestMode.VARh:
          return this.m_var[3];
        case TestConst.EnergyTestMode.VAh:
          return this.m_va[3];
        // An unrecognized mode falls through to watts, the same as Wh.
        default:
        case TestConst.EnergyTestMode.Wh:
          return this.m_w[3];
      }
    }

    public bool IsBlank()
    {
      // Only the slot-3 values and scalar readings are compared; the date, label and per-phase
      // slots do not affect the result, so an interval with only phase values set still counts as
      // blank.
      if (this.m_timeSeconds      == 0.0f &&
          this.m_timeRemaining    == 0.0f &&
          this.m_pulsesExpected   == 0.0f &&
          this.m_pulsesMeasured   == 0.0f &&
          this.m_voltage[3]   == 0.0f &&
          this.m_current[3]   == 0.0f &&
          this.m_vphase[3]    == 0.0f &&
          this.m_iphase[3]    == 0.0f &&
          this.m_w[3]         == 0.0f &&
          this.m_va[3]        == 0.0f &&
          this.m_var[3]       == 0.0f &&
          this.m_pf[3]        == 0.0f &&
          this.m_registration                   == 0.0f)
      {
        return true;
      }
      return false;
    }

    #region Fields

    public DateTime m_dateTime;
    public float m_timeSeconds;
    public float m_timeRemaining;
    public float m_pulsesExpected;
    public float m_pulsesMeasured;
    public float[] m_voltage;
    public float[] m_current;
    public float[] m_vphase;
    public float[] m_iphase;
    public float[] m_w;
    public float[] m_va;
    public float[] m_var;
    public float[] m_pf;
    public float m_registration;
    public string m_registrationString;
    public string m_registrationErrorString;
    public string m_label;
    /// <summary>
    /// Set to 1 by the initializer and again by the constructor; nothing in this class changes it
    /// afterwards.
    /// </summary>
    public int passed = 1;

    #endregion

    #region Factories

    /// <summary>
    /// Reads the running test totals from the DLL and writes the raw meter and external pulse
    /// counts back into td before computing registration.
    /// </summary>
    public static MeterTestInterval AcquireTestOverall(TestData td, bool isMeterTest, string whichPhase)
    {
      Int32 meterPulses;
      float pulseStartTime;
      Int32 externalMeasuredPulses;

      // The DLL returns the meter pulse count, the elapsed time since the pulse start, and the
      // externally measured pulse count in one call.
      Dll.TORDENIA_GetMeterPulses(out meterPulses, out pulseStartTime, out externalMeasuredPulses);

      // now get test power data
      double[] v = new double[4];
      double[] i = new double[4];
      double[] vp = new double[4];
      double[] ip = new double[4];
      double[] w = new double[4];
      double[] va = new double[4];
      double[] @var = new double[4];
      double[] pf = new double[4];
      // The eight buffers are passed in pre-sized to four elements and filled in place by the DLL.
      Dll.TORDENIA_GetTestPowerData(v, i, vp, ip, w, va, @var, pf);
      DateTime dateTime = SystemTime.GetLocalTime();

      // Both counts are stored on td regardless of test type, so td always holds the latest
      // totals.
      td.PulsesCounted = meterPulses;
      td.ExternalPulsesCounted = externalMeasuredPulses;

      float pulsesMeasured;
      // A meter test registers against the meter's own pulses; otherwise the external count is
      // used.
      if (isMeterTest)
        pulsesMeasured = (float)td.PulsesCounted;
      else
        pulsesMeasured = (float)td.ExternalPulsesCounted;

      SiteTestSetupInfo tsi = Program.EditedSiteTestSetup;

      int testSeconds = tsi.TestSeconds;
      int testRevs = tsi.TestRevs;

      float timeRemaining;
      // A timed test counts down from TestSeconds, e.g. 30 s with pulseStartTime 12.5 leaves 17.5.
      // A revolution test extrapolates the current rate, e.g. 10 s for 5 pulses with 20 revs
      // leaves (10/5)*(20-5) = 30 s. With neither setting it is zero.
      if (testSeconds > 0)
        timeRemaining = (float)(testSeconds - pulseStartTime);
      else if (pulsesMeasured > 0 && testRevs > 0)
        timeRemaining = (float)((pulseStartTime / pulsesMeasured) * (testRevs - pulsesMeasured));
      else
        timeRemaining = 0.0f;

      // The setup chooses which slot-3 total (watts, VA or VAR) drives expected pulses and
      // registration; kt comes from td.
      double measuredQty = tsi.GetMeasuredQuantity(w[3], va[3], var[3]);
      double kt = td.Kt;
      double expectedPulses = TestData.CalcPulsesExpected(measuredQty, kt);
      double registration = TestData.CalcPercentRegistration(measuredQty, pulsesMeasured, kt);

      float[] voltage = new float[4];
      float[] current = new float[4];
      float[] vphase = new float[4];
      float[] iphase = new float[4];
      float[] wattage = new float[4];
      float[] vamps = new float[4];
      float[] vars = new float[4];
      float[] powerf = new float[4];
      // The double buffers are narrowed to float to match the interval's storage.
      for (int phase = 0; phase < 4; phase++)
      {
        voltage[phase] = (float)v[phase];
        current[phase] = (float)i[phase];
        vphase[phase] = (float)vp[phase];
        iphase[phase] = (float)ip[phase];
        wattage[phase] = (float)w[phase];
        vamps[phase] = (float)va[phase];
        vars[phase] = (float)@var[phase];
        powerf[phase] = (float)pf[phase];
      }

      // Elapsed time is stored as TimeSeconds; the label is left null and reads back as empty.
      return new MeterTestInterval(dateTime, 
                                   pulseStartTime, 
                                   timeRemaining, 
                                   (float)expectedPulses,
                                   pulsesMeasured, 
                                   voltage, 
                                   current, 
                                   vphase, 
                                   iphase,
                                   wattage,
                                   vamps,
                                   vars,
                                   powerf,
                                   (float)registration,
                                   null);
    }

    /// <summary>
    /// Builds one stored demand interval: power values, timestamp and pulse count come from the
    /// demand data point at intervalIndex, not from the live totals.
    /// </summary>
    public static MeterTestInterval AcquireDemandInterval(int intervalIndex, DateTime lastIntervalTimeStamp, TestData td)
    {

      TimeSpan measterInterval;
      DateTime dateTime;

      // now get test power data
      double[] v  = new double[4];
      double[] i  = new double[4];
      double[] vp = new double[4];
      double[] ip = new double[4];
      double[] w  = new double[4];
      double[] va = new double[4];
      double[] var = new double[4];
      double[] pf = new double[4];

      Int32 meterPulses;
      float pulseStartTime;
      Int32 externalMeasuredPulses;
      // The live pulse totals are still read only so td can be refreshed; registration below uses
      // the demand point's own pulse count.
      Dll.TORDENIA_GetMeterPulses(out meterPulses, out pulseStartTime, out externalMeasuredPulses);

      float pulsesMeasured;
      // Fills the eight buffers in place and returns the interval's timestamp and pulses measured.
      DataAcq.GetDemandDataPoints(intervalIndex, out dateTime, v, i, vp, ip, w, va, var, pf, out pulsesMeasured);
      
      td.PulsesCounted = meterPulses;
      td.ExternalPulsesCounted = externalMeasuredPulses;

      float[] voltage = new float[4];
      float[] current = new float[4];
      float[] vphase = new float[4];
      float[] iphase = new float[4];
      float[] wattage = new float[4];
      float[] vamps = new float[4];
      float[] vars = new float[4];
      float[] powerf = new float[4];
      for (int phase = 0; phase < 4; phase++)
      {
        voltage[phase] = (float)v[phase];
        current[phase] = (float)i[phase];
        vphase[phase] = (float)vp[phase];
        iphase[phase] = (float)ip[phase];
        wattage[phase] = (float)w[phase];
        vamps[phase] = (float)va[phase];
        vars[phase] = (float)var[phase];
        powerf[phase] = (float)pf[phase];
      }

      // Uses the float-narrowed slot-3 values, whereas AcquireTestOverall passes the doubles.
      double measuredQty = Program.EditedSiteTestSetup.GetMeasuredQuantity(wattage[3], vamps[3], vars[3]);
      double kt = td.Kt;
      double registration = TestData.CalcPercentRegistration(measuredQty, pulsesMeasured, kt);
      // TimeSeconds becomes the gap since the previous interval, e.g. a 15-minute gap gives 900.0;
      // time remaining and expected pulses are zero.
      measterInterval = dateTime - lastIntervalTimeStamp;
      return new MeterTestInterval(dateTime,
                                   (float)(measterInterval.TotalMilliseconds / 1000.0),
                                   0.0f,
                                   0.0f,
                                   pulsesMeasured,
                                   voltage,
                                   current,
                                   vphase,
                                   iphase,
                                   wattage,
                                   vamps,
                                   vars,
                                   powerf,
                                   (float)registration,
                                   null);
    }
    #endregion
  }

  #endregion

  #region MeterTrendData

  /// <summary>
  /// Statistical, analytical, and other data for power curve runs.
  /// </summary>
  public class MeterTrendData
  {
    #region Ctor
    // An empty instance to supplement the snapshot and CSV import forms.
    public static MeterTrendData CreateEmpty()
    {
      // The private parameterless constructor leaves every curve null and all three active-phase
      // flags false.
      return new MeterTrendData();
    }

    /// <summary>
    /// Pulls the current trend buffers from the DLL, using the current service type to decide which
    /// phases are loaded.
    /// </summary>
    public static MeterTrendData CreateWithSnapshot()
    {
      return new MeterTrendData(Program.Current.ServiceType);
    }

    /// <summary>
    /// Writes two labelled header rows, a point-count row, a blank line and a column header. Then
    /// one row per point holds a 1-based index followed by three values each for V, I, W, VA, VAR
    /// and PF. ImportCsv reads this same layout back.
    /// </summary>
    public void ExportToCsv(string fileSpec, string siteId, DateTime testDateTime)
    {
      using (Utility.QuickFile.TextOutputFile tof = new Utility.QuickFile.TextOutputFile(fileSpec, false))
      {
        TextWriter tw = tof.Writer;

        tw.WriteLine(@"""Site ID:"",""{0}""", siteId);
        tw.WriteLine(@"""Test Time:"",""{0}""", DateTimeFormatter.ToPortableDateTimeString(testDateTime));

        // The row count is taken from the voltage curve alone; with no voltage curve only the
        // headers are written.
        int numPoints = m_v == null ? 0 : m_v.NumPoints;
        tw.WriteLine(@"""{0}"",{1}", POINT_COUNT_TOKEN, numPoints);
        tw.WriteLine();

        tw.WriteLine(@"""{0}"",""Va"",""Vb"",""Vc"",""Ia"",""Ib"",""Ic"",""Wa"",""Wb"",""Wc"",""VAa"",""VAb"",""VAc"",""VARa"",""VARb"",""VARc"",""PFa"",""PFb"",""PFc""", POINT_INDEX_TOKEN);

        // Any exception while writing rows, e.g. another curve being null or shorter than V, stops
        // the rows early; the using block still closes the file.
        try
        {
          // Iterate through the data and write it out.
          for (int ix = 0; ix < numPoints; ix++)
          {
            String s = string.Format("{0},{1},{2},{3},{4},{5},{6}",
              ix + 1,
              m_v.PointToString(ix),
              m_i.PointToString(ix),
              m_w.PointToString(ix),
              m_va.PointToString(ix),
              m_var.PointToString(ix),
              m_pf.PointToString(ix));
            tw.WriteLine(s);
          }
        }
        catch
        {
          // An exception while writing ends the data rows.
        }
      }
    }

    /// <summary>
    /// Create a new instance of this data class from a CSV file.
    /// </summary>
    public static MeterTrendData CreateFromCsv(string fileSpec)
    {
      // Returns null rather than a partly filled instance when the import fails.
      MeterTrendData mtd = MeterTrendData.CreateEmpty();
      if (mtd.ImportCsv(fileSpec))
        return mtd;
      return null;
    }
    #endregion

    #region Data

    // Care must be taken to keep this set in agreement with the correlating 
    // method in DLL code.
    public bool[] ActivePhases { get { return m_activePhases; } }
    /// <summary>
    /// Flags are packed from the start by the snapshot constructor, not kept in a/b/c positions.
    /// </summary>
    private bool[] m_activePhases = new bool[3];
    public Measurements V { get { return m_v; } }
    public Measurements I { get { return m_i; } }
    public Measurements W { get { return m_w; } }
    public Measurements Va { get { return m_va; } }
    public Measurements Var { get { return m_var; } }
    public Measurements Pf { get { return m_pf; } }
    #endregion

    #region Innards

    private const string POINT_COUNT_TOKEN = "Points:";
    private const string POINT_INDEX_TOKEN = "Point";

    /// <summary>
    /// Declared point count: from the DLL in the snapshot constructor, or from the "Points:" row on
    /// import.
    /// </summary>
    private int m_numDataPoints;

    private Measurements m_v;

    private Measurements m_i;
    
    private Measurements m_w;
    private Measurements m_va;
    private Measurements m_var;
    
    private Measurements m_pf;

    #endregion

    #region Details

    // Don't allow external instantiation.
    private MeterTrendData()
    {
    }


    private MeterTrendData(ServiceType st)
    {
      // The DLL decides how many trend points exist; zero or fewer leaves all curves null.
      this.m_numDataPoints = Dll.TORDENIA_GetNumMeterTrendDataPoints();
      int anIx = 0;
      // Measured phases set the flags consecutively, so a service measuring only a and c yields
      // [true, true, false].
      for (int ix = 0; ix < 3; ix++)
      {
        if (st.PowerPairsMeasurePhase("abc"[ix]))
        {
          m_activePhases[anIx] = true;
          anIx++;
        }
      }

      // The character passed to each curve selects which DLL trend buffer is read.
      if (m_numDataPoints > 0)
      {
        m_v = new Measurements('V', "V", m_numDataPoints, m_activePhases );
        m_i = new Measurements('I', "I", m_numDataPoints, m_activePhases );

        m_w = new Measurements('P', "W", m_numDataPoints, m_activePhases );

        m_va = new Measurements('S', "VA", m_numDataPoints, m_activePhases );
        m_var = new Measurements('Q', "VAR", m_numDataPoints, m_activePhases );

        m_pf = new Measurements('F', "PF", m_numDataPoints, m_activePhases );
      }
    }

    // A FILE FORMAT TO COORDINATE WITH "Export to CSV":
    // [Point Count:],[#]  ETC.

    // A header line starting with POINT_INDEX_TOKEN is skipped.
    // Return: false if any error whatsoever occurs.
    // Do not allow use of the new instance upon false.
    private bool ImportCsv(string fileSpec)
    {
      // Any parse, index or file error lands in the empty catch and the method returns false.
      try
      {
        m_numDataPoints = 0;
        // Each quantity always has three series on import, so a data row needs 1 + 3*6 = 19
        // columns.
        int seriesPerMeas = 3;
        int valsPerLine = 0;
        int pointIx = 0;
        // hasVal is indexed by series position only, so a position is kept if any quantity has a
        // non-zero value there.
        bool[] hasVal = new bool[seriesPerMeas];
        using (Utility.QuickFile.TextInputFile tif = new Utility.QuickFile.TextInputFile(fileSpec))
        {
          TextReader tr = tif.Reader;
          Measurements[] mArr = null;
          string s;
          while ((s = tr.ReadLine()) != null)
          {
            string[] row = StringHelper.SplitCsv(s);
            int columns = row.GetLength(0);
            if (columns > 0)
            {
              // The count row is recognized by exactly two columns with "Points:" first; its count
              // is parsed with a default of 0.
              if (columns == 2 && row[0] == POINT_COUNT_TOKEN)
              {
                // This is meta data. Read until either the index header or a value.
                this.m_numDataPoints = ConvertString.ToInt32(row[1], 0);
                if (this.m_numDataPoints > 0)
                {
                  // This will be set only once.
                  m_v = new Measurements('V', "V", m_numDataPoints);
                  m_i = new Measurements('I', "I", m_numDataPoints);

                  m_w = new Measurements('P', "W", m_numDataPoints);

                  m_va = new Measurements('S', "VA", m_numDataPoints);
                  m_var = new Measurements('Q', "VAR", m_numDataPoints);

                  m_pf = new Measurements('F', "PF", m_numDataPoints);

                  mArr = new Measurements[] {m_v, m_i, m_w, m_va, m_var, m_pf};
                  // Data rows are accepted only after a positive count has created the curves;
                  // earlier rows are ignored.
                  valsPerLine = seriesPerMeas * mArr.GetLength(0);
                }
              }
              if (valsPerLine > 0)
              {
                // Rows with any other column count, such as the site and time rows, are skipped.
                if (columns == valsPerLine + 1)
                {
                  if (row[0] == POINT_INDEX_TOKEN)
                  {
                    // Identify and skip this header.
                  }
                  else
                  {
                    int iOut = 0;
                    // The first column is the 1-based point index, so point 1 is stored at index
                    // 0; an index beyond the count throws and fails the import.
                    int ix = Convert.ToInt32(row[iOut++]) - 1;
                    foreach (Measurements aM in mArr)
                    {
                      for (int iIn = 0; iIn < seriesPerMeas; iIn++)
                      {
                        float f = Convert.ToSingle(row[iOut++]);
                        // Only non-zero values mark a series as present; a series of all zeros is
                        // dropped by Compact below.
                        if (f != 0.0f)
                        {
                          hasVal[iIn] = true;
                        }
                        aM.Points[iIn][ix] = f;
                      }
                    }
                    pointIx++;
                  }
                }
              }
            }
          }
          // Success requires the number of data rows read to equal the declared count, e.g.
          // "Points:",5 with four rows fails.
          if (mArr != null && pointIx == this.m_numDataPoints)
          {
            foreach (Measurements aM in mArr)
            {
              // Series positions that were zero across every quantity and point become null,
              // matching the null series of an inactive phase in the snapshot path.
              aM.Compact(hasVal);
            }
            return true;
          }
        }
      }
      catch { }
      return false;
    }
    #endregion

    /// <summary>
    /// One quantity's curves, one series per phase; a null series means the phase has no data.
    /// </summary>
    public class Measurements
    {
      #region Ctor
      public Measurements(char curveId, string curveName, int numDataPoints, bool[] activePhases)
      {
        this.m_id = curveId;
        this.m_name = curveName;

        // At most three series are kept even if more flags are supplied.
        int numPhases = Math.Min(activePhases.GetLength(0), 3);

        this.m_points = new float[numPhases][];
        for (int ix = 0; ix < numPhases; ix++)
          this.m_points[ix] = null;

        // With zero points every series stays null and NumPoints reads zero.
        if (numDataPoints > 0)
        {
          double[][] tempPts = new double[3][];
          for (int ix = 0; ix < 3; ix++)
            tempPts[ix] = new double[numDataPoints];

          // The DLL fills three point buffers for the chosen curve, even when fewer series are
          // then kept.
          Dll.TORDENIA_GetMeterTrendDataPoints(curveId, tempPts[0], tempPts[1], tempPts[2]);

          // Load only active curves.
          for (int ix = 0; ix < numPhases; ix++)
          {
            // Series ix is loaded from DLL buffer ix only when flag ix is set.
            if (activePhases[ix])
            {
              m_points[ix] = new float[numDataPoints];
              for (int pointIx = 0; pointIx < numDataPoints; pointIx++)
                m_points[ix][pointIx] = (float)tempPts[ix][pointIx];
            }
          }
        }
      }

      /// <summary>
      /// Import constructor: always three zero-filled series of the given length, to be overwritten
      /// by rows and later compacted.
      /// </summary>
      public Measurements(char curveId, string curveName, int numDataPoints)
      {
        this.m_id = curveId;
        this.m_name = curveName;

        // Load all allowable curves.
        this.m_points = new float[3][];
        for (int ix = 0; ix < 3; ix++)
          this.m_points[ix] = new float[numDataPoints];
      }
      #endregion

      #region Data

      // This represents the maxRows, not populated rows.
      public int NumPoints
      {
        get
        {
          // Returns the longest non-null series length, or zero when all are null.
          int max = 0;
          foreach (float[] series in m_points)
          {
            if (series != null)
              max = Math.Max(series.GetLength(0), max);
          }
          return max;
        }
      }

      // This is the number of series, populated or not.
      public int NumPhases { get { return m_points.GetLength(0); } }
      private char m_id;
      private string m_name;

      /// <summary>
      /// Indexed by [series][point].
      /// </summary>
      private float[][] m_points = null;
      /// <summary>
      /// Indexed by [series][point].
      /// </summary>
      public float[][] Points { get { return this.m_points; } }

      public PercentDeviation GeneratePercentDeviation()
      {
        return new PercentDeviation(m_points);
      }

      /// <summary>
      /// Comma separated values of all series at one point; empty series are written as zero.
      /// </summary>
      public string PointToString(int pointIx)
      {
        int numPhases = NumPhases;
        // Each series is written in order with a comma between, so three phases give e.g.
        // "120.1,0,119.8".
        StringBuilder sb = new StringBuilder(numPhases * 4);
        for (int phase = 0; phase < numPhases; phase++)
        {
          float[] series = m_points[phase];
          float value;
          if (series == null)
            value = 0.0f;
          else
            value = series[pointIx];
          sb.Append(string.Format("{0}{1}", phase > 0 ? "," : "", value.ToString()));
        }
        return sb.ToString();
      }

      /// <summary>
      /// Drops the series that are not flagged as active.
      /// </summary>
      public void Compact(bool[] activePhases)
      {
        int numPhases = NumPhases;
        // A flag array of a different length leaves the series unchanged.
        if (activePhases.GetLength(0) == numPhases)
        {
          for (int phase = 0; phase < numPhases; phase++)
          {
            if (m_points[phase] != null && !activePhases[phase])
              m_points[phase] = null;
          }
        }
      }

      #endregion

      #region Full Scale Percent Error Calculations

      /// <summary>
      /// Calculates percent deviation in a smart way. It recognizes a zero anywhere 
      /// and treats it as a one so that the calc works, tho the "error" (in percent) seen there should
      /// be huge in fact.
      /// </summary>
      public class PercentDeviation
      {
        #region PkE
        /// <summary>
        /// A false state is because the context does not matter: Series and points were empty.
        /// </summary>
        public bool IsValid { get { return m_points != null; } }
        /// <summary>
        /// Peak percent error for a full scale graph.
        /// </summary>
        public float ScaleMax { get {return this.m_scaleMax;} }
        #endregion

        #region Device
        /// <summary>
        /// Same dims as the original.
        /// </summary>
        public float[][] Points { get { return this.m_points; } }
        #endregion

        #region Ctor
        /// <summary>
        /// No caps: every series and every point is used.
        /// </summary>
        public PercentDeviation(float[][] original)
          : this(original, Int32.MaxValue, Int32.MaxValue)
        {
        }

        /// <summary>
        /// Each output point is the percent change from that series' first point, not from the
        /// previous one, because the reference is never updated in the loop. Point 0 stays zero.
        /// </summary>
        public PercentDeviation(float[][] original, int maxNumPhases, int maxNumPoints)
        {
          m_extremes = new MinMaxKeeper<float>();
          int numPhases;
          if (original == null)
            numPhases = 0;
          else
            numPhases = Math.Min(maxNumPhases, original.GetLength(0));
          // Recording zero keeps zero inside the extremes, so the scale always spans the baseline.
          m_extremes.Record(0.0f);
          // No input or no series leaves Points null, IsValid false and ScaleMax zero.
          if (numPhases < 1)
          {
            // Use default values.
            m_scaleMax = 0.0f;
            m_points = null;
            return;
          }
          m_points = new float[numPhases][];
          for (int phase = 0; phase < numPhases; phase++)
          {
            float[] series = original[phase];
            if (series == null)
            {
              m_points[phase] = null;
            }
            else
            {
              // Output series length is the input length capped by maxNumPoints.
              int numPoints = Math.Min(maxNumPoints, series.GetLength(0));
              m_points[phase] = new float[numPoints];
              float origin = series[0];
              // When the first point is zero, one is subtracted from every value so the divisor is
              // -1. For example 0.5 then gives 100*((0.5-1)-(0-1))/(0-1) = -50.
              float zeroFx = origin == 0.0f ? 1 : 0;
              float prevMinusZeroFx = origin - zeroFx;
              // Skip the first pt: peak error == zero, always.
              for (int point = 1; point < numPoints; point++)
              {
                float current = series[point];
                float curMinusZeroFx = current - zeroFx;
                // With a non-zero first point of 120, a point of 123 gives 100*(123-120)/120 =
                // 2.5.
                float percentError = (float)(100.0f * (curMinusZeroFx - prevMinusZeroFx) / prevMinusZeroFx);
                m_extremes.Record(percentError);
                m_points[phase][point] = percentError;
              }
            }
          }
          // The scale is symmetric: the larger magnitude of the most negative and most positive
          // error.
          float extreme = Math.Max(Math.Abs(m_extremes.Max), Math.Abs(m_extremes.Min));
          // After rounding, the scale is floored at 0.1 so a flat series still gets a non-zero
          // axis.
          m_scaleMax = Math.Max(0.1f, (float)Calculation.SmartRound(extreme));
          return;
        }
        #endregion

        private MinMaxKeeper<float> m_extremes;
        private float m_scaleMax;
        private float[][] m_points;

      }
      #endregion
    }
  }

    #endregion
}
