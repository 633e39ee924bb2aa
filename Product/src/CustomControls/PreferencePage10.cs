/*
 * Shows a preference page that loads stored Configuration values into combo boxes and a text box
 * when it is built, and writes them back when UpdateConfigurationInMemory is called. The
 * constructor fills each list before selecting the stored value, because selecting by value needs
 * the items to be present. Picking a metering type replaces a group of related fields with one of
 * two preset bundles. Picking a frequency warns when the device lacks calibration for it. The
 * register limit is clamped to 0..100, both when it is read and when its text box loses focus.
 */
using System;
using System.Windows.Forms;
using Ui;
using Utility;
using OpenNETCF.Windows.Forms;
using Product.LowLevel;
using System.ComponentModel;
namespace Product.CustomControls
{
	/// <summary>
	/// Implements IPreferencePanel: SectionHeads and NumericOnlyTextBoxes describe the layout, and
	/// UpdateConfigurationInMemory commits the values the user picked.
	/// </summary>
	public class PreferencePage10 : PreferencePage, PreferencePage.IPreferencePanel 
	{

		#region Data -----------------------------------------------------------

		/// <summary>
		/// Guards Dispose so its cleanup body runs only once.
		/// </summary>
		bool m_disposed = false;
        /// <summary>
        /// These list objects fill their combos in the constructor and read the selections back in
        /// UpdateConfigurationInMemory; Dispose sets them to null.
        /// </summary>
        SpecialLists.Types.PhaseColorList m_phaseColorList = null;
		SpecialLists.Types.PhaseDifferenceList m_phaseDiffList = null;
        SpecialLists.Types.MeteringTypeList m_meteringTypeList = null;

#endregion
		//*** Constructors **********************
		#region Constructors ----------------------------------------------------------

