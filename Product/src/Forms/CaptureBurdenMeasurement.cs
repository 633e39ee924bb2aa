/*
 * Shows three phase panels (a, b, c) for a CT or PT burden measurement, either filled from values
 * passed in or measured live on the instrument. The WaitState setter drives the screen through
 * Idle, TestPending, TestInProgress and TestComplete, and chooses the enabled softkeys, panel
 * statuses and notices for each state. A measurement starts from Start Test, or in auto-advance
 * mode from a background thread that sends Ctrl+N every 500 ms while a test is pending;
 * Form_KeyDown turns that key into DoNextTest. DoNextTest probes the signal, acquires data and
 * stores voltage and current in each panel. Closing with OK takes a snapshot and writes one CT or
 * PT row keyed by the test start time.
 */
using Product.LowLevel;
using Product.Resources;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Ui;
using WinApi;
using OpenNETCF.Windows.Forms;

namespace Product.Forms
{
	public class CaptureBurdenMeasurement : SelectablePanelForm
	{
		/// <summary>
		/// When true, every pending panel is measured in one DoNextTest call started by the
		/// background thread, with no key press. The live constructor forces it true for PT
		/// measurements.
		/// </summary>
		private bool AutoAdvance = true;
		/// <summary>
		/// Group ids for SoftKeys.CreateKey and EnableGroup: WaitState enables the before-test
		/// group while a test is pending (manual mode) and the after-test group once testing is
		/// complete.
		/// </summary>
		private const int SK_BEFORE_TEST_GROUP = 0;
		private const int SK_AFTER_TEST_GROUP = 1;
		/// <summary>
		/// Key ids, a separate number space from the group ids, so SK_RETEST sharing the value 1
		/// with SK_AFTER_TEST_GROUP does not clash.
		/// </summary>
		private const int SK_RETEST = 1;
		private const int SK_RETEST_ALL = 2;
		private const int SK_NEXT = 60;
		private const int SK_CONTINUE = 61;
		private System.ComponentModel.IContainer components;
		private Product.CustomControls.BurdenMeasurementResultsPanel burdenPanel1;
		private Product.CustomControls.BurdenMeasurementResultsPanel burdenPanel2;
		private Product.CustomControls.BurdenMeasurementResultsPanel burdenPanel3;
		private bool m_disposed;
		/// <summary>
		/// Index of the panel most recently measured by DoNextTest. Retest uses it when navigation
		/// is not allowed, and entering TestComplete selects it again.
		/// </summary>
		private int m_lastTestedPanelIndex;
		/// <summary>
		/// Defaults come from Configuration; the display-only constructor overwrites them, and
		/// WriteBurdenMeasure stores them in the row.
		/// </summary>
		private int m_wireLengthUnits = Configuration.BurdenMeasureLengthUnits;
		private int m_wireDiameterUnits = Configuration.BurdenMeasureDiameterUnits;
		private MeasurementType m_measurementType = MeasurementType.MEASURE_CT;
		private Product.CustomControls.BurdenMeasurementResultsPanel[] m_panelArray;
		/// <summary>
		/// Written through WaitState so its side effects run, except in Form_Closing, which sets
		/// Idle directly and skips them.
		/// </summary>
		private State m_waitState;
		/// <summary>
		/// Also serves as the auto-advance loop's run flag: the thread keeps polling while this is
		/// non-null, and Form_Closing clears it.
		/// </summary>
		private Thread m_autoAdvanceThread;
		/// <summary>
		/// Created on first use by TestForValidSignals or StartTest, shared by both, and disposed
		/// in Form_Closing.
		/// </summary>
		private DataAcquisitionSession m_session = null;
		public enum MeasurementType
		{
			MEASURE_PT,
			MEASURE_CT
		}

