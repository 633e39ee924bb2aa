/*
 * Displays the read-only nameplate data of one of the current site's three transformers and lets
 * the user switch between them with soft keys. The constructor builds and localizes the controls,
 * creates the Start and three phase soft keys, and puts a fixed "ratio only" text box where the
 * mode combo would be. Load fills the service type and shows phase A. Each phase key calls
 * SelectPhase, which copies one PT entry into the boxes. Start writes fixed values into the edited
 * site test setup and sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;

using Product.LowLevel;
using Product.Resources;

namespace Product.Forms
{
	using Resources = Product.Resources.Strings;

	public class frmPtTesting : Ui.FullScreenForm
	{
		/// <summary>
		/// Soft key IDs passed to CreateKey: Start is 0 and phases A to C are 1 to 3.
		/// </summary>
		private	const int			SK_START		= 0;

		private	const int			SK_PHASE_A		= 1;

		private	const int			SK_PHASE_B		= 2;

		private	const int			SK_PHASE_C		= 3;

		private System.ComponentModel.IContainer	components;
		private System.Windows.Forms.TextBox		txtRatedVoltage;
		private System.Windows.Forms.TextBox		txtCatalogNo;
		private System.Windows.Forms.TextBox		txtManufacturer;
		private System.Windows.Forms.TextBox		txtAccuracyClass;
		private System.Windows.Forms.TextBox		txtBurdenClass;
		private System.Windows.Forms.Label			lblTransformerPhase;
		private System.Windows.Forms.Label			lblRatioToFive;
		private System.Windows.Forms.Label			lblServiceType;
		private System.Windows.Forms.TextBox		txtSerialNo;
		private System.Windows.Forms.Label			lblSerialNo;
		private System.Windows.Forms.TextBox		txtNameplateRatio;
		private System.Windows.Forms.Label			lblNPR;
		private System.Windows.Forms.Label			lblBurdenClass;
		private System.Windows.Forms.Label			lblAccClass;
		private System.Windows.Forms.Label			lblRatedVoltage;
		private System.Windows.Forms.Label			lblCatNum;
		private System.Windows.Forms.TextBox		txtModel;
		private System.Windows.Forms.Label			lblModel;
		private System.Windows.Forms.Label			lblManufacturer;
		private System.Windows.Forms.Label			lblTransformerSpecs;
		private System.Windows.Forms.ComboBox		cboMaxBurden;
		private System.Windows.Forms.Label			lblMaximumBurden;
		private System.Windows.Forms.ComboBox		cboTestMode;
		private System.Windows.Forms.Label			lblPtMode;
		private System.Windows.Forms.Label			lblFormTitle;
		private System.Windows.Forms.TextBox		txtServiceType;
		private System.Windows.Forms.TextBox		txtTestMode;

		/// <summary>
		/// Set once the first Dispose call finishes its body. Later calls skip everything,
		/// including the base call.
		/// </summary>
		private bool				m_disposed;

		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				// The finally block makes base.Dispose run even if disposing the components
				// container throws.
				try
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}

						txtTestMode				= null;
						txtRatedVoltage			= null;
						txtCatalogNo			= null;
						txtManufacturer			= null;
						txtAccuracyClass		= null;
						txtBurdenClass			= null;
						lblTransformerPhase		= null;
						lblRatioToFive			= null;
						lblServiceType			= null;
						txtSerialNo				= null;
						lblSerialNo				= null;
						txtNameplateRatio		= null;
						lblNPR					= null;
						lblBurdenClass			= null;
						lblAccClass				= null;
						lblRatedVoltage			= null;
						lblCatNum				= null;
						txtModel				= null;
						lblModel				= null;
						lblManufacturer			= null;
						lblTransformerSpecs		= null;
						cboMaxBurden			= null;
						lblMaximumBurden		= null;
						cboTestMode				= null;
						lblPtMode				= null;
						lblFormTitle			= null;
						txtServiceType			= null;
					}

					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// The maximum burden combo and its label start hidden. Load is wired here, so
		/// frmPtTesting_Load fires only because the constructor runs this first.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtRatedVoltage = new System.Windows.Forms.TextBox();
			this.txtCatalogNo = new System.Windows.Forms.TextBox();
			this.txtManufacturer = new System.Windows.Forms.TextBox();
			this.txtAccuracyClass = new System.Windows.Forms.TextBox();
			this.txtBurdenClass = new System.Windows.Forms.TextBox();
			this.lblTransformerPhase = new System.Windows.Forms.Label();
			this.lblRatioToFive = new System.Windows.Forms.Label();
			this.lblServiceType = new System.Windows.Forms.Label();
			this.txtSerialNo = new System.Windows.Forms.TextBox();
			this.lblSerialNo = new System.Windows.Forms.Label();
			this.txtNameplateRatio = new System.Windows.Forms.TextBox();
			this.lblNPR = new System.Windows.Forms.Label();
			this.lblBurdenClass = new System.Windows.Forms.Label();
			this.lblAccClass = new System.Windows.Forms.Label();
			this.lblRatedVoltage = new System.Windows.Forms.Label();
			this.lblCatNum = new System.Windows.Forms.Label();
			this.txtModel = new System.Windows.Forms.TextBox();
			this.lblModel = new System.Windows.Forms.Label();
			this.lblManufacturer = new System.Windows.Forms.Label();
			this.lblTransformerSpecs = new System.Windows.Forms.Label();
			this.cboMaxBurden = new System.Windows.Forms.ComboBox();
			this.lblMaximumBurden = new System.Windows.Forms.Label();
			this.cboTestMode = new System.Windows.Forms.ComboBox();
			this.lblPtMode = new System.Windows.Forms.Label();
			this.lblFormTitle = new System.Windows.Forms.Label();
			this.txtServiceType = new System.Windows.Forms.TextBox();
			this.txtTestMode = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtRatedVoltage
			// 
			this.txtRatedVoltage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtRatedVoltage.Location = new System.Drawing.Point(161, 409);
			this.txtRatedVoltage.Name = "txtRatedVoltage";
			this.txtRatedVoltage.ReadOnly = true;
			this.txtRatedVoltage.Size = new System.Drawing.Size(176, 29);
			this.txtRatedVoltage.TabIndex = 40;
			this.txtRatedVoltage.TabStop = false;
			// 
			// txtCatalogNo
			// 
			this.txtCatalogNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtCatalogNo.Location = new System.Drawing.Point(160, 339);
			this.txtCatalogNo.Name = "txtCatalogNo";
			this.txtCatalogNo.ReadOnly = true;
			this.txtCatalogNo.Size = new System.Drawing.Size(176, 29);
			this.txtCatalogNo.TabIndex = 39;
			this.txtCatalogNo.TabStop = false;
			// 
			// txtManufacturer
			// 
			this.txtManufacturer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtManufacturer.Location = new System.Drawing.Point(160, 251);
			this.txtManufacturer.Name = "txtManufacturer";
			this.txtManufacturer.ReadOnly = true;
			this.txtManufacturer.Size = new System.Drawing.Size(464, 29);
			this.txtManufacturer.TabIndex = 37;
			this.txtManufacturer.TabStop = false;
			// 
			// txtAccuracyClass
			// 
			this.txtAccuracyClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtAccuracyClass.Location = new System.Drawing.Point(504, 304);
			this.txtAccuracyClass.Name = "txtAccuracyClass";
			this.txtAccuracyClass.ReadOnly = true;
			this.txtAccuracyClass.Size = new System.Drawing.Size(120, 29);
			this.txtAccuracyClass.TabIndex = 41;
			this.txtAccuracyClass.TabStop = false;
			// 
			// txtBurdenClass
			// 
			this.txtBurdenClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtBurdenClass.Location = new System.Drawing.Point(504, 339);
			this.txtBurdenClass.Name = "txtBurdenClass";
			this.txtBurdenClass.ReadOnly = true;
			this.txtBurdenClass.Size = new System.Drawing.Size(120, 29);
			this.txtBurdenClass.TabIndex = 42;
			this.txtBurdenClass.TabStop = false;
			// 
			// lblTransformerPhase
			// 
			this.lblTransformerPhase.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Bold);
			this.lblTransformerPhase.Location = new System.Drawing.Point(496, 216);
			this.lblTransformerPhase.Name = "lblTransformerPhase";
			this.lblTransformerPhase.Size = new System.Drawing.Size(74, 32);
			this.lblTransformerPhase.Text = "x";
			// 
			// lblRatioToFive
			// 
			this.lblRatioToFive.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblRatioToFive.Location = new System.Drawing.Point(603, 396);
			this.lblRatioToFive.Name = "lblRatioToFive";
			this.lblRatioToFive.Size = new System.Drawing.Size(32, 32);
			this.lblRatioToFive.Text = ":1";
			// 
			// lblServiceType
			// 
			this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblServiceType.Location = new System.Drawing.Point(12, 76);
			this.lblServiceType.Name = "lblServiceType";
			this.lblServiceType.Size = new System.Drawing.Size(142, 28);
			this.lblServiceType.Text = "Service Type";
			this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSerialNo
			// 
			this.txtSerialNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtSerialNo.Location = new System.Drawing.Point(161, 374);
			this.txtSerialNo.Name = "txtSerialNo";
			this.txtSerialNo.ReadOnly = true;
			this.txtSerialNo.Size = new System.Drawing.Size(175, 29);
			this.txtSerialNo.TabIndex = 46;
			this.txtSerialNo.TabStop = false;
			// 
			// lblSerialNo
			// 
			this.lblSerialNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblSerialNo.Location = new System.Drawing.Point(5, 376);
			this.lblSerialNo.Name = "lblSerialNo";
			this.lblSerialNo.Size = new System.Drawing.Size(150, 27);
			this.lblSerialNo.Text = "Serial No";
			this.lblSerialNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNameplateRatio
			// 
			this.txtNameplateRatio.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtNameplateRatio.Location = new System.Drawing.Point(525, 394);
			this.txtNameplateRatio.Name = "txtNameplateRatio";
			this.txtNameplateRatio.ReadOnly = true;
			this.txtNameplateRatio.Size = new System.Drawing.Size(72, 29);
			this.txtNameplateRatio.TabIndex = 44;
			this.txtNameplateRatio.TabStop = false;
			// 
			// lblNPR
			// 
			this.lblNPR.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblNPR.Location = new System.Drawing.Point(348, 396);
			this.lblNPR.Name = "lblNPR";
			this.lblNPR.Size = new System.Drawing.Size(171, 27);
			this.lblNPR.Text = "Nameplate Ratio";
			this.lblNPR.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblBurdenClass
			// 
			this.lblBurdenClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblBurdenClass.Location = new System.Drawing.Point(348, 342);
			this.lblBurdenClass.Name = "lblBurdenClass";
			this.lblBurdenClass.Size = new System.Drawing.Size(150, 26);
			this.lblBurdenClass.Text = "Burden Class";
			this.lblBurdenClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAccClass
			// 
			this.lblAccClass.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblAccClass.Location = new System.Drawing.Point(348, 304);
			this.lblAccClass.Name = "lblAccClass";
			this.lblAccClass.Size = new System.Drawing.Size(150, 29);
			this.lblAccClass.Text = "Accuracy Class";
			this.lblAccClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblRatedVoltage
			// 
			this.lblRatedVoltage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblRatedVoltage.Location = new System.Drawing.Point(8, 410);
			this.lblRatedVoltage.Name = "lblRatedVoltage";
			this.lblRatedVoltage.Size = new System.Drawing.Size(146, 28);
			this.lblRatedVoltage.Text = "Rated Voltage";
			this.lblRatedVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCatNum
			// 
			this.lblCatNum.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblCatNum.Location = new System.Drawing.Point(9, 341);
			this.lblCatNum.Name = "lblCatNum";
			this.lblCatNum.Size = new System.Drawing.Size(146, 27);
			this.lblCatNum.Text = "Catalog #";
			this.lblCatNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtModel
			// 
			this.txtModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtModel.Location = new System.Drawing.Point(160, 304);
			this.txtModel.Name = "txtModel";
			this.txtModel.ReadOnly = true;
			this.txtModel.Size = new System.Drawing.Size(176, 29);
			this.txtModel.TabIndex = 38;
			this.txtModel.TabStop = false;
			// 
			// lblModel
			// 
			this.lblModel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblModel.Location = new System.Drawing.Point(8, 307);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(146, 26);
			this.lblModel.Text = "Model";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblManufacturer
			// 
			this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblManufacturer.Location = new System.Drawing.Point(8, 252);
			this.lblManufacturer.Name = "lblManufacturer";
			this.lblManufacturer.Size = new System.Drawing.Size(146, 28);
			this.lblManufacturer.Text = "Manufacturer";
			this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTransformerSpecs
			// 
			this.lblTransformerSpecs.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Bold);
			this.lblTransformerSpecs.Location = new System.Drawing.Point(96, 216);
			this.lblTransformerSpecs.Name = "lblTransformerSpecs";
			this.lblTransformerSpecs.Size = new System.Drawing.Size(394, 32);
			this.lblTransformerSpecs.Text = "Transformer Specs for Phase";
			this.lblTransformerSpecs.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboMaxBurden
			// 
			this.cboMaxBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.cboMaxBurden.Items.Add("0.1");
			this.cboMaxBurden.Items.Add("0.2");
			this.cboMaxBurden.Items.Add("0.5");
			this.cboMaxBurden.Items.Add("1.0");
			this.cboMaxBurden.Items.Add("2.0");
			this.cboMaxBurden.Items.Add("4.0");
			this.cboMaxBurden.Location = new System.Drawing.Point(287, 157);
			this.cboMaxBurden.Name = "cboMaxBurden";
			this.cboMaxBurden.Size = new System.Drawing.Size(140, 29);
			this.cboMaxBurden.TabIndex = 34;
			this.cboMaxBurden.Visible = false;
			// 
			// lblMaximumBurden
			// 
			this.lblMaximumBurden.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblMaximumBurden.Location = new System.Drawing.Point(103, 158);
			this.lblMaximumBurden.Name = "lblMaximumBurden";
			this.lblMaximumBurden.Size = new System.Drawing.Size(178, 28);
			this.lblMaximumBurden.Text = "Maximum Burden";
			this.lblMaximumBurden.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblMaximumBurden.Visible = false;
			// 
			// cboTestMode
			// 
			this.cboTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.cboTestMode.Location = new System.Drawing.Point(287, 122);
			this.cboTestMode.Name = "cboTestMode";
			this.cboTestMode.Size = new System.Drawing.Size(211, 29);
			this.cboTestMode.TabIndex = 32;
			// 
			// lblPtMode
			// 
			this.lblPtMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblPtMode.Location = new System.Drawing.Point(139, 123);
			this.lblPtMode.Name = "lblPtMode";
			this.lblPtMode.Size = new System.Drawing.Size(142, 28);
			this.lblPtMode.Text = "PT Mode";
			this.lblPtMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblFormTitle
			// 
			this.lblFormTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.lblFormTitle.Location = new System.Drawing.Point(148, 24);
			this.lblFormTitle.Name = "lblFormTitle";
			this.lblFormTitle.Size = new System.Drawing.Size(342, 36);
			this.lblFormTitle.Text = "PT Test Setup";
			this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtServiceType
			// 
			this.txtServiceType.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtServiceType.Location = new System.Drawing.Point(164, 77);
			this.txtServiceType.Name = "txtServiceType";
			this.txtServiceType.ReadOnly = true;
			this.txtServiceType.Size = new System.Drawing.Size(460, 29);
			this.txtServiceType.TabIndex = 62;
			this.txtServiceType.TabStop = false;
			// 
			// txtTestMode
			// 
			this.txtTestMode.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.txtTestMode.Location = new System.Drawing.Point(504, 122);
			this.txtTestMode.Name = "txtTestMode";
			this.txtTestMode.ReadOnly = true;
			this.txtTestMode.Size = new System.Drawing.Size(120, 29);
			this.txtTestMode.TabIndex = 78;
			this.txtTestMode.TabStop = false;
			// 
			// frmPtTesting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			((System.Windows.Forms.Control)this).ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.txtTestMode);
			this.Controls.Add(this.txtServiceType);
			this.Controls.Add(this.txtRatedVoltage);
			this.Controls.Add(this.txtCatalogNo);
			this.Controls.Add(this.txtManufacturer);
			this.Controls.Add(this.txtAccuracyClass);
			this.Controls.Add(this.txtBurdenClass);
			this.Controls.Add(this.lblTransformerPhase);
			this.Controls.Add(this.lblRatioToFive);
			this.Controls.Add(this.lblServiceType);
			this.Controls.Add(this.txtSerialNo);
			this.Controls.Add(this.lblSerialNo);
			this.Controls.Add(this.txtNameplateRatio);
			this.Controls.Add(this.lblNPR);
			this.Controls.Add(this.lblBurdenClass);
			this.Controls.Add(this.lblAccClass);
			this.Controls.Add(this.lblRatedVoltage);
			this.Controls.Add(this.lblCatNum);
			this.Controls.Add(this.txtModel);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblManufacturer);
			this.Controls.Add(this.lblTransformerSpecs);
			this.Controls.Add(this.cboMaxBurden);
			this.Controls.Add(this.lblMaximumBurden);
			this.Controls.Add(this.cboTestMode);
			this.Controls.Add(this.lblPtMode);
			this.Controls.Add(this.lblFormTitle);
			this.KeyPreview = true;
			this.Name = "frmPtTesting";
			this.Text = "frmPtTesting";
			this.Load += new System.EventHandler(this.frmPtTesting_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Returns a fixed mode and reads no control.
		/// </summary>
		private TestConst.TransformerTestMode SelectedPtTestMode
		{
			get	{ return TestConst.TransformerTestMode.RatioOnly; }
		}

		/// <summary>
		/// Returns a fixed 0 and reads no control.
		/// </summary>
		private float SelectedMaxBurden
		{
			get	{ return 0.0F; }
		}

		/// <summary>
		/// The base form gets the PtTesting title and the small-screen flag from DataDll.
		/// </summary>
		public frmPtTesting()
			: base(Strings.PtTesting, DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			lblServiceType.Text			= Strings.ServiceType;
			lblSerialNo.Text			= Strings.SerialNo;
			lblNPR.Text					= Strings.NameplateRatio;
			lblBurdenClass.Text			= Strings.BurdenClass;
			lblAccClass.Text			= Strings.AccuracyClass;
			lblRatedVoltage.Text		= Strings.RatedVoltage;
			lblCatNum.Text				= Strings.CatalogNo;
			lblModel.Text				= Strings.Model;
			lblManufacturer.Text		= Strings.Manufacturer;
			lblTransformerSpecs.Text	= Strings.TransformerSpecsForPhase;
			lblMaximumBurden.Text		= Strings.MaximumBurden;
			lblPtMode.Text				= Strings.PtMode;
			lblFormTitle.Text			= Strings.PtTestSetup;

			// Passes the four numeric nameplate boxes to the base form through
			// NumericOnlyTextBoxes.
			NumericOnlyTextBoxes		= new TextBox[] {
											txtRatedVoltage,
											txtAccuracyClass,
											txtBurdenClass,
											txtNameplateRatio};

			// Resources here is the alias declared at the top for Product.Resources.Strings.
			lblFormTitle.Text		= Resources.PtTestSetup;
			lblServiceType.Text		= Resources.ServiceType;
			lblPtMode.Text			= Resources.PtMode;
			lblMaximumBurden.Text	= Resources.MaximumBurden;
			
			lblTransformerSpecs.Text	= Resources.TransformerSpecsForPhase;
			lblManufacturer.Text		= Resources.Manufacturer;
			lblModel.Text				= Resources.Model;
			lblCatNum.Text				= Resources.CatalogNo;
			lblRatedVoltage.Text		= Resources.RatedVoltage;
			lblAccClass.Text			= Resources.AccuracyClass;
			lblBurdenClass.Text			= Resources.BurdenClass;
			lblNPR.Text					= Resources.NameplateRatio;
			lblSerialNo.Text			= Resources.SerialNo;

			Ui.SoftKeyPanel				skPanel = SoftKeys;
			
			// Greek capital Phi, prefixed to each phase symbol to form the key legend, for example
			// Phi plus PhaseASymbol.
			char					phi = '\u03A6';

			// Start is page 0 on F6 with bright legend colours. The phase keys use F2, F3 and F4.
			skPanel.CreateKey(0, SK_START, Resources.StartTest, Keys.F6,
								new System.EventHandler(this.skStart_Press),
								Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			skPanel.CreateKey(0, SK_PHASE_A, (phi + Resources.PhaseASymbol), Keys.F2,
								new System.EventHandler(this.skPhaseA_Press));

			skPanel.CreateKey(0, SK_PHASE_B, (phi + Resources.PhaseBSymbol), Keys.F3,
								new System.EventHandler(this.skPhaseB_Press));

			skPanel.CreateKey(0, SK_PHASE_C, (phi + Resources.PhaseCSymbol), Keys.F4,
								new System.EventHandler(this.skPhaseC_Press));


			// The read-only box takes the combo's exact bounds so it fills the same spot once the
			// combo is hidden.
			txtTestMode.Bounds			= cboTestMode.Bounds;
			txtTestMode.ReadOnly		= true;
			txtTestMode.Text			= Strings.RatioOnly;
			txtTestMode.Visible			= true;

			cboTestMode.Visible			= false;

			cboMaxBurden.Visible		= false;
		}

		private void frmPtTesting_Load(object sender, EventArgs e)
		{
			// Reads Program.Current.Site, so a current site must exist before the form loads.
			txtServiceType.Text		= Program.Current.Site.ServiceType.Description;
			SelectPhase('A');
		}

		/// <summary>
		/// Holds the symbol of the last phase chosen. It keeps its value between SelectPhase calls.
		/// </summary>
		private string lbl;

		/// <summary>
		/// Uppercases the letter, so 'c' works like 'C', and maps A, B and C to PT indexes 0, 1 and
		/// 2. For example, 'b' becomes 'B', then index 1, so PT[1] fills the boxes. Any other
		/// letter leaves index at 0 and lbl unchanged, which shows PT[0] with the previous symbol,
		/// or null on a first call. The PT list must have an entry at the chosen index.
		/// </summary>
		private void SelectPhase(char which)
		{
			which				= char.ToUpper(which);

			int				index = 0;
			switch (which)
			{
				case 'A':
					index = 0;
					lbl = Resources.PhaseASymbol;
					break;
				case 'B':
					index = 1;
					lbl = Resources.PhaseBSymbol;
					break;
				case 'C':
					index = 2;
					lbl = Resources.PhaseCSymbol;
					break;
			}

			txtManufacturer.Text		= Program.Current.Site.PT[index].Manufacturer;
			txtModel.Text				= Program.Current.Site.PT[index].Model;
			txtCatalogNo.Text			= Program.Current.Site.PT[index].CatalogNumber;
			txtSerialNo.Text			= Program.Current.Site.PT[index].SerialNo;
			txtAccuracyClass.Text		= Program.Current.Site.PT[index].AccuracyClass.Name;
			txtBurdenClass.Text			= Program.Current.Site.PT[index].BurdenClass;
			txtRatedVoltage.Text		= Program.Current.Site.PT[index].RatedVoltage.ToString();
			txtNameplateRatio.Text		= Program.Current.Site.PT[index].NameplateRatio.ToString();

			// Set last so the heading only changes after all eight boxes are filled.
			lblTransformerPhase.Text	= lbl;
		}

		private void skPhaseA_Press(object sender, EventArgs e)
		{
			SelectPhase('A');
		}

		private void skPhaseB_Press(object sender, EventArgs e)
		{
			SelectPhase('B');
		}

		private void skPhaseC_Press(object sender, EventArgs e)
		{
			SelectPhase('C');
		}

		/// <summary>
		/// Writes UsingWFG = false and MaxPtBurden = 0 into Program.EditedSiteTestSetup. Setting
		/// DialogResult to OK then closes the form when it was shown with ShowDialog.
		/// </summary>
		private void skStart_Press(object sender, EventArgs e)
		{
			SiteTestSetupInfo			site = Program.EditedSiteTestSetup;

			site.UsingWFG				= false;

			float				value = 0.0F;
			site.MaxPtBurden			= value;

			DialogResult				= DialogResult.OK;
		}
	}
}