		/// <summary>
		/// public constructor creates the control
		/// </summary>
        public PreferencePage10()
		{
            //*** 1 *** Create the control
			InitializeComponent();

			//*** 2 *** Initialize Control Parameters
            this.grpPhase.Label = lblPhase;

			//*** 3 *** Load Data
            m_phaseColorList = SpecialLists.PhaseColorList;
            // All three phase colour combos are filled from the same list, so any stored colour
            // value can be selected in any of them.
            m_phaseColorList.FillComboBox(cboPhaseAColor);
            m_phaseColorList.FillComboBox(cboPhaseBColor);
            m_phaseColorList.FillComboBox(cboPhaseCColor);
            SpecialLists.PercentAccuracies.FillComboBox(cboError);
            SpecialLists.BurdenClasses.FillComboBox(cboBurdenClass);
            SpecialLists.NamplateRatios.FillComboBox(cboNameplateRatio);
            SpecialLists.MeterPulseConstants.FillComboBox(cboKtOrImp);

            m_phaseDiffList = SpecialLists.PhaseDifference;
            m_phaseDiffList.FillComboBox(cboPhaseDiff);
            m_meteringTypeList = SpecialLists.MeteringTypes;

			// The labels are built from resource strings, which replaces the designer's fixed
			// English text.
			this.lblPhaseAColor.Text = Resources.Strings.Phase + " " + Resources.Strings.PhaseAChar + " " + Resources.Strings.Color;
			this.lblPhaseBColor.Text = Resources.Strings.Phase + " " + Resources.Strings.PhaseBChar + " " + Resources.Strings.Color;	
			this.lblPhaseCColor.Text = Resources.Strings.Phase + " " + Resources.Strings.PhaseCChar + " " + Resources.Strings.Color;
			this.lblMeteringType.Text = Resources.Strings.MeteringType ;
			this.lblPhase.Text  = Resources.Strings.DisplayPreferences ; 
			this.lblPhaseDiff.Text  = Resources.Strings.DisplayPhaseDifference ;
			this.lblVectPlacement.Text = Resources.Strings.VectorDiagramPlacement;
			this.lblFrequency.Text = Resources.Strings.SystemFrequency;
			this.lblWireLength.Text = Resources.Strings.WireLengthUnits;
			this.lblWireDiameter.Text = Resources.Strings.WireDiameterUnits;
			this.lblBurdenClass.Text = Resources.Strings.BurdenClass;
			this.lblKtOrImp.Text = Resources.Strings.MeterPulseConstants;
			this.lblError.Text = Resources.Strings.PercentAccuracy;
			this.lblRegister.Text = Resources.Strings.RegisterTestErrorLimits;
			
            // Plain number strings are used because SelectedFrequency parses the combo's Text as
            // an int, e.g. "60" gives 60.
            this.cboFrequency.Items.Add("50");
            this.cboFrequency.Items.Add("60");
            // Item order is the stored code: BurdenLengthUnits and BurdenDiamaterUnits save the
            // selected index, so Feet and AWG are 0 and the metric units are 1.
            this.cboWireLength.Items.Add(Resources.Strings.Feet);
            this.cboWireLength.Items.Add(Resources.Strings.MetersUnitOfLength);
            this.cboWireDiameter.Items.Add(Resources.Strings.AWG);
            this.cboWireDiameter.Items.Add(Resources.Strings.MMSquared);

            // Index 0 means position 3 and index 1 means position 12, as mapped by
            // VectorDiagramPlacement.
            this.cboVectPlacement.Items.Add(Resources.Strings.Horizontal);
            this.cboVectPlacement.Items.Add(Resources.Strings.Vertical);
			m_meteringTypeList.FillComboBox(cboMeteringType);
			// OnMeterTypeChange is wired to this combo's SelectedIndexChanged. If this selection
			// raises that event, the handler applies its presets. The stored values set on the
			// following lines then overwrite those presets, so the metering type must be selected
			// before them.
			m_meteringTypeList.SetSelectedValue(cboMeteringType, Configuration.MeteringType);
			this.VectorDiagramPlacement = Configuration.VectorClockPosition;
			SpecialLists.PercentAccuracies.SetSelectedValue(cboError, Configuration.PercentErrorOrRegistration);
			m_phaseDiffList.SetSelectedValue(cboPhaseDiff, Configuration.PhaseDifference);
			this.SelectedFrequency = Configuration.SystemFrequency;
			SpecialLists.BurdenClasses.SetSelectedValue(cboBurdenClass, Configuration.BurdenClassType);
			SpecialLists.NamplateRatios.SetSelectedValue(cboNameplateRatio, Configuration.NameplateRatioDivisor);
			SpecialLists.MeterPulseConstants.SetSelectedValue(cboKtOrImp, Configuration.KtOrImpPerKwh);
			// Writes the limit as a plain integer, the form RegisterTestErrorLimits parses back.
			this.txtRegister.Text = Configuration.RegisterTestErrorLimit.ToString();		
			this.BurdenLengthUnits = Configuration.BurdenMeasureLengthUnits;
			this.BurdenDiamaterUnits = Configuration.BurdenMeasureDiameterUnits;
            m_phaseColorList.SetSelectedValue(cboPhaseAColor, Configuration.PhaseAColor);
            m_phaseColorList.SetSelectedValue(cboPhaseBColor, Configuration.PhaseBColor);
            m_phaseColorList.SetSelectedValue(cboPhaseCColor, Configuration.PhaseCColor);


            // On a 3301 the burden class and nameplate ratio rows are only hidden. Their combos
            // still hold a selection, and UpdateConfigurationInMemory still saves it.
            if (DataDll.TORDENIA_Is3301())
            {
                this.lblBurdenClass.Visible = false;
                this.cboBurdenClass.Visible = false;
                this.lblNameplateRatio.Visible = false;
                this.cboNameplateRatio.Visible = false;
                
            }	
            
            // The page is created hidden.
            this.Visible = false;
       }
#endregion 

		#region Properties ----------------------------------------------------------

        /// <summary>
        /// Builds a new array on each call, naming the one group box as the page's only section
        /// head.
        /// </summary>
        public Control[] SectionHeads
        {
            get
            {
                return new Control[] { grpPhase };
            }
        }
        /// <summary>
        /// No box is registered as numeric-only, so txtRegister depends on the clamping in
        /// RegisterTestErrorLimits.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get
            {
                return new Control[] { };
            }
        }
		#endregion 

        #region Private Methods and Delegates ----------------------------------------------------------

