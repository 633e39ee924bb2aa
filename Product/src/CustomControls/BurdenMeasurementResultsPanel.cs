using System;
using System.Drawing;
using System.Windows.Forms;

using Product.Forms;

namespace Product.CustomControls
{
    /// <summary>
    /// Panel for one phase of a CT or PT burden measurement: the voltage and current measured in
    /// the secondary circuit, the burden they make, the burden of the wire run to the meter, and
    /// their total against the transformer's burden class.
    /// </summary>
    /// <remarks>
    /// A CT burden is in ohms when the burden class type is ohms (V / I, and the wire's
    /// resistance), otherwise in VA (V * I, and I * I times the wire's resistance); a PT burden is
    /// always in VA. Setting the current, wire length or wire diameter works the wire burden out
    /// again; setting WireBurden itself (as a recalled result does) overrides it.
    /// </remarks>
    public class BurdenMeasurementResultsPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label lblPhase;
        private Label lblPassFail;
        private Label lblTotalBurdenTitle;
        private Label lblTotalBurden;
        private Label lblVoltageTitle;
        private Label lblVoltage;
        private Label lblCurrentTitle;
        private Label lblCurrent;
        private Label lblBurdenTitle;
        private Label lblBurden;
        private Label lblWireBurdenTitle;
        private Label lblWireBurden;
        private Label lblWireLengthTitle;
        private Label lblWireLength;
        private Label lblWireDiameterTitle;
        private Label lblWireDiameter;

        /// <summary>
        /// When true and Tested is false, NeedTest reports that this phase still needs measuring.
        /// </summary>
        public bool ShouldTest;
        public bool Tested;

        bool m_disposed;
        char m_phase;
        CaptureBurdenMeasurement.MeasurementType m_measurementType = CaptureBurdenMeasurement.MeasurementType.MEASURE_CT;
        int m_wireLengthUnits = Configuration.BurdenMeasureLengthUnits;
        int m_wireDiameterUnits = Configuration.BurdenMeasureDiameterUnits;
        float m_voltage;
        float m_current;
        float m_wireLength;
        float m_wireDiameter;
        float m_wireBurden;

        #region Public Properties

        public char Phase
        {
            get { return m_phase; }
            set
            {
                m_phase = char.ToLower(value);
                lblPhase.Text = char.ToUpper(Graph.ConvertAnsiPhaseToIECIfNeeded(m_phase)).ToString();
                int phaseIndex = TestConst.GetPhaseIndex(m_phase);
                lblPhase.ForeColor = (phaseIndex >= 0) ? Configuration.GetColor(phaseIndex) : Color.Black;
            }
        }

        public CaptureBurdenMeasurement.MeasurementType MeasurementType
        {
            get { return m_measurementType; }
            set { m_measurementType = value; UpdateLocalization(); }
        }

        /// <summary>
        /// The same setting as MeasurementType, seen as CT or not.
        /// </summary>
        public bool IsCTTest
        {
            get { return m_measurementType == CaptureBurdenMeasurement.MeasurementType.MEASURE_CT; }
            set
            {
                MeasurementType = value ? CaptureBurdenMeasurement.MeasurementType.MEASURE_CT
                                        : CaptureBurdenMeasurement.MeasurementType.MEASURE_PT;
            }
        }

        /// <summary>
        /// Configuration.BURDEN_MEASURE_FEET or BURDEN_MEASURE_METERS.
        /// </summary>
        public int WireLengthUnits
        {
            get { return m_wireLengthUnits; }
            set { m_wireLengthUnits = value; UpdateWireBurden(); }
        }

        /// <summary>
        /// Configuration.BURDEN_MEASURE_AWG or BURDEN_MEASURE_MM2.
        /// </summary>
        public int WireDiameterUnits
        {
            get { return m_wireDiameterUnits; }
            set { m_wireDiameterUnits = value; UpdateWireBurden(); }
        }

        public float Voltage
        {
            get { return m_voltage; }
            set { m_voltage = value; UpdateValues(); }
        }

        public float Current
        {
            get { return m_current; }
            set { m_current = value; UpdateWireBurden(); }
        }

        public float WireLength
        {
            get { return m_wireLength; }
            set { m_wireLength = value; UpdateWireBurden(); }
        }

        /// <summary>
        /// The wire gauge in AWG or its cross section in mm², as WireDiameterUnits says.
        /// </summary>
        public float WireDiameter
        {
            get { return m_wireDiameter; }
            set { m_wireDiameter = value; UpdateWireBurden(); }
        }

