/*
 * Lets the user choose which definition is used for voltage, current, active, reactive and
 * apparent power and power factor, with one combo box per quantity. Each StringAndValueList pairs
 * a resource display string with an internal code, and the constructor fills every box against the
 * current Configuration value. The private Selected* properties read and write codes through those
 * lists. SelectMeasurementSetup sets groups of codes at once, and UpdateConfigurationInMemory
 * writes the selections back to Configuration. The lists exist only between construction and
 * disposal, so every Selected* property depends on that window.
 */
using System.Windows.Forms;
using System.Drawing;
using Ui;
using Utility;

namespace Product.CustomControls {
    /// <summary>
    /// Implements the interface nested in its own base class, which exposes the page's section
    /// heads and a method that commits its choices.
    /// </summary>
    public class SmallPreferencePage2 : SmallPreferencePage, SmallPreferencePage.IPreferencePanel {
        private System.ComponentModel.IContainer components;
        private bool m_disposed;

        /// <summary>
        /// This class has its own components and m_disposed, separate from the base class's, and
        /// hands on to SmallPreferencePage.Dispose in finally. That method runs the base body under
        /// the base's own flag. Because the lists are nulled here, any Selected* property or
        /// UpdateConfigurationInMemory used after disposal throws NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( !m_disposed) {
                try {
                    if (disposing) {
                        if (components != null) {
                            components.Dispose();
                        }
                        m_listVI = null;
                        m_listW = null;
                        m_listVar = null;
                        m_listVa = null;
                        m_listPf = null;
                        cboCurrent = null;
                        cboPf = null;
                        cboVa = null;
                        cboVar = null;
                        cboVoltage = null;
                        cboW = null;
                        grpMeasurements = null;
                        lblCurrent = null;
                        lblInstruction = null;
                        lblMeasurements = null;
                        lblPf = null;
                        lblVa = null;
                        lblVar = null;
                        lblVoltage = null;
                        lblW = null;
                   }// if (disposing)
                    m_disposed = true;
                }// try
                finally { base.Dispose(disposing); }
            }// if ( !m_disposed)
        }// Dispose(bool disposing)

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.grpMeasurements = new Ui.GroupBox();
            this.cboCurrent = new System.Windows.Forms.ComboBox();
            this.cboPf = new System.Windows.Forms.ComboBox();
            this.cboVa = new System.Windows.Forms.ComboBox();
            this.cboVar = new System.Windows.Forms.ComboBox();
            this.cboVoltage = new System.Windows.Forms.ComboBox();
            this.cboW = new System.Windows.Forms.ComboBox();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblMeasurements = new System.Windows.Forms.Label();
            this.lblPf = new System.Windows.Forms.Label();
            this.lblVa = new System.Windows.Forms.Label();
            this.lblVar = new System.Windows.Forms.Label();
            this.lblVoltage = new System.Windows.Forms.Label();
            this.lblW = new System.Windows.Forms.Label();
            this.grpMeasurements.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMeasurements
            // 
            this.grpMeasurements.Controls.Add(this.cboCurrent);
            this.grpMeasurements.Controls.Add(this.cboPf);
            this.grpMeasurements.Controls.Add(this.cboVa);
            this.grpMeasurements.Controls.Add(this.cboVar);
            this.grpMeasurements.Controls.Add(this.cboVoltage);
            this.grpMeasurements.Controls.Add(this.cboW);
            this.grpMeasurements.Controls.Add(this.lblCurrent);
            this.grpMeasurements.Controls.Add(this.lblInstruction);
            this.grpMeasurements.Controls.Add(this.lblMeasurements);
            this.grpMeasurements.Controls.Add(this.lblPf);
            this.grpMeasurements.Controls.Add(this.lblVa);
            this.grpMeasurements.Controls.Add(this.lblVar);
            this.grpMeasurements.Controls.Add(this.lblVoltage);
            this.grpMeasurements.Controls.Add(this.lblW);
            this.grpMeasurements.Location = new System.Drawing.Point(4, 3);
            this.grpMeasurements.Name = "grpMeasurements";
            this.grpMeasurements.Size = new System.Drawing.Size(450, 215);
            // 
            // cboCurrent
            // 
            this.cboCurrent.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboCurrent.Location = new System.Drawing.Point(8, 65);
            this.cboCurrent.Name = "cboCurrent";
            this.cboCurrent.Size = new System.Drawing.Size(440, 18);
            this.cboCurrent.TabIndex = 1;
            // 
            // cboPf
            // 
            this.cboPf.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboPf.Location = new System.Drawing.Point(8, 189);
            this.cboPf.Name = "cboPf";
            this.cboPf.Size = new System.Drawing.Size(440, 18);
            this.cboPf.TabIndex = 5;
            // 
            // cboVa
            // 
            this.cboVa.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboVa.Location = new System.Drawing.Point(8, 158);
            this.cboVa.Name = "cboVa";
            this.cboVa.Size = new System.Drawing.Size(440, 18);
            this.cboVa.TabIndex = 4;
            // 
            // cboVar
            // 
            this.cboVar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboVar.Location = new System.Drawing.Point(8, 126);
            this.cboVar.Name = "cboVar";
            this.cboVar.Size = new System.Drawing.Size(440, 18);
            this.cboVar.TabIndex = 3;
            // 
            // cboVoltage
            // 
            this.cboVoltage.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboVoltage.Location = new System.Drawing.Point(8, 33);
            this.cboVoltage.Name = "cboVoltage";
            this.cboVoltage.Size = new System.Drawing.Size(440, 18);
            this.cboVoltage.TabIndex = 0;
            // 
            // cboW
            // 
            this.cboW.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cboW.Location = new System.Drawing.Point(8, 96);
            this.cboW.Name = "cboW";
            this.cboW.Size = new System.Drawing.Size(440, 18);
            this.cboW.TabIndex = 2;
            // 
            // lblCurrent
            // 
            this.lblCurrent.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblCurrent.Location = new System.Drawing.Point(8, 54);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(440, 10);
            this.lblCurrent.Text = "Current (I)";
            // 
            // lblInstruction
            // 
            this.lblInstruction.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblInstruction.Location = new System.Drawing.Point(8, 11);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(440, 10);
            this.lblInstruction.Text = "Selections here determine which definition for the quantity will be used for Meter Accuracy Tests";
            // 
            // lblMeasurements
            // 
            this.lblMeasurements.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMeasurements.Location = new System.Drawing.Point(3, 0);
            this.lblMeasurements.Name = "lblMeasurements";
            this.lblMeasurements.Size = new System.Drawing.Size(440, 10);
            this.lblMeasurements.Text = "Measurement Setup";
            // 
            // lblPf
            // 
            this.lblPf.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblPf.Location = new System.Drawing.Point(8, 178);
            this.lblPf.Name = "lblPf";
            this.lblPf.Size = new System.Drawing.Size(440, 10);
            this.lblPf.Text = "Power Factor (PF)";
            // 
            // lblVa
            // 
            this.lblVa.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblVa.Location = new System.Drawing.Point(8, 146);
            this.lblVa.Name = "lblVa";
            this.lblVa.Size = new System.Drawing.Size(440, 10);
            this.lblVa.Text = "Apparent Power VA (S)";
            // 
            // lblVar
            // 
            this.lblVar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblVar.Location = new System.Drawing.Point(8, 116);
            this.lblVar.Name = "lblVar";
            this.lblVar.Size = new System.Drawing.Size(440, 10);
            this.lblVar.Text = "Reactive Power VARs (Q)";
            // 
            // lblVoltage
            // 
            this.lblVoltage.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblVoltage.Location = new System.Drawing.Point(8, 22);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(440, 10);
            this.lblVoltage.Text = "Voltage (V)";
            // 
            // lblW
            // 
            this.lblW.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblW.Location = new System.Drawing.Point(8, 85);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(440, 10);
            this.lblW.Text = "Active Power (W)";
            // 
            // SmallPreferencePage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpMeasurements);
            this.Name = "SmallPreferencePage2";
            this.Size = new System.Drawing.Size(455, 230);
            this.grpMeasurements.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Controls
        private Ui.GroupBox grpMeasurements;
        private ComboBox cboCurrent;
        private Label lblCurrent;
        private ComboBox cboVoltage;
        private Label lblVoltage;
        private ComboBox cboPf;
        private Label lblPf;
        private ComboBox cboVa;
        private Label lblVa;
        private ComboBox cboVar;
        private Label lblVar;
        private ComboBox cboW;
        private Label lblW;
        private Label lblInstruction;
        private Label lblMeasurements;
        #endregion

        #region Constants
        /// <summary>
        /// Internal codes written to Configuration. The same constant both builds a list entry in
        /// the constructor and is assigned by SelectMeasurementSetup, so renaming one here changes
        /// both paths together.
        /// </summary>
        private const string FDRMS = "FDrms";
        private const string FUNDAMENTALS = "Fund";
        private const string P1 = "P1";
        private const string PT = "Pt";
        private const string Q1 = "Q1";
        private const string QT = "Qt";
        private const string S1 = "S1";
        private const string S1PQ = "S1pq";
        private const string ST = "St";
        private const string PF1 = "PF1";
        private const string PFT = "PFt";
        #endregion

        /// <summary>
        /// Voltage and current share m_listVI, so both of those boxes offer the same two codes,
        /// FDrms and Fund.
        /// </summary>
        private StringAndValueList<string> m_listVI;
        private StringAndValueList<string> m_listW;
        private StringAndValueList<string> m_listVar;
        private StringAndValueList<string> m_listVa;
        private StringAndValueList<string> m_listPf;

        /// <summary>
        /// Converts between the voltage box's selection and its internal code through m_listVI. The
        /// current property below uses the same list on cboCurrent. Both throw once Dispose has
        /// nulled the list.
        /// </summary>
        private string SelectedVoltageMeasurement {
            get { return m_listVI.GetSelectedValue(cboVoltage, null); }
            set { m_listVI.SetSelectedValue(cboVoltage, value); }
        }// Getter and Setter SelectedVoltageMeasurment

        private string SelectedCurrentMeasurement {
            get { return m_listVI.GetSelectedValue(cboCurrent, null); }
            set { m_listVI.SetSelectedValue(cboCurrent, value); }
        }// Getter and Setter SelectedCurrentMeasurment
        /// <summary>
        /// Each of the remaining properties pairs one box with its own list in the same way, so a
        /// code is only meaningful to the list it came from.
        /// </summary>
        private string SelectedWMeasurement {
            get { return m_listW.GetSelectedValue(cboW, null); }
            set { m_listW.SetSelectedValue(cboW, value); }
        }// Getter and Setter SelectedWMeasurment
        private string SelectedVarMeasurement {
            get { return m_listVar.GetSelectedValue(cboVar, null); }
            set { m_listVar.SetSelectedValue(cboVar, value); }
        }// Getter and Setter SelectedVarMeasurment
        private string SelectedVaMeasurement {
            get { return m_listVa.GetSelectedValue(cboVa, null); }
            set { m_listVa.SetSelectedValue(cboVa, value); }
        }// Getter and Setter SelectedVaMeasurment
        private string SelectedPfMeasurement {
            get { return m_listPf.GetSelectedValue(cboPf, null); }
            set { m_listPf.SetSelectedValue(cboPf, value); }
        }

        // These are for Interface IPreferencePanel
        public Control[] NumericOnlyTextBoxes { get { return new Control[0]; } }
        /// <summary>
        /// Builds a new single-element array on each read, naming the group box as the only section
        /// head. NumericOnlyTextBoxes above returns an empty array because the page has no text
        /// boxes.
        /// </summary>
        public Control[] SectionHeads { get { return new Control[] { grpMeasurements }; } }

        /// <summary>
        /// Order matters here. The five lists must exist before the FillComboBoxSelectInternalValue
        /// calls that use them. The designer's label texts are then replaced with resource strings.
        /// </summary>
        public SmallPreferencePage2() {
            InitializeComponent();
            grpMeasurements.Label = this.lblMeasurements;
            m_listVI = new StringAndValueList<string>(new System.Collections.Generic.KeyValuePair<string, string>[] { 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.FDRMSDesc, FDRMS), 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.FundDesc, FUNDAMENTALS) });
            m_listW = new StringAndValueList<string>(new System.Collections.Generic.KeyValuePair<string, string>[] { 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.P1Desc, P1), 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.PtDesc, PT) });
            m_listVar = new StringAndValueList<string>(new System.Collections.Generic.KeyValuePair<string, string>[] { 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.Q1Desc, Q1), 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.QtDesc, QT) });
            // Apparent power has three choices. S1pq is picked only by the Fundamental setup, St
            // only by Fft, and S1 by neither.
            m_listVa = new StringAndValueList<string>(new System.Collections.Generic.KeyValuePair<string, string>[] { 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.S1Desc, S1), 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.S1pqDesc, S1PQ), 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.StDesc, ST) });
            m_listPf = new StringAndValueList<string>(new System.Collections.Generic.KeyValuePair<string, string>[] { 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.PF1Desc, PF1), 
                new System.Collections.Generic.KeyValuePair<string, string>(Resources.Strings.PFtDesc, PFT) });
            // Each call pairs one box and its list with a Configuration property, and
            // UpdateConfigurationInMemory later writes back to that same property.
            m_listVI.FillComboBoxSelectInternalValue(cboVoltage, Product.Configuration.V_VoltageMeasurement);
            m_listVI.FillComboBoxSelectInternalValue(cboCurrent, Product.Configuration.I_CurrentMeasurement);
            m_listW.FillComboBoxSelectInternalValue(cboW, Product.Configuration.P_ActivePowerMeasurement);
            m_listVar.FillComboBoxSelectInternalValue(cboVar, Product.Configuration.Q_ReactivePowerMeasurement);
            m_listVa.FillComboBoxSelectInternalValue(cboVa, Product.Configuration.S_ApparentPowerMeasurement);
            m_listPf.FillComboBoxSelectInternalValue(cboPf, Product.Configuration.PF_PowerFactorMeasurement);
            this.Visible = false;
            this.lblInstruction.Text = Product.Resources.Strings.SelectionsheredeterminewhichdefinitionforthequantitywillbeusedforMeterAccuracyTests;
            this.lblMeasurements.Text = Product.Resources.Strings.MeasurementSetup;
            this.lblPf.Text = Product.Resources.Strings.PowerFactorPF;
            this.lblVa.Text = Product.Resources.Strings.ApparentPowerVAS;
            this.lblVar.Text = Product.Resources.Strings.ReactivePowerVARsQ;
            this.lblVoltage.Text = Product.Resources.Strings.VoltageV;
            this.lblCurrent.Text = Product.Resources.Strings.CurrentI;
            this.lblW.Text = Product.Resources.Strings.ActivePowerW;
        }// Constructor for SmallPreferencePage2

        public enum MeasurementSetup { Fundamental, TimeDomain, Fft }
        /// <summary>
        /// For Fundamental and Fft, all six boxes are set in one step. Fundamental picks Fund, P1,
        /// Q1, S1pq and PF1, while Fft picks FDrms, Pt, Qt, St and PFt. Only the boxes change here;
        /// Configuration changes when UpdateConfigurationInMemory runs.
        /// </summary>
        public void SelectMeasurementSetup(MeasurementSetup ms) {
            switch (ms) {
                case MeasurementSetup.Fundamental:  
                    SelectedVoltageMeasurement = FUNDAMENTALS;
                    SelectedCurrentMeasurement = FUNDAMENTALS;
                    SelectedWMeasurement = P1;
                    SelectedVarMeasurement = Q1;
                    SelectedVaMeasurement = S1PQ;
                    SelectedPfMeasurement = PF1;    break;
                case MeasurementSetup.TimeDomain:   break;
                case MeasurementSetup.Fft: SelectedVoltageMeasurement = FDRMS;
                    SelectedCurrentMeasurement = FDRMS;
                    SelectedWMeasurement = PT;
                    SelectedVarMeasurement = QT;
                    SelectedVaMeasurement = ST;
                    SelectedPfMeasurement = PFT;    break;
            }// switch(ms)
        }// SelectMeasurementSetup(MeasurementSetup ms)
        /// <summary>
        /// Returns the display string for the selection of the quantity the energy mode measures.
        /// Wh uses active power, VAh apparent power and VARh reactive power, and any other mode
        /// gives "-". For example, Wh with Pt selected looks up Pt in m_listW with GetKeyByValue
        /// and returns its key, the PtDesc resource string.
        /// </summary>
        private string GetMeasurementLabelForMode(TestConst.EnergyTestMode energyTestMode) {
            StringAndValueList<string> list;
            string value;
            switch (energyTestMode) {
                case TestConst.EnergyTestMode.Wh: list = m_listW; value = SelectedWMeasurement;   break;
                case TestConst.EnergyTestMode.VAh: list = m_listVa; value = SelectedVaMeasurement;  break;    
                case TestConst.EnergyTestMode.VARh: list = m_listVar; value = SelectedVarMeasurement; break;
                default: list = null;  value = null; break;
            }// switch(energyTestMode)
            string retVal;
            // Only the default case leaves list null, so "-" marks a mode without a matching
            // quantity.
            if (null == list) {                retVal = "-";             }
            else {      retVal = list.GetKeyByValue(value);             }
            return retVal;
        }//  getMeasurementLabelForMode(TestConst.EnergyTestMode energyTestMode)

        /// <summary>
        /// Reads all six selections, then writes each non-null one to its Configuration property. A
        /// null selection leaves the stored value as it was, so only quantities with a selection
        /// are updated.
        /// </summary>
        public void UpdateConfigurationInMemory() {
            string voltage = SelectedVoltageMeasurement;
            string current = SelectedCurrentMeasurement;
            string w = SelectedWMeasurement;
            string vbar = SelectedVarMeasurement;
            string va = SelectedVaMeasurement;
            string pf = SelectedPfMeasurement;
            if (null != voltage) { Configuration.V_VoltageMeasurement = voltage; }
            if (null != current) {Configuration.I_CurrentMeasurement = current;}
            if (null != w) {Configuration.P_ActivePowerMeasurement = w;}
            if (null != vbar) {Configuration.Q_ReactivePowerMeasurement = vbar;}
            if (null != va) {Configuration.S_ApparentPowerMeasurement = va;}
            if (null != pf) {Configuration.PF_PowerFactorMeasurement = pf;}
        }// UpdateConfigurationInMemory() 
    }// Class SmallPreferencePage2
}// Namespace