        //*** 2 *** Update configuration from GUI -- public--------------------------------------
        public void UpdateConfigurationInMemory()
        {
            // Each fallback argument passed to GetSelectedValue matches the preset
            // OnMeterTypeChange applies for metering type 0: burden 0, nameplate 5, pulse constant
            // 0, accuracy 1.
            Configuration.PhaseAColor = m_phaseColorList.GetSelectedValue(cboPhaseAColor, 0);
            Configuration.PhaseBColor = m_phaseColorList.GetSelectedValue(cboPhaseBColor, 1);
            Configuration.PhaseCColor = m_phaseColorList.GetSelectedValue(cboPhaseCColor, 2);
            Configuration.PhaseDifference = m_phaseDiffList.GetSelectedValue(cboPhaseDiff, 0);
            Configuration.MeteringType = m_meteringTypeList.GetSelectedValue(cboMeteringType, 0);
            // Frequency, placement, units and limit go through the private properties, which
            // convert between combo indexes or text and stored numbers.
            Configuration.SystemFrequency = this.SelectedFrequency;
            Configuration.VectorClockPosition = this.VectorDiagramPlacement;
            Configuration.PercentErrorOrRegistration = SpecialLists.PercentAccuracies.GetSelectedValue(cboError, 1);
            Configuration.BurdenClassType = SpecialLists.BurdenClasses.GetSelectedValue(cboBurdenClass, 0);
            Configuration.NameplateRatioDivisor = SpecialLists.NamplateRatios.GetSelectedValue(cboNameplateRatio, 5);
            Configuration.KtOrImpPerKwh = SpecialLists.MeterPulseConstants.GetSelectedValue(cboKtOrImp, 0);
            Configuration.RegisterTestErrorLimit = this.RegisterTestErrorLimits;
            Configuration.BurdenMeasureLengthUnits = this.BurdenLengthUnits;
            Configuration.BurdenMeasureDiameterUnits = this.BurdenDiamaterUnits;
            
        }

		private void PreferencePage10_Click(object sender, EventArgs e)
		{

		}
		private void grpPhaseColors_GotFocus(object sender, EventArgs e)
		{
		}
        /// <summary>
        /// Runs on every selection change of the metering type, including changes made in code. It
        /// overwrites whatever the user had set in the dependent fields. Type 0 gives 60 Hz,
        /// placement 3, burden 0, nameplate 5, pulse 0, accuracy 1 and units index 0. Any other
        /// type gives 50 Hz, placement 12 and mostly 1s, with accuracy 0.
        /// </summary>
        private void OnMeterTypeChange(object sender, EventArgs e)
        {
            int iMeteringType = SpecialLists.MeteringTypes.GetSelectedValue(cboMeteringType, 0);
            if (iMeteringType == 0)
            {
                SpecialLists.BurdenClasses.SetSelectedValue(cboBurdenClass, 0);
                SpecialLists.NamplateRatios.SetSelectedValue(cboNameplateRatio, 5);
                // Changing the frequency here may also reach cboFrequencyChanged and show its
                // calibration warning.
                this.SelectedFrequency = 60;
                this.VectorDiagramPlacement = 3;
                SpecialLists.MeterPulseConstants.SetSelectedValue(cboKtOrImp, 0);
                SpecialLists.PercentAccuracies.SetSelectedValue(cboError, 1);
                // Index 0 selects the first unit added in the constructor, AWG for diameter and
                // Feet for length.
                BurdenDiamaterUnits = 0;
                BurdenLengthUnits = 0;
            }
            else
            {
                SpecialLists.BurdenClasses.SetSelectedValue(cboBurdenClass, 1);
                SpecialLists.NamplateRatios.SetSelectedValue(cboNameplateRatio, 1);
                this.SelectedFrequency = 50;
                this.VectorDiagramPlacement = 12;
                SpecialLists.MeterPulseConstants.SetSelectedValue(cboKtOrImp, 1);
                SpecialLists.PercentAccuracies.SetSelectedValue(cboError, 0);
                BurdenDiamaterUnits = 1;
                BurdenLengthUnits = 1;
            }



        }
		/// <summary>
		/// Maps the stored value 12 to index 1 and every other value to index 0. Reading gives 12
		/// only for index 1, otherwise 3. So a value of 9 is saved back as 3.
		/// </summary>
		private int VectorDiagramPlacement
		{
			get
			{
				if ( this.cboVectPlacement.SelectedIndex == 1 )
					return 12;
				else return 3 ; // default is 3
			}
			set 
			{
				if ( value == 12 ) 
					this.cboVectPlacement.SelectedIndex = 1;
				else this.cboVectPlacement.SelectedIndex = 0;

			}
		}
	
