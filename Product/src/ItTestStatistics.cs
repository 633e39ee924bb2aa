/*
 * Turns primary and secondary RMS readings, taken at a series of burdens, into ratio and phase
 * accuracy figures for current and voltage transformer tests. It also carries one snapshot of
 * per-phase power readings to and from a native data layer. Test points hold one reading each.
 * ItTestPhase walks one phase's row of a points grid, takes burden 0 as the baseline, and tracks
 * the worst ratio error, phase error and secondary change. ItTestStatistics keeps up to three
 * phases and re-merges their maxima into shared graph scales each time a phase is created.
 * BasicTestData fills its fields from native calls in GetBasicTestData and sends them back in
 * SetBasicTestData, zeroing every phase whose designators are too short to count as active.
 */
using System.Drawing;
using System.Text;

namespace Product
{
    /// <summary>
    /// One reading at one burden: secondary RMS, primary RMS and the phase difference. The measured
    /// ratio and an estimated nameplate ratio are derived from these, and subclasses supply only
    /// the scale of the ratio.
    /// </summary>
    public abstract class ItTestPoint
    {
        /// <summary>
        /// Multiplier applied to primary over secondary, so the ratio reads against this secondary
        /// base; CtTestPoint uses 5 and PtTestPoint uses 1.
        /// </summary>
        public abstract int RatioDenominator { get; }

        /// <summary>
        /// The three readings are set once in the constructor and change only through Clear, which
        /// zeros them.
        /// </summary>
        double m_secondaryRms;
        double m_primaryRms;
        double m_phaseDelta;

        public double SecondaryRms
        {
            get { return m_secondaryRms; }
        }

        public double PrimaryRms
        {
            get { return m_primaryRms; }
        }

        public double PhaseDelta
        {
            get { return m_phaseDelta; }
        }

        public double MeasuredRatio
        {
            get
            {
                // A zero secondary gives ratio 0 instead of a division by zero, and 0 is also the
                // value both estimators below treat as having no ratio.
                if (SecondaryRms == 0)
                {
                    return 0;
                }
                // Example for a CT: primary 400 and secondary 4 give 100 * 5 = 500, read as 500:5.
                // The float cast drops the result to single precision before it widens back to
                // double.
                return (float)((PrimaryRms / SecondaryRms) * RatioDenominator);
            }
        }

