/*
 * Shows CT or PT test results for three phases in read-only list views. It always shows the
 * percent change in secondary amps for each applied burden. In burden plus ratio mode it also
 * shows ratio data, ratio error and relative phase error in degrees or minutes. The constructor
 * reads the site and the edited test setup, creates the soft keys, and calls GetData once to fill
 * every grid from the stored test points. GetData builds the burden grid first and copies its
 * columns to the other grids, so that grid must exist before them. One soft key toggles the phase
 * units and the other closes the form with a dialog result chosen by test mode.
 */
using System.Windows.Forms;
using Product.LowLevel;

namespace Product.Forms {
	public class frmCtPtBurdenPhaseRatioData : Ui.FullScreenForm	{
		#region Constants 
		/// <summary>
		/// Soft-key identifiers are passed to CreateKey, and NUM_PHASES is both the row count of
		/// every grid and the first index into the CT test array.
		/// </summary>
		private const int SK_GRAPHS = 3;
		private const int SK_UNITS = 2;
		private const int NUM_PHASES = 3;
		#endregion

		#region Table sizes
		/// <summary>
		/// Maximum burden cells per row: the row buffer holds this many values plus the phase and
		/// reference cells, nine in all.
		/// </summary>
		private const int NUM_PHASE_TEST_VALUES = 7;
		/// <summary>
		/// Appended to each burden column header, so a burden of 2.5 gives the header 2.5 followed
		/// by the ohm sign.
		/// </summary>
		private const char m_omega = '\u2126'; // OHM symbol
		#endregion

		#region Component Designer variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lvRatioData;
		private System.Windows.Forms.ListView lvPhaseDegrees;
		private System.Windows.Forms.ListView lvRatioError;
		private System.Windows.Forms.ListView lvBurden;
		private System.Windows.Forms.Label lblRatioData;
		private System.Windows.Forms.Label lblRatioError;
		private System.Windows.Forms.Label lblPhaseData;
		private System.Windows.Forms.Label lblBurden;
		private System.Windows.Forms.ListView lvPhaseMinutes;
		#endregion

		#region --- Dispose ---
		protected override void Dispose(bool disposing) {
			// The flag makes later calls do nothing, and base.Dispose sits in finally so it still
			// runs if disposing the container throws.
			if (!m_disposed) {
				try {
					if (disposing) {
						if (components != null) {
							components.Dispose();
						}

						// Dispose of other declared allocations
						m_site = null;
						lvRatioData = null;
						lvPhaseDegrees = null;
						lvPhaseMinutes = null;
						lvRatioError = null;
						lvBurden = null;
						lblRatioData = null;
						lblRatioError = null;
						lblPhaseData = null;
						lblBurden = null;
					}
					m_disposed = true;
				} finally {
					base.Dispose(disposing);
				}
			}
		}
		#endregion

