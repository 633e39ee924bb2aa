using System;

namespace Product
{
  /// <summary>
  /// Provides information associating a set of pairs to one of reference ratios.
  /// </summary>
  class MeasurementPairAssociation
  {
    /// <summary>
    /// ID of the softkey that the pair association is scoped for.
    /// </summary>
    public int SoftKeyId;

    /// <summary>
    /// ID of the pair to represent.
    /// </summary>
    public MeasurementPairList.PairId PairId;

    /// <summary>
    /// Reference to the measurement pair table.
    /// </summary>
    public MeasurementPairList Table;

    /// <summary>
    /// Label of the pair to show up in UI.
    /// </summary>
    public String Label
    {
      get { return MeasurementPairList.GetLabel(PairId); }
    }

    /// <summary>
    /// Tells whether associated pair actually exists in the table (can be enabled).
    /// </summary>
    public bool Enabled
    {
      // Enabled is true only once a table has been assigned; the constructor leaves Table null, so
      // a new association starts disabled.
      get { return !(Table == null); }
    }

    /// <summary>
    /// Tells whether associated set supports voltage ratio setting.
    /// </summary>
    public bool SupportsVoltageRatio
    {
      // Voltage ratio applies to the SVSIorS and SVPI pairs; every other pair, SVSI included,
      // reports false.
      get { return ((PairId == MeasurementPairList.PairId.SVSIorS) || (PairId == MeasurementPairList.PairId.SVPI)); }
    }

    /// <summary>
    /// Tells whether associated set supports current ratio setting.
    /// </summary>
    public bool SupportsCurrentRatio
    {
      // Current ratio applies to SVSI alone, so SVSIorS supports voltage but not current ratio.
      get { return (PairId == MeasurementPairList.PairId.SVSI); }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="softKeyId">SoftKey ID to use</param>
    /// <param name="pair">Pair ID to use</param>
    public MeasurementPairAssociation(int softKeyId, MeasurementPairList.PairId pair)
    {
      // Only the soft key and pair are set here; Table stays null until a caller attaches one.
      SoftKeyId = softKeyId;
      PairId = pair;
      Table = null;
    }
  }

}