		/// <summary>
		/// Per-phase values indexed 0 to 2. DoNextTest copies them into each panel before
		/// validation, and WriteBurdenMeasure saves them. The display-only constructor sends its
		/// wire values to the panels, not to these arrays.
		/// </summary>
		public float[] WireLength = new float[3];
		public float[] WireDiameter = new float[3];

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The flag makes later calls no-ops; base.Dispose sits in finally so the base cleanup
			// runs even if components.Dispose throws.
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null) components.Dispose();
						m_panelArray = null;
						this.burdenPanel1 = null;
						this.burdenPanel2 = null;
						this.burdenPanel3 = null;
						WireLength = null;
						WireDiameter = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Stacks the three panels at fixed positions (Form_Resize lays them out again) and wires
		/// the Load, KeyDown, Closing and Closed handlers. KeyPreview lets the form see Ctrl+N
		/// before the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
			this.burdenPanel1 = new Product.CustomControls.BurdenMeasurementResultsPanel();
			this.burdenPanel2 = new Product.CustomControls.BurdenMeasurementResultsPanel();
			this.burdenPanel3 = new Product.CustomControls.BurdenMeasurementResultsPanel();
			this.SuspendLayout();
			// 
			// burdenPanel1
			// 
			this.burdenPanel1.Location = new System.Drawing.Point(18, 34);
			this.burdenPanel1.Name = "burdenPanel1";
			this.burdenPanel1.Size = new System.Drawing.Size(150, 72);
			this.burdenPanel1.TabIndex = 0;
			// 
			// burdenPanel2
			// 
			this.burdenPanel2.Location = new System.Drawing.Point(18, 122);
			this.burdenPanel2.Name = "burdenPanel2";
			this.burdenPanel2.Size = new System.Drawing.Size(150, 72);
			this.burdenPanel2.TabIndex = 1;
			// 
			// burdenPanel3
			// 
			this.burdenPanel3.Location = new System.Drawing.Point(18, 212);
			this.burdenPanel3.Name = "burdenPanel3";
			this.burdenPanel3.Size = new System.Drawing.Size(150, 72);
			this.burdenPanel3.TabIndex = 2;
			// 
			// CaptureBurdenMeasurement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.burdenPanel3);
			this.Controls.Add(this.burdenPanel2);
			this.Controls.Add(this.burdenPanel1);
			this.KeyPreview = true;
			this.Name = "CaptureBurdenMeasurement";
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.ResumeLayout(false);
		}

		#endregion 
		#region Private members

		/// <summary>
		/// Each assignment reruns the side effects, even for the same value. m_waitState is stored
		/// only after the switch, so code running inside a case still reads the old state. Idle has
		/// no case; it only allows navigation and stops blinking.
		/// </summary>
		private State WaitState
		{
			get
			{
				return m_waitState;
			}
			set
			{
				// HACK NOTE: Set whether or not the key handler will fuss at you
				// because you skipped a test along the way.
				this.AllowNavigation = (value == State.TestComplete ||
					value == State.Idle);

				// HACK: Blink the softkey while awaiting test
				this.ShouldBlink = (value == State.TestPending);

				int limit = this.SelectablePanelCount;

				TestData td = Program.TestData;

				switch (value)
				{
					// BeginTest here is paired with EndTest in TestComplete. Auto mode disables
					// every softkey because the thread drives the test; manual mode shows the
					// before-test keys.
					case State.TestPending:
						td.BeginTest();
						// Clear all softkeys
						if (AutoAdvance)
						{
							SoftKeys.DisableGroup();
						}
						else
						{
							SoftKeys.EnableGroup(SK_BEFORE_TEST_GROUP);
						}
						Notify((AutoAdvance ? Strings.StartingTestDotDotDot : Strings.PressF6ToBegin), NamedColors.ORANGE);

						// Put status message in all panels that are waiting for test.
						SetAllBlinkingMessages(Strings.AwaitingTest);

						// The first panel still pending test becomes the selected one
						bool first = false;

						// In manual mode only the first panel needing a test gets the move-leads
						// prompt with its phase designator; the rest show Waiting. Example: panel
						// 0 is done and panels 1 and 2 need tests, so panel 1 is prompted and
						// panel 2 waits. In auto mode every pending panel shows Waiting.
						for (int i = 0; i < limit; i++)
						{
							if (this.m_panelArray[i].NeedTest)
							{
								if (!first && !AutoAdvance)
								{
									SetSelectedDisplayStatus(i, DisplayStatus.Waiting, string.Format(Strings.MovePhaseAndNeutral, Graph.GetPhaseDesignator(i)));
									first = true;
								}
								else
								{
									SetDisplayStatus(i, DisplayStatus.Waiting);
								}
							}
						}

						// The field stays set until closing, so a Retest back into TestPending
						// reuses the running thread instead of starting a second one.
						if (AutoAdvance && m_autoAdvanceThread == null)
						{
							m_autoAdvanceThread = new Thread(AutoAdvanceThreadFunction);
							m_autoAdvanceThread.Start();
						}
						break;

					case State.TestInProgress:
						// Clear all softkeys
						SoftKeys.DisableGroup();
						break;

					case State.TestComplete:
						td.EndTest();
						// Adjust enabled softkey options
						SoftKeys.EnableGroup(SK_AFTER_TEST_GROUP);

						// "Test" all panels that should be tested
						for (int i = 0; i < limit; i++)
						{
							// Marks every panel meant for testing as Tested once the run ends.
							if (this.m_panelArray[i].ShouldTest)
								SetDisplayStatus(i, DisplayStatus.Tested);
						}

						if (m_lastTestedPanelIndex != -1)
							SelectPanel(m_lastTestedPanelIndex);

						// "Push" the Test Complete message and wait for the user
						Notify(Strings.TestComplete, Color.Black);
						break;
				}
				m_waitState = value;
			}
		}

		private bool IsCTBurdenMeasurement
		{
			get
			{
				if (m_measurementType == MeasurementType.MEASURE_CT)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Each phase accessor reads the panel at index 0, 1 or 2, matching phases a, b and c;
		/// WriteBurdenMeasure copies them into the database row.
		/// </summary>
		private float VA
		{
			get { return m_panelArray[0].Voltage; }
		}

		private float VB
		{
			get { return m_panelArray[1].Voltage; }
		}

		private float VC
		{
			get { return m_panelArray[2].Voltage; }
		}

		private float IA
		{
			get { return m_panelArray[0].Current; }
		}

		private float IB
		{
			get { return m_panelArray[1].Current; }
		}

		private float IC
		{
			get { return m_panelArray[2].Current; }
		}

		private float BurdenA
		{
			get { return m_panelArray[0].Burden; }
		}

		private float BurdenB
		{
			get { return m_panelArray[1].Burden; }
		}

		private float BurdenC
		{
			get { return m_panelArray[2].Burden; }
		}

		private float WireBurdenA
		{
			get { return m_panelArray[0].WireBurden; }
		}

		private float WireBurdenB
		{
			get { return m_panelArray[1].WireBurden; }
		}

		private float WireBurdenC
		{
			get { return m_panelArray[2].WireBurden; }
		}

		/// <summary>
		/// Wire length and diameter come from the public arrays, not from the panels.
		/// </summary>
		private float WireLengthA
		{
			get { return WireLength[0]; }
		}

		private float WireLengthB
		{
			get { return WireLength[1]; }
		}

		private float WireLengthC
		{
			get { return WireLength[2]; }
		}

		private float WireDiameterA
		{
			get { return WireDiameter[0]; }
		}

		private float WireDiameterB
		{
			get { return WireDiameter[1]; }
		}

		private float WireDiameterC
		{
			get { return WireDiameter[2]; }
		}

		/// <summary>
		/// Retest and Retest All return to TestPending from TestComplete; Form_Closing sets Idle.
		/// </summary>
		private enum State
		{
			Idle,
			TestPending,
			TestInProgress,
			TestComplete
		}
		#endregion

		#region Generated constructors

		/// <summary>
		/// Display-only variant: fills the panels from values already measured, uses
		/// Program.Old.Site, and leaves ShouldTest false on every panel. Its only key is Exit.
		/// </summary>
		public CaptureBurdenMeasurement(
			MeasurementType mtype,
			float va, float vb, float vc,
			float ia, float ib, float ic,
			float burdena, float burdenb, float burdenc,
			float wirelengtha, float wirelengthb, float wirelengthc,
			float wirediametera, float wirediameterb, float wirediameterc,
			float wireburdena, float wireburdenb, float wireburdenc,
			int wireLengthUnits, int wireDiameterUnits)
			: base(Strings.CaptureBurdenMeasurement, DataDll.TORDENIA_IsSmallScreen())
		{
			m_wireLengthUnits = wireLengthUnits;
			m_wireDiameterUnits = wireDiameterUnits;

			m_measurementType = mtype;

			// Must run before the panel array is built, since the panels are created there.
			this.InitializeComponent();

			SiteInfo site = Program.Old.Site;
			ServiceType service = site.ServiceType;

			m_panelArray = new Product.CustomControls.BurdenMeasurementResultsPanel[] {
				burdenPanel1, burdenPanel2, burdenPanel3 };
			this.ConfigurePanels(m_panelArray);

			int limit = m_panelArray.GetLength(0);

			for (int i = 0; i < limit; i++)
			{
				Product.CustomControls.BurdenMeasurementResultsPanel p = m_panelArray[i];

				p.WireLengthUnits = m_wireLengthUnits;
				p.WireDiameterUnits = m_wireDiameterUnits;

				// Index to phase letter: 0 gives 'a', 1 gives 'b', 2 gives 'c'.
				p.Phase = "abc"[i];
				p.BackColor = NamedColors.FORM_COLORS.BackColor;
				p.MeasurementType = mtype;
				p.ShouldTest = false;

				bool adbIn = false;
				int index, nPts;
				if (IsCTBurdenMeasurement)
					adbIn = service.GetAdbIndices(site.CT[i], out index, out nPts, false);
				else
					adbIn = service.GetAdbIndices(site.PT[i], out index, out nPts, false);

				// The bool returned by GetAdbIndices sets the status: true shows Tested, false
				// shows Pass. The index outputs are discarded.
				if (adbIn)
					SetDisplayStatus(i, DisplayStatus.Tested);
				else
					SetDisplayStatus(i, DisplayStatus.Pass);

				p.UpdateLocalization();
			}

			// Passed-in values
			m_panelArray[0].Voltage = va;
			m_panelArray[1].Voltage = vb;
			m_panelArray[2].Voltage = vc;

			m_panelArray[0].Current = ia;
			m_panelArray[1].Current = ib;
			m_panelArray[2].Current = ic;

			m_panelArray[0].WireLength = wirelengtha;
			m_panelArray[1].WireLength = wirelengthb;
			m_panelArray[2].WireLength = wirelengthc;

			m_panelArray[0].WireDiameter = wirediametera;
			m_panelArray[1].WireDiameter = wirediameterb;
			m_panelArray[2].WireDiameter = wirediameterc;

			m_panelArray[0].WireBurden = wireburdena;
			m_panelArray[1].WireBurden = wireburdenb;
			m_panelArray[2].WireBurden = wireburdenc;

			this.Resize += new EventHandler(Form_Resize);

			// Create softkeys
			SoftKeyPanel softKeys = SoftKeys;
			softKeys.CreateKey(0, SK_CONTINUE, "Exit", Keys.F6, skContinue_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			// Declared outside the loop, so a phase with an empty Manufacturer keeps the limit of
			// an earlier phase. Example: CT[0] has a manufacturer and class 5, CT[1] has none, so
			// panel b is checked against 5. It stays -1 only until the first phase with a
			// manufacturer.
			float burdenLimit = -1;
			for (int i = 0; i < limit; i++)
			{
				if (m_measurementType == MeasurementType.MEASURE_CT)
				{
					CtInfo[] ct = site.CT;
					if (ct[i].Manufacturer != "")
						burdenLimit = ct[i].BurdenClass;
				}
				else
				{
					PtInfo[] pt = site.PT;
					if (pt[i].Manufacturer != "")
						burdenLimit = (float)ConvertPTBurdenString(pt[i].BurdenClass);
				}

				CustomControls.BurdenMeasurementResultsPanel p = m_panelArray[i];
				p.ValidateAndRefresh(burdenLimit);
			}
		}

		#endregion

		/// <summary>
		/// Live-measurement variant using Program.Current. lastInSequence only decides whether F6
		/// reads Done or Next Test after testing.
		/// </summary>
		public CaptureBurdenMeasurement(MeasurementType mType, bool autoAdvance, bool lastInSequence)
			: base((mType == MeasurementType.MEASURE_CT ? Strings.CTBurdenMeasurement : Strings.PTBurdenMeasurement), DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			if (mType == MeasurementType.MEASURE_PT)
				this.AutoAdvance = true;
			else
				this.AutoAdvance = autoAdvance;

			this.ShowNotifications(true);

			m_measurementType = mType;

			SiteInfo site = Program.Current.Site;
			ServiceType service = Program.Current.ServiceType;

			m_panelArray = new Product.CustomControls.BurdenMeasurementResultsPanel[] {
				burdenPanel1, burdenPanel2, burdenPanel3 };
			int limit = m_panelArray.GetLength(0);


			for (int i = 0; i < limit; i++)
			{
				Product.CustomControls.BurdenMeasurementResultsPanel p = m_panelArray[i];

				p.Phase = "abc"[i];
				p.BackColor = NamedColors.FORM_COLORS.BackColor;
				// ShouldTest comes from the GetAdbIndices result and decides which phases are
				// measured.
				p.IsCTTest = IsCTBurdenMeasurement;
				int index, nPts;
				if (IsCTBurdenMeasurement)
					p.ShouldTest = service.GetAdbIndices(site.CT[i], out index, out nPts, false);
				else
					p.ShouldTest = service.GetAdbIndices(site.PT[i], out index, out nPts, false);
			}

			this.ConfigurePanels(m_panelArray);

			this.Resize += new EventHandler(Form_Resize);

			// deactivate non test panels
			for (int i = 0; i < limit; i++)
			{
				// Phases that will not be measured show Pass right away.
				if (!m_panelArray[i].ShouldTest)
					SetDisplayStatus(i, DisplayStatus.Pass);
			}

			SiteTestSetupInfo sts = Program.EditedSiteTestSetup;
			int currentTestMode = (int)sts.GetTransformerTestMode(IsCTBurdenMeasurement);
			// Create softkeys
			SoftKeyPanel softKeys = SoftKeys;

			// In auto mode Retest appears only after testing. In manual mode it is also in the
			// before-test group, so a phase can be redone mid-sequence.
			softKeys.CreateKey(
				(AutoAdvance ? new int[] { SK_AFTER_TEST_GROUP } : new int[] { SK_BEFORE_TEST_GROUP, SK_AFTER_TEST_GROUP }),
				 SK_RETEST, Strings.Retest,
				 Keys.F1, skRetest_Press);

			softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_RETEST_ALL, Strings.RetestAll,
				Keys.F2, skRetestAll_Press);

			// F6 is bound in both groups: Done or Next Test here, Start Test below. The action
			// depends on the group WaitState last enabled.
			softKeys.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, (lastInSequence ? Strings.Done : Strings.NextTest),
				Keys.F6, skDone_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			softKeys.CreateKey(SK_BEFORE_TEST_GROUP, SK_NEXT, Strings.StartTest,
				Keys.F6, skStartTest_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			// Put status message in all panels to explain waiting for test.
			SetAllBlinkingMessages(Strings.AwaitingTest);
		}

		/// <summary>
		/// Adds the rule that only panels that have been measured can be selected.
		/// </summary>
		protected override bool CanSelectPanel(int pictureIndex)
		{
			return base.CanSelectPanel(pictureIndex)
				&& m_panelArray[pictureIndex].Tested;
		}

		/// <summary>
		/// Entering TestPending here starts the auto-advance thread, or shows Start Test in manual
		/// mode.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			this.WaitState = State.TestPending;
		}

		#region Event Handlers

		/// <summary>
		/// Stacks the outer panels top to bottom with a 2-pixel margin, each a third of the working
		/// height. Example: a height of 304 gives (304 - 4) / 3 = 100, with tops at Top+2, Top+102
		/// and Top+202.
		/// </summary>
		private void Form_Resize(object sender, System.EventArgs e)
		{
			Rectangle ClientArea = WorkingArea;

			int newWidth = ClientArea.Width - (2 * 2);
			int newHeight = (ClientArea.Height - (2 * 2)) / 3;
			int left = ClientArea.Left + 2, top = ClientArea.Top + 2;
			foreach (Panel p in this.OuterPanels)
			{
				p.Bounds = new Rectangle(left, top, newWidth, newHeight);
				top += newHeight;
			}
		}

		/// <summary>
		/// Called from the worker thread, so it re-enters itself on the UI thread through Invoke.
		/// Refresh paints pending status text before the blocking test. The Ctrl+N keystroke
		/// reaches Form_KeyDown through KeyPreview. Any exception is swallowed.
		/// </summary>
		private void TriggerAutoAdvance(object sender, System.EventArgs e)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new System.EventHandler(this.TriggerAutoAdvance), new object[] { sender, e });
				}
				else
				{
					this.Refresh();
					OpenNETCF.Windows.Forms.SendKeys.Send("^N");
				}
			}
			catch { }// sometimes invoke fails
		}


		/// <summary>
		/// Fires only in TestPending. DoNextTest switches to TestInProgress first and, in auto
		/// mode, runs to TestComplete, so the thread stays idle until a Retest.
		/// </summary>
		private void AutoAdvanceThreadFunction()
		{
			while (m_autoAdvanceThread != null)
			{
				System.Threading.Thread.Sleep(500);
				if (this.WaitState == State.TestPending)
					this.TriggerAutoAdvance(this, null);
			}
		}

		/// <summary>
		/// Finds the highest index needing a test, then measures each pending panel up to it. Auto
		/// mode probes the signal once on phase 0 and uses the result for every phase; manual mode
		/// probes each phase. Example: panels 0 and 2 pending in manual mode, so the call returns
		/// after panel 0 and waits for Start Test again.
		/// </summary>
		private void DoNextTest(object sender, System.EventArgs e)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new System.EventHandler(this.DoNextTest), new object[] { sender, e });
				}
				else
				{

					WaitState = State.TestInProgress;

					// Get all the panels that should be tested
					int limit = m_panelArray.GetLength(0);
					int maxNonTestedPanelIndex = -1;
					for (int i = 0; i < limit; i++)
					{
						if (m_panelArray[i].NeedTest)
							maxNonTestedPanelIndex = i;
					}

					bool testOnHighRange = false;

					if (this.AutoAdvance && !TestForValidSignals(0))
					{
						testOnHighRange = true;
					}


					for (int i = 0; i <= maxNonTestedPanelIndex; i++)
					{
						CustomControls.BurdenMeasurementResultsPanel p = m_panelArray[i];

						if (p.NeedTest)
						{
							// Sets burden-measure acquisition mode before each panel's
							// acquisition.
							DataDll.TORDENIA_SetAcquisitionMode((int)DataAcquisition.Mode.BURDEN_MEASURE);

							// start

							if (!this.AutoAdvance)
							{
								testOnHighRange = false;
								if (!TestForValidSignals(i))
								{
									testOnHighRange = true;
								}
							}
							StartTest(testOnHighRange);
							float VoltagePhaseA;
							float VoltageAnglePhaseA;
							float CurrentPhaseA;
							float CurrentAnglePhaseA;
							double CurrentECTPhaseA = 0.0;
							float ECTGroundCurrentPhaseA = 0.0f;
							float VoltagePhaseB;
							float VoltageAnglePhaseB = 0.0f;
							float CurrentPhaseB;
							float CurrentAnglePhaseB;
							double CurrentECTPhaseB = 0.0;
							float ECTGroundCurrentPhaseB = 0.0f;
							float VoltagePhaseC;
							float VoltageAnglePhaseC;
							float CurrentPhaseC;
							float CurrentAnglePhaseC;
							double CurrentECTPhaseC = 0.0;
							float ECTGroundCurrentPhaseC = 0.0f;
							float Hz = 0.0f;
							float PhaseReferenceAngle = 0.0f;
							double CurrentECTPhaseN = 0.0;
							DataDll.TORDENIA_GetVectorData(
								out VoltagePhaseA,
								out VoltageAnglePhaseA,
								out CurrentPhaseA,
								out CurrentAnglePhaseA,
								out CurrentECTPhaseA,
								out ECTGroundCurrentPhaseA,
								out VoltagePhaseB,
								out VoltageAnglePhaseB,
								out CurrentPhaseB,
								out CurrentAnglePhaseB,
								out CurrentECTPhaseB,
								out ECTGroundCurrentPhaseB,
								out VoltagePhaseC,
								out VoltageAnglePhaseC,
								out CurrentPhaseC,
								out CurrentAnglePhaseC,
								out CurrentECTPhaseC,
								out ECTGroundCurrentPhaseC,
								out Hz,
								out PhaseReferenceAngle,
								out CurrentECTPhaseN,
								3,
								false, false, 0);



							switch (i)
							{
								case 0: // Phase A
									p.Voltage = VoltagePhaseA;
									p.Current = CurrentPhaseA;
									break;

								case 1: // Phase B
									p.Voltage = VoltagePhaseB;
									p.Current = CurrentPhaseB;
									break;

								case 2:	// Phase C
									{
										// Phase C falls back to the phase B reading whenever its
										// voltage or current reads exactly 0.
										p.Voltage = (VoltagePhaseC != 0) ? VoltagePhaseC : VoltagePhaseB;
										p.Current = (CurrentPhaseC != 0) ? CurrentPhaseC : CurrentPhaseB;
									}
									break;

								default:
									p.Voltage = VoltagePhaseA;
									p.Current = CurrentPhaseA;
									break;
							}

							// Reset per panel, so a phase with an empty Manufacturer is validated
							// with -1. The PT class string goes through ConvertPTBurdenString.
							float burdenLimit = -1;
							p.WireDiameter = WireDiameter[i];
							p.WireLength = WireLength[i];
							p.MeasurementType = m_measurementType;
							if (m_measurementType == MeasurementType.MEASURE_CT)
							{
								CtInfo[] ct = Program.Current.Site.CT;
								if (ct[i].Manufacturer != "")
									burdenLimit = ct[i].BurdenClass;
							}
							else
							{
								PtInfo[] pt = Program.Current.Site.PT;
								if (pt[i].Manufacturer != "")
									burdenLimit = (float)ConvertPTBurdenString(pt[i].BurdenClass);
							}

							// "Test" this panel!
							p.Tested = true;
							m_lastTestedPanelIndex = i;

							// Update indicator
							SetDisplayStatus(i, DisplayStatus.Tested);

							// Update values
							p.ValidateAndRefresh(burdenLimit);

							// Mark panel complete
							SystemSounds.PlayTestStepComplete();

							// Manual mode stops after one panel unless it is the last pending one,
							// and waits in TestPending.
							if (i < maxNonTestedPanelIndex && !this.AutoAdvance)	// not last time through
							{
								this.WaitState = State.TestPending;
								// loop control decision based upon this.AutoAdvance
								return;
							}

						}
					}

					// Sets the flag that Form_Closed clears.
					this.WaitState = State.TestComplete;
					DataAcquisition.TestDataAvailable = true;

				}
			}
			catch (Exception ex)
			{
				PromptFormEx.ExecuteExceptionPrompt(ex);
				// Any failure still ends in TestComplete, so Retest and Done come back.
				this.WaitState = State.TestComplete;
			}
		}

		/// <summary>
		/// Runs a 1-second acquisition, reads the requested phase (any index of 2 or more reads C)
		/// and reports false when the reading is over the threshold. For CT that means voltage
		/// above 4.9; for PT, current above 0.1. Example: CT phase voltage 5.2 returns false, and
		/// the caller then calls StartTest with high range, skipping the gain setup.
		/// </summary>
		private bool TestForValidSignals(int phase)
		{
			if (m_session == null)
				m_session = new DataAcquisitionSession(DataAcquisition.Mode.BURDEN_MEASURE, null, false, false, false, false);

			DataAcquisition.Start(DataAcquisition.Mode.BURDEN_MEASURE);
			System.Threading.Thread.Sleep(1000);
			DataAcquisition.Stop();
			float VoltagePhaseA;
			float VoltageAnglePhaseA;
			float CurrentPhaseA;
			float CurrentAnglePhaseA;
			double CurrentECTPhaseA = 0.0;
			float ECTGroundCurrentPhaseA = 0.0f;
			float VoltagePhaseB;
			float VoltageAnglePhaseB = 0.0f;
			float CurrentPhaseB;
			float CurrentAnglePhaseB;
			double CurrentECTPhaseB = 0.0;
			float ECTGroundCurrentPhaseB = 0.0f;
			float VoltagePhaseC;
			float VoltageAnglePhaseC;
			float CurrentPhaseC;
			float CurrentAnglePhaseC;
			double CurrentECTPhaseC = 0.0;
			float ECTGroundCurrentPhaseC = 0.0f;
			float Hz = 0.0f;
			float PhaseReferenceAngle = 0.0f;
			double CurrentECTPhaseN = 0.0;
			DataDll.TORDENIA_GetVectorData(
				out VoltagePhaseA,
				out VoltageAnglePhaseA,
				out CurrentPhaseA,
				out CurrentAnglePhaseA,
				out CurrentECTPhaseA,
				out ECTGroundCurrentPhaseA,
				out VoltagePhaseB,
				out VoltageAnglePhaseB,
				out CurrentPhaseB,
				out CurrentAnglePhaseB,
				out CurrentECTPhaseB,
				out ECTGroundCurrentPhaseB,
				out VoltagePhaseC,
				out VoltageAnglePhaseC,
				out CurrentPhaseC,
				out CurrentAnglePhaseC,
				out CurrentECTPhaseC,
				out ECTGroundCurrentPhaseC,
				out Hz,
				out PhaseReferenceAngle,
				out CurrentECTPhaseN,
				0x3,
				false,false,0
                );



			float voltage, current;
			switch (phase)
			{
				case 0:
					voltage = VoltagePhaseA;
					current = CurrentPhaseA;
					break;
				case 1:
					voltage = VoltagePhaseB;
					current = CurrentPhaseB;
					break;
				default:
					voltage = VoltagePhaseC;
					current = CurrentPhaseC;
					break;
			}

			if (m_measurementType == MeasurementType.MEASURE_CT)
			{
				if (voltage > 4.9)
					return false;
			}

			if (m_measurementType == MeasurementType.MEASURE_PT)
			{
				if (current > .1f)
					return false;
			}

			return true;
		}

		private DateTime m_beginTestTime;

		/// <summary>
		/// The start time recorded here is the row key and DateTime in WriteBurdenMeasure. It is
		/// overwritten per panel, so the last panel measured wins. Gain setup runs only when not on
		/// high range. The 2-second acquisition blocks the calling UI thread.
		/// </summary>
		private void StartTest(bool measureOnHighRange)
		{
			m_beginTestTime = SystemTime.GetLocalTime();
			if (!measureOnHighRange)
				DataDll.SetupGainRangeForBurdenMeasurement(IsCTBurdenMeasurement);

			if (m_session == null)
				m_session = new DataAcquisitionSession(DataAcquisition.Mode.BURDEN_MEASURE, null, false, false, false, false);

			Notify(Strings.TestInProcess, NamedColors.ORANGE);

			DataAcquisition.Start(DataAcquisition.Mode.BURDEN_MEASURE);
			System.Threading.Thread.Sleep(2000);
			DataAcquisition.Stop();
		}

		/// <summary>
		/// The parent key comes from the current component when there is one, otherwise from the
		/// site's master test record; if neither exists it returns without saving. Janitor owns the
		/// adapter and table for the block.
		/// </summary>
		private void WriteBurdenMeasure()
		{
			DatabaseKey key = DatabaseKey.Empty;
			if (Program.Current.Component != null)
			{
				ComponentTestRecordInfo componentInfo = Program.Current.Component;
				if (componentInfo == null)
					return;
				key = componentInfo.Key;
			}
			else
			{
				SiteInfo siteInfo = Program.Current.Site;
				MasterTestRecordInfo testInfo = siteInfo.MasterTestRecord;
				if (testInfo == null)
					return;
				key = testInfo.Key;
			}


			using (Janitor j = new Janitor())
			{
				if (m_measurementType == MeasurementType.MEASURE_CT)
				{
					var adapter = j.Add(Program.Database.CTBurdenMeasureMasterTableAdapter);
					var table = j.Add(new PowerMasterDataSet.CTBurdenMeasureMasterDataTable());
					var row = table.NewCTBurdenMeasureMasterRow();

					// The row key is derived from the test start time.
					DatabaseKey mtKey = DatabaseKey.FromDateTime(m_beginTestTime);

					row.MasterTestRecord_Key = key.Value;
					row.CTBurdenMeasureMaster_Key = mtKey.Value;
					row.VoltageA = VA;
					row.VoltageB = VB;
					row.VoltageC = VC;
					row.CurrentA = IA;
					row.CurrentB = IB;
					row.CurrentC = IC;
					row.BurdenA = BurdenA;
					row.BurdenB = BurdenB;
					row.BurdenC = BurdenC;
					row.DateTime = m_beginTestTime;
					row.WireLengthA = WireLengthA;
					row.WireLengthB = WireLengthB;
					row.WireLengthC = WireLengthC;
					row.WireDiameterA = WireDiameterA;
					row.WireDiameterB = WireDiameterB;
					row.WireDiameterC = WireDiameterC;
					row.WireResistanceA = WireBurdenA;
					row.WireResistanceB = WireBurdenB;
					row.WireResistanceC = WireBurdenC;
					row.WireDiameterUnits = m_wireDiameterUnits;
					row.WireLengthUnits = m_wireLengthUnits;

					// A CT save failure is reported here and sets DialogResult to Cancel, which
					// Form_Closing checks to keep the form open. It returns before the last-test
					// time is updated.
					try
					{
						table.Rows.Add(row);
						// will add or update as appropriate
						adapter.AdoTableAdapter.Update(table);
					}
					catch (Exception e)
					{
						PromptFormEx.ExecuteExceptionPrompt(e);
						this.DialogResult = DialogResult.Cancel;
						return;
					}
				}
				else
				{
					var adapter = j.Add(Program.Database.PTBurdenMeasureMasterTableAdapter);
					var table = j.Add(new PowerMasterDataSet.PTBurdenMeasureMasterDataTable());
					var row = table.NewPTBurdenMeasureMasterRow();
					DatabaseKey mtKey = DatabaseKey.FromDateTime(m_beginTestTime);

					row.MasterTestRecord_Key = key.Value;
					row.PTBurdenMeasureMaster_Key = mtKey.Value;
					row.VoltageA = VA;
					row.VoltageB = VB;
					row.VoltageC = VC;
					row.CurrentA = IA;
					row.CurrentB = IB;
					row.CurrentC = IC;
					row.BurdenA = BurdenA;
					row.BurdenB = BurdenB;
					row.BurdenC = BurdenC;
					row.DateTime = m_beginTestTime;
					row.WireLengthA = WireLengthA;
					row.WireLengthB = WireLengthB;
					row.WireLengthC = WireLengthC;
					row.WireDiameterA = WireDiameterA;
					row.WireDiameterB = WireDiameterB;
					row.WireDiameterC = WireDiameterC;
					row.WireResistanceA = WireBurdenA;
					row.WireResistanceB = WireBurdenB;
					row.WireResistanceC = WireBurdenC;
					row.WireDiameterUnits = m_wireDiameterUnits;
					row.WireLengthUnits = m_wireLengthUnits;

					// The PT path has no catch, so a failure reaches Form_Closing's catch instead.
					table.Rows.Add(row);
					adapter.AdoTableAdapter.Update(table);
				}
			}
			// Runs only after a save, records the site's last test time and clears the database
			// cache.
			Program.Current.Site.UpdateLastTestDateTime(m_beginTestTime);
			Program.Database.ClearCache();
			SystemSounds.PlayDataSaved();
		}

		/// <summary>
		/// The selected panel is used only when navigation is allowed (Idle or TestComplete);
		/// otherwise the last measured panel is retested. A negative index does nothing.
		/// </summary>
		private void skRetest_Press(object sender, System.EventArgs e)
		{
			int selectedIndex = m_lastTestedPanelIndex;
			if (this.AllowNavigation)
				selectedIndex = this.SelectedPanelIndex;

			if (selectedIndex > -1)
			{
				m_panelArray[selectedIndex].Tested = false;
				this.WaitState = State.TestPending;
			}
		}

		/// <summary>
		/// Clears Tested on all three panels and re-enters TestPending.
		/// </summary>
		private void skRetestAll_Press(object sender, System.EventArgs e)
		{
			foreach (CustomControls.BurdenMeasurementResultsPanel p in m_panelArray)
				p.Tested = false;

			this.WaitState = State.TestPending;
		}

		private void skStartTest_Press(object sender, System.EventArgs e)
		{
			this.DoNextTest(sender, e);
		}

		/// <summary>
		/// Closes without setting DialogResult to OK, so Form_Closing takes no save path.
		/// </summary>
		private void skContinue_Press(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// For a modal form, setting DialogResult closes it and Form_Closing saves.
		/// </summary>
		private void skDone_Press(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Ctrl+N, sent by the auto-advance thread, runs the next test; other keys go to the base
		/// handler.
		/// </summary>
		private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && (e.KeyCode == Keys.N))
			{
				e.Handled = true;
				DoNextTest(sender, new System.EventArgs());
			}
			else
				this.HandleKeyDown(sender, e);
		}

		#endregion
		/// <summary>
		/// Clearing the thread field ends the polling loop, and the session is released. Only OK
		/// saves: the snapshot comes first, then the write. A failed write cancels the close and
		/// leaves DialogResult Cancel. A None result becomes Cancel.
		/// </summary>
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_waitState = State.Idle;

			m_autoAdvanceThread = null;
			if (m_session != null)
				m_session.Dispose();
			m_session = null;
			switch (this.DialogResult)
			{
				case DialogResult.OK:
					try
					{
						TestData td = Program.TestData;
						// Snapshot test data for readings
						td.BasicTestData = BasicTestData.CreateWithSnapshot(
							GraphConst.DataMode.PMDM_TEST_PERIOD, false);
						// The snapshot must happen before the write. If either step throws,
						// DialogResult becomes Cancel, and the close is blocked here.
						WriteBurdenMeasure(); // throws
						// The CT write reports its failure by setting Cancel rather than by
						// throwing.
						if (this.DialogResult == DialogResult.Cancel)
						{
							e.Cancel = true;
							break;
						}
					}
					catch (Exception ex)
					{
						PromptFormEx.ExecuteExceptionPrompt(ex);

						// don't close if DB was not saved
						this.DialogResult = DialogResult.Cancel;
						e.Cancel = true;
						break;
					}
					// Reasserts OK after a successful save.
					this.DialogResult = DialogResult.OK;
					break;
				case DialogResult.None:
					this.DialogResult = DialogResult.Cancel;
					break;
			}
		}

		/// <summary>
		/// Clears the flag that DoNextTest sets on completion.
		/// </summary>
		private void Form_Closed(object sender, EventArgs e)
		{
			DataAcquisition.TestDataAvailable = false;
		}

		/// <summary>
		/// Returns 0 for strings of 6 characters or fewer. Otherwise it drops the first two
		/// characters, trims trailing spaces and V/A letters and parses the rest; a parse failure
		/// also gives 0. Example: "AB50 VA" becomes "50 VA", then "50", giving 50. Parsing uses the
		/// current culture.
		/// </summary>
		private float ConvertPTBurdenString(string value)
		{
			float burden = 0;
			if (value.Length <= 6)
				return 0;
			try
			{
				string num = value.Substring(2);
				char[] charArray = new char[] { ' ', 'V', 'A', 'v', 'a' };
				num = num.TrimEnd(charArray);
				burden = Convert.ToSingle(num);
			}
			catch 
            {
            }
			return burden;
		}
	}
}
