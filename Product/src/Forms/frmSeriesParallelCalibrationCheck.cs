/*
 * Shows a full-screen calibration check screen whose title and list of reference standards depend
 * on the CalibrationType passed to the constructor, with a grid holding one editable test row. The
 * constructor fills a default row array indexed by TableColumnIndices. The Load handler then
 * defines the grid columns in that same order, adds a matching DataTable column for each, and only
 * after that adds the row and binds the table. Cell edits come back to GridManager through the
 * IGridEditAdapter methods, and the Start soft key only checks that a test row exists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using Product.Resources;

using Ui;
using Ui.Grid;
using Product;

using Renvaren.Controls.SmartGrid;

namespace Product.Forms
{
public class frmSeriesParallelCalibrationCheck : FullScreenForm, IGridEditAdapter
{
	private const int SK_START = 0;

	/// <summary>
	/// Equals the 13 members of TableColumnIndices and the 13 grid column definitions built in the
	/// Load handler, and the default row array is sized from it.
	/// </summary>
	private const int NUM_TEST_COLUMNS = 13;

	private const int COL_WIDTH = 57;
	private const int COL_WIDTH_2 = 43;
	private const int COL_WIDTH_3 = 39;
	
	/// <summary>
	/// Default values for the single grid row, one slot per column in TableColumnIndices order.
	/// DataRowCollection.Add assigns them by position, so this order must match the column order
	/// built in the Load handler.
	/// </summary>
	private object[] m_dataTableRowData;

	private bool m_disposed = false;
	private DataTable m_dataTable = new DataTable();
	private CalibrationType m_calibrationType;
	private Ui.Grid.GridManager	m_gridManager;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label label10;
	private TextBox txtTestSeconds;
	private Label lblTestTime;
	private TextBox txtTestRevs;
	private Label lblTestRevs;
	private TextBox txtStandardKt;
	private Label lblStandardKt;
	private ComboBox cboEnergyTestMode;
	private Label lblEnergyTestMode;
	private Label lblTitle;
	private ComboBox cboStandard;
	private Label lblStandard;
	private ComboBox cboItems;
	private SmartGrid dgLoadBox;


	public enum CalibrationType
	{ SERIES_OR_PARALLEL, THREE_PHASE };

	/// <summary>
	/// Positions of the grid and DataTable columns. Reordering these without also reordering the
	/// column definitions in the Load handler puts the defaults into the wrong columns.
	/// </summary>
	private enum TableColumnIndices
	{
		TestIndex,
		Phase,
		Label,
		EnergyTestMode,
		Voltage,
		Current,
		CurrentPF,
		LeadLag,
		EnergyDeliveredOrReceived,
		Pulses,
		Time,
		Rotation,
		Harmonic
	}

	public frmSeriesParallelCalibrationCheck(CalibrationType calibrationType)
		: base(Product.Resources.Strings.CalibrationCheck, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
	{
		InitializeComponent();

		label10.Text = Product.Resources.Strings.PulsesDetectedNoPulseDetected;
		lblTestTime.Text = Product.Resources.Strings.TestTimeSec;
		lblTestRevs.Text = Product.Resources.Strings.TestRevs;
		lblStandardKt.Text = Product.Resources.Strings.StandardKt;
		lblEnergyTestMode.Text = Product.Resources.Strings.EnergyTestMode;
		lblStandard.Text = Product.Resources.Strings.Standard;

		NumericOnlyTextBoxes = new TextBox[] { 	txtStandardKt, 	txtTestRevs, txtTestSeconds };

		m_calibrationType = calibrationType;

		// The form passes itself as the IGridEditAdapter, so the grid manager calls back into the
		// three adapter methods below.
		m_gridManager = new GridManager(dgLoadBox, this);

		lblStandard.Text = Strings.Standard;
		lblStandardKt.Text = Strings.StandardKt;
		lblTestRevs.Text = Strings.TestRevs;
		lblTestTime.Text = Strings.TestTime;
		lblEnergyTestMode.Text = Strings.EnergyTestMode;

		SpecialLists.EnergyTestModeOptions.ConnectTo(cboEnergyTestMode);

		// Series/parallel offers three standards and any other type offers one. cboStandard starts
		// with no selection because nothing sets SelectedIndex.
		if(calibrationType == CalibrationType.SERIES_OR_PARALLEL)
		{
			lblTitle.Text = Strings.SeriesParallelCalibrationCheck;
			cboStandard.Items.Add("RM-10");
			cboStandard.Items.Add("RM-11");
			cboStandard.Items.Add("FLUKE 6100");

		}
		else
		{
			lblTitle.Text = Strings.ThreePhaseCalibrationCheck;
			cboStandard.Items.Add("RD-33");
		}

		m_dataTableRowData = new object[NUM_TEST_COLUMNS];

		m_dataTableRowData[(int)TableColumnIndices.TestIndex]                = 1;
		m_dataTableRowData[(int)TableColumnIndices.Current]                  = 5;
		m_dataTableRowData[(int)TableColumnIndices.CurrentPF]                = 1;
		// Each list-valued default takes the DefaultItem value of the same SpecialLists option
		// list that the matching grid column uses for its choices.
		m_dataTableRowData[(int)TableColumnIndices.EnergyDeliveredOrReceived]= SpecialLists.FlowOptions.DefaultItem.Value; 
		m_dataTableRowData[(int)TableColumnIndices.EnergyTestMode]			 = SpecialLists.EnergyTestModeOptions.DefaultItem.Value;
		m_dataTableRowData[(int)TableColumnIndices.Harmonic]				 = 0;
		m_dataTableRowData[(int)TableColumnIndices.Label]                    = SpecialLists.LoadTypeCodeOptions.DefaultItem.Value;
		m_dataTableRowData[(int)TableColumnIndices.LeadLag]                  = SpecialLists.LeadLagOptions.DefaultItem.Value;
		m_dataTableRowData[(int)TableColumnIndices.Phase]                    = SpecialLists.PhaseOptions.DefaultItem.Value;
		m_dataTableRowData[(int)TableColumnIndices.Pulses]                   = 2;
		m_dataTableRowData[(int)TableColumnIndices.Rotation]                 = SpecialLists.RotationOptions.DefaultItem.Value;
		m_dataTableRowData[(int)TableColumnIndices.Time]                     = 0;
		m_dataTableRowData[(int)TableColumnIndices.Voltage]                  = SpecialLists.MeterVoltageOptions.DefaultItem.Value; 

	}

	// IGridEditAdapter methods - implemented on behalf of GridManager

	public CellEditorType GetCellEditorType(int rowIndex, int columnIndex, CellEditorType suggestion)
	{
		// Accepts the proposed editor type unchanged for every cell.
		return suggestion;
	}

	/// <summary>
	/// Left empty, so editors keep whatever setup GridManager gives them.
	/// </summary>
	public void ConfigureCellEditor(Control editor, int rowIndex, int columnIndex)
	{
	}

	public void CellDataChanged(object newData)
	{
		// Applies the edited value to the currently selected cell through the grid manager's
		// standard handling.
		m_gridManager.TypicalCellDataChanged(dgLoadBox.SelectedCell, newData);
	}


	private void frmSeriesParallelCalibrationCheck_Load(object sender, EventArgs e)
	{

		SoftKeyPanel sk = this.SoftKeys;

		// Soft key slot SK_START runs skStart_Press, and F6 reaches the same handler.
		sk.CreateKey(
			SK_START,   
			0,
			Strings.StartTest, 
			Keys.F6, new EventHandler(this.skStart_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

		// The upper bound 32767 is the Int16 maximum, which matches the System.Int16 Pulses and
		// Harmonics columns that use this validator.
		Utility.IntegerStringValidator  IntValidation = new Utility.IntegerStringValidator(1, 32767);
		Utility.FloatStringValidator    FloatValidation = new Utility.FloatStringValidator();

		GridColumnDefinition[] gridColumns = 
			new GridColumnDefinition[] 
		{
			new GridColumnDefinition(CellEditorType.Integer, 30, "System.Byte", "Test", Product.Resources.Strings.Test),
			new GridColumnDefinition(CellEditorType.String, COL_WIDTH_2, "System.String", "Phase", Product.Resources.Strings.Phase, SpecialLists.PhaseOptions.List),
			new GridColumnDefinition(CellEditorType.String, COL_WIDTH_2, "System.String", "Label", Product.Resources.Strings.Label, SpecialLists.LoadTypeCodeOptions.List),
			new GridColumnDefinition(CellEditorType.String, COL_WIDTH_2, "System.String", "Mode", Product.Resources.Strings.Mode, SpecialLists.EnergyTestModeOptions.List),
			new GridColumnDefinition(CellEditorType.String, COL_WIDTH, "System.String", "Voltage", Product.Resources.Strings.Voltage, SpecialLists.MeterVoltageOptions.List),
			new GridColumnDefinition(CellEditorType.Float, COL_WIDTH, "System.Single", "Current", Product.Resources.Strings.Current, FloatValidation),
			new GridColumnDefinition(CellEditorType.Float, COL_WIDTH, "System.Single", "CurrentPF", Product.Resources.Strings.PowerFactorAbbrev, FloatValidation),
			new GridColumnDefinition(CellEditorType.String, COL_WIDTH, "System.String", "LeadLag", Product.Resources.Strings.LeadLag, SpecialLists.LeadLagOptions.List),
			new GridColumnDefinition(CellEditorType.String, COL_WIDTH_3, "System.String", "EnergyDeliveredOrReceived", Product.Resources.Strings.Flow, SpecialLists.FlowOptions.List),
			new GridColumnDefinition(CellEditorType.Float, COL_WIDTH_2, "System.Int16", "Pulses", Product.Resources.Strings.Pulses, IntValidation),
			new GridColumnDefinition(CellEditorType.Float, COL_WIDTH_2, "System.Single", "Time", Product.Resources.Strings.Time, FloatValidation),
			new GridColumnDefinition(CellEditorType.String, COL_WIDTH, "System.String", "Rotation", Product.Resources.Strings.Rotation, SpecialLists.RotationOptions.List),
			new GridColumnDefinition(CellEditorType.Float, COL_WIDTH_3, "System.Int16", "Harmonics", Product.Resources.Strings.HarmonicAbbrev, IntValidation)
		};
		
		// Each definition is registered with the grid manager and also adds a DataTable column.
		// The DataType strings name core library types, so Type.GetType resolves them without an
		// assembly name.
		foreach (GridColumnDefinition gridColumn in gridColumns)
		{
			m_gridManager.AddColumnDefinition(gridColumn);
			m_dataTable.Columns.Add(gridColumn.DataMember, System.Type.GetType(gridColumn.DataType));
		}

		// Called only after every column exists, because adding the row array needs all 13 columns
		// in place.
		AquireAndDisplayData();
		
	}

	private void AquireAndDisplayData()
	{
		// Adds one row from the default array, for example Current 5, CurrentPF 1 and Pulses 2,
		// then binds the table to the grid.
		m_dataTable.Rows.Add(m_dataTableRowData);
		dgLoadBox.DataSource = m_dataTable;		
	}
	
	private void skStart_Press(object sender, System.EventArgs e)
	{
		// The load step adds one default row, so this prompt appears only if the grid has no rows.
		// When rows exist, this handler does nothing.
		if (dgLoadBox.Rows.Count <= 0)
		{
			PromptFormEx.ExecuteMessagePrompt(Strings.Problem, Strings.MustHaveATest, true);
		}
	}

	protected override void Dispose(bool disposing)
	{
		// The flag makes later calls do nothing, including the base Dispose call, so the grid
		// manager and the table are disposed only once.
		if (!m_disposed)
		{
			try
			{			
			// Managed objects are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				m_gridManager.Dispose();
				m_dataTable.Dispose();

				m_gridManager = null;
				m_dataTable = null;

				m_dataTableRowData = null;
				pictureBox1 = null;
				label10 = null;
				txtTestSeconds = null;
				lblTestTime = null;
				txtTestRevs = null;
				lblTestRevs = null;
				txtStandardKt = null;
				lblStandardKt = null;
				cboEnergyTestMode = null;
				lblEnergyTestMode = null;
				lblTitle = null;
				cboStandard = null;
				lblStandard = null;
				cboItems = null;
				dgLoadBox = null;
			}
			m_disposed = true;
			}
			finally
			{
				// Placed in finally so the base form is disposed even if disposing a member
				// throws.
				base.Dispose(disposing);
			}
		}
	}

	#region AUTO-GENERATED - InitializeComponent

	/// <summary>
	/// Places every control at fixed pixel positions and hides cboItems. It turns on KeyPreview so
	/// the form sees keystrokes before the focused control, and it wires the Load handler that
	/// builds the grid.
	/// </summary>
	private void InitializeComponent()
	{
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.label10 = new System.Windows.Forms.Label();
		this.txtTestSeconds = new System.Windows.Forms.TextBox();
		this.lblTestTime = new System.Windows.Forms.Label();
		this.txtTestRevs = new System.Windows.Forms.TextBox();
		this.lblTestRevs = new System.Windows.Forms.Label();
		this.txtStandardKt = new System.Windows.Forms.TextBox();
		this.lblStandardKt = new System.Windows.Forms.Label();
		this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
		this.lblEnergyTestMode = new System.Windows.Forms.Label();
		this.lblTitle = new System.Windows.Forms.Label();
		this.cboStandard = new System.Windows.Forms.ComboBox();
		this.lblStandard = new System.Windows.Forms.Label();
		this.cboItems = new System.Windows.Forms.ComboBox();
		this.dgLoadBox = new Renvaren.Controls.SmartGrid.SmartGrid();
		this.SuspendLayout();
		// 
		// pictureBox1
		// 
		this.pictureBox1.Location = new System.Drawing.Point(496,88);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(80,80);
		// 
		// label10
		// 
		this.label10.Location = new System.Drawing.Point(472,176);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(128,56);
		this.label10.Text = "Pulses Detected / No Pulse Detected";
		// 
		// txtTestSeconds
		// 
		this.txtTestSeconds.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.txtTestSeconds.Location = new System.Drawing.Point(206,184);
		this.txtTestSeconds.Name = "txtTestSeconds";
		this.txtTestSeconds.Size = new System.Drawing.Size(216,32);
		this.txtTestSeconds.TabIndex = 3;
		// 
		// lblTestTime
		// 
		this.lblTestTime.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.lblTestTime.Location = new System.Drawing.Point(12,188);
		this.lblTestTime.Name = "lblTestTime";
		this.lblTestTime.Size = new System.Drawing.Size(188,28);
		this.lblTestTime.Text = "Test Time (Sec)";
		this.lblTestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// txtTestRevs
		// 
		this.txtTestRevs.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.txtTestRevs.Location = new System.Drawing.Point(206,148);
		this.txtTestRevs.Name = "txtTestRevs";
		this.txtTestRevs.Size = new System.Drawing.Size(216,32);
		this.txtTestRevs.TabIndex = 2;
		// 
		// lblTestRevs
		// 
		this.lblTestRevs.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.lblTestRevs.Location = new System.Drawing.Point(12,152);
		this.lblTestRevs.Name = "lblTestRevs";
		this.lblTestRevs.Size = new System.Drawing.Size(188,28);
		this.lblTestRevs.Text = "Test Revs";
		this.lblTestRevs.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// txtStandardKt
		// 
		this.txtStandardKt.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.txtStandardKt.Location = new System.Drawing.Point(206,112);
		this.txtStandardKt.Name = "txtStandardKt";
		this.txtStandardKt.Size = new System.Drawing.Size(216,32);
		this.txtStandardKt.TabIndex = 1;
		// 
		// lblStandardKt
		// 
		this.lblStandardKt.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.lblStandardKt.Location = new System.Drawing.Point(12,116);
		this.lblStandardKt.Name = "lblStandardKt";
		this.lblStandardKt.Size = new System.Drawing.Size(188,28);
		this.lblStandardKt.Text = "Standard (Kt)";
		this.lblStandardKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// cboEnergyTestMode
		// 
		this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.cboEnergyTestMode.Location = new System.Drawing.Point(206,220);
		this.cboEnergyTestMode.Name = "cboEnergyTestMode";
		this.cboEnergyTestMode.Size = new System.Drawing.Size(216,32);
		this.cboEnergyTestMode.TabIndex = 4;
		// 
		// lblEnergyTestMode
		// 
		this.lblEnergyTestMode.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.lblEnergyTestMode.Location = new System.Drawing.Point(12,224);
		this.lblEnergyTestMode.Name = "lblEnergyTestMode";
		this.lblEnergyTestMode.Size = new System.Drawing.Size(188,28);
		this.lblEnergyTestMode.Text = "Energy Test Mode";
		this.lblEnergyTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// lblTitle
		// 
		this.lblTitle.Font = new System.Drawing.Font("Tahoma",20F,System.Drawing.FontStyle.Regular);
		this.lblTitle.Location = new System.Drawing.Point(99,27);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.Size = new System.Drawing.Size(440,40);
		this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// cboStandard
		// 
		this.cboStandard.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.cboStandard.Location = new System.Drawing.Point(206,76);
		this.cboStandard.Name = "cboStandard";
		this.cboStandard.Size = new System.Drawing.Size(216,32);
		this.cboStandard.TabIndex = 0;
		// 
		// lblStandard
		// 
		this.lblStandard.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.lblStandard.Location = new System.Drawing.Point(12,80);
		this.lblStandard.Name = "lblStandard";
		this.lblStandard.Size = new System.Drawing.Size(188,28);
		this.lblStandard.Text = "Standard";
		this.lblStandard.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// cboItems
		// 
		this.cboItems.Font = new System.Drawing.Font("Tahoma",16F,System.Drawing.FontStyle.Regular);
		this.cboItems.Location = new System.Drawing.Point(428,112);
		this.cboItems.Name = "cboItems";
		this.cboItems.Size = new System.Drawing.Size(39,32);
		this.cboItems.TabIndex = 6;
		this.cboItems.Visible = false;
		// 
		// dgLoadBox
		// 
		this.dgLoadBox.BackgroundColor = System.Drawing.SystemColors.ControlDark;
		this.dgLoadBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.dgLoadBox.Location = new System.Drawing.Point(8,264);
		this.dgLoadBox.Name = "dgLoadBox";
		this.dgLoadBox.Size = new System.Drawing.Size(620,180);
		this.dgLoadBox.TabIndex = 5;
		// 
		// frmSeriesParallelCalibrationCheck
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F,96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.AutoScroll = true;
		this.ClientSize = new System.Drawing.Size(638,455);
		this.Controls.Add(this.cboItems);
		this.Controls.Add(this.dgLoadBox);
		this.Controls.Add(this.cboStandard);
		this.Controls.Add(this.lblStandard);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.txtTestSeconds);
		this.Controls.Add(this.lblTestTime);
		this.Controls.Add(this.txtTestRevs);
		this.Controls.Add(this.lblTestRevs);
		this.Controls.Add(this.txtStandardKt);
		this.Controls.Add(this.lblStandardKt);
		this.Controls.Add(this.cboEnergyTestMode);
		this.Controls.Add(this.lblEnergyTestMode);
		this.Controls.Add(this.lblTitle);
		this.KeyPreview = true;
		this.Name = "frmSeriesParallelCalibrationCheck";
		this.Text = "frmCalibrationCheck";
		this.Load += new System.EventHandler(this.frmSeriesParallelCalibrationCheck_Load);
		this.ResumeLayout(false);
	}
	#endregion AUTO-GENERATED - InitializeComponent
}
}
