/*
 * Builds a Windows Forms preference pane with eight combo box choices: voltage, current, active
 * power, reactive power, apparent power, power factor and the system calculation method. The
 * constructor builds six StringAndValueList tables that pair localized display text with internal
 * code strings. It fills the combo boxes from those tables and preselects the values now held in
 * Configuration. The private Selected… properties convert between a combo box selection and its
 * internal code through the matching table. SelectMeasurementSetup changes only the on-screen
 * selections. Nothing reaches Configuration until UpdateConfigurationInMemory copies the
 * selections back, so callers must call it after choosing a preset.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Product.Resources;
using Ui;
using Utility;
#endregion

namespace Product.CustomControls
{
    using System.Drawing;

    /// <summary>
    /// Preference pane for Measurements
    /// </summary>
    public class PreferencePage2 : PreferencePage, PreferencePage.IPreferencePanel
    {
        // "Measurements" tag.
        public const string TDRMS = "TDrms";
        /// <summary>
        /// These codes, with TDRMS above, are the values read from and written to Configuration.
        /// The combo boxes show the localized descriptions paired with them in the constructor, so
        /// changing a code changes what is stored.
        /// </summary>
        public const string FDRMS = "FDrms";
        public const string FUNDAMENTALS = "Fund";
        public const string PA = "Pa";
        public const string P1 = "P1";
        public const string PT = "Pt";
        public const string QA = "Qa";
        public const string Q1 = "Q1";
        public const string QT = "Qt";
        public const string SA = "Sa";
        public const string S1 = "S1";
        public const string S1PQ = "S1pq";
        public const string ST = "St";
        public const string PFA = "PFa";
        public const string PF1 = "PF1";
        public const string PFT = "PFt";
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The m_disposed flag makes repeated Dispose calls do nothing, so the container and
            // the base class are released once.
            if (!m_disposed)
            {
                try
                {
                    // The container is disposed and the fields are cleared only when disposing is
                    // true, not on the path where disposing is false.
                    if(disposing)
                    {
                        if(components != null)
                        {
                            components.Dispose();
                        }
                        
                        m_listVI = null;
                        m_listW = null;
                        m_listVar = null;
                        m_listVa = null;
                        m_listPf = null;
                        m_listSc = null;
                        cboCurrent = null;
                        cboPf = null;
                        cboSc = null;
                        cboVa = null;
                        cboVar = null;
                        cboVoltage = null;
                        cboW = null;
                        grpMeasurements = null;
                        lblCurrent = null;
                        lblInstruction = null;
                        lblMeasurements = null;
                        lblPf = null;
                        lblSc = null;
                        lblVa = null;
                        lblVar = null;
                        lblVoltage = null;
                        lblW = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    // Being in finally, base.Dispose still runs if disposing the component
                    // container throws.
                    base.Dispose(disposing);
                }
            }
        }
        
        /// <summary>
        /// Lays out each bold label directly above its combo box in one 604-pixel column inside the
        /// group box. The label texts set here are replaced by localized strings at the end of the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMeasurements = new Ui.GroupBox();
            this.cboSc = new System.Windows.Forms.ComboBox();
            this.lblSc = new System.Windows.Forms.Label();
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
            this.grpMeasurements.Controls.Add(this.cboSc);
            this.grpMeasurements.Controls.Add(this.lblSc);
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
            this.grpMeasurements.Size = new System.Drawing.Size(620, 406);
            this.grpMeasurements.TabIndex = 0;
            // 
            // cboSc
            // 
            this.cboSc.Location = new System.Drawing.Point(8, 367);
            this.cboSc.Name = "cboSc";
            this.cboSc.Size = new System.Drawing.Size(604, 23);
            this.cboSc.TabIndex = 6;
            // 
            // lblSc
            // 
            this.lblSc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSc.Location = new System.Drawing.Point(8, 344);
            this.lblSc.Name = "lblSc";
            this.lblSc.Size = new System.Drawing.Size(604, 20);
            this.lblSc.Text = "System Caclulations";
            // 
            // cboCurrent
            // 
            this.cboCurrent.Location = new System.Drawing.Point(8, 122);
            this.cboCurrent.Name = "cboCurrent";
            this.cboCurrent.Size = new System.Drawing.Size(604, 23);
            this.cboCurrent.TabIndex = 1;
            // 
            // cboPf
            // 
            this.cboPf.Location = new System.Drawing.Point(8, 318);
            this.cboPf.Name = "cboPf";
            this.cboPf.Size = new System.Drawing.Size(604, 23);
            this.cboPf.TabIndex = 5;
            // 
            // cboVa
            // 
            this.cboVa.Location = new System.Drawing.Point(8, 269);
            this.cboVa.Name = "cboVa";
            this.cboVa.Size = new System.Drawing.Size(604, 23);
            this.cboVa.TabIndex = 4;
            // 
            // cboVar
            // 
            this.cboVar.Location = new System.Drawing.Point(8, 220);
            this.cboVar.Name = "cboVar";
            this.cboVar.Size = new System.Drawing.Size(604, 23);
            this.cboVar.TabIndex = 3;
            // 
            // cboVoltage
            // 
            this.cboVoltage.Location = new System.Drawing.Point(8, 73);
            this.cboVoltage.Name = "cboVoltage";
            this.cboVoltage.Size = new System.Drawing.Size(604, 23);
            this.cboVoltage.TabIndex = 0;
            // 
            // cboW
            // 
            this.cboW.Location = new System.Drawing.Point(8, 171);
            this.cboW.Name = "cboW";
            this.cboW.Size = new System.Drawing.Size(604, 23);
            this.cboW.TabIndex = 2;
            // 
            // lblCurrent
            // 
            this.lblCurrent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCurrent.Location = new System.Drawing.Point(8, 99);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(604, 20);
            this.lblCurrent.Text = "Current (I)";
            // 
            // lblInstruction
            // 
            this.lblInstruction.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblInstruction.Location = new System.Drawing.Point(8, 24);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(604, 20);
            this.lblInstruction.Text = "Selections here determine which definition for the quantity will be used for Meter Accuracy Tests";
            // 
            // lblMeasurements
            // 
            this.lblMeasurements.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeasurements.Location = new System.Drawing.Point(3, 0);
            this.lblMeasurements.Name = "lblMeasurements";
            this.lblMeasurements.Size = new System.Drawing.Size(314, 20);
            this.lblMeasurements.Text = "Measurement Setup";
            // 
            // lblPf
            // 
            this.lblPf.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPf.Location = new System.Drawing.Point(8, 295);
            this.lblPf.Name = "lblPf";
            this.lblPf.Size = new System.Drawing.Size(604, 20);
            this.lblPf.Text = "Power Factor (PF)";
            // 
            // lblVa
            // 
            this.lblVa.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVa.Location = new System.Drawing.Point(8, 246);
            this.lblVa.Name = "lblVa";
            this.lblVa.Size = new System.Drawing.Size(604, 20);
            this.lblVa.Text = "Apparent Power VA (S)";
            // 
            // lblVar
            // 
            this.lblVar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVar.Location = new System.Drawing.Point(8, 197);
            this.lblVar.Name = "lblVar";
            this.lblVar.Size = new System.Drawing.Size(604, 20);
            this.lblVar.Text = "Reactive Power VARs (Q)";
            // 
            // lblVoltage
            // 
            this.lblVoltage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVoltage.Location = new System.Drawing.Point(8, 50);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(604, 20);
            this.lblVoltage.Text = "Voltage (V)";
            // 
            // lblW
            // 
            this.lblW.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblW.Location = new System.Drawing.Point(8, 148);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(604, 20);
            this.lblW.Text = "Active Power (W)";
            // 
            // PreferencePage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpMeasurements);
            this.Name = "PreferencePage2";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpMeasurements.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        ///<summary>
        /// Get a list of Numeric only TextBoxes.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            // Returns a new empty array on each call because this pane has no numeric-only text
            // boxes.
            get { return new Control [] {}; }
        }

        /// <summary>
        ///  Get a list of GroupBoxes.
        /// </summary>
        public Control[] SectionHeads
        {
            // The measurements group box is the only section head on this pane.
            get { return new Control[] { grpMeasurements }; }
        }

        /// <summary>
        /// The internal values for the voltage meaurement 
        /// </summary>
        private string SelectedVoltageMeasurement 
        {
            // UpdateConfigurationInMemory skips any of these properties that returns null, leaving
            // that stored setting unchanged.
            get { return m_listVI.GetSelectedValue(cboVoltage, null); }
            set { m_listVI.SetSelectedValue(cboVoltage, value); }
        }

        /// <summary>
        /// The internal values for the current meaurement 
        /// </summary>
        private string SelectedCurrentMeasurement
        {
            // Uses the same m_listVI table as voltage, so the current and voltage combo boxes
            // offer the same three choices.
            get { return m_listVI.GetSelectedValue(cboCurrent, null); }
            set { m_listVI.SetSelectedValue(cboCurrent, value); }
        }

        /// <summary>
        /// The internal vaklue for W measurement
        /// </summary>
        private string SelectedWMeasurement
        {
            get { return m_listW.GetSelectedValue(cboW, null); }
            set { m_listW.SetSelectedValue(cboW, value); }
        }

        /// <summary>
        /// The internal vaklue for Q measurement
        /// </summary>
        private string SelectedVarMeasurement
        {
            get { return m_listVar.GetSelectedValue(cboVar, null); }
            set { m_listVar.SetSelectedValue(cboVar, value); }
        }

        /// <summary>
        /// The internal vaklue for S measurement
        /// </summary>
        private string SelectedVaMeasurement
        {
            get { return m_listVa.GetSelectedValue(cboVa, null); }
            set { m_listVa.SetSelectedValue(cboVa, value); }
        }

        /// <summary>
        /// the internal vaklue for PF measurement
        /// </summary>
        private string SelectedPfMeasurement
        {
            get { return m_listPf.GetSelectedValue(cboPf, null); }
            set { m_listPf.SetSelectedValue(cboPf, value); }
        }
        /// <summary>
        /// the internal value for the system calculation
        /// </summary>
        private string SelectedSystemCalculation
        {
            get { return m_listSc.GetSelectedValue(cboSc, null); }
            set { m_listSc.SetSelectedValue(cboSc, value); }
        }


        /// <summary>
        /// Shared by the voltage and current combo boxes and holds TDRMS, FDRMS and FUNDAMENTALS.
        /// </summary>
        private StringAndValueList<string> m_listVI;
   
        private StringAndValueList<string> m_listW;
    
        private StringAndValueList<string> m_listVar;
       
        /// <summary>
        /// Only table with four entries; S1PQ is the one the Fundamental preset selects.
        /// </summary>
        private StringAndValueList<string> m_listVa;

        private StringAndValueList<string> m_listPf;

        /// <summary>
        /// Both the display text and the value are the localized Arithmetic or Vector string, so
        /// saving compares the selection with VECTOR rather than with a fixed code.
        /// </summary>
        private StringAndValueList<string> m_listSc;

        /// <summary>
        /// Read from Strings once per instance. The same strings fill m_listSc and are compared in
        /// UpdateConfigurationInMemory.
        /// </summary>
        private string ARITHMETIC = Strings.Arithmetic;
        private string VECTOR = Strings.Vector;

        //
        // Controls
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
        private ComboBox cboSc;
        private Label lblSc;
        private Ui.GroupBox grpMeasurements;
        private bool m_disposed;

        public PreferencePage2()
        {
            // Must run first because it creates every combo box and label used below.
            InitializeComponent();
            
            grpMeasurements.Label = lblMeasurements;

            // Each entry pairs a localized description (key) with an internal code (value). The
            // code is what the Selected… properties return and what Configuration holds.
            m_listVI = new StringAndValueList<string>(
                new KeyValuePair<string, string>(Strings.TDRMSDesc, TDRMS),
                new KeyValuePair<string, string>(Strings.FDRMSDesc, FDRMS),
                new KeyValuePair<string, string>(Strings.FundDesc, FUNDAMENTALS)
                );

            m_listW = new StringAndValueList<string>(
                new KeyValuePair<string, string>(Strings.PaDesc, PA),
                new KeyValuePair<string, string>(Strings.P1Desc, P1),
                new KeyValuePair<string, string>(Strings.PtDesc, PT)
                );

            m_listVar = new StringAndValueList<string>(
                new KeyValuePair<string, string>(Strings.QaDesc, QA),
                new KeyValuePair<string, string>(Strings.Q1Desc, Q1),
                new KeyValuePair<string, string>(Strings.QtDesc, QT)
                );

            m_listVa = new StringAndValueList<string>(
                new KeyValuePair<string, string>(Strings.SaDesc, SA),
                new KeyValuePair<string, string>(Strings.S1Desc, S1),
                new KeyValuePair<string, string>(Strings.S1pqDesc, S1PQ),
                new KeyValuePair<string, string>(Strings.StDesc, ST)
                );

            m_listPf = new StringAndValueList<string>(
                   new KeyValuePair<string, string>(Strings.PFaDesc, PFA),
                new KeyValuePair<string, string>(Strings.PF1Desc, PF1),
                new KeyValuePair<string, string>(Strings.PFtDesc, PFT)
                );

            m_listSc = new StringAndValueList<string>(
                    new KeyValuePair<string, string>(ARITHMETIC, ARITHMETIC),
                    new KeyValuePair<string, string>(VECTOR, VECTOR)
                );
            //
            // Initialize GUI
            m_listVI.FillComboBoxSelectInternalValue(cboVoltage, Configuration.V_VoltageMeasurement);
            // Each fill call loads a combo box from its table and selects the entry whose internal
            // value equals the current Configuration setting.
            m_listVI.FillComboBoxSelectInternalValue(cboCurrent, Configuration.I_CurrentMeasurement);
            m_listW.FillComboBoxSelectInternalValue(cboW, Configuration.P_ActivePowerMeasurement);
            m_listVar.FillComboBoxSelectInternalValue(cboVar, Configuration.Q_ReactivePowerMeasurement);
            m_listVa.FillComboBoxSelectInternalValue(cboVa, Configuration.S_ApparentPowerMeasurement);
            m_listPf.FillComboBoxSelectInternalValue(cboPf, Configuration.PF_PowerFactorMeasurement);
            // The stored system calculation is numeric: 0 selects Arithmetic and any other number
            // selects Vector. For example, a stored 2 shows Vector and is saved back as 1 by
            // UpdateConfigurationInMemory.
            if (Configuration.SystemCalculation == 0)
            {
                m_listSc.FillComboBoxSelectInternalValue(cboSc, ARITHMETIC);
            }
            else
            {
                m_listSc.FillComboBoxSelectInternalValue(cboSc, VECTOR);
            }

            Visible = false;
            //
            // Strings
            //
            lblSc.Text = Strings.SystemCaclulations;
            // These localized strings overwrite the English texts set in InitializeComponent.
            lblInstruction.Text = Strings.SelectionsheredeterminewhichdefinitionforthequantitywillbeusedforMeterAccuracyTests;
            lblMeasurements.Text = Strings.MeasurementSetup;
            lblPf.Text = Strings.PowerFactorPF;
            lblVa.Text = Strings.ApparentPowerVAS;
            lblVar.Text = Strings.ReactivePowerVARsQ;
            lblVoltage.Text = Strings.VoltageV;
            lblCurrent.Text = Strings.CurrentI;
            lblW.Text = Strings.ActivePowerW;
        }

        /// <summary>
        /// Predefined Measurement setups are available in Preferences dialog.
        /// </summary>
        public void SelectMeasurementSetup(MeasurementSetup ms)
        {
            // Each preset sets the six quantity combo boxes and leaves the system calculation
            // combo box as it is. An enum value outside the three cases changes nothing. The
            // choice lives only on screen until UpdateConfigurationInMemory runs.
            switch (ms)
            {
                case MeasurementSetup.Fundamental:
                    SelectedVoltageMeasurement = FUNDAMENTALS;
                    SelectedCurrentMeasurement = FUNDAMENTALS;
                    SelectedWMeasurement = P1;
                    SelectedVarMeasurement = Q1;
                    SelectedVaMeasurement = S1PQ;
                    SelectedPfMeasurement = PF1;
                    break;

                case MeasurementSetup.TimeDomain:
                    SelectedVoltageMeasurement = TDRMS;
                    SelectedCurrentMeasurement = TDRMS;
                    SelectedWMeasurement = PA;
                    SelectedVarMeasurement = QA;
                    SelectedVaMeasurement = SA;
                    SelectedPfMeasurement = PFA;
                    break;

                case MeasurementSetup.Fft:
                    SelectedVoltageMeasurement = FDRMS;
                    SelectedCurrentMeasurement = FDRMS;
                    SelectedWMeasurement = PT;
                    SelectedVarMeasurement = QT;
                    SelectedVaMeasurement = ST;
                    SelectedPfMeasurement = PFT;
                    break;
            }
        }

        /// <summary>
        /// Picks the table and current selection for the quantity that an energy test mode
        /// measures. It then looks up the display text paired with the selected code. For example,
        /// Wh with PA selected looks up PA in m_listW and yields the text stored with it,
        /// Strings.PaDesc. Modes other than Wh, VAh and VARh give "-".
        /// </summary>
        private string GetMeasurementLabelForMode(TestConst.EnergyTestMode energyTestMode)
        {
            StringAndValueList<string> StringAndValueList;
            string value;
            switch (energyTestMode)
            {
                case TestConst.EnergyTestMode.Wh:
                    StringAndValueList = m_listW;
                    value = SelectedWMeasurement;
                    break;
                case TestConst.EnergyTestMode.VAh:
                    StringAndValueList = m_listVa;
                    value = SelectedVaMeasurement;
                    break;
                case TestConst.EnergyTestMode.VARh:
                    StringAndValueList = m_listVar;
                    value = SelectedVarMeasurement;
                    break;
                default:
                    StringAndValueList = null;
                    value = null;
                    break;
            }
            string Result;
            // Casting to object makes this a plain reference check, bypassing any == operator the
            // list type might define.
            if ((object)StringAndValueList == null)
            {
                Result = "-";
            }
            else
            {
                Result = StringAndValueList.GetKeyByValue(value);
            }
            return Result;
        }

        /// <summary>
        /// Store in memory all the Values selected in GUI.
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            // All seven selections are read first. Each quantity whose selection is null is then
            // skipped, so its existing Configuration value survives.
            string vv = SelectedVoltageMeasurement;
            string iv = SelectedCurrentMeasurement;
            string wv = SelectedWMeasurement;
            string qv = SelectedVarMeasurement;
            string sv = SelectedVaMeasurement;
            string pv = SelectedPfMeasurement;
            string sc = SelectedSystemCalculation;
            if (vv != null)
            {
                Configuration.V_VoltageMeasurement = vv;
            }
            if (iv != null)
            {
                Configuration.I_CurrentMeasurement = iv;
            }
            if (wv != null)
            {
                Configuration.P_ActivePowerMeasurement = wv;
            }
            if (qv != null)
            {
                Configuration.Q_ReactivePowerMeasurement = qv;
            }
            if (sv != null)
            {
                Configuration.S_ApparentPowerMeasurement = sv;
            }
            if (pv != null)
            {
                Configuration.PF_PowerFactorMeasurement = pv;
            }
            // Only a selection equal to VECTOR stores 1. Arithmetic or a null selection store 0,
            // so the system calculation setting is written on every call.
            if ((sc != null) && (sc == VECTOR))
            {
                Configuration.SystemCalculation = 1;
            }
            else
            {
                Configuration.SystemCalculation = 0;
            }
        }

        /// <summary>
        /// Predefined measurement setups.
        /// </summary>
        public enum MeasurementSetup
        {
            /// <summary>
            /// Fundamental maps to FUNDAMENTALS, P1, Q1, S1PQ and PF1. TimeDomain maps to TDRMS,
            /// PA, QA, SA and PFA. Fft maps to FDRMS, PT, QT, ST and PFT.
            /// </summary>
            Fundamental,
            TimeDomain,
            Fft
        }
    }
}