        public float WireBurden
        {
            get { return m_wireBurden; }
            set { m_wireBurden = value; UpdateValues(); }
        }

        /// <summary>
        /// The burden the measured voltage and current make; no current makes no ohms.
        /// </summary>
        public float Burden
        {
            get
            {
                if (BurdenInOhms)
                {
                    return (m_current == 0) ? 0 : m_voltage / m_current;
                }
                return m_voltage * m_current;
            }
        }

        public float TotalBurden
        {
            get { return Burden + WireBurden; }
        }

        public bool NeedTest
        {
            get { return ShouldTest && !Tested; }
        }

        #endregion

        public BurdenMeasurementResultsPanel()
        {
            InitializeComponent();
            SetResult(null, Color.Black);
            UpdateLocalization();
            this.Resize += new EventHandler(BurdenMeasurementResultsPanel_Resize);
        }

        /// <summary>
        /// Colours the total by the burden limit, the transformer's burden class: at or under it
        /// passes, over it fails. A negative limit (no transformer data) gives no verdict, and so
        /// does a disabled CT/PT pass/fail preference.
        /// </summary>
        public void ValidateAndRefresh(float burdenLimit)
        {
            UpdateValues();
            if (burdenLimit < 0 || !Configuration.EnableCTPTPassFail)
            {
                SetResult(null, Color.Black);
                lblTotalBurden.ForeColor = Color.Black;
            }
            else if (TotalBurden <= burdenLimit)
            {
                SetResult(Resources.Strings.Pass, Color.Green);
                lblTotalBurden.ForeColor = Color.Black;
            }
            else
            {
                SetResult(Resources.Strings.Fail, Color.Red);
                lblTotalBurden.ForeColor = Color.Red;
            }
            Refresh();
        }

        /// <summary>
        /// Sets the titles and units, which depend on CT or PT, the burden class type and the wire
        /// units.
        /// </summary>
        public void UpdateLocalization()
        {
            Entitle(lblTotalBurdenTitle, Resources.Strings.TotalBurden);
            Entitle(lblVoltageTitle, Resources.Strings.Voltage);
            Entitle(lblCurrentTitle, Resources.Strings.Current);
            Entitle(lblBurdenTitle, Resources.Strings.MeasuredBurden);
            Entitle(lblWireBurdenTitle, Resources.Strings.WireBurden);
            Entitle(lblWireLengthTitle, Resources.Strings.WireLength);
            Entitle(lblWireDiameterTitle, Resources.Strings.Diameter);
            UpdateValues();
        }

        #region Private Methods

        private bool BurdenInOhms
        {
            get { return IsCTTest && Configuration.BurdenClassType == Configuration.BURDEN_CLASS_OHM; }
        }

        /// <summary>
        /// Resistance of the wire run from the gauge's resistance per foot (AWG) or per meter
        /// (mm²), with the length brought to that unit; the burden is that resistance in ohms, or
        /// the power the current makes in it.
        /// </summary>
        private void UpdateWireBurden()
        {
            int gaugeIndex = TestConst.IndexOfWireDiameter(m_wireDiameterUnits, m_wireDiameter);
            float length = m_wireLength;
            float milliOhmsPerUnit;
            if (m_wireDiameterUnits == Configuration.BURDEN_MEASURE_AWG)
            {
                milliOhmsPerUnit = TestConst.AWG_RESISTANCE_VALUES_M_OHMS_PER_FOOT[gaugeIndex];
                if (m_wireLengthUnits == Configuration.BURDEN_MEASURE_METERS)
                    length *= TestConst.METERS_TO_FEET;
            }
            else
            {
                milliOhmsPerUnit = TestConst.METRIC_RESISTANCE_VALUES_M_OHMS_PER_METER[gaugeIndex];
                if (m_wireLengthUnits == Configuration.BURDEN_MEASURE_FEET)
                    length *= TestConst.FEET_TO_METERS;
            }
            float ohms = milliOhmsPerUnit * length / 1000;
            m_wireBurden = BurdenInOhms ? ohms : ohms * m_current * m_current;
            UpdateValues();
        }