		/// <summary>
		/// The getter parses the current Text. If setting the text throws, the setter falls back to
		/// index 0, which is "50".
		/// </summary>
		private int SelectedFrequency
		{
			get
			{
				return Convert.ToInt32 (this.cboFrequency.Text);
			}
			set 
			{
				try 
				{
					this.cboFrequency.Text = Convert.ToString( value );
				}
				catch
				{
					this.cboFrequency.SelectedIndex = 0 ;
				}
			}
		}

		/// <summary>
		/// The stored code is the raw SelectedIndex. With nothing selected it reads as -1. Setting
		/// a value outside 0..1 raises ArgumentOutOfRangeException from the combo.
		/// </summary>
		private int BurdenLengthUnits
		{ 
			get
			{
				return Convert.ToInt32 (cboWireLength.SelectedIndex); 
			}
			set
			{
				cboWireLength.SelectedIndex = value;  
			}
		}
		private int BurdenDiamaterUnits
		{
			get
			{
				return Convert.ToInt32(cboWireDiameter.SelectedIndex); 
			}
			set
			{
				cboWireDiameter.SelectedIndex	= value;
			}
		}

		/// <summary>
		/// Parses the text with 0 as the fallback, then clamps it: "-5" gives 0 and "250" gives
		/// 100. There is no setter; the constructor writes txtRegister directly.
		/// </summary>
		private int RegisterTestErrorLimits
		{
			get 
			{
				int i = ConvertString.ToInt32(this.txtRegister.Text, 0);
				if (i < 0) i = 0;
				if (i > 100) i = 100;
				return i;
			}
		}
		/// <summary>
		/// Compares against the exact item strings. The prompt only warns and offers Continue; the
		/// chosen frequency is kept.
		/// </summary>
		private void cboFrequencyChanged(object sender, EventArgs e)
		{
            if (cboFrequency.Text == "50" && DataDll.TORDENIA_Has50HzCalibration() != true)
            {
                PromptForm.ExecuteMessagePrompt(
                    Resources.Strings.WARNING,
                    Resources.Strings.Not50hzcalibrated,
                    false, 
                    Resources.Strings.Continue, 
                    DataDll.TORDENIA_IsSmallScreen());
            }
            if (cboFrequency.Text == "60" && DataDll.TORDENIA_Has60HzCalibration() != true)
            {
                PromptForm.ExecuteMessagePrompt(
                    Resources.Strings.WARNING,
                    Resources.Strings.Not60hzcalibrated,
                    false,
                    Resources.Strings.Continue, 
                    DataDll.TORDENIA_IsSmallScreen());
            }
		}
		/// <summary>
		/// Writes the clamped value back, so typing "250" shows "100" once focus leaves.
		/// </summary>
		private void OnRegisterTestErrorLimitsLostFocus(object sender, EventArgs e)
		{
			this.txtRegister.Text = this.RegisterTestErrorLimits.ToString();

        }


#endregion