		#region --- InitializeComponent ---
		private void InitializeComponent() {
			lvRatioData = new System.Windows.Forms.ListView();
			lvPhaseDegrees = new System.Windows.Forms.ListView();
			lvRatioError = new System.Windows.Forms.ListView();
			lvBurden = new System.Windows.Forms.ListView();
			lblRatioData = new System.Windows.Forms.Label();
			lblRatioError = new System.Windows.Forms.Label();
			lblPhaseData = new System.Windows.Forms.Label();
			lblBurden = new System.Windows.Forms.Label();
			lvPhaseMinutes = new System.Windows.Forms.ListView();
			SuspendLayout();
			//
			//lvRatioData
			//
			lvRatioData.FullRowSelect = true;
			lvRatioData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvRatioData.Location = new System.Drawing.Point(13, 152);
			lvRatioData.Name = "lvRatioData";
			lvRatioData.Size = new System.Drawing.Size(612, 76);
			lvRatioData.TabIndex = 0;
			lvRatioData.View = System.Windows.Forms.View.Details;
			//
			//lvPhaseDegrees
			//
			lvPhaseDegrees.FullRowSelect = true;
			lvPhaseDegrees.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvPhaseDegrees.Location = new System.Drawing.Point(13, 360);
			lvPhaseDegrees.Name = "lvPhaseDegrees";
			lvPhaseDegrees.Size = new System.Drawing.Size(205, 76);
			lvPhaseDegrees.TabIndex = 2;
			lvPhaseDegrees.View = System.Windows.Forms.View.Details;
			//
			//lvRatioError
			//
			lvRatioError.FullRowSelect = true;
			lvRatioError.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvRatioError.Location = new System.Drawing.Point(13, 256);
			lvRatioError.Name = "lvRatioError";
			lvRatioError.Size = new System.Drawing.Size(612, 76);
			lvRatioError.TabIndex = 1;
			lvRatioError.View = System.Windows.Forms.View.Details;
			//
			//lvBurden
			//
			lvBurden.FullRowSelect = true;
			lvBurden.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvBurden.Location = new System.Drawing.Point(13, 48);
			lvBurden.Name = "lvBurden";
			lvBurden.Size = new System.Drawing.Size(612, 76);
			lvBurden.TabIndex = 3;
			lvBurden.View = System.Windows.Forms.View.Details;
			//
			//lblRatioData
			//
			lblRatioData.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Bold);
			lblRatioData.Location = new System.Drawing.Point(13, 132);
			lblRatioData.Name = "lblRatioData";
			lblRatioData.Size = new System.Drawing.Size(612, 20);
			lblRatioData.Text = "Ratio Data";
			//
			//lblRatioError
			//
			lblRatioError.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Bold);
			lblRatioError.Location = new System.Drawing.Point(13, 236);
			lblRatioError.Name = "lblRatioError";
			lblRatioError.Size = new System.Drawing.Size(612, 20);
			lblRatioError.Text = "Ratio Error (%)";
			//
			//lblPhaseData
			//
			lblPhaseData.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Bold);
			lblPhaseData.Location = new System.Drawing.Point(13, 340);
			lblPhaseData.Name = "lblPhaseData";
			lblPhaseData.Size = new System.Drawing.Size(612, 20);
			lblPhaseData.Text = "Phase Error";
			//
			//lblBurden
			//
			lblBurden.Font = new System.Drawing.Font("Tahoma", 12.0f, System.Drawing.FontStyle.Bold);
			lblBurden.Location = new System.Drawing.Point(13, 28);
			lblBurden.Name = "lblBurden";
			lblBurden.Size = new System.Drawing.Size(612, 20);
			lblBurden.Text = "Percent Change in Secondary Amps with Applied Burden";
			//
			//lvPhaseMinutes
			//
			lvPhaseMinutes.FullRowSelect = true;
			lvPhaseMinutes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			lvPhaseMinutes.Location = new System.Drawing.Point(420, 360);
			lvPhaseMinutes.Name = "lvPhaseMinutes";
			lvPhaseMinutes.Size = new System.Drawing.Size(205, 76);
			lvPhaseMinutes.TabIndex = 4;
			lvPhaseMinutes.View = System.Windows.Forms.View.Details;
			//
			//frmCtPtBurdenPhaseRatioData
			//
			AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(638, 455);
			Controls.Add(lvPhaseMinutes);
			Controls.Add(lblBurden);
			Controls.Add(lblPhaseData);
			Controls.Add(lblRatioError);
			Controls.Add(lblRatioData);
			Controls.Add(lvBurden);
			Controls.Add(lvRatioError);
			Controls.Add(lvPhaseDegrees);
			Controls.Add(lvRatioData);
			KeyPreview = true;
			Name = "frmCtPtBurdenPhaseRatioData";
			Text = "frmCtPtBurdenPhaseRatioData";
			Load += frmBurdenPhaseRatioData_Load;
			ResumeLayout(false);
		}

		#endregion

		#region Ctor

		/// <summary>
		/// The window title comes from the CT or PT results text. InitializeComponent must run
		/// first, and the test mode must be set before the soft keys check IsBurdenPlusRatio.
		/// </summary>
		public frmCtPtBurdenPhaseRatioData(bool isCtDisplay, SiteInfo site)
		: base((isCtDisplay ? Resources.Strings.CtTestingResults : Resources.Strings.PtTestingResults), DataDll.TORDENIA_IsSmallScreen()) {
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// This is a reference comparison, so only the object held as the old site shows the
			// notice with that test's timestamp.
			if (site == Program.Old.Site) {
				// If this is an OLD test - let the user know!
				this.ShowNotifications(true);
				this.Notify(site.TestTimestampString, System.Drawing.Color.Black);
			}

			m_isCtDisplay = isCtDisplay;
			m_site = site;

			lblRatioData.Text = Resources.Strings.RatioData;
			lblRatioError.Text = Resources.Strings.RatioError;
			lblPhaseData.Text = Resources.Strings.RelativePhaseData;
			lblBurden.Text = Resources.Strings.PercentChangeInSecondaryAmps;
			m_notApplicable = Resources.Strings.NotApplicableAbbrev;

			// Get the number of burdens...
			SiteTestSetupInfo setup = Program.EditedSiteTestSetup;
			// Both values come from the edited setup, and m_numBurdens bounds every loop that
			// reads test points.
			m_numBurdens = setup.NumCtBurdens;
			m_transformerTestMode = setup.CtTestMode;

			Ui.SoftKeyPanel skp = this.SoftKeys;
			skp.CreateKey(Ui.SK.Left, SK_GRAPHS, Resources.Strings.Graphs, Keys.F4, skGraphs_Press);
			// The units key is created only in burden plus ratio mode, the only mode in which the
			// phase grids are filled.
			if (IsBurdenPlusRatio) {
				skp.CreateKey(Ui.SK.Left, SK_UNITS, Resources.Strings.DegreesSlashMinutes, Keys.F2, skUnits_Press);
			}

			// Both phase grids get the full grid width and the same bounds, so they occupy one
			// spot and ShowDegrees makes exactly one of them visible.
			lvPhaseDegrees.Width = lvRatioData.Width;
			lvPhaseMinutes.Bounds = lvPhaseDegrees.Bounds;
			ShowDegrees = true;

			GetData();

			// These assignments replace the label texts set earlier, including the phase label
			// text that ShowDegrees wrote.
			lblRatioData.Text = Resources.Strings.RatioData;
			lblRatioError.Text = Resources.Strings.RatioErrorPercent;
			lblPhaseData.Text = Resources.Strings.PhaseError;
			lblBurden.Text = Resources.Strings.PercentChangeinSecondaryAmpswithAppliedBurden;
		}
		#endregion

		#region --- Private Methods ---
		/// <summary>
		/// Clearing the destination first means a repeated call replaces its headers instead of
		/// adding to them; text, width and alignment are copied for each header.
		/// </summary>
		private void CloneColumns(ListView dstListView, ListView srcListView) {
			ListView.ColumnHeaderCollection dstColumns = dstListView.Columns;
			ListView.ColumnHeaderCollection srcColumns = srcListView.Columns;

			dstColumns.Clear();
			for (int i = 0; i < srcColumns.Count; i++) {
				ColumnHeader column = srcColumns[i];
				dstColumns.Add(column.Text, column.Width, column.TextAlign);
			}
		}
		#endregion
		#region --- Event Handlers ---
		private void frmBurdenPhaseRatioData_Load(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Fills every grid in one pass from Program.TestData.CtTests, which is indexed by phase
		/// and then by burden, with burden 0 as the reference point. The same row buffer is
		/// refilled for each row, which works because each ListViewItem takes its strings when it
		/// is created.
		/// </summary>
		private void GetData() {
			string ratio = string.Format(Resources.Strings.FormatRatio, "", 5);

			string[] phases = new string[] { Resources.Strings.PhaseASymbol, Resources.Strings.PhaseBSymbol, Resources.Strings.PhaseCSymbol };
			string[] strs = new string[NUM_PHASE_TEST_VALUES + 2];
			float measured, measured2, err, errAbs, phase;

			CtInfo[] ct_info_array = m_site.CT;
			bool isBurdenPlusRatio = (m_transformerTestMode == TestConst.TransformerTestMode.BurdenPlusRatio);
			ItTestPoint[,] ct_test_array = Program.TestData.CtTests;

			// Get estimated ratio for phase indexed
			var estimatedCtRatioArray = new float[NUM_PHASES];
			// The nameplate ratio is used when set. A zero nameplate falls back to the ratio
			// estimated from the phase's first test point, CT or PT by display type; for example,
			// nameplate 0 with estimate 120 gives 120.
			for (int i = 0; i < NUM_PHASES; i++) {
				float temp = ct_info_array[i].NameplateRatio;
				if (temp == 0) {
					if (m_isCtDisplay)
						temp = ct_test_array[i, 0].EstimatedCtNpr;
					else
						temp = ct_test_array[i, 0].EstimatedPtNpr;
				}
				estimatedCtRatioArray[i] = temp;
			}

			// Create header for the burden test and fill grid
			ListView.ColumnHeaderCollection columns = lvBurden.Columns;
			HorizontalAlignment horzAlign = HorizontalAlignment.Center;
			columns.Add(Resources.Strings.Phase, 50, horzAlign);
			columns.Add(Resources.Strings.ReferenceAbbrev, 75, horzAlign);

			// One header per entry of TestConst.BurdenArray, formatted to one decimal place with
			// the ohm sign.
			foreach (var burdenObj in TestConst.BurdenArray()) {
				var burdenF = (float)(burdenObj);
				columns.Add(string.Format("{0:F1}{1}", burdenF, m_omega), 68, horzAlign);
			}

			for (int i = 0; i < NUM_PHASES; i++) {
				if (estimatedCtRatioArray[i] == 0) {
					if (m_isCtDisplay)
						estimatedCtRatioArray[i] = ct_test_array[i, 0].EstimatedCtNpr;
					else
						estimatedCtRatioArray[i] = ct_test_array[i, 0].EstimatedPtNpr;
				}

				strs[0] = phases[i];
				strs[1] = "";
				// Secondary RMS at burden 0 is the baseline that each column's percent change is
				// measured against.
				float referenceBurdenSec = (float)ct_test_array[i, 0].SecondaryRms;
				for (int j = 0; j < NUM_PHASE_TEST_VALUES; j++) {
					// Only indices below the burden count read test points, and the rest show the
					// not-applicable text. For example, with 4 burdens, j values 4 to 6 show it.
					if (j < m_numBurdens) {
						float burdenSec = ct_test_array[i, j].PercentChangeInSecondaryRms(referenceBurdenSec);
						strs[j + 2] = burdenSec.ToString("N3");
					} else {
						strs[j + 2] = m_notApplicable;
					}
				}
				lvBurden.Items.Add(new ListViewItem(strs));
			}

			if (isBurdenPlusRatio) {
				// The column layout is copied from the burden grid, so every grid shares the same
				// headers.
				CloneColumns(lvRatioData, lvBurden);

				for (int i = 0; i < NUM_PHASES; i++) {
					strs[0] = phases[i];
					// The reference cell shows the ratio in use followed by the formatted ratio
					// suffix.
					strs[1] = (estimatedCtRatioArray[i]).ToString() + ratio;

					for (int j = 0; j < NUM_PHASE_TEST_VALUES; j++) {
						if (isBurdenPlusRatio) {
							if (j < m_numBurdens) {
								// GetStatistics computes against this phase's ratio; this grid
								// shows the err output to two decimals, and the next grid shows
								// errAbs.
								ct_test_array[i, j].GetStatistics(estimatedCtRatioArray[i], out measured, out measured2, out err, out errAbs, out phase);
								strs[j + 2] = err.ToString("N2");
							} else {
								strs[j + 2] = m_notApplicable;
							}
						} else {
							strs[j + 2] = "";
						}
					}

					lvRatioData.Items.Add(new ListViewItem(strs));
				}

				CloneColumns(lvRatioError, lvBurden);
				for (int i = 0; i < NUM_PHASES; i++) {
					strs[0] = phases[i];
					strs[1] = "";

					for (int j = 0; j < NUM_PHASE_TEST_VALUES; j++) {
						if (isBurdenPlusRatio) {
							if (j < m_numBurdens) {
								ct_test_array[i, j].GetStatistics(estimatedCtRatioArray[i], out measured, out measured2, out err, out errAbs, out phase);
								strs[j + 2] = errAbs.ToString("N2");
							} else {
								strs[j + 2] = m_notApplicable;
							}
						} else {
							strs[j + 2] = "";
						}
					}
					lvRatioError.Items.Add(new ListViewItem(strs));
				}

				// Phase per burden is made relative to burden 0 unless
				// Configuration.CtSetAbsoluteData is set. For example, phases 0.10, 0.15 and 0.22
				// give 0, 0.05 and 0.12; with absolute data, phasePrev stays 0 and the raw phases
				// pass through. Rows are sized by m_numBurdens, and the display loops index them
				// only below that count.
				var arrPhase = new float[NUM_PHASES][];
				for (int i = 0; i < NUM_PHASES; i++) {
					float phasePrev = 0;
					arrPhase[i] = new float[m_numBurdens];
					for (int j = 0; j < m_numBurdens; j++) {
						ct_test_array[i, j].GetStatistics(estimatedCtRatioArray[i], out measured, out measured2, out err, out errAbs, out phase);
						if ((!Configuration.CtSetAbsoluteData) && (j == 0))
							phasePrev = phase;
						arrPhase[i][j] = phase - phasePrev;
					}
				}

				CloneColumns(lvPhaseDegrees, lvBurden);
				for (int i = 0; i < NUM_PHASES; i++) {
					strs[0] = phases[i];
					strs[1] = "";

					for (int j = 0; j < NUM_PHASE_TEST_VALUES; j++) {
						if (isBurdenPlusRatio) {
							if (j < m_numBurdens) {
								//Phase error values reported in hundredths of a degree
								strs[j + 2] = arrPhase[i][j].ToString("N2");
							} else {
								strs[j + 2] = m_notApplicable;
							}
						} else {
							strs[j + 2] = "";
						}
					}
					lvPhaseDegrees.Items.Add(new ListViewItem(strs));
				}

				CloneColumns(lvPhaseMinutes, lvBurden);
				for (int i = 0; i < NUM_PHASES; i++) {
					strs[0] = phases[i];
					strs[1] = "";

					for (int j = 0; j < NUM_PHASE_TEST_VALUES; j++) {
						if (isBurdenPlusRatio) {
							// Minutes are degrees times 60, truncated toward zero by the int cast:
							// 0.12 gives 7.2 and then 7, and -0.04 gives -2.4 and then -2.
							if (j < m_numBurdens) {
								//Phase error switched to minutes so results multiplied by 60
								//Cast to int to remove decimal places
								strs[j + 2] = ((int)(arrPhase[i][j] * 60f)).ToString();
							}
							else {
								strs[j + 2] = m_notApplicable;
							}
						} else {
							strs[j + 2] = "";
						}
					}
					lvPhaseMinutes.Items.Add(new ListViewItem(strs));
				}
			} else {
				// Outside burden plus ratio mode, the minutes grid is already hidden by
				// ShowDegrees, so only the burden grid and its label remain visible.
				lblRatioData.Visible = false;
				lvRatioData.Visible = false;
				lblRatioError.Visible = false;
				lvRatioError.Visible = false;
				lblPhaseData.Visible = false;
				lvPhaseDegrees.Visible = false;
			}
		}

		/// <summary>
		/// The dialog result tells the opener whether the mode is burden only (OK) or another mode
		/// (Retry); setting it closes a form shown modally.
		/// </summary>
		private void skGraphs_Press(object sender, System.EventArgs e) {
			if (m_transformerTestMode == TestConst.TransformerTestMode.BurdenOnly) {
				DialogResult = System.Windows.Forms.DialogResult.OK;
			} else {
				DialogResult = System.Windows.Forms.DialogResult.Retry;
			}
		}

		private void skUnits_Press(object sender, System.EventArgs e) {
			ShowDegrees = !ShowDegrees;
		}
		#endregion

		#region --- Private fields ---
		private string m_notApplicable;
		private bool m_showDegrees;
		private bool m_disposed;
		private readonly bool m_isCtDisplay;
		private SiteInfo m_site;
		/// <summary>
		/// These defaults hold only until the constructor reads the setup.
		/// </summary>
		private int m_numBurdens = 0;
		private TestConst.TransformerTestMode m_transformerTestMode = TestConst.TransformerTestMode.BurdenOnly;
		#endregion

		#region --- Private properties ---
		private bool IsBurdenPlusRatio {
			get {
				return (m_transformerTestMode == TestConst.TransformerTestMode.BurdenPlusRatio);
			}
		}

		/// <summary>
		/// The setter swaps which phase grid is visible and rewrites the phase label with the unit;
		/// for example, false shows the minutes grid and appends Minutes.
		/// </summary>
		private bool ShowDegrees {
			get {
				return m_showDegrees;
			}
			set {
				m_showDegrees = value;
				lvPhaseDegrees.Visible = m_showDegrees;
				lvPhaseMinutes.Visible = !m_showDegrees;
				lblPhaseData.Text = string.Format("{0} ({1})", Resources.Strings.PhaseError,
					(m_showDegrees ? Resources.Strings.Degrees : Resources.Strings.Minutes));
			}
		}
		#endregion
	}
}