        private void UpdateValues()
        {
            string burdenUnit = BurdenInOhms ? Resources.Strings.Ohms : Resources.Strings.VaAbbrev;
            lblVoltage.Text = m_voltage.ToString("F3") + " " + Configuration.VoltageChar;
            lblCurrent.Text = m_current.ToString("F3") + " " + Resources.Strings.AmpChar;
            lblBurden.Text = Burden.ToString("F3") + " " + burdenUnit;
            lblWireBurden.Text = m_wireBurden.ToString("F3") + " " + burdenUnit;
            lblTotalBurden.Text = TotalBurden.ToString("F3") + " " + burdenUnit;
            lblWireLength.Text = m_wireLength.ToString("F1") + " " + (m_wireLengthUnits == Configuration.BURDEN_MEASURE_FEET
                ? Resources.Strings.Feet : Resources.Strings.MetersUnitOfLength);
            lblWireDiameter.Text = m_wireDiameter.ToString() + " " + (m_wireDiameterUnits == Configuration.BURDEN_MEASURE_AWG
                ? Resources.Strings.AWG : Resources.Strings.MMSquared);
        }

        private void SetResult(string text, Color color)
        {
            lblPassFail.Text = text ?? "";
            lblPassFail.ForeColor = color;
        }

        void Entitle(Label lbl, string title)
        {
            lbl.Text = string.Format("{0}:", title);
        }

        /// <summary>
        /// Spreads the three rows of values evenly below the title row.
        /// </summary>
        void BurdenMeasurementResultsPanel_Resize(object sender, EventArgs e)
        {
            int top = lblTotalBurdenTitle.Top;
            int rowHeight = (Height - lblTotalBurdenTitle.Bottom - 2 * top) / 3;
            int y = lblTotalBurdenTitle.Bottom + top;
            Control[][] rows = new Control[][] {
                new Control[] { lblVoltageTitle, lblVoltage, lblCurrentTitle, lblCurrent },
                new Control[] { lblBurdenTitle, lblBurden, lblWireBurdenTitle, lblWireBurden },
                new Control[] { lblWireLengthTitle, lblWireLength, lblWireDiameterTitle, lblWireDiameter }
            };
            foreach (Control[] row in rows)
            {
                foreach (Control c in row) c.Top = y;
                y += rowHeight;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private Label NewLabel(string name, float fontSize, int x, int y, int width, ContentAlignment align)
        {
            Label lbl = new Label();
            lbl.Font = new Font("Tahoma", fontSize, FontStyle.Regular);
            lbl.Location = new Point(x, y);
            lbl.Name = name;
            lbl.Size = new Size(width, (fontSize > 12F) ? 29 : 20);
            lbl.TextAlign = align;
            Controls.Add(lbl);
            return lbl;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblTotalBurdenTitle = NewLabel("lblTotalBurdenTitle", 16F, 16, 8, 243, ContentAlignment.TopRight);
            this.lblTotalBurden = NewLabel("lblTotalBurden", 16F, 265, 8, 185, ContentAlignment.TopLeft);
            this.lblPassFail = NewLabel("lblPassFail", 16F, 456, 8, 110, ContentAlignment.TopCenter);
            this.lblPhase = NewLabel("lblPhase", 16F, 572, 8, 32, ContentAlignment.TopCenter);
            this.lblVoltageTitle = NewLabel("lblVoltageTitle", 12F, 16, 52, 177, ContentAlignment.TopRight);
            this.lblVoltage = NewLabel("lblVoltage", 12F, 199, 52, 116, ContentAlignment.TopLeft);
            this.lblCurrentTitle = NewLabel("lblCurrentTitle", 12F, 321, 52, 177, ContentAlignment.TopRight);
            this.lblCurrent = NewLabel("lblCurrent", 12F, 504, 52, 100, ContentAlignment.TopLeft);
            this.lblBurdenTitle = NewLabel("lblBurdenTitle", 12F, 16, 72, 177, ContentAlignment.TopRight);
            this.lblBurden = NewLabel("lblBurden", 12F, 199, 72, 116, ContentAlignment.TopLeft);
            this.lblWireBurdenTitle = NewLabel("lblWireBurdenTitle", 12F, 321, 72, 177, ContentAlignment.TopRight);
            this.lblWireBurden = NewLabel("lblWireBurden", 12F, 504, 72, 100, ContentAlignment.TopLeft);
            this.lblWireLengthTitle = NewLabel("lblWireLengthTitle", 12F, 16, 92, 177, ContentAlignment.TopRight);
            this.lblWireLength = NewLabel("lblWireLength", 12F, 199, 92, 116, ContentAlignment.TopLeft);
            this.lblWireDiameterTitle = NewLabel("lblWireDiameterTitle", 12F, 321, 92, 177, ContentAlignment.TopRight);
            this.lblWireDiameter = NewLabel("lblWireDiameter", 12F, 504, 92, 100, ContentAlignment.TopLeft);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "BurdenMeasurementResultsPanel";
            this.Size = new System.Drawing.Size(618, 124);
            this.ResumeLayout(false);
        }
    }
}
