/*
 * Shows CT or PT test results as up to three images: a ratio graph, a burden graph and an accuracy
 * parallelogram. The constructor reads the transformer test mode from the edited site test setup.
 * That mode decides which of the ratio and burden diagrams exist, and a bitmap is made for each
 * one sized to its picture box. Form_Load draws all three phases. The F1–F4 softkeys redraw a
 * single phase or all of them. Each redraw rebuilds statistics from Program.TestData.CtTests and
 * passes the form's bitmaps by ref to the Graph routines before showing them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Product.CustomControls;
using Product.LowLevel;
using Product.Resources;
using Ui;
using Utility;

namespace Product.Forms
{
	///<summary>
	/// Displays graphical results for CT Tests.
	///</summary>
	public class frmCtPtGraphs : FullScreenForm
	{
		#region Constants
		// Specify indexes to match enum Phase { A, B, C, ABC, DATA }
		private const int SK_PHASE_A = 0;
		private const int SK_PHASE_B = 1;
		private const int SK_PHASE_C = 2;
		private const int SK_PHASE_ALL = 3;
		/// <summary>
		/// The Data key is only created when the test mode is not RatioOnly.
		/// </summary>
		private const int SK_DATA = 4;

		private const int RATIO_PHASE_LENGTH = 21;
		#endregion

		#region Fields
		private System.ComponentModel.IContainer components;

		///<summary>
		/// Ct Ratio Diagram.
		///</summary>
		private PictureBox pbRatioDiagram;

		///<summary>
		/// Ct Burden Diagram.
		///</summary>
		private PictureBox pbBurdenDiagram;

		///<summary>
		/// Ct Burden / Ratio Diagram (parallelograms).
		///</summary>
		private PictureBox pbBurdenRatioDiagram;


		private bool m_disposed;

		/// <summary>
		/// Both flags are set once in the constructor and are true unless the test mode is
		/// RatioOnly (no burden) or BurdenOnly (no ratio).
		/// </summary>
		private bool m_canDrawRatioBitmap;
		private bool m_canDrawBurdenBitmap;

		/// <summary>
		/// The form owns these bitmaps and reuses them on every redraw; the ratio or burden bitmap
		/// stays null when its diagram is disabled.
		/// </summary>
		private Bitmap m_ratioBitmap;
		private Bitmap m_burdenBitmap;
		private Bitmap m_parallelogramBitmap;

		private readonly bool m_showCtMode;

		private SiteInfo m_site;
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						// dispose of image objects
						foreach (IDisposable disposable in new IDisposable[] { m_ratioBitmap, m_burdenBitmap, m_parallelogramBitmap
																             , pbRatioDiagram.Image, pbBurdenDiagram.Image, pbBurdenRatioDiagram.Image })
						{
							// Null entries are skipped because a disabled diagram has no bitmap
							// and its picture box has no image; after a draw the picture box
							// images are these same bitmaps.
							if (disposable != null)
								disposable.Dispose();
						}

						m_ratioBitmap = null;
						m_burdenBitmap = null;
						m_parallelogramBitmap = null;


						if (components != null)
							components.Dispose();
						m_site = null;
						pbRatioDiagram = null;
						pbBurdenDiagram = null;
						pbBurdenRatioDiagram = null;
					}
					m_disposed = true;
				}
				finally
				{
					// The base dispose runs in finally so it happens even if releasing the images
					// throws.
					base.Dispose(disposing);
				}
			}
		}

		private void InitializeComponent()
		{
			pbRatioDiagram = new System.Windows.Forms.PictureBox();
			pbBurdenDiagram = new System.Windows.Forms.PictureBox();
			pbBurdenRatioDiagram = new System.Windows.Forms.PictureBox();
			SuspendLayout();
			// 
			// pbRatioDiagram
			// 
			pbRatioDiagram.Location = new System.Drawing.Point(8, 48);
			pbRatioDiagram.Name = "pbRatioDiagram";
			pbRatioDiagram.Size = new System.Drawing.Size(304, 182);
			// 
			// pbBurdenDiagram
			// 
			pbBurdenDiagram.Location = new System.Drawing.Point(8, 240);
			pbBurdenDiagram.Name = "pbBurdenDiagram";
			pbBurdenDiagram.Size = new System.Drawing.Size(304, 182);
			// 
			// pbBurdenRatioDiagram
			// 
			pbBurdenRatioDiagram.Location = new System.Drawing.Point(324, 48);
			pbBurdenRatioDiagram.Name = "pbBurdenRatioDiagram";
			pbBurdenRatioDiagram.Size = new System.Drawing.Size(304, 374);
			// 
			// frmCtPtData
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(638, 455);
			Controls.Add(pbBurdenRatioDiagram);
			Controls.Add(pbBurdenDiagram);
			Controls.Add(pbRatioDiagram);
			KeyPreview = true;
			Name = "frmCtPtData";
			Text = "frmDataGraphs";
			Load += new EventHandler(Form_Load);

			ResumeLayout(false);
		}
		#region Constructor
		///<summary>
		/// Constructs the CT testing result graph screens.
		///</summary>
		public frmCtPtGraphs(bool showCtMode, SiteInfo site)
			:
			base(showCtMode ? Strings.CtTestingResultsGraphs : Strings.PtTestingResultsGraphs, DataDll.TORDENIA_IsSmallScreen())
		{
			// save off passed in values
			m_showCtMode = showCtMode;
			// The site is kept for DrawGraphs, which indexes its CT configuration by phase.
			m_site = site;

			// initilize components and layout controls.
			InitializeComponent();

			// The test timestamp is only shown when the site passed in equals Program.Old.Site.
			if (site == Program.Old.Site)
			{
				ShowNotifications(true);
				Notify(site.TestTimestampString, Color.Black);
			}

			// Build up the graphs of data.

			SiteTestSetupInfo setup = Program.EditedSiteTestSetup;
			// For example, RatioOnly hides the burden diagram and omits the Data key, while
			// BurdenOnly hides the ratio diagram.
			TestConst.TransformerTestMode testMode = setup.GetTransformerTestMode(showCtMode);

			// determine if the ratio and burden diagrams can showCtMode
			m_canDrawBurdenBitmap = (testMode != TestConst.TransformerTestMode.RatioOnly);
			m_canDrawRatioBitmap = (testMode != TestConst.TransformerTestMode.BurdenOnly);

			// initialize softkeys, these always appear
			char chPhiCharacter = 'Φ';
			SoftKeyPanel skPanel = SoftKeys;
			// Keys F1–F3 show one phase each; F4 shows all three.
			skPanel.CreateKey(0, SK_PHASE_A, string.Format("{0} {1}", chPhiCharacter, Strings.PhaseASymbol), Keys.F1, skPhaseA_Press);
			skPanel.CreateKey(0, SK_PHASE_B, string.Format("{0} {1}", chPhiCharacter, Strings.PhaseBSymbol), Keys.F2, skPhaseB_Press);
			skPanel.CreateKey(0, SK_PHASE_C, string.Format("{0} {1}", chPhiCharacter, Strings.PhaseCSymbol), Keys.F3, skPhaseC_Press);
			skPanel.CreateKey(0, SK_PHASE_ALL, Strings.All, Keys.F4, skPhaseAll_Press);

			if (!(testMode == TestConst.TransformerTestMode.RatioOnly))
				skPanel.CreateKey(0, SK_DATA, Strings.Data, Keys.F5, skData_Press);

			if (m_canDrawRatioBitmap)
			{
				m_ratioBitmap = new Bitmap(pbRatioDiagram.Size.Width, pbRatioDiagram.Size.Height);
			}
			else
			{
				pbRatioDiagram.Visible = false;
			}

			if (m_canDrawBurdenBitmap)
			{
				m_burdenBitmap = new Bitmap(pbBurdenDiagram.Size.Width, pbBurdenDiagram.Size.Height);
			}
			else
			{
				pbBurdenDiagram.Visible = false;
			}

			// The parallelogram bitmap is always made (304×374) because that diagram is drawn in
			// every test mode.
			m_parallelogramBitmap = new Bitmap(pbBurdenRatioDiagram.Size.Width, pbBurdenRatioDiagram.Size.Height);
		}
		#endregion

		private void Form_Load(object sender, EventArgs e)
		{
			// default graph is first phase
			DrawGraphs("abc");
		}

		private void DrawGraphs(string drawPhases)
		{
			ItTestStatistics itResults = new ItTestStatistics(Program.TestData.CtTests);

			PhaseCollection phasesOfInterest = new PhaseCollection(drawPhases);

			CtInfo[] allCt = m_site.CT;

			// for all found tests
			for (int phase = 0; phase < 3; ++phase)
			{
				// "abc"[phase] maps index 0–2 to a phase letter, so DrawGraphs("b") only fills
				// phase 1, and only if that phase has CT tests.
				if (Program.TestData.HasCtTests[phase] && phasesOfInterest.Contains("abc"[phase]))
				{
					CtInfo ctCfg = allCt[phase];

					// initialize the stats object
					itResults.CreatePhase(phase, ctCfg.BurdenClass, Program.EditedSiteTestSetup.NumCtBurdens, ctCfg);
				}
			}

			if (m_canDrawRatioBitmap)
			{
				// The bitmap is passed by ref so the drawing routine can replace it; the field,
				// and then the picture box, pick up whatever comes back.
				Graph.DrawCtRatioGraph(ref m_ratioBitmap, itResults, "", true, drawPhases);

				// display ratio image
				pbRatioDiagram.Image = m_ratioBitmap;
			}

			if (m_canDrawBurdenBitmap)
			{
				Graph.DrawCtBurdenGraph(ref m_burdenBitmap, itResults, false, true, drawPhases);

				// display burden image
				pbBurdenDiagram.Image = m_burdenBitmap;
			}

			Graph.DrawAccuracyParallelogram(ref m_parallelogramBitmap, itResults, 1, true, drawPhases);
			pbBurdenRatioDiagram.Image = m_parallelogramBitmap;
		}

		private void skData_Press(object sender, EventArgs e)
		{
			// Setting DialogResult to Retry closes the modal form and tells the caller to switch
			// to the data view.
			DialogResult = DialogResult.Retry;
		}

		private void skPhaseA_Press(object sender, EventArgs e)
		{
			// draw phase a screen
			DrawGraphs("a");
		}

		private void skPhaseB_Press(object sender, EventArgs e)
		{
			// draw phase b screen
			DrawGraphs("b");
		}

		private void skPhaseC_Press(object sender, EventArgs e)
		{
			// draw phase c screen
			DrawGraphs("c");
		}

		private void skPhaseAll_Press(object sender, EventArgs e)
		{
			// draw all top screen
			DrawGraphs("abc");
		}
	}
}