        public bool IsValid
        {
            get
            {
                // A point is invalid only when both readings are zero; one zero reading still
                // counts as valid, and Clear leaves the point invalid.
                if (m_primaryRms == 0 && m_secondaryRms == 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Rounds the measured ratio to the nearest step of its band, with halves rounding up for
        /// positive ratios.
        /// </summary>
        public float EstimatedCtNpr
        {
            get
            {
                var ratio = MeasuredRatio;
                if (ratio != 0)
                {
                    double roundFactor;
                    // Bands: 1750 and up steps by 1000, above 75 steps by 100, 50 to 75 steps by
                    // 10, and under 50 steps by 5; a ratio of exactly 75 falls in the step-10
                    // band.
                    if (ratio >= 1750.0)
                    {
                        roundFactor = 1000.0;
                    }
                    else if (ratio > 75.0)
                    {
                        roundFactor = 100.0;
                    }
                    else if (ratio >= 50)
                    {
                        roundFactor = 10.0;
                    }
                    else
                    {
                        roundFactor = 5.0;
                    }

                    // Adds 0.5 and then truncates. Example: 1234 gives (int)(12.34 + 0.5) = 12, so
                    // 1200; 65 gives (int)(6.5 + 0.5) = 7, so 70; 42 gives (int)(8.4 + 0.5) = 8,
                    // so 40.
                    ratio = roundFactor * (int)((ratio / roundFactor) + 0.5);
                }
                return (float)ratio;
            }
        }

        /// <summary>
        /// Maps the measured ratio onto a fixed list of PT ratios through descending thresholds,
        /// and the first threshold the ratio reaches picks the value. For example, 120 passes 115
        /// and returns 120, and 300 passes 289 and returns 300.
        /// </summary>
        public float EstimatedPtNpr
        {
            get
            {
                var ratio = MeasuredRatio;
                if (ratio != 0)
                {
                    if (ratio >= 589.0)
                    {
                        return 600f;
                    }
                    if (ratio >= 389.0)
                    {
                        return 400f;
                    }
                    if (ratio >= 342.0)
                    {
                        return 350f;
                    }
                    if (ratio >= 289.0)
                    {
                        return 300f;
                    }
                    if (ratio >= 229.0)
                    {
                        return 240f;
                    }
                    if (ratio >= 190.0)
                    {
                        return 200f;
                    }
                    if (ratio >= 169.0)
                    {
                        return 175f;
                    }
                    if (ratio >= 144.0)
                    {
                        return 150f;
                    }
                    if (ratio >= 115.0)
                    {
                        return 120f;
                    }
                    if (ratio >= 106.0)
                    {
                        return 110f;
                    }
                    if (ratio >= 91.0)
                    {
                        return 100f;
                    }
                    if (ratio >= 67.0)
                    {
                        return 70f;
                    }
                    if (ratio >= 61.5)
                    {
                        return 63.5f;
                    }
                    if (ratio >= 45.5)
                    {
                        return 60f;
                    }
                    if (ratio >= 37.5)
                    {
                        return 40f;
                    }
                    if (ratio >= 31.5)
                    {
                        return 35f;
                    }
                    if (ratio >= 7.0)
                    {
                        return 20f;
                    }
                    if (ratio >= 3.5)
                    {
                        return 5f;
                    }
                    if (ratio >= 2.89)
                    {
                        return 3.17f;
                    }
                    if (ratio >= 2.43)
                    {
                        return 2.5f;
                    }
                    if (ratio >= 2.15)
                    {
                        return 2.4f;
                    }
                    if (ratio >= 1.85)
                    {
                        return 2;
                    }
                    if (ratio >= 1.4)
                    {
                        return 1.732f;
                    }
                    if (ratio >= 0.65)
                    {
                        return 1.0f;
                    }
                }
                // Reached for a zero ratio and for any ratio under 0.65, so a point with no
                // secondary reading still yields 0.578 rather than 0.
                return 0.578f;
            }
        }

        /// <summary>
        /// Throws NotFiniteNumberException if any of the three inputs is NaN or infinite, before
        /// any field is set.
        /// </summary>
        public ItTestPoint(double secondaryRms, double primaryRms, double phaseDelta)
        {
            foreach (double val in new[] { secondaryRms, primaryRms, phaseDelta })
            {
                if ((double.IsNaN(val)) || (double.IsInfinity(val)))
                {
                    throw new System.NotFiniteNumberException("ITTestPoint data failure");
                }
            }

            m_secondaryRms = secondaryRms;
            m_primaryRms = primaryRms;
            // The phase is cast to float and passed through RelativeAngle before it is stored, so
            // PhaseDelta can differ from the argument.
            m_phaseDelta = Utility.Calculation.RelativeAngle((float)phaseDelta);
        }

        /// <summary>
        /// For an invalid point, returns false with every output set to zero. Otherwise it returns
        /// the raw values, the measured ratio and the ratio error relative to npr, with the phase
        /// delta reported as the phase error.
        /// </summary>
        public bool GetStatistics(float npr, out float primaryValue, out float secondaryValue, out float measuredRatio,
            out float ratioErrorPercent, out float phaseErrorDegrees)
        {
            if (IsValid)
            {
                primaryValue = (float)PrimaryRms;
                secondaryValue = (float)SecondaryRms;
                measuredRatio = (float)MeasuredRatio;
                if (npr == 0)
                {
                    // A zero nameplate ratio can't be divided by, so the error is pinned at 100
                    // percent.
                    ratioErrorPercent = 100.0f;
                }
                else
                {
                    // Example: a measured ratio of 505 against npr 500 gives (5 / 500) * 100 = 1
                    // percent; a measured ratio below npr gives a negative error.
                    ratioErrorPercent = (float)(((measuredRatio - npr) / npr) * 100.0);
                }

                phaseErrorDegrees = (float)PhaseDelta;
                return true;
            }
            primaryValue = secondaryValue = measuredRatio = ratioErrorPercent = phaseErrorDegrees = 0f;
            return false;
        }

        public float PercentChangeInSecondaryRms(float oldSecondaryRms)
        {
            // Passes the earlier secondary RMS first and this point's secondary RMS second;
            // ItTestPhase supplies the burden-0 secondary as the earlier value.
            return (float)Utility.Calculation.GetPercentChange(oldSecondaryRms, SecondaryRms);
        }

        public void Clear()
        {
            m_secondaryRms = 0;
            m_primaryRms = 0;
            m_phaseDelta = 0;
        }

        public override string ToString()
        {
            // Prints primary first, even though the constructor takes secondary first.
            return string.Format("Pri={0} Sec={1}", m_primaryRms, m_secondaryRms);
        }
    }

    public sealed class CtTestPoint : ItTestPoint
    {
        /// <summary>
        /// CT ratios read against a secondary of 5, so the measured ratio comes out as the X in
        /// X:5.
        /// </summary>
        public override int RatioDenominator
        {
            get { return 5; }
        }

        public CtTestPoint(double secondaryRms, double primaryRms, double phaseDelta)
            : base(secondaryRms, primaryRms, phaseDelta)
        {
        }
    }

    public sealed class PtTestPoint : ItTestPoint
    {
        /// <summary>
        /// PT ratios are plain primary over secondary.
        /// </summary>
        public override int RatioDenominator
        {
            get { return 1; }
        }

        public PtTestPoint(double secondaryRms, double primaryRms, double phaseDelta)
            : base(secondaryRms, primaryRms, phaseDelta)
        {
        }
    }

    /// <summary>
    /// Holds the shared test-point grid, indexed [phase, burden], and up to three ItTestPhase
    /// results built from it, plus maxima merged across those phases for graph scaling.
    /// </summary>
    public sealed class ItTestStatistics
    {
        /// <summary>
        /// Statistics for one row of the grid, computed entirely in the constructor from the points
        /// for burden 0 up to NumBurdens - 1; the object is read-only afterward.
        /// </summary>
        public sealed class ItTestPhase
        {
            float m_nameplateRatio;
            float m_burdenClass;
            float m_secondaryCurrent0;
            float m_phaseErrorDegrees0;
            float m_maxAbsPercentChange;
            float m_percentChangeAtBurdenClass;
            /// <summary>
            /// Twice the transformer class's low-end accuracy; this is the floor for the ratio
            /// error graph scale.
            /// </summary>
            float m_defaultRatioErrorGraphScale;
            float m_maxAbsPhaseErrorDegrees;
            float m_maxAbsRatioError;
            int m_numBurdens;
            int m_phaseIndex;
            TransformerInfo m_trInfo;

            public char Letter
            {
                // Indexes 0 to 3 map to a, b, c and n; any other index throws
                // IndexOutOfRangeException.
                get { return "abcn"[m_phaseIndex]; }
            }

            public string Name
            {
                get { return char.ToUpper("abcn"[m_phaseIndex]).ToString(); }
            }

            public int Index
            {
                get { return m_phaseIndex; }
            }

            public Color Color
            {
                get { return Configuration.GetColor(m_phaseIndex); }
            }

            public float NameplateRatio
            {
                get { return m_nameplateRatio; }
            }

            public float BurdenClass
            {
                get { return m_burdenClass; }
            }

            public int NumBurdens
            {
                get { return m_numBurdens; }
            }

            public float SecondaryCurrent0
            {
                get { return m_secondaryCurrent0; }
            }

            public float PhaseErrorDegrees0
            {
                get { return m_phaseErrorDegrees0; }
            }

            public float MaxAbsPercentChange
            {
                get { return m_maxAbsPercentChange; }
            }

            public float MaxAbsPhaseErrorDegrees
            {
                get { return m_maxAbsPhaseErrorDegrees; }
            }

            public float MaxAbsRatioError
            {
                get { return m_maxAbsRatioError; }
            }

            public float PercentChangeAtBurdenClass
            {
                get { return m_percentChangeAtBurdenClass; }
            }

            public float DefaultRatioErrorGraphScale
            {
                get { return m_defaultRatioErrorGraphScale; }
            }

            /// <summary>
            /// The transformer whose accuracy class and nameplate this phase is judged by.
            /// </summary>
            public TransformerInfo Transformer
            {
                get { return m_trInfo; }
            }

            public TransformerInfo.InputLevel InputCurrentLevel
            {
                get
                {
                    // Judges the burden-0 secondary current against the nameplate ratio; both are
                    // fixed by the constructor.
                    return m_trInfo.ValidateInputCurrent(m_secondaryCurrent0, m_nameplateRatio);
                }
            }

            public TransformerInfo.InputLevel RatioErrorLevel
            {
                get
                {
                    // Passes the secondary current divided by the nameplate ratio, then the
                    // percent change at the burden class, then the nameplate ratio itself.
                    return m_trInfo.ValidateRatioError(m_secondaryCurrent0 / m_nameplateRatio, m_percentChangeAtBurdenClass, m_nameplateRatio);
                }
            }

            public ItTestPhase(int phaseIndex, float burdenClass, int numBurdens, ItTestPoint[,] tp, TransformerInfo trInfo)
            {
                m_phaseIndex = phaseIndex;
                m_trInfo = trInfo;

                m_defaultRatioErrorGraphScale = (float)(trInfo.AccuracyClass.LowEndAccuracy * 2);
                m_nameplateRatio = trInfo.NameplateRatio;
                if (m_nameplateRatio == 0)
                {
                    // When no nameplate ratio is set, it is estimated from the burden-0 point with
                    // the PT table for a PT and the CT rounding otherwise.
                    m_nameplateRatio = (trInfo is PtInfo) ? tp[phaseIndex, 0].EstimatedPtNpr : tp[phaseIndex, 0].EstimatedCtNpr;
                }
                m_burdenClass = burdenClass;

                m_maxAbsPercentChange = 0;
                m_percentChangeAtBurdenClass = 0;

                // PT tests use the fixed PT burden list, and every other transformer takes its
                // list from TestConst.BurdenArray.
                float[] burdenArray;
                if (trInfo is PtInfo)
                {
                    burdenArray = TestConst.PT_BURDEN_ARRAY;
                }
                else
                {
                    burdenArray = TestConst.BurdenArray();
                }

                // Caps the burden count at the list length so burdenArray[burden] stays in range;
                // tp must still hold at least this many columns in the phase's row.
                m_numBurdens = System.Math.Min(numBurdens, burdenArray.GetLength(0));

                for (int burden = 0; burden < m_numBurdens; burden++)
                {
                    float primary, secondary, measuredRatio, ratioError, phaseDegrees;
                    // Every burden is measured against the same nameplate ratio, whether it was
                    // given or estimated.
                    tp[phaseIndex, burden].GetStatistics(m_nameplateRatio, out primary, out secondary, out measuredRatio, out ratioError, out phaseDegrees);
                    // Burden 0 is the baseline: it sets the reference secondary current and seeds
                    // the maxima. It adds nothing to the percent-change maximum, which stays 0
                    // when only one burden is used.
                    if (burden == 0)
                    {
                        m_secondaryCurrent0 = secondary;
                        m_phaseErrorDegrees0 = phaseDegrees;
                        m_maxAbsPhaseErrorDegrees = System.Math.Abs(phaseDegrees);
                        m_maxAbsRatioError = System.Math.Abs(ratioError);
                        m_percentChangeAtBurdenClass = 0;
                    }
                    else
                    {
                        // The change is measured against the burden-0 secondary, not against the
                        // previous burden.
                        var change = tp[phaseIndex, burden].PercentChangeInSecondaryRms(m_secondaryCurrent0);
                        m_maxAbsPercentChange = System.Math.Max(m_maxAbsPercentChange, System.Math.Abs(change));
                        m_maxAbsPhaseErrorDegrees = System.Math.Max(m_maxAbsPhaseErrorDegrees, System.Math.Abs(phaseDegrees));
                        m_maxAbsRatioError = System.Math.Max(m_maxAbsRatioError, System.Math.Abs(ratioError));
                        // Overwritten at each later burden whose rated value is at most the burden
                        // class, so the final value comes from the last such index the loop
                        // reaches. If no burden qualifies, it stays 0.
                        if (burdenArray[burden] <= m_burdenClass)
                        {
                            m_percentChangeAtBurdenClass = change;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grid of [phase, burden] points, shared with every phase that CreatePhase builds.
        /// </summary>
        ItTestPoint[,] m_allTestPoints;

        public ItTestPoint[,] TestPoints
        {
            get { return m_allTestPoints; }
        }

        public float PercentChangeGraphScale
        {
            get
            {
                // Floors the magnitude at 1 so the graph keeps a nonzero span when the changes are
                // tiny; SmartRound then picks the displayed bound.
                var magnitude = System.Math.Max(m_maxAbsPercentChange, 1);
                return (float)Utility.Calculation.SmartRound(magnitude);
            }
        }

        float m_maxAbsPercentChange;
        float m_maxAbsRatioError;
        float m_maxDefaultRatioErrorGraphScale;

        public float RatioErrorGraphScale
        {
            get
            {
                // The ratio-error axis covers the largest measured error and never shrinks below
                // the widest per-phase default scale.
                var defaultScale = System.Math.Max(m_maxAbsRatioError, m_maxDefaultRatioErrorGraphScale);
                var scale = Utility.Calculation.SmartRound(defaultScale);
                return (float)scale;
            }
        }

        public ItTestStatistics(ItTestPoint[,] allTestPoints)
        {
            m_allTestPoints = allTestPoints;
            m_maxAbsPercentChange = 0;
            m_maxDefaultRatioErrorGraphScale = 0f;
        }

        /// <summary>
        /// Builds the phase for this index and replaces any earlier phase in that slot. It then
        /// recomputes the merged maxima from all stored phases, so the old values of a replaced
        /// phase drop out.
        /// </summary>
        public ItTestPhase CreatePhase(int index, float burdenClass, int numBurdens, TransformerInfo trInfo)
        {
            var phase = new ItTestPhase(index, burdenClass, numBurdens, m_allTestPoints, trInfo);
            m_phaseArray[index] = phase;

            m_maxAbsPercentChange = 0;
            m_maxDefaultRatioErrorGraphScale = 0f;

            // m counts the stored phases seen so far, and the first one seeds all three maxima.
            // m_maxAbsRatioError is not reset above, but it is always overwritten, because the new
            // phase is already in the array.
            int m = 0;
            foreach (var x in m_phaseArray)
            {
                if (x != null)
                {
                    if (m == 0)
                    {
                        m_maxAbsPercentChange = x.MaxAbsPercentChange;
                        m_maxDefaultRatioErrorGraphScale = x.DefaultRatioErrorGraphScale;
                        m_maxAbsRatioError = x.MaxAbsRatioError;
                    }
                    else
                    {
                        m_maxAbsPercentChange = System.Math.Max(m_maxAbsPercentChange, x.MaxAbsPercentChange);
                        m_maxDefaultRatioErrorGraphScale = System.Math.Max(m_maxDefaultRatioErrorGraphScale, x.DefaultRatioErrorGraphScale);
                        m_maxAbsRatioError = System.Math.Max(m_maxAbsRatioError, x.MaxAbsRatioError);
                    }
                    m++;
                }
            }
            return phase;
        }

        /// <summary>
        /// Three slots, so CreatePhase and the indexer accept indexes 0 to 2; the indexer returns
        /// null for a slot that was never filled.
        /// </summary>
        ItTestPhase[] m_phaseArray = new ItTestPhase[3];

        public ItTestPhase this[int index]
        {
            get
            {
                return m_phaseArray[index];
            }
        }
    }
	
	// =========================================================
	//
	//                 BasicTestData
	//
	// =========================================================
	public sealed class BasicTestData
	{
		/// <summary>
		/// Starting capacity of each StringBuilder handed to the native calls.
		/// </summary>
		const int DEFAULT_STRING_BUFFER_SIZE = 10;

		public float Frequency;
		
		public string[] VDesignator;
		public string[] IDesignator;

		/// <summary>
		/// Four entries each: slots 0 to 2 hold per-phase values, and slot 3 holds the extra value
		/// the native layer returns after the phases.
		/// </summary>
		public float[] VRms;
		public float[] IRms;

		public float[] VPhase;
		public float[] IPhase;

		public float[] Pf;
		public float[] Watts;
		public float[] Va;
		public float[] Var;

		public float[] VThd;
		public float[] IThd;

		public float VSys;
		public float ISys;
		public float WattsSys;
		public float VaSys;
		public float VarSys;

		public string VMode;
		public string IMode;
		public string WMode;
		public string VaMode;
		public string VarMode;
		public string VarSysMode;
		public string PfMode;


		public GraphConst.DataMode DataMode;

		public System.DateTime DateTime;

		public bool ConnectionView;

		public int	EXTPULSE1Phase;								// External Pulse 1 phase
		public int	EXTPULSE2Phase;								// External Pulse 2 phase
		public int	EXTPULSE3Phase;								// External Pulse 3 phase
		public int	EXTPULSE1Mode;								// External Pulse 1 mode
		public int	EXTPULSE2Mode;								// External Pulse 2 mode
		public int	EXTPULSE3Mode;								// External Pulse 3 mode
		public float EXTPULSE1Value;
		public float EXTPULSE2Value;
		public float EXTPULSE3Value;

		/// <summary>
		/// Line-to-line values, written only when all six power-pair indexes are set. Otherwise
		/// they keep their previous values, which are zero on a new object.
		/// </summary>
		public float VRMS_AB;
		public float VRMS_BC;
		public float VRMS_CA;
		
		public float VPhase_AB;
		public float VPhase_BC;
		public float VPhase_CA;
		
		public float IPhase_AB;
		public float IPhase_BC;
		public float IPhase_CA;

		// =========================================================
		//
		//                 PfSys
		//
		// =========================================================
		public float PfSys
		{
			get
			{
				// Zero apparent power gives 0 instead of dividing by zero.
				if ( VaSys == 0 )
				{
					return 0;
				}
				return ( WattsSys / VaSys );
			}
		}

		// =========================================================
		//
		//                 CreateEmpty
		//
		// =========================================================
		public static BasicTestData CreateEmpty()
		{
			// The arrays are allocated, but the designators stay null and the readings zero until
			// GetBasicTestData runs.
			return new BasicTestData();
		}

		// =========================================================
		//
		//                 CreateWithSnapshot
		//
		// =========================================================
		public static BasicTestData CreateWithSnapshot( GraphConst.DataMode dataMode, bool isConnectionView )
		{
			// A fresh object filled at once from the current native readings for the given mode.
			BasicTestData snapshot = new BasicTestData();
			snapshot.GetBasicTestData( dataMode, isConnectionView );
			
			return snapshot;
		}
		
		// =========================================================
		//
		//                 GetBasicTestData
		//
		// =========================================================
		public void GetBasicTestData( GraphConst.DataMode dataMode, bool isConnectionView )
		{
			// Fills every field from the native layer for dataMode. DateTime is not updated here
			// and keeps the construction time.
			DataMode = dataMode;
            const int LOGICAL_PHASES = 3;
            int numPivotPhases = DataAcquisition.MaxPowerPairEntries;

            byte wyeConfiguration;

            int vAphase, vBphase, vCphase, iAphase, iBphase, iCphase;
            // Each index is -1 when that power pair is unassigned.
            Product.LowLevel.DataDll.TORDENIA_GetPowerPairsIndexes(out vAphase, out vBphase, out vCphase, out iAphase, out iBphase, out iCphase, out wyeConfiguration);

            // A three-phase wye needs all six voltage and current pairs to be assigned.
            bool is3PhaseWye = (vAphase != -1 && vBphase != -1 && vCphase != -1 && iAphase != -1 && iBphase != -1 && iCphase != -1);
			
			double frequency;
			
			StringBuilder[] vDesignator = new StringBuilder[ numPivotPhases ];
			StringBuilder[] iDesignator = new StringBuilder[ numPivotPhases ];
			for ( int i = 0; i < numPivotPhases; i++ )
			{
				vDesignator[i] = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
				iDesignator[i] = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			}


			// The one slot beyond the phases receives the trailing value, which is copied into
			// VRms[3] and IRms[3] below.
			double[] vrms = new double[ numPivotPhases + 1 ];
			double[] irms = new double[ numPivotPhases + 1 ];
			double[] vphase = new double[ numPivotPhases ];
			double[] iphase = new double[ numPivotPhases ];
			double[] pf = new double[ numPivotPhases ];
			double[] wat = new double[ numPivotPhases ];
			double[] va = new double[ numPivotPhases ];
			double[] var = new double[ numPivotPhases ];
			double[] vThd = new double[ numPivotPhases ];
			double[] iThd = new double[ numPivotPhases ];
			
			double vsys;
			double isys;
			double watssys;
			double vasys;
			double varsys;

			StringBuilder vModeBuf = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			StringBuilder iModeBuf = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			StringBuilder wModeBuf = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			StringBuilder vaModeBuf = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			StringBuilder varModeBuf = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			StringBuilder varSysModeBuf = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			StringBuilder pfModeBuf = new StringBuilder( DEFAULT_STRING_BUFFER_SIZE );
			
			// The call reads slots 0 to 2 of each designator array, and the copy loop below writes
			// three-slot per-phase fields by the same index. MaxPowerPairEntries therefore has to
			// be three for both to stay in range.
			Product.LowLevel.DataDll.TORDENIA_GetBasicTestData( out frequency, vDesignator[0], vDesignator[1], vDesignator[2],
				iDesignator[0], iDesignator[1], iDesignator[2],
				vrms, irms, vphase, iphase, pf, wat, va, var,
				vThd, iThd, out vsys, out isys, out watssys,
				out vasys, out varsys, vModeBuf, iModeBuf, wModeBuf,
				vaModeBuf, varModeBuf, varSysModeBuf, pfModeBuf, dataMode );

			//
			//	get the new pulse counts
			//
			EXTPULSE1Mode = (int)Configuration.Mode1Input;
			EXTPULSE2Mode = (int)Configuration.Mode2Input;
			EXTPULSE3Mode = (int)Configuration.Mode3Input;
			EXTPULSE1Phase = (int)Configuration.Phase1Input;
			EXTPULSE2Phase = (int)Configuration.Phase2Input;
			EXTPULSE3Phase = (int)Configuration.Phase3Input;

			//
			//	get the input pulse values
			//
			int[] pulseDclNumber = new int[ 3 ];
			Product.LowLevel.DataDll.TORDENIA_GetPulseInputValues( pulseDclNumber );

			// Each pulse count is scaled by its input's Kh constant; for example, 120 counts with
			// Kh 1.5 gives 180.
			EXTPULSE1Value = pulseDclNumber[0] * Configuration.Kh1Input;
			EXTPULSE2Value = pulseDclNumber[1] * Configuration.Kh2Input;
			EXTPULSE3Value = pulseDclNumber[2] * Configuration.Kh3Input;

			Frequency = (float)frequency;
			
			if ( is3PhaseWye )
			{
				VRMS_AB = (float)Graph.CalculatePhaseToPhaseRMS( vrms[0], vphase[0], vrms[1], vphase[1] );
				VRMS_BC = (float)Graph.CalculatePhaseToPhaseRMS( vrms[1], vphase[1], vrms[2], vphase[2] );
				VRMS_CA = (float)Graph.CalculatePhaseToPhaseRMS( vrms[2], vphase[2], vrms[0], vphase[0] );
				
				VPhase_AB = (float)Graph.CalculatePhaseToPhaseTheta( vphase[0], vphase[1] );
				VPhase_BC = (float)Graph.CalculatePhaseToPhaseTheta( vphase[1], vphase[2] );
				VPhase_CA = (float)Graph.CalculatePhaseToPhaseTheta( vphase[2], vphase[0] );

				IPhase_AB = (float)Graph.CalculatePhaseToPhaseTheta( iphase[0], iphase[1] );
				IPhase_BC = (float)Graph.CalculatePhaseToPhaseTheta( iphase[1], iphase[2] );
				IPhase_CA = (float)Graph.CalculatePhaseToPhaseTheta( iphase[2], iphase[0] );
			}

			//
			//  Get us down to what we want - if a phase can't be read
			//  from the list, erase it
			//
			bool[] add = new bool[ LOGICAL_PHASES ];
			for ( int i = 0; i < LOGICAL_PHASES; i++ )
			{
				add[i] = false;
			}
			
			int ii;
			
			for ( int i = 0; i < numPivotPhases; i++ )
			{
				// scan through phases, picking out logical phases
				ii = i;
				
				string v = vDesignator[i].ToString();
				string ic = iDesignator[i].ToString();
				
				// A phase counts as active when either designator has at least three characters; a
				// shorter or empty designator leaves the phase to be zeroed below.
				if ( ( v.Length >= 3 ) || ( ic.Length >= 3 ) )
				{
					// phases are turned on
					VRms[ii] = (float) vrms[ i ];
					IRms[ii] = (float) irms[ i ];
					VDesignator[ii] = vDesignator[ i ].ToString();
					IDesignator[ii] = iDesignator[ i ].ToString();
					VPhase[ii] = (float) vphase[ i ];
					IPhase[ii] = (float) iphase[ i ];
					Pf[ii] = (float) pf[ i ];
					Watts[ii] = (float) wat[ i ];
					Va[ii] = (float) va[ i ];
					Var[ii] = (float) var[ i ];
					VThd[ii] = (float) vThd[ i ];
					IThd[ii] = (float) iThd[ i ];
					add[ii] = true;
				}
			}

			for ( int i = 0; i < LOGICAL_PHASES; i++ )
			{
				// Zeroing inactive phases matters on a reused object, where old readings would
				// otherwise survive.
				if ( !add[i] )
				{
					// if phase is not selected, zero everything out
					VRms[i] = 0;
					IRms[i] = 0;
					VDesignator[i] = "";
					IDesignator[i] = "";
					VPhase[i] = 0;
					IPhase[i] = 0;
					Pf[i] = 0;
					Watts[i] = 0;
					Va[i] = 0;
					Var[i] = 0;
					VThd[i] = 0;
					IThd[i] = 0;
				}
			}

			// ii is 3, and numPivotPhases is reused as the last index of vrms, so the trailing
			// native value lands in the spare fourth slot.
			ii = VRms.GetLength( 0 ) - 1;
			numPivotPhases = vrms.GetLength( 0 ) - 1;
			VRms[ii] = (float) vrms[ numPivotPhases ];
			IRms[ii] = (float) irms[ numPivotPhases ];
			VSys = (float) vsys;
			ISys = (float) isys;
			WattsSys = (float) watssys;
			VaSys = (float) vasys;
			VarSys = (float) varsys;
			
			IMode = iModeBuf.ToString();
			WMode = wModeBuf.ToString();
			VMode = vModeBuf.ToString();
			VaMode = vaModeBuf.ToString();
			VarMode = varModeBuf.ToString();
			VarSysMode = varSysModeBuf.ToString();
			PfMode = pfModeBuf.ToString();
			ConnectionView = isConnectionView;
		}
		
		// =========================================================
		//
		//                 SetBasicTestData
		//
		// =========================================================
		public void SetBasicTestData()
		{
			// Packs the fields back into native arrays and sends them to the data layer, the
			// reverse of GetBasicTestData. Every VDesignator and IDesignator entry must be
			// non-null, so an object from CreateEmpty needs GetBasicTestData to run first.
			const int LOGICAL_PHASES = 3;
			int numPivotPhases = DataAcquisition.MaxPowerPairEntries;
			
			// These locals are passed by ref, so anything the native call writes back reaches only
			// the locals, never the fields.
			double logFreq = Frequency;
			
			string[] vAnnotation = new string[ numPivotPhases ];
			string[] iAnnotation = new string[ numPivotPhases ];
			
			double[] vRms = new double[ numPivotPhases + 1 ];
			double[] iRms = new double[ numPivotPhases + 1 ];
			double[] vPhase = new double[ numPivotPhases ];
			double[] iPhase = new double[ numPivotPhases ];
			double[] pf = new double[ numPivotPhases ];
			double[] wat = new double[ numPivotPhases ];
			double[] va = new double[ numPivotPhases ];
			double[] var = new double[ numPivotPhases ];
			double[] vThd = new double[ numPivotPhases ];
			double[] iThd = new double[ numPivotPhases ];
			
			double vsys = VSys;
			double isys = ISys;
			double watssys = WattsSys;
			double vasys = VaSys;
			double varsys = VarSys;
			
			bool[] add = new bool[ LOGICAL_PHASES ];
			
			int i;
			
			for ( i = 0; i < LOGICAL_PHASES; i++ )
			{
				add[i] = false;
			}
			
			int j;
			
			for ( i = 0; i < LOGICAL_PHASES; i++ )
			{
				//  scan set of real phases to find active & usable logical phases
				j = i;
				
				// Same activity rule as GetBasicTestData: inactive phases go out zeroed with empty
				// annotations, even if their fields hold values.
				if ( (VDesignator[ i ].Length >= 3) || (IDesignator[ i ].Length >= 3) )
				{
					vAnnotation[ j ] = VDesignator[ i ];
					iAnnotation[ j ] = IDesignator[ i ];
					vRms[ j ] = VRms[ i ];
					iRms[ j ] = IRms[ i ];
					vPhase[ j ] = VPhase[ i ];
					iPhase[ j ] = IPhase[ i ];
					pf[ j ] = Pf[ i ];
					wat[ j ] = Watts[ i ];
					va[ j ] = Va[ i ];
					var[ j ] = Var[ i ];
					vThd[ j ] = VThd[ i ];
					iThd[ j ] = IThd[ i ];
					add[ j ] = true;
				}
			}

			for ( i = 0; i < LOGICAL_PHASES; i++ )
			{
				if ( !add[i] )
				{
					vAnnotation[ i ] = "";
					iAnnotation[ i ] = "";
					vRms[ i ] = 0;
					iRms[ i ] = 0;
					vPhase[ i ] = 0;
					iPhase[ i ] = 0;
					pf[ i ] = 0;
					wat[ i ] = 0;
					va[ i ] = 0;
					var[ i ] = 0;
					vThd[ i ] = 0;
					iThd[ i ] = 0;
				}
			}

			// j indexes the spare slot of VRms and i the last slot of the native array; with three
			// phases, both are 3.
			j = VRms.GetLength( 0 ) - 1;
			i = vRms.GetLength( 0 ) - 1;
			vRms[ j ] = VRms[ i ];
			iRms[ j ] = IRms[ i ];
			
			Product.LowLevel.DataDll.TORDENIA_SetBasicTestData
				
				( ref logFreq, vAnnotation[0], vAnnotation[1], vAnnotation[2],
				iAnnotation[0], iAnnotation[1], iAnnotation[2], vRms,
				iRms, vPhase, iPhase, pf, wat, va, var, vThd, iThd,
				ref vsys, ref isys, ref watssys, ref vasys, ref varsys,
				VMode, IMode, WMode, VaMode, VarMode, VarSysMode, PfMode, DataMode );
		}

        /// <summary>
        /// Returns the negated voltage-minus-current angle, wrapped back when the difference passes
        /// ±180. Example: V 10 and I 40 give -30, returned as 30; V 170 and I -170 give 340,
        /// returned as 360 - 340 = 20.
        /// </summary>
        public float CalcPfPhase( int index )
        {
            double vp = VPhase[index];
            double ip = IPhase[index];
            double pfPhase = vp-ip;
            if ( pfPhase < -180.0)
            {
                pfPhase = -360-pfPhase;
            }
            else if (pfPhase > 180.0)
            {
                pfPhase = 360-pfPhase;
            }
            else
            {
                pfPhase = -pfPhase;
            }
            return (float) pfPhase;
        }

		// =========================================================
		//
		//                 Constructor
		//
		// =========================================================
		private BasicTestData()
		{
			// Fixed sizes: three designators, three-slot per-phase arrays, and four-slot VRms and
			// IRms so they can hold the trailing value.
			VDesignator = new string [ 3 ];
			IDesignator = new string [ 3 ];

			VRms = new float [ 4 ];
			IRms = new float [ 4 ];

			VPhase = new float [ 3 ];
			IPhase = new float [ 3 ];

			Pf = new float [ 3 ];
			Watts = new float [ 3 ];
			Va = new float [ 3 ];
			Var = new float [ 3 ];

			VThd = new float [ 3 ];
			IThd = new float [ 3 ];
			
			// The timestamp is taken once here, and GetBasicTestData does not refresh it.
			DateTime = WinApi.SystemTime.GetLocalTime();
		}
	}
}