		#region Windows Designer Generated Code --------------------------------------------
        //*** 4 *** Dispose Control
        protected override void Dispose(bool disposing)
        {
            // Calls after the first one skip cleanup, though base.Dispose still runs in the
            // finally block.
            if (!this.m_disposed)
            {
                try
                {
                    //  call Dispose for our private resources, ...
                    if (disposing)
                    {
                        // components may be null when the designer created no components.
                        if (components != null)
                        {
                            components.Dispose();
                        }
                        
                        // Only the references are dropped; the list objects themselves are left as
                        // they are.
                        m_phaseColorList = null; 
                        m_phaseDiffList = null; 
                        m_meteringTypeList= null; 
                       


                        // Clearing these fields removes the page's references; the controls are
                        // still in grpPhase's Controls collection.
                        this.cboPhaseBColor = null;
                        this.cboPhaseAColor = null;
                        this.cboPhaseCColor = null;
                        this.lblPhaseBColor = null;
                        this.lblPhaseAColor = null;
                        this.lblPhaseCColor = null;
                        this.lblPhaseDiff = null;
                        this.lblBurdenClass = null;
                        this.cboBurdenClass = null;
                        this.lblError = null;
                        this.cboError = null;
                        this.lblKtOrImp = null;
                        this.cboKtOrImp = null;
                        this.cboPhaseDiff = null;
                        this.lblPhase = null;
                        this.lblNameplateRatio = null;
                        this.cboNameplateRatio = null;
                        this.lblMeteringType = null;
                        this.cboMeteringType = null;
                        this.cboFrequency = null;
                        this.cboVectPlacement = null;
                        this.lblFrequency = null;
                        this.lblVectPlacement = null;
                        this.grpPhase = null;
                        this.lblRegister = null;
                        this.txtRegister = null;
                        this.lblWireLength = null;
                        this.lblWireDiameter = null;
                        this.cboWireDiameter = null;
                        this.cboWireLength = null;
                    }
                    // Set only after cleanup succeeds. The finally block still calls base.Dispose
                    // if cleanup throws.
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }


		/// <summary>
		/// Container for designer-managed components; Dispose checks it for null before disposing
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblPhaseAColor;
		private System.Windows.Forms.Label lblPhaseCColor;
		private System.Windows.Forms.ComboBox cboPhaseAColor;
		private System.Windows.Forms.ComboBox cboPhaseCColor;
		private System.Windows.Forms.Label lblPhaseBColor;
        private System.Windows.Forms.ComboBox cboPhaseBColor;
        
        //*** 2 *** Display Components
        private Ui.GroupBox grpPhase;
		private ComboBox cboPhaseDiff;
		private Label lblPhaseDiff;
		private Label lblPhase;
		private ComboBox cboMeteringType;
		private Label lblMeteringType;

		private Label lblFrequency;
		private ComboBox cboFrequency;
		private Label lblVectPlacement;
		private ComboBox cboVectPlacement;
		private ComboBox cboKtOrImp;
		private Label lblKtOrImp;
		private ComboBox cboBurdenClass;
		private Label lblBurdenClass;
		private ComboBox cboError;
		private Label lblError;
		private ComboBox cboNameplateRatio;
		private Label lblNameplateRatio;
		private TextBox txtRegister;
		private Label lblRegister;
		private ComboBox cboWireDiameter;
		private Label lblWireDiameter;
		private ComboBox cboWireLength;
		private Label lblWireLength;





		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cboPhaseBColor = new System.Windows.Forms.ComboBox();
            this.cboPhaseAColor = new System.Windows.Forms.ComboBox();
            this.cboPhaseCColor = new System.Windows.Forms.ComboBox();
            this.lblPhaseBColor = new System.Windows.Forms.Label();
            this.lblPhaseAColor = new System.Windows.Forms.Label();
            this.lblPhaseCColor = new System.Windows.Forms.Label();
            this.grpPhase = new Ui.GroupBox();
            this.txtRegister = new System.Windows.Forms.TextBox();
            this.lblRegister = new System.Windows.Forms.Label();
            this.cboNameplateRatio = new System.Windows.Forms.ComboBox();
            this.lblNameplateRatio = new System.Windows.Forms.Label();
            this.cboKtOrImp = new System.Windows.Forms.ComboBox();
            this.lblKtOrImp = new System.Windows.Forms.Label();
            this.cboBurdenClass = new System.Windows.Forms.ComboBox();
            this.lblBurdenClass = new System.Windows.Forms.Label();
            this.cboError = new System.Windows.Forms.ComboBox();
            this.lblError = new System.Windows.Forms.Label();
            this.cboVectPlacement = new System.Windows.Forms.ComboBox();
            this.lblVectPlacement = new System.Windows.Forms.Label();
            this.cboFrequency = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.cboMeteringType = new System.Windows.Forms.ComboBox();
            this.lblMeteringType = new System.Windows.Forms.Label();
            
            this.lblPhase = new System.Windows.Forms.Label();
            this.cboPhaseDiff = new System.Windows.Forms.ComboBox();
            this.lblPhaseDiff = new System.Windows.Forms.Label();
            this.cboWireDiameter = new System.Windows.Forms.ComboBox();
            this.lblWireDiameter = new System.Windows.Forms.Label();
            this.cboWireLength = new System.Windows.Forms.ComboBox();
            this.lblWireLength = new System.Windows.Forms.Label();
            this.grpPhase.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboPhaseBColor
            // 
            this.cboPhaseBColor.Location = new System.Drawing.Point(117, 315);
            this.cboPhaseBColor.Name = "cboPhaseBColor";
            this.cboPhaseBColor.Size = new System.Drawing.Size(233, 23);
            this.cboPhaseBColor.TabIndex = 10;
            // 
            // cboPhaseAColor
            // 
            this.cboPhaseAColor.Location = new System.Drawing.Point(117, 289);
            this.cboPhaseAColor.Name = "cboPhaseAColor";
            this.cboPhaseAColor.Size = new System.Drawing.Size(233, 23);
            this.cboPhaseAColor.TabIndex = 9;
            // 
            // cboPhaseCColor
            // 
            this.cboPhaseCColor.Location = new System.Drawing.Point(117, 344);
            this.cboPhaseCColor.Name = "cboPhaseCColor";
            this.cboPhaseCColor.Size = new System.Drawing.Size(233, 23);
            this.cboPhaseCColor.TabIndex = 11;
            // 
            // lblPhaseBColor
            // 
            this.lblPhaseBColor.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhaseBColor.Location = new System.Drawing.Point(7, 315);
            this.lblPhaseBColor.Name = "lblPhaseBColor";
            this.lblPhaseBColor.Size = new System.Drawing.Size(602, 20);
            this.lblPhaseBColor.Text = "Phase B Color";
            // 
            // lblPhaseAColor
            // 
            this.lblPhaseAColor.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhaseAColor.Location = new System.Drawing.Point(7, 289);
            this.lblPhaseAColor.Name = "lblPhaseAColor";
            this.lblPhaseAColor.Size = new System.Drawing.Size(602, 20);
            this.lblPhaseAColor.Text = "Phase A Color";
            // 
            // lblPhaseCColor
            // 
            this.lblPhaseCColor.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhaseCColor.Location = new System.Drawing.Point(7, 341);
            this.lblPhaseCColor.Name = "lblPhaseCColor";
            this.lblPhaseCColor.Size = new System.Drawing.Size(610, 20);
            this.lblPhaseCColor.Text = "Phase C Color";
            // 
            // grpPhase
            // 
            this.grpPhase.Controls.Add(this.cboWireDiameter);
            this.grpPhase.Controls.Add(this.lblWireDiameter);
            this.grpPhase.Controls.Add(this.cboWireLength);
            this.grpPhase.Controls.Add(this.lblWireLength);
            this.grpPhase.Controls.Add(this.txtRegister);
            this.grpPhase.Controls.Add(this.lblRegister);
            this.grpPhase.Controls.Add(this.cboNameplateRatio);
            this.grpPhase.Controls.Add(this.lblNameplateRatio);
            this.grpPhase.Controls.Add(this.cboKtOrImp);
            this.grpPhase.Controls.Add(this.lblKtOrImp);
            this.grpPhase.Controls.Add(this.cboBurdenClass);
            this.grpPhase.Controls.Add(this.lblBurdenClass);
            this.grpPhase.Controls.Add(this.cboError);
            this.grpPhase.Controls.Add(this.lblError);
            this.grpPhase.Controls.Add(this.cboVectPlacement);
            this.grpPhase.Controls.Add(this.lblVectPlacement);
            this.grpPhase.Controls.Add(this.cboFrequency);
            this.grpPhase.Controls.Add(this.lblFrequency);
            this.grpPhase.Controls.Add(this.cboMeteringType);
            this.grpPhase.Controls.Add(this.lblMeteringType);
            this.grpPhase.Controls.Add(this.cboPhaseBColor);
            this.grpPhase.Controls.Add(this.lblPhase);
            this.grpPhase.Controls.Add(this.cboPhaseAColor);
            this.grpPhase.Controls.Add(this.cboPhaseCColor);
            this.grpPhase.Controls.Add(this.cboPhaseDiff);
            this.grpPhase.Controls.Add(this.lblPhaseBColor);
            this.grpPhase.Controls.Add(this.lblPhaseDiff);
            this.grpPhase.Controls.Add(this.lblPhaseCColor);
            this.grpPhase.Controls.Add(this.lblPhaseAColor);
            this.grpPhase.Location = new System.Drawing.Point(8, 13);
            this.grpPhase.Name = "grpPhase";
            this.grpPhase.Size = new System.Drawing.Size(620, 377);
            // 
            // txtRegister
            // 
            this.txtRegister.Location = new System.Drawing.Point(204, 252);
            this.txtRegister.Name = "txtRegister";
            this.txtRegister.Size = new System.Drawing.Size(102, 23);
            this.txtRegister.TabIndex = 8;
            this.txtRegister.LostFocus += new System.EventHandler(this.OnRegisterTestErrorLimitsLostFocus);
            // 
            // lblRegister
            // 
            this.lblRegister.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblRegister.Location = new System.Drawing.Point(8, 256);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Size = new System.Drawing.Size(190, 19);
            this.lblRegister.Text = "Register Test Error Limits";
            // 
            // cboNameplateRatio
            // 
            this.cboNameplateRatio.Location = new System.Drawing.Point(204, 223);
            this.cboNameplateRatio.Name = "cboNameplateRatio";
            this.cboNameplateRatio.Size = new System.Drawing.Size(106, 23);
            this.cboNameplateRatio.TabIndex = 7;
            // 
            // lblNameplateRatio
            // 
            this.lblNameplateRatio.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblNameplateRatio.Location = new System.Drawing.Point(8, 226);
            this.lblNameplateRatio.Name = "lblNameplateRatio";
            this.lblNameplateRatio.Size = new System.Drawing.Size(190, 20);
            this.lblNameplateRatio.Text = "Nameplate Ratio";
            // 
            // cboKtOrImp
            // 
            this.cboKtOrImp.Location = new System.Drawing.Point(204, 194);
            this.cboKtOrImp.Name = "cboKtOrImp";
            this.cboKtOrImp.Size = new System.Drawing.Size(106, 23);
            this.cboKtOrImp.TabIndex = 6;
            // 
            // lblKtOrImp
            // 
            this.lblKtOrImp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblKtOrImp.Location = new System.Drawing.Point(8, 197);
            this.lblKtOrImp.Name = "lblKtOrImp";
            this.lblKtOrImp.Size = new System.Drawing.Size(190, 20);
            this.lblKtOrImp.Text = "Meter Pulse Constants";
            // 
            // cboBurdenClass
            // 
            this.cboBurdenClass.Location = new System.Drawing.Point(204, 165);
            this.cboBurdenClass.Name = "cboBurdenClass";
            this.cboBurdenClass.Size = new System.Drawing.Size(80, 23);
            this.cboBurdenClass.TabIndex = 5;
            // 
            // lblBurdenClass
            // 
            this.lblBurdenClass.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBurdenClass.Location = new System.Drawing.Point(8, 166);
            this.lblBurdenClass.Name = "lblBurdenClass";
            this.lblBurdenClass.Size = new System.Drawing.Size(140, 20);
            this.lblBurdenClass.Text = "Burden Class";
            // 
            // cboError
            // 
            this.cboError.Location = new System.Drawing.Point(204, 136);
            this.cboError.Name = "cboError";
            this.cboError.Size = new System.Drawing.Size(157, 23);
            this.cboError.TabIndex = 4;
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblError.Location = new System.Drawing.Point(8, 136);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(602, 20);
            this.lblError.Text = "Percent Accuracy";
            // 
            // cboVectPlacement
            // 
            this.cboVectPlacement.Location = new System.Drawing.Point(204, 107);
            this.cboVectPlacement.Name = "cboVectPlacement";
            this.cboVectPlacement.Size = new System.Drawing.Size(106, 23);
            this.cboVectPlacement.TabIndex = 3;
            // 
            // lblVectPlacement
            // 
            this.lblVectPlacement.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblVectPlacement.Location = new System.Drawing.Point(8, 110);
            this.lblVectPlacement.Name = "lblVectPlacement";
            this.lblVectPlacement.Size = new System.Drawing.Size(190, 20);
            this.lblVectPlacement.Text = "Vector Diagram Placement";
            // 
            // cboFrequency
            // 
            this.cboFrequency.Location = new System.Drawing.Point(204, 78);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(80, 23);
            this.cboFrequency.TabIndex = 2;
            this.cboFrequency.SelectedIndexChanged += new System.EventHandler(this.cboFrequencyChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFrequency.Location = new System.Drawing.Point(8, 79);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(140, 20);
            this.lblFrequency.Text = "System Frequency";
            // 
            // cboMeteringType
            // 
            this.cboMeteringType.Location = new System.Drawing.Point(204, 18);
            this.cboMeteringType.Name = "cboMeteringType";
            this.cboMeteringType.Size = new System.Drawing.Size(157, 23);
            this.cboMeteringType.TabIndex = 0;
            this.cboMeteringType.SelectedIndexChanged += new System.EventHandler(this.OnMeterTypeChange);
            // 
            // lblMeteringType
            // 
            this.lblMeteringType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMeteringType.Location = new System.Drawing.Point(8, 18);
            this.lblMeteringType.Name = "lblMeteringType";
            this.lblMeteringType.Size = new System.Drawing.Size(602, 20);
            this.lblMeteringType.Text = "Metering Type";
            // 
            // lblPhase
            // 
            this.lblPhase.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhase.Location = new System.Drawing.Point(7, 0);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(158, 20);
            this.lblPhase.Text = "Display Preferences";
            // 
            // cboPhaseDiff
            // 
            this.cboPhaseDiff.Location = new System.Drawing.Point(204, 48);
            this.cboPhaseDiff.Name = "cboPhaseDiff";
            this.cboPhaseDiff.Size = new System.Drawing.Size(157, 23);
            this.cboPhaseDiff.TabIndex = 1;
            // 
            // lblPhaseDiff
            // 
            this.lblPhaseDiff.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPhaseDiff.Location = new System.Drawing.Point(7, 48);
            this.lblPhaseDiff.Name = "lblPhaseDiff";
            this.lblPhaseDiff.Size = new System.Drawing.Size(602, 20);
            this.lblPhaseDiff.Text = "Displayed Phase Difference";
            // 
            // cboWireDiameter
            // 
            this.cboWireDiameter.Location = new System.Drawing.Point(508, 223);
            this.cboWireDiameter.Name = "cboWireDiameter";
            this.cboWireDiameter.Size = new System.Drawing.Size(102, 23);
            this.cboWireDiameter.TabIndex = 25;
            // 
            // lblWireDiameter
            // 
            this.lblWireDiameter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblWireDiameter.Location = new System.Drawing.Point(362, 226);
            this.lblWireDiameter.Name = "lblWireDiameter";
            this.lblWireDiameter.Size = new System.Drawing.Size(140, 20);
            this.lblWireDiameter.Text = "Wire Diameter Units";
            // 
            // cboWireLength
            // 
            this.cboWireLength.Location = new System.Drawing.Point(508, 194);
            this.cboWireLength.Name = "cboWireLength";
            this.cboWireLength.Size = new System.Drawing.Size(102, 23);
            this.cboWireLength.TabIndex = 24;
            // 
            // lblWireLength
            // 
            this.lblWireLength.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblWireLength.Location = new System.Drawing.Point(362, 197);
            this.lblWireLength.Name = "lblWireLength";
            this.lblWireLength.Size = new System.Drawing.Size(140, 20);
            this.lblWireLength.Text = "Wire Length Units";
            // 
            // PreferencePage10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grpPhase);
            this.Name = "PreferencePage10";
            this.Size = new System.Drawing.Size(628, 412);
            this.grpPhase.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}

}
