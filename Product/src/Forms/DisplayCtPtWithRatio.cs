/*
 * Shows CT or PT ratio results for phases a, b and c in three stacked, non-selectable panels. The
 * designer creates the three panels, and the constructor tags each one with its phase and mode. It
 * then adds a Graphs key (CT only), a Data key (unless the test mode is ratio-only) and an Exit
 * key. Every paint reruns UpdateDisplay, which reads each phase's first test point, computes
 * statistics against the nameplate ratio and fills the panel when results exist. Graphs and Data
 * both enter a loop that alternates between the graph and data dialogs for as long as either
 * returns Retry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Product.Forms
{
	using Resources;
	using CustomControls;

	/// <summary>
	/// Displays the CT or PT ratio test results for each phase.
	/// </summary>
	public class DisplayCtPtWithRatio : Ui.SelectablePanelForm
	{
		/// <summary>
		/// All keys are on row 0: Data in column 2 on F5, Graphs in column 3 on F4, and Exit in
		/// column 6 on F6.
		/// </summary>
		private const int SK_ROW_ONE = 0;
		private const int SK_DATA = 2;
		private const int SK_GRAPHS = 3;
		private const int SK_CONTINUE = 6;
		private System.ComponentModel.IContainer components;

		private CustomControls.CtPtRatioResultsPanel cprPanel1;
		private CustomControls.CtPtRatioResultsPanel cprPanel2;
		private CustomControls.CtPtRatioResultsPanel cprPanel3;
		
		/// <summary>
		/// Set on the first Dispose call so that later calls skip both the cleanup and the base
		/// Dispose.
		/// </summary>
		private bool m_disposed = false;
		/// <summary>
		/// Panels in phase order a, b, c. The array index also serves as the phase index into the
		/// site's CT/PT arrays and the test array.
		/// </summary>
		private CtPtRatioResultsPanel[] m_panelArray;
		private bool m_showCtMode;

		#region Dispose(...)
		protected override void Dispose(bool disposing)
		{
			if (!m_disposed) {
				// The finally block still calls the base Dispose if disposing the components
				// throws.
				try {
					if (disposing) {
						// dispose managed objects
						if (components != null) {
							components.Dispose();
						}

						m_panelArray = null;
						cprPanel1 = null;
						cprPanel2 = null;
						cprPanel3 = null;
					}
					// dispose unmanaged resources
					m_disposed = true;
				} finally {
					base.Dispose(disposing);
				}
			}
		}
		#endregion // Dispose(...)

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cprPanel1 = new CustomControls.CtPtRatioResultsPanel();
			this.cprPanel2 = new CustomControls.CtPtRatioResultsPanel();
			this.cprPanel3 = new CustomControls.CtPtRatioResultsPanel();
			this.SuspendLayout();
			// 
			// cprPanel1
			// 
			this.cprPanel1.Location = new System.Drawing.Point(18, 34);
			this.cprPanel1.Name = "cprPanel1";
			this.cprPanel1.Size = new System.Drawing.Size(150, 72);
			this.cprPanel1.TabIndex = 0;
			// 
			// cprPanel2
			// 
			this.cprPanel2.Location = new System.Drawing.Point(18, 122);
			this.cprPanel2.Name = "cprPanel2";
			this.cprPanel2.Size = new System.Drawing.Size(150, 72);
			this.cprPanel2.TabIndex = 1;
			// 
			// cprPanel3
			// 
			this.cprPanel3.Location = new System.Drawing.Point(18, 212);
			this.cprPanel3.Name = "cprPanel3";
			this.cprPanel3.Size = new System.Drawing.Size(150, 72);
			this.cprPanel3.TabIndex = 2;
			// 
			// DisplayCtPtWithRatio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.cprPanel3);
			this.Controls.Add(this.cprPanel2);
			this.Controls.Add(this.cprPanel1);
			this.KeyPreview = true;
			this.Name = "DisplayCtPtWithRatio";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Load += new System.EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Constructor for study test mode.  This is a "non-selectable" panel form.
		/// There's no concept of moving through the results panels via softkey
		/// navigation, all the results are shown at once.
		/// </summary>
		/// <param name="showCtMode">true if we should show CT test results, false if we should show PT test results.</param>
		public DisplayCtPtWithRatio(bool showCtMode)
			: base(showCtMode ? Strings.CtTestingResults : Strings.PtTestingResults, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			// Must run first: it creates cprPanel1 to cprPanel3, which stay null until then and
			// are gathered into m_panelArray below.
			InitializeComponent();

			base.ShowNotifications(true);
			this.m_showCtMode = showCtMode;

			SiteInfo s = Program.Old.Site;
			m_panelArray = new CtPtRatioResultsPanel[] {cprPanel1, cprPanel2, cprPanel3};
			base.ConfigurePanels(m_panelArray);
			{
				int ic;
				CtPtRatioResultsPanel ctPtPanel;
				ic = m_panelArray.GetLength(0);
				for (int i = 0; i < ic; i++) {
					ctPtPanel = m_panelArray[i];
					// Associate each panel with a designated phase.
					ctPtPanel.Phase = "abc"[i];
					ctPtPanel.BackColor = Ui.NamedColors.FORM_COLORS.BackColor;
					ctPtPanel.ShowCtResults = showCtMode;
					ctPtPanel.ShouldTest = false;

					// There isn't a concept of "selected" here, so fake an empty display status.
					const DisplayStatus NOTHING_SELECTED = 0;
					base.SetDisplayStatus(i, NOTHING_SELECTED);
				}
			}

			this.Resize += new EventHandler(Form_Resize);

			SiteTestSetupInfo sts = Program.EditedSiteTestSetup;
			// The test mode decides below whether the Data key is offered; ratio-only tests get no
			// Data key.
			TestConst.TransformerTestMode testMode = sts.GetTransformerTestMode(showCtMode);

			Ui.SoftKeyPanel sk = base.SoftKeys;
			if (showCtMode)
				sk.CreateKey(SK_ROW_ONE, SK_GRAPHS, Strings.Graphs, Keys.F4, new EventHandler(skGraphs_Press));

			if (testMode != TestConst.TransformerTestMode.RatioOnly)
				sk.CreateKey(SK_ROW_ONE, SK_DATA, Strings.Data, Keys.F5, new EventHandler(skData_Press));

			sk.CreateKey(SK_ROW_ONE, SK_CONTINUE, "Exit", Keys.F6, new EventHandler(skContinue_Press), Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
			
			string ratio = Strings.Ratio;
			string phase = Strings.Phase;
		}

		protected override bool CanSelectPanel(int pictureIndex)
		{
			// Study tests are non-selectable.
			return false;
		}

		private void Form_Load(object sender, EventArgs e)
		{
		}

		private void Form_Paint(object sender, PaintEventArgs e)
		{
			UpdateDisplay();
		}

		/// <summary>
		/// Stacks the outer panels in equal rows inside the working area with a 2-pixel margin. A
		/// working area 400 pixels high gives 132-pixel rows at top offsets 2, 134 and 266.
		/// </summary>
		private void Form_Resize(object sender, EventArgs e)
		{
			Rectangle wa = WorkingArea;
			int width = wa.Width - 4;
			int height = (wa.Height - 4) / 3;

			int left = wa.Left + 2;
			int top = wa.Top + 2;
			foreach (Panel panel in OuterPanels) {
				panel.Bounds = new Rectangle(left, top, width, height);
				top += height;
			}
		}

		/// <summary>
		/// Called from every paint, so panel values are recomputed on each repaint. Panels for
		/// phases without results are not touched and keep their earlier contents.
		/// </summary>
		private void UpdateDisplay()
		{
			Context cx = Program.Old;
			SiteInfo site = cx.Site;

			// Refresh all panels.
			base.Notify(site.TestTimestampString, Color.Black);
			{
				int ic = m_panelArray.GetLength(0);
				for (int i = 0; i < ic; i++) {

					CtPtRatioResultsPanel ctPtPanel = m_panelArray[i];
					TransformerInfo transformer;
					ItTestPoint[,] tests;
					if (this.m_showCtMode) {
						transformer = site.CT[i];
						tests = Program.TestData.CtTests;
					} else {
						transformer = site.PT[i];
						tests = Program.TestData.PtTests;
					}

					float nameplateRatio = transformer.NameplateRatio;
					// A zero nameplate ratio falls back to the ratio estimated from the phase's
					// first test point, so the statistics are computed against that estimate
					// instead.
					if (nameplateRatio == 0f) {
						if (this.m_showCtMode) {
							nameplateRatio = tests[i, 0].EstimatedCtNpr;
						} else {
							nameplateRatio = tests[i, 0].EstimatedPtNpr;
						}
					}
					float primaryValue, secondaryValue, measuredRatio, ratioError, phaseErrorDegrees;
					bool haveResults = tests[i, 0].GetStatistics(nameplateRatio, out primaryValue, out secondaryValue, out measuredRatio, out ratioError, out phaseErrorDegrees);

					if (haveResults) {
						ctPtPanel.PrimaryValue = primaryValue;
						ctPtPanel.SecondaryValue = secondaryValue;
						// With metering type 1, both the nameplate and measured ratios are shown
						// divided by 5, so a nameplate ratio of 400 displays as 80. Primary,
						// secondary and error values are shown unscaled.
						if (Configuration.MeteringType == 1) {
							ctPtPanel.Npr = nameplateRatio / 5;
							ctPtPanel.MeasuredRatio = measuredRatio / 5;
						} else {
							ctPtPanel.Npr = nameplateRatio;
							ctPtPanel.MeasuredRatio = measuredRatio;
						}
						ctPtPanel.RatioError = ratioError;
						ctPtPanel.PhaseErrorDegrees = phaseErrorDegrees;
						ctPtPanel.Tested = true;

						base.SetDisplayStatus(i, DisplayStatus.HasResults);
						// Called only after all values and the Tested flag are set. It receives
						// the transformer along with the result flag.
						ctPtPanel.ValidateAndRefresh(transformer, haveResults);
					}
				}
			}
			return;
		}

		/// <summary>
		/// Cycles between the graphs and data windows until one of them is closed
		/// with a result other than Retry.
		/// </summary>
		/// <param name="startWithGraphs"></param>
		private void ShowSupplementaryDataForms(bool startWithGraphs)
		{
			// Each window is created on first use and reused on later passes, and the Janitor
			// disposes whichever ones were created when the method returns.
			frmCtPtGraphs graphsWindow = null;
			frmCtPtBurdenPhaseRatioData dataWindow = null;
			Context cx = Program.Old;
			SiteInfo site = cx.Site;

			DialogResult dr;
			bool cycleGraphs = startWithGraphs;
			using (Janitor j = new Janitor()) {
				// Trace with startWithGraphs false: the data window opens first. Retry sets
				// cycleGraphs, so the graphs window opens next, and Retry there goes back to data.
				// Any other result from either window returns.
				while (true) {
					if (cycleGraphs) {
						if (graphsWindow == null) {
							graphsWindow = j.Add(new frmCtPtGraphs(this.m_showCtMode, site));
						}
							
						dr = graphsWindow.ShowDialog();
						if (dr != DialogResult.Retry) {
							return;
						}
					}
					
					if (dataWindow == null) {
						dataWindow = j.Add(new frmCtPtBurdenPhaseRatioData(this.m_showCtMode , site));
					}
					
					dr = dataWindow.ShowDialog();
					if (dr != DialogResult.Retry) {
						return;
					}
					// After the data window returns Retry, every later pass shows the graphs
					// window before the data window.
					cycleGraphs = true;
				}
			}
		}
		#region Handlers for Graph and Data softkeys.
		private void skData_Press(object sender, EventArgs e)
		{
			this.ShowSupplementaryDataForms(false);
		}

		private void skGraphs_Press(object sender, EventArgs e)
		{
			this.ShowSupplementaryDataForms(true);
		}
		#endregion // Handler for Graph and Data Softkeys

		#region Keypad Handler
		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			base.HandleKeyDown(sender, e);
		}
		#endregion // Keypad Handlers

		private void skContinue_Press(object sender, EventArgs e)
		{
			// Closes the form directly instead of setting a DialogResult.
			this.Close();
		}
	}
}
