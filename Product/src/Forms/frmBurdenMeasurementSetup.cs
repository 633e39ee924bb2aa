/*
 * Collects the wire length and gauge for up to three phase conductors ahead of a CT or PT burden
 * measurement, and saves them to Configuration when the dialog closes with OK. The constructor
 * runs Init, which builds the designer controls and fills the gauge combo boxes from the AWG or
 * metric list. Init then detects probes and shows only the rows whose CT or PT is defined,
 * labelling them from the vector labels, and restores the values saved last time. The two "All"
 * checkboxes copy phase A's length and gauge to B and C whenever any row changes. Callers read the
 * results through the public properties.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Product.Resources;

namespace Product.Forms
{
	public partial class frmBurdenMeasurementSetup : Ui.FullScreenForm
	{
		/// <summary>
		/// Group id and key id given to CreateKey; EnableGroup then turns on the whole group, which
		/// holds only the Next key.
		/// </summary>
		private const int SK_BEFORE_TEST_GROUP = 0;
		private const int SK_NEXT = 1;

		private CaptureBurdenMeasurement.MeasurementType m_measurementType;
		
		/// <summary>
		/// Read once at construction; 0 means feet and any other value means meters, in both Init
		/// and CalculateSingleWireBurden.
		/// </summary>
		private int m_wireLengthUnits = Configuration.BurdenMeasureLengthUnits;
		
        /// <summary>
        /// 0 selects the AWG gauge list and resistance table; any other value selects the metric
        /// (mm²) ones.
        /// </summary>
        private int m_wireDiameterUnits = Configuration.BurdenMeasureDiameterUnits;

        /// <summary>
        /// Only one of the two lists fills the combo boxes, chosen by m_wireDiameterUnits; Dispose
        /// nulls both.
        /// </summary>
        SpecialLists.Types.AWGWireGaugeList m_awgWireGaugeListList = new SpecialLists.Types.AWGWireGaugeList();
        SpecialLists.Types.MetricWireGaugeList m_metricWireGaugeListList = new SpecialLists.Types.MetricWireGaugeList();
        

		/// <summary>
		/// mtype picks the CT or PT path throughout the form. The Next softkey is F4 on small
		/// screens and F6 otherwise, and it sets DialogResult to OK, which makes Form_Closing save
		/// the entries.
		/// </summary>
		public frmBurdenMeasurementSetup(CaptureBurdenMeasurement.MeasurementType mtype, bool lastInSequence) : base(Product.Resources.Strings.CaptureBurdenMeasurement, LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			m_measurementType = mtype;
            Init();

			// building softkeys

            this.SoftKeys.CreateKey(SK_BEFORE_TEST_GROUP, SK_NEXT, Product.Resources.Strings.Next, LowLevel.DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(skNext_Press), Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			this.SoftKeys.EnableGroup(SK_BEFORE_TEST_GROUP);

			this.Notify("", Color.Black); // otherwise the error text won't appear
		}

		/// <summary>
		/// Drops the first two characters of a vector label and upper-cases the rest; for example
		/// "ia1" becomes "Φ 1:". A label shorter than two characters makes Remove throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		private string BuildPhaseString(StringBuilder stb)
		{
			string myStr = stb.ToString();
			myStr = myStr.Remove(0, 2); //remove IA, IB, IC
			myStr = myStr.ToUpper();
			
			return "Φ" + " " + myStr + ":";  
		}
		private void Init()
		{
			InitializeComponent();

			// These are the boxes whose text the WireLength getters pass to Convert.ToSingle.
			this.NumericOnlyTextBoxes = new Control[] { txtWireLengthA, txtWireLengthB, txtWireLengthC };
			

			lblLength.Text = Product.Resources.Strings.WireLength;
			lblNote.Text = Product.Resources.Strings.NoteLengthIsDetermined;

			if (m_measurementType == CaptureBurdenMeasurement.MeasurementType.MEASURE_CT)
				lblblTitle.Text = Product.Resources.Strings.CTBurdenMeasurement;
			else
				lblblTitle.Text = Product.Resources.Strings.PTBurdenMeasurement;

			// The combo boxes must be filled before the saved SelectedIndex values are restored at
			// the end of Init; an index past the item count throws ArgumentOutOfRangeException.
			if (m_wireDiameterUnits == 0) //want AWG value
			{
                m_awgWireGaugeListList.FillComboBox(cboWireGaugeA);
                m_awgWireGaugeListList.FillComboBox(cboWireGaugeB);
                m_awgWireGaugeListList.FillComboBox(cboWireGaugeC);
			}
			else //want mm^2 value
			{
                m_metricWireGaugeListList.FillComboBox(cboWireGaugeA);
                m_metricWireGaugeListList.FillComboBox(cboWireGaugeB);
                m_metricWireGaugeListList.FillComboBox(cboWireGaugeC);
			}
            ServiceType smod = null;
            smod = Program.Current.ServiceType;
            SiteInfo sSiteInfo = Program.Current.Site;
            //read the probe and set the select pairs:
            smod.DetectProbes(false);
			
			int[] displayVChannels = new int[4];
			int[] displayIChannels = new int[4];
			int pairId;
			int pairCount = 0;
			StringBuilder pairLabel = new StringBuilder();
            smod.ConfigureDataAcquisition(false);
            smod.SetPowerAndDisplayPairs(smod.DefinedPowerPairs, true, true);
			LowLevel.DataDll.TORDENIA_GetDisplayPairConfiguration(displayVChannels, displayIChannels, ref pairCount, pairLabel, out pairId);

            // Each buffer holds up to 10 characters of label. The "_1" set labels the PT rows and
            // the "_2" set labels the CT rows.
            StringBuilder customPPair_IA_1 = new StringBuilder(10);
			StringBuilder customPPair_IB_1 = new StringBuilder(10);
			StringBuilder customPPair_IC_1 = new StringBuilder(10);
			StringBuilder customPPair_IA_2 = new StringBuilder(10);
			StringBuilder customPPair_IB_2 = new StringBuilder(10);
			StringBuilder customPPair_IC_2 = new StringBuilder(10);

			Graph.GetVectorLabels(customPPair_IA_1, customPPair_IB_1, customPPair_IC_1, customPPair_IA_2, customPPair_IB_2, customPPair_IC_2);
            // For each of the three CT couples, a defined CT shows its label, length and gauge
            // controls. An undefined CT hides them and sets the length to "0", though the saved
            // Configuration length overwrites that text further down.
            if (m_measurementType == CaptureBurdenMeasurement.MeasurementType.MEASURE_CT)
            {
                chkSimultaneous.Visible = true;
                CtInfo[] ctCouples = sSiteInfo.CT;
                // Indexes 0 to 2 are read directly, so the site's CT array must hold at least
                // three entries.
                if (smod.HasDefinedCt(ctCouples[0]))
                {
                    lblWireGaugeA.Visible = txtWireLengthA.Visible = cboWireGaugeA.Visible = true;
                    lblWireGaugeA.Text = BuildPhaseString(customPPair_IA_2);

                }
                else
                {
                    lblWireGaugeA.Visible = txtWireLengthA.Visible = cboWireGaugeA.Visible = false;
                    txtWireLengthA.Text = "0";
                }
                if (smod.HasDefinedCt(ctCouples[1]))
                {
                    lblWireGaugeB.Visible = txtWireLengthB.Visible = cboWireGaugeB.Visible = true;
                    lblWireGaugeB.Text = BuildPhaseString(customPPair_IB_2);

                }
                else
                {
                    lblWireGaugeB.Visible = txtWireLengthB.Visible = cboWireGaugeB.Visible = false;
                    txtWireLengthB.Text = "0";
                }
                if (smod.HasDefinedCt(ctCouples[2]))
                {
                    lblWireGaugeC.Visible = txtWireLengthC.Visible = cboWireGaugeC.Visible = true;
                    // When no phase C label exists, the phase C row reuses the phase B label.
                    if (customPPair_IC_2.Length != 0)
                    {
                        lblWireGaugeC.Text = BuildPhaseString(customPPair_IC_2);

                    }
                    else
                    {
                        lblWireGaugeC.Text = BuildPhaseString(customPPair_IB_2);

                    }
                }
                else
                {
                    lblWireGaugeC.Visible = txtWireLengthC.Visible = cboWireGaugeC.Visible = false;
                    txtWireLengthC.Text = "0";
                }
            }
            else //PT: need to have both IA and IB  (error checking handled in burden.cs)
            {
                // The simultaneous checkbox is hidden for PTs, and Form_Closing forces
                // BurdenMeasureSimultaneous to true on OK.
                chkSimultaneous.Visible = false;
                PtInfo[] ptCouples = sSiteInfo.PT;
                if (smod.HasDefinedPt(ptCouples[0]))
                {
                    lblWireGaugeA.Visible = txtWireLengthA.Visible = cboWireGaugeA.Visible = true;
                    lblWireGaugeA.Text = BuildPhaseString(customPPair_IA_1);

                }
                else
                {
                    lblWireGaugeA.Visible = txtWireLengthA.Visible = cboWireGaugeA.Visible = false;
                    txtWireLengthA.Text = "0";
                }
                if (smod.HasDefinedPt(ptCouples[1]))
                {
                    lblWireGaugeB.Visible = txtWireLengthB.Visible = cboWireGaugeB.Visible = true;
                    lblWireGaugeB.Text = BuildPhaseString(customPPair_IB_1);

                }
                else
                {
                    lblWireGaugeB.Visible = txtWireLengthB.Visible = cboWireGaugeB.Visible = false;
                    txtWireLengthB.Text = "0";
                }
                if (smod.HasDefinedPt(ptCouples[2]))
                {
                    lblWireGaugeC.Visible = txtWireLengthC.Visible = cboWireGaugeC.Visible = true;
                    if (customPPair_IC_1.Length != 0)
                    {
                        lblWireGaugeC.Text = BuildPhaseString(customPPair_IC_1);

                    }
                    else
                    {
                        lblWireGaugeC.Text = BuildPhaseString(customPPair_IB_1);

                    }
                }
                else
                {
                    lblWireGaugeC.Visible = txtWireLengthC.Visible = cboWireGaugeC.Visible = false;
                    txtWireLengthC.Text = "0";
                }
            }

			// The unit text shown here matches the unit the combo box lists were filled in.
			if (m_wireDiameterUnits == 0) //Awg 
				lblDiameter.Text = Product.Resources.Strings.Diameter + ": " + Product.Resources.Strings.AWG;
			else 
				lblDiameter.Text = Product.Resources.Strings.Diameter + ": " + Product.Resources.Strings.MMSquared;

			//need to show the units of length as well
			if (m_wireLengthUnits == 0) //feet
			{
				lblLength.Text = Product.Resources.Strings.Length + ": " + Product.Resources.Strings.Feet;
			}
			else //meters
			{
				lblLength.Text = Product.Resources.Strings.Length + ": " + Product.Resources.Strings.MetersUnitOfLength;
			}

			// CT and PT keep separate saved lengths and gauge indices, but they share one saved
			// simultaneous flag.
			if (m_measurementType == CaptureBurdenMeasurement.MeasurementType.MEASURE_CT)
			{
				chkSimultaneous.Text = Product.Resources.Strings.SimultaneousMeasurement;
				chkSimultaneous.Checked = Configuration.BurdenMeasureSimultaneous;

				//set the default values for CTs:
				txtWireLengthA.Text = Configuration.CTBurdenMeasureLengthA.ToString();
				txtWireLengthB.Text = Configuration.CTBurdenMeasureLengthB.ToString();
				txtWireLengthC.Text = Configuration.CTBurdenMeasureLengthC.ToString();
				// Setting SelectedIndex raises SelectedIndexChanged and so runs
				// OnWireParametersChanged. Nothing is copied at this point, because the "All"
				// checkboxes start unchecked.
				cboWireGaugeA.SelectedIndex = Configuration.CTBurdenMeasureDiameterAIndex;
				cboWireGaugeB.SelectedIndex = Configuration.CTBurdenMeasureDiameterBIndex; 
				cboWireGaugeC.SelectedIndex = Configuration.CTBurdenMeasureDiameterCIndex;
			}
			else
			{
                chkSimultaneous.Text = Product.Resources.Strings.SimultaneousMeasurement;
                chkSimultaneous.Checked = Configuration.BurdenMeasureSimultaneous;
                
				//set the default values for PTs:
				txtWireLengthA.Text = Configuration.PTBurdenMeasureLengthA.ToString();
				txtWireLengthB.Text = Configuration.PTBurdenMeasureLengthB.ToString();
				txtWireLengthC.Text = Configuration.PTBurdenMeasureLengthC.ToString();
				cboWireGaugeA.SelectedIndex = Configuration.PTBurdenMeasureDiameterAIndex;
				cboWireGaugeB.SelectedIndex = Configuration.PTBurdenMeasureDiameterBIndex;
				cboWireGaugeC.SelectedIndex = Configuration.PTBurdenMeasureDiameterCIndex;

			}

			this.ShowNotifications(false);
		}

        /// <summary>
        /// Raw unit codes exposed to callers, with the same meanings as the fields.
        /// </summary>
        public int WireLengthUnits { get { return m_wireLengthUnits; } }
        public int WireDiameterUnits { get { return m_wireDiameterUnits; } }
        

        /// <summary>
        /// Empty text returns 0, while non-numeric text makes Convert.ToSingle throw
        /// FormatException. The setter writes four decimals, so 2.5 becomes "2.5000".
        /// </summary>
        public float WireLengthA
        {
            get
            {
                if (txtWireLengthA.Text.Length > 0)
                    return Convert.ToSingle(txtWireLengthA.Text);
                else
                    return 0;
            }
            set
            {
                this.txtWireLengthA.Text = value.ToString("F4");
            }
        }

        public float WireLengthB
        {
            get
            {
                if (txtWireLengthB.Text.Length > 0)
                    return Convert.ToSingle(txtWireLengthB.Text);
                else
                    return 0;
            }
            set
            {
                this.txtWireLengthB.Text = value.ToString("F4");
            }
        }
        public float WireLengthC
        {
            get
            {
                if (txtWireLengthC.Text.Length > 0)
                    return Convert.ToSingle(txtWireLengthC.Text);
                else
                    return 0;
            }
            set
            {
                this.txtWireLengthC.Text = value.ToString("F4");
            }
        }

        /// <summary>
        /// Parsed from the displayed gauge text, not the index. With nothing selected the text is
        /// empty and Convert.ToSingle throws FormatException.
        /// </summary>
        public float WireDiameterA
        {
	        get {
                return Convert.ToSingle(cboWireGaugeA.Text);
	        }
        }
        public float WireDiameterB
        {
            get
            {
                return Convert.ToSingle(cboWireGaugeB.Text);
            }
        }
        public float WireDiameterC
        {
            get
            {
                return Convert.ToSingle(cboWireGaugeC.Text);
            }
        }
        /// <summary>
        /// For PTs the box is hidden but still holds the value restored from Configuration.
        /// </summary>
        public Boolean RunSimultaneous
        {
            get
            {
                return chkSimultaneous.Checked;
            }
        }

		private void Form_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// On OK the entries are saved through the WireLength properties, so a non-numeric length
		/// throws here. Any other result except None saves nothing.
		/// </summary>
		private void Form_Closing(object sender,System.ComponentModel.CancelEventArgs e)
		{
			switch (this.DialogResult)
			{
				case DialogResult.OK:
                    if (m_measurementType == CaptureBurdenMeasurement.MeasurementType.MEASURE_CT)
                    {
                        Configuration.BurdenMeasureSimultaneous = chkSimultaneous.Checked;
                        {
                            //Save these entries as constants:
                            Configuration.CTBurdenMeasureLengthA = WireLengthA;
                            Configuration.CTBurdenMeasureLengthB = WireLengthB;
                            Configuration.CTBurdenMeasureLengthC = WireLengthC;
                            Configuration.CTBurdenMeasureDiameterAIndex = cboWireGaugeA.SelectedIndex;
                            Configuration.CTBurdenMeasureDiameterBIndex = cboWireGaugeB.SelectedIndex;
                            Configuration.CTBurdenMeasureDiameterCIndex = cboWireGaugeC.SelectedIndex;
                        }
                    }
                    else
                    {
                        Configuration.BurdenMeasureSimultaneous = true;          //Always true for PTs!
                        //Save these entries as constants:
                        Configuration.PTBurdenMeasureLengthA = WireLengthA;
                        Configuration.PTBurdenMeasureLengthB = WireLengthB;
                        Configuration.PTBurdenMeasureLengthC = WireLengthC;
                        Configuration.PTBurdenMeasureDiameterAIndex = cboWireGaugeA.SelectedIndex;
                        Configuration.PTBurdenMeasureDiameterBIndex = cboWireGaugeB.SelectedIndex;
                        Configuration.PTBurdenMeasureDiameterCIndex = cboWireGaugeC.SelectedIndex;
                    }
					break;
				case DialogResult.None:
					this.DialogResult = DialogResult.Cancel; // clicked "No" on "Do you want to quit?" dialog
					break;
			}
		}

		private void Form_Closed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it, which runs Form_Closing with OK.
		/// </summary>
		private void skNext_Press(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// When checked, B and C take A's length text; when unchecked, B and C keep their own
		/// values. Any exception is swallowed.
		/// </summary>
		private void OnChkAllLength(object  sender, EventArgs e)
		{
            try
            {
                if (chkLength.Checked)
                {
                    txtWireLengthB.Text = txtWireLengthA.Text;
                    txtWireLengthC.Text = txtWireLengthA.Text;
                }
            }
            catch { };
		}
		private void OnChkAllDiameter(object sender, EventArgs e)
		{
            try {
			// An index of -1 (no selection) is skipped, so B and C keep their own gauges.
			if (chkDiameter.Checked && cboWireGaugeA.SelectedIndex >= 0)
			{
				cboWireGaugeB.SelectedIndex = cboWireGaugeA.SelectedIndex;
				cboWireGaugeC.SelectedIndex = cboWireGaugeA.SelectedIndex;
			}
            } catch {};
		}


        //Calculate the burden for one wire for a wire length/diameter
		private float CalculateSingleWireBurden(int gaugeIndex, float length, float I, bool ctAndAnsi)
		{
			float wireDiameterResistance;
			float burden;
			float wireLength = length;

            // gaugeIndex indexes a table that parallels the list filled into the combo boxes, so
            // it must be a valid SelectedIndex of 0 or more.
            if (m_wireDiameterUnits == 0)   //AWG in ft
            {
                wireDiameterResistance = TestConst.AWG_RESISTANCE_VALUES_M_OHMS_PER_FOOT[gaugeIndex];

                if (m_wireLengthUnits == 1)
                    wireLength *= (3.28084f);     //convert length to Feet
            }
            else    //metric in meters
            {
                wireDiameterResistance = TestConst.METRIC_RESISTANCE_VALUES_M_OHMS_PER_METER[gaugeIndex];
                if (m_wireLengthUnits == 0)
                    wireLength *= (0.3048f);
            }
			
			// Resistance times length, divided by 1000 to scale the table's milli units.
			burden = (wireDiameterResistance * wireLength) / 1000;

			if (!ctAndAnsi)
				burden = burden * I * I;

			return burden;
			
		}

		/// <summary>
		/// Runs on every keystroke, focus loss or gauge change in any row. While "All" is checked,
		/// edits to B or C are overwritten by A's values.
		/// </summary>
		private void OnWireParametersChanged(object sender, EventArgs e)
		{
			OnChkAllDiameter(null, null);
			OnChkAllLength(null, null);
		}

		/// <summary>
		/// KeyUp version of the same handler; the event arguments are ignored.
		/// </summary>
		private void OnWireParametersChanged(object sender, KeyEventArgs e)
		{
			OnChkAllDiameter(null, null);
			OnChkAllLength(null, null);
		}
		/// <summary>
		/// KeyUp adapters that forward to the EventArgs handlers with null arguments, which those
		/// handlers never read.
		/// </summary>
		private void OnChkAllLength(object sender, KeyEventArgs e)
		{
            System.EventArgs noEventArg = null;
            OnChkAllLength(sender, noEventArg);
		}
		private void OnChkAllDiameter(object sender, KeyEventArgs e)
		{
            System.EventArgs noEventArg = null;
            OnChkAllDiameter(sender, noEventArg);

		}
	}
}
