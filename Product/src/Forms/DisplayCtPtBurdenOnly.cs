/*
 * Shows one burden graph per phase for CT test results on a non-selectable form with three panels.
 * The constructor creates three bitmap panels, registers them with the base form, clears their
 * display status and adds Data and Exit softkeys, and a resize handler stacks the panels
 * vertically. Every paint reruns UpdateDisplay. It builds statistics from the CT test array for
 * each phase whose first test point is valid, then draws a graph into that phase's bitmap. Data
 * opens a modal ratio-data form, and Exit ends the dialog with OK.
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
	/// Shows the CT burden graphs for each phase.
	/// </summary>
	public class DisplayCtPtBurdenOnly : Ui.SelectablePanelForm
	{
		/// <summary>
		/// Row and column slots passed to CreateKey: Data sits in column 2 on F5 and Exit in column
		/// 6 on F6, both on row 0.
		/// </summary>
		private const int SK_ROW_ONE = 0;
		private const int SK_DATA = 2;
		private const int SK_CONTINUE = 6;

		/// <summary>
		/// Set on the first Dispose call so that later calls skip both the cleanup and the base
		/// Dispose.
		/// </summary>
		private bool m_disposed = false;
		private Ui.BitmapControl[] m_graphArray;
		private readonly bool m_showCtMode;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only CT mode is accepted. Passing false throws NotImplementedException after the base
		/// form has already been built with the PT title, so every constructed instance ends up
		/// with m_showCtMode set to true.
		/// </summary>
		public DisplayCtPtBurdenOnly(bool showCtMode)
			: base(showCtMode ? Strings.CtTestingResults
			                  : Strings.PtTestingResults, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			if (!showCtMode) {
				throw new NotImplementedException("Burden-only PT tests are not implemented");
			}
			
			InitializeComponent();

			base.ShowNotifications(true);
			Resize += new EventHandler(frmCtPtBurdenGraphs_Resize);

			// One control per phase a, b and c. UpdateDisplay indexes "abc" with the same index,
			// so the array must not hold more than three entries.
			this.m_graphArray = new Ui.BitmapControl[]
			                    {
			                    	new Ui.BitmapControl(),
			                    	new Ui.BitmapControl(),
			                    	new Ui.BitmapControl()
			                    };
			base.ConfigurePanels(m_graphArray);

			SiteInfo s = Program.Old.Site;
			int ic = m_graphArray.GetLength(0);
			for (int i = 0; i < ic; i++) {
				// There isn't a concept of "selected" here, so fake an empty display status.
				const DisplayStatus NOTHING_SELECTED = 0;
				base.SetDisplayStatus(i, NOTHING_SELECTED);
			}

			Ui.SoftKeyPanel sk = base.SoftKeys;

			sk.CreateKey(SK_ROW_ONE, SK_DATA, Strings.Data, Keys.F5, new EventHandler(skData_Press));
			sk.CreateKey(SK_ROW_ONE, SK_CONTINUE, "Exit", Keys.F6, new EventHandler(skContinue_Press), Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			m_showCtMode = showCtMode;
			string ratio = Strings.Ratio;
			string phase = Strings.Phase;
		}

		protected override bool CanSelectPanel(int pictureIndex)
		{
			// Study tests are non-selectable.
			return false;
		}

		private void Form_Paint(object sender, PaintEventArgs e)
		{
			UpdateDisplay();
		}

		/// <summary>
		/// Splits the working area into three equal rows inside a 2-pixel margin. For a working
		/// area 400 pixels high, each panel is 132 pixels tall at top offsets 2, 134 and 266, and
		/// integer division leaves any remainder unused at the bottom.
		/// </summary>
		private void frmCtPtBurdenGraphs_Resize(object sender, EventArgs e)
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
		/// Runs on every paint, so the statistics are rebuilt and all graphs redrawn each time the
		/// form repaints.
		/// </summary>
		private void UpdateDisplay()
		{
			SiteInfo site = Program.Old.Site;
			
			// Refresh all graphs.
			base.Notify(site.TestTimestampString, Color.Black);


			ItTestPoint[,] tests = this.m_showCtMode ? Program.TestData.CtTests : Program.TestData.PtTests;

			int burdenCount;
			if (m_showCtMode) {
				tests = Program.TestData.CtTests;
				burdenCount = Program.EditedSiteTestSetup.NumCtBurdens;
			} else {
				tests = Program.TestData.PtTests;
				burdenCount = Program.EditedSiteTestSetup.NumPtBurdens;
			}

			// Statistics are built in two passes. The first creates a phase entry only where that
			// phase's first test point is valid. The second draws only phases whose entry is
			// non-null, so a phase without a valid test keeps whatever its bitmap already holds.
			ItTestStatistics itStats = new ItTestStatistics(tests);

			int maxIndex = m_graphArray.GetLength(0);
			for (int i = 0; i < maxIndex; i++) {

				if (tests[i, 0].IsValid) {
					TransformerInfo transformer;
					float nominalClass;
					if (m_showCtMode) {
						CtInfo ctInfo = site.CT[i];
						transformer = ctInfo;
						nominalClass = ctInfo.BurdenClass;
					} else {
						transformer = site.PT[i];
						nominalClass = 0f;
					}
					itStats.CreatePhase(i, nominalClass, burdenCount, transformer);
				}
			}
			
			for (int i = 0; i < maxIndex; i++) {
				
				ItTestStatistics.ItTestPhase phase = itStats[i];
				if (phase != null) {
					Ui.BitmapControl pictureBox = this.m_graphArray[i];
					float voltageMagnitude, voltageAngle, currentMagnitude, currentAngle, phaseDifference;

					tests[i, 0].GetStatistics(phase.NameplateRatio, out voltageMagnitude, out voltageAngle, out currentMagnitude, out currentAngle, out phaseDifference);

					// Create charts for all active phases.
					Bitmap chart = pictureBox.Bitmap;
					string header = "abc"[i].ToString();
					// Draws into the control's existing bitmap, passing the whole statistics
					// object and the phase letter as the header.
					Graph.DrawCtBurdenGraph(ref chart, itStats, true, true, header);
					base.SetDisplayStatus(i, DisplayStatus.HasResults);
					pictureBox.Refresh();
				}
			}
		}
		#region SoftKey handlers
		private void skData_Press(object sender, EventArgs e)
		{
			// Opens the ratio data form modally in CT mode for the current site and disposes it
			// once the dialog closes.
			using (frmCtPtBurdenPhaseRatioData ctPtForm = new frmCtPtBurdenPhaseRatioData(true, Program.Old.Site)) {
				ctPtForm.ShowDialog();
			}
		}
		#endregion
		
		#region Keypad Handler
		private void frmCtPtBurdenGraphs_KeyDown(object sender, KeyEventArgs e)
		{
			base.HandleKeyDown(sender, e);
		}
		#endregion // Keypad Handlers

		private void skContinue_Press(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it and returns OK to the caller.
			DialogResult = DialogResult.OK;
		}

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
						m_graphArray = null;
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
			this.SuspendLayout();
			// 
			// DisplayCtPtBurdenOnly
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.KeyPreview = true;
			this.Name = "DisplayCtPtBurdenOnly";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCtPtBurdenGraphs_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
