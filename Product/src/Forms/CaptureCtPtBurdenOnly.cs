/*
 * Runs a burden-only CT test over three phase panels and shows each result as a graph, either
 * stepping on its own or when F6 is pressed. The WaitState setter is the hub: each state change
 * updates the soft keys, the panel status and the notice bar before the new state is stored. A
 * background thread checks every 500 ms and, while a test is pending, sends Ctrl+N to the form.
 * Form_KeyDown routes that key to DoNextTest, which tests each phase that needs it, draws its
 * graph and then moves to TestComplete. Closing with OK writes the collected CT or PT results
 * through TestData.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Resources;

using Ui;
using Product.CustomControls;
using Product.LowLevel;
using Product.Resources;
using OpenNETCF.Windows.Forms; // DOTNETCF

namespace Product.Forms
{
	/// <summary>
	/// Summary description for CaptureCtPtBurdenOnly.
	/// </summary>
	public class CaptureCtPtBurdenOnly : SelectablePanelForm
	{
		// state flow for each test:
		// TestPending - awaiting signal to Proceed
		// TestInProgress - doing the test wait for it to complete
		// TestComplete - test is complete; results are ready for you and you may proceed to next test
		private enum State {Idle, TestPending, TestInProgress, TestComplete}

		/// <summary>
		/// The UI is updated before m_waitState is assigned, so code called from the switch still
		/// reads the previous state through the getter.
		/// </summary>
		private State WaitState
		{
			get {return m_waitState;}
			set
			{
				// allow navigation only between tests 
				AllowNavigation = (value == State.TestComplete || value == State.Idle);

				// blink selected panel while waiting for next test
				ShouldBlink = (value == State.TestPending);

				// update UI according to state
				TestData data = Program.TestData;
				int numPanels = SelectablePanelCount;

				// Idle has no case here: it only changes navigation and blinking.
				switch (value)
				{
					#region case State.TestPending:
					case State.TestPending:
						data.BeginTest();
						if (!AutoAdvance) SoftKeys.EnableGroup(SK_BEFORE_TEST_GROUP);
						if (AutoAdvance)
							Notify(Strings.StartingTestDotDotDot, NamedColors.ORANGE);
						else
							Notify(Strings.PressF6ToBegin, NamedColors.ORANGE);
						SetAllBlinkingMessages(Strings.AwaitingTest);

						// Only the first panel that needs a test gets the move-probe prompt; the
						// rest are just marked NeedTest.
						bool setSelectedPanel = false;
						for (int index = 0; index < numPanels; index++)
						{
							if (m_graphArray[index].NeedTest)
							{
								if (!setSelectedPanel && !AutoAdvance)
								{
									SetSelectedDisplayStatus(index, DisplayStatus.NeedTest, 
										string.Format(Strings.MoveProbeToPhase, Graph.GetPhaseDesignator(index)));
									setSelectedPanel = true;
								}
								else
								{
									SetDisplayStatus(index, DisplayStatus.NeedTest);
								}
							}
						}

						// The thread is created once and keeps polling until Form_Closing sets the
						// field to null; later returns to TestPending reuse it.
						if (AutoAdvance && m_autoAdvanceThread==null)
						{
							//Start Auto advance thread. As it is always running, it will wait 500ms before
							//checking its state.
							m_autoAdvanceThread = new Thread(new ThreadStart(AutoAdvanceThreadFunction));
							m_autoAdvanceThread.Start();
						}
						
						break;
						#endregion
					#region case State.TestInProgress:
					case State.TestInProgress:
						SoftKeys.DisableGroup();
						break;
						#endregion
					#region case State.TestComplete:
					case State.TestComplete:
						// Every panel that should be tested is shown as Completed, and the last
						// tested panel is selected again so Retest targets it.
						data.EndTest();
						SoftKeys.EnableGroup(SK_AFTER_TEST_GROUP);
						for (int index = 0; index < numPanels; index++)
						{
							if (m_graphArray[index].ShouldTest)
								SetDisplayStatus(index, DisplayStatus.Completed);
						}
						if (m_lastTestedPanelIndex != -1)
							SelectPanel(m_lastTestedPanelIndex, 0);
						Notify(Strings.TestComplete, Color.Black);
						break;
						#endregion
				} // switch (value)

				// maintain state
				m_waitState = value;
			}
		}
		
		/// <summary>
		/// Throws for PT mode before any UI is built, so only CT mode reaches the setup below.
		/// </summary>
		public CaptureCtPtBurdenOnly(bool showCtMode, bool lastInSequence)
			: base(showCtMode ? Strings.CtTestingResults : Strings.PtTestingResults, 
			LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			if (!showCtMode) 
				throw new NotImplementedException("Burden-only PT tests are not implemented");


			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// enable / disable notification bar since we will have a tiny window
			ShowNotifications(true);

			// respond to resize to avoid scrolling
			Resize += new EventHandler(Form_Resize);

			// create appropriate number of windows...
			#region m_graphArray = new TestResultBitmapControl[3] {...}
			m_graphArray = new TestResultBitmapControl[3] 
			{
				new TestResultBitmapControl(false),
				new TestResultBitmapControl(false),
				new TestResultBitmapControl(false)
			};
			#endregion
			ConfigurePanels(m_graphArray);

			// init windows
			SiteInfo siteInfo = Program.Current.Site;
			ServiceType serviceType = Program.Current.ServiceType;
			// Each of the three panels maps by index to one phase of the site's CT list.
			int length = m_graphArray.GetLength(0);

			for (int index = 0; index < length; index ++)
			{
				TestResultBitmapControl bitmapControl = m_graphArray[index];
				// A panel is tested only if the service type defines a CT for that phase.
				if (showCtMode)
					bitmapControl.ShouldTest = serviceType.HasDefinedCt(siteInfo.CT[index]);
				else
					bitmapControl.ShouldTest = serviceType.HasDefinedPt(siteInfo.PT[index]);
			}

			// toss unnessesary setups (that's before UI exists)
			for (int index = 0; index < length; index ++)
			{
				// Panels with no defined CT are greyed out as NoTest once, here, before the form
				// loads.
				if (!m_graphArray[index].ShouldTest)
					SetDisplayStatus(index, DisplayStatus.NoTest);
			}

			// enable softkeys
			SoftKeyPanel keys = SoftKeys;
			// Retest is placed only in the after-test group when AutoAdvance is on, and in both
			// groups otherwise.
			keys.CreateKey(
				AutoAdvance ? new int[]{SK_AFTER_TEST_GROUP} : new int[]{SK_BEFORE_TEST_GROUP, SK_AFTER_TEST_GROUP}, 
				SK_RETEST, Strings.Retest, Keys.F1, new EventHandler(skRetest_Press));
			keys.CreateKey(SK_AFTER_TEST_GROUP, SK_RETEST_ALL, Strings.RetestAll, Keys.F2
				,new EventHandler(skRetestAll_Press));
			keys.CreateKey(SK_AFTER_TEST_GROUP, SK_DATA, Strings.Data, Keys.F5, new EventHandler(skData_Press));
			
			// The Demagnetize key exists only when the hardware reports CT demagnetization
			// support.
			if (showCtMode && Product.LowLevel.DataDll.TORDENIA_HasCtDemagnetization())
			{
				keys.CreateKey(SK_AFTER_TEST_GROUP, SK_DEMAG, Strings.Demagnetize, Keys.F3, 
					new EventHandler(skDemag_Press));
			}

			// F6 reads Done on the last form in the sequence and Next Test otherwise; both close
			// the form with OK.
			keys.CreateKey(SK_AFTER_TEST_GROUP, SK_CONTINUE, lastInSequence 
				? Strings.Done : Strings.NextTest, Keys.F6, new EventHandler(skDone_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			keys.CreateKey(SK_BEFORE_TEST_GROUP, SK_NEXT, Strings.StartTest, Keys.F6, new EventHandler(skStartTest_Press),
				NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			m_showCtMode = showCtMode;		// PT vs. CT

			_ = Strings.Ratio;
			_ = Strings.Phase;

			SetAllBlinkingMessages(Strings.AwaitingTest);
		}

		// override (protected)
		// called to see if cursor can be moved from hilit[index]
		protected override bool CanSelectPanel(int pictureIndex)
		{
			// Only panels that already have a result can take the cursor; the null check covers
			// calls after Dispose has cleared the array.
			return ((m_graphArray != null) && m_graphArray[pictureIndex].Tested);
		}

		/// <summary>
		/// A valid index clears just that phase's has-test flag. Any other index, such as -1,
		/// clears every CT or PT test and forgets the last tested panel.
		/// </summary>
		void ClearTestData(int index)
		{
			TestData data = Program.TestData;
			bool[] hasTests;
			if (m_showCtMode)
				hasTests = data.HasCtTests;
			else
				hasTests = data.HasPtTests;

			if (index >= 0 && index < hasTests.GetLength(0))
				hasTests[index] = false;
			else 
			{
				if (m_showCtMode)
					data.ClearCtTests();
				else
					data.ClearPtTests();
				m_lastTestedPanelIndex = -1;
			}
		}

		// we need to make key events do stuff
		private void Form_Load(object sender, EventArgs e)
		{
			ClearTestData(-1);
			// Entering TestPending here enables the keys, sets the panel states and starts the
			// auto-advance thread.
			WaitState = State.TestPending;
		}

		private void Form_Resize(object sender, EventArgs e)
		{
			Rectangle rect = WorkingArea;
			int width = rect.Width - 4;
			// The three panels are stacked vertically with a 2-pixel margin. For a working area
			// 304 high, each panel is (304-4)/3 = 100 high, with tops at Top+2, Top+102 and
			// Top+202.
			int height = (rect.Height - 4) / 3;
			int left = rect.Left + 2;
			int top = rect.Top + 2;
			foreach (Panel outerPanel in OuterPanels)
			{
				outerPanel.Bounds = new Rectangle(left, top, width, height);
				top += height;
			}
		}

		private void TriggerAutoAdvance(object sender, EventArgs e)
		{
			try
			{
				// This is called from the auto-advance thread, so the call is marshalled onto the
				// UI thread before keys are sent.
				if (InvokeRequired)
					Invoke(new EventHandler(TriggerAutoAdvance), new object[] { sender, e });
				else
				{
					Refresh();
					// Ctrl+N is picked up by Form_KeyDown, because KeyPreview is on, which then
					// starts DoNextTest.
					OpenNETCF.Windows.Forms.SendKeys.Send("^N");
				}
			}
			catch{} 
		}
		
		private void AutoAdvanceThreadFunction()
		{
			// The loop ends once Form_Closing clears the thread field.
			while (m_autoAdvanceThread != null)
			{
				Thread.Sleep(500);
				if (WaitState == State.TestPending)
				{
					TriggerAutoAdvance(this, null);
				}
			}
		}
		
		private void DoNextTest(object sender, EventArgs e)
		{
			try
			{
				if (InvokeRequired)
					Invoke(new EventHandler(DoNextTest), new object[]{sender, e});
				else
				{
					// The state leaves TestPending first, so the polling thread stops sending
					// Ctrl+N while this test runs.
					WaitState = State.TestInProgress;	// move out from waiting
 
					SiteInfo site = Program.Current.Site;
					ServiceType serviceType = Program.Current.ServiceType;
					CtInfo[] ctArray = site.CT;
					SiteTestSetupInfo testSetup = Program.EditedSiteTestSetup;
					int burdenIndex = testSetup.NumCtBurdens;
					int numOfCtProbeWraps = testSetup.NumOfCtProbeWraps;
					int numOfBenchTopCtProbeWraps = testSetup.NumOfBenchTopCtProbeWraps;
					int numPanels = m_graphArray.GetLength(0);
					int maxTestedPanel = -1;
					
					// doing Burden-only CT Testing, so test all relevant burdens

					for (int index = 0; index < numPanels; index++)
					{
						// The last panel that needs a test bounds the loop below.
						if (m_graphArray[index].NeedTest)
							maxTestedPanel = index;
					}

					// NumCtBurdens is used as a 1-based position in the burden table, so a value
					// of 0 would index at -1 and throw; the catch below reports it and ends the
					// test so the soft keys come back.
					float testBurden = TestConst.BurdenArray()[burdenIndex-1];
					// Results gather in one statistics object over the stored CT tests, and each
					// phase's graph is drawn from it.
					ItTestStatistics statistics = new ItTestStatistics(Program.TestData.CtTests);
					
					for (int index = 0; index <= maxTestedPanel; index++)
					{
						TestResultBitmapControl bitmapControl = m_graphArray[index];
						if (bitmapControl.NeedTest)
						{
							CtInfo ctInfo = ctArray[index];
							int asmIndex, tcmIndex;
							// Only tcmIndex selects the secondary-current channel checked below;
							// asmIndex is passed on to DoCtTest.
							serviceType.GetAdbIndices(ctInfo, out asmIndex, out tcmIndex, true);
							double[] primAmps, secAmps;
							bool FailMsg = false;
							double TestMaxSecAmpThreshold = 20.0;
							float TestMaxBurden = 1.0f;

							StringBuilder sb = new StringBuilder(100);
							DataDll.TORDENIA_GetCMUXRevision(sb);
							DataAcquisition.TestforValidSignals(out secAmps, out primAmps, false);

							// Above 20 A the test is refused whatever the burden. The limits below
							// also depend on the first character of the CMUX revision string.
							if (secAmps[tcmIndex] > TestMaxSecAmpThreshold)
							{
								FailMsg = true;
							}
							else if ((sb[0] == 'A') || (sb[0] == 'B'))
							{
								TestMaxSecAmpThreshold = 12.0;    // A = 12.0 A. 
								TestMaxBurden = 1.0f;  // volts
								// Example: 13 A at a 1.0 V burden passes here, because 1.0 is not
								// greater than 1.0.
								if ((secAmps[tcmIndex] > TestMaxSecAmpThreshold) && (testBurden > TestMaxBurden))
								{
									FailMsg = true;	
								}
							}
							else // 120 A
							{
								TestMaxSecAmpThreshold = 15.0;  // 15 Amps
								// Unlike the branch above, a burden equal to 1.0 counts. For
								// example, 16 A at 1.0 V is refused.
								if ((secAmps[tcmIndex] > TestMaxSecAmpThreshold) && (testBurden >= TestMaxBurden))
								{
									FailMsg = true;	
								}
							}

							if (FailMsg && m_showCtMode)
							{
								using (PromptForm form2 = new PromptForm(Strings.TestCannotBeRun, PromptForm.PromptResult.OK, DataDll.TORDENIA_IsSmallScreen()))
								{
									// The skipped phase's has-test flag is cleared, and the
									// message chosen below matches whichever threshold was
									// exceeded.
									Program.TestData.HasCtTests[index] = false;
									if (TestMaxSecAmpThreshold == 15.0)
										form2.Message = Strings.SecondaryCurrentExceedsMaximumThreshold15;
									else if (TestMaxSecAmpThreshold == 12.0)
										form2.Message = Strings.SecondaryCurrentExceedsMaximumThreshold12;
									else
										form2.Message = Strings.Secondarycurrentexceedsmaximumthreshold20;

									form2.Options = new PromptForm.PromptOption[]
									{
										new PromptForm.PromptOption(Keys.F6, Strings.Continue, null, 
											PromptForm.PromptResult.Continue, false)
									};
									
									form2.ShowDialog();
								}
							}
							else
							{
								bool testBasisError;
								DataAcquisition.DoCtTest(index, tcmIndex, asmIndex, burdenIndex,
									numOfCtProbeWraps, numOfBenchTopCtProbeWraps,
									testSetup.UsingWFG, out testBasisError);

								// After an out-of-tolerance reading the result is kept, but the
								// dialog blocks the UI thread for about 30 seconds, updating once
								// a second.
								if (testBasisError)
								{       // Ignore, but wait 30 seconds.
									using (DelayForm DelayInterval = new DelayForm(30, Strings.SecondaryAmperageExceedsSystemTolerancesWaiting30))
									{
										DelayInterval.Show();
										while (DelayInterval.DelayActive)
										{
											DelayInterval.TriggerTimerUpdate();
											System.Threading.Thread.Sleep(1000);
										}
										DelayInterval.Hide();
									}
								}
							}

							// update readings and graph
							statistics.CreatePhase(index, ctInfo.BurdenClass, burdenIndex, ctInfo);
							Bitmap bitmap = bitmapControl.Bitmap;
							// The panel letter comes from the index, so 0, 1 and 2 give a, b and
							// c.
							Graph.DrawCtBurdenGraph(ref bitmap, statistics, 
								true, true, "abc"[index].ToString());

							// update control appearance
							bitmapControl.Tested = true;
							m_lastTestedPanelIndex = index;

							SetDisplayStatus(index, DisplayStatus.Completed);
							bitmapControl.Refresh();

							SystemSounds.PlayTestStepComplete();

							//If not last test, then update state.
							if (index < maxTestedPanel && !AutoAdvance)
							{
								WaitState = State.TestPending;
								return;
							}
						}
							
					} // for
							
					WaitState = State.TestComplete;
						
					// Setting this flag allows Form_Closing to save the results when the form
					// closes with OK.
					DataAcquisition.TestDataAvailable = true;
				}
			}
 			
			catch (Exception v)
			{
				PromptFormEx.ExecuteExceptionPrompt(v);
				// Any failure, including a bad burden index, ends in TestComplete so the
				// after-test keys come back.
				WaitState = State.TestComplete;
			}
		}

		private void skData_Press(object sender, EventArgs e)
		{
			using (frmCtPtBurdenPhaseRatioData form = new frmCtPtBurdenPhaseRatioData(true, Program.Current.Site))
			{
				form.ShowDialog();
			}
		}

		private void skRetest_Press(object sender, EventArgs e)
		{
			// While navigation is allowed the selected panel is retested; otherwise the last
			// tested panel is.
			int index = m_lastTestedPanelIndex;
			if (AllowNavigation)
				index = SelectedPanelIndex;
			if (index > -1)
			{
				m_graphArray[index].Tested = false;
				ClearTestData(index);
				// Going back to TestPending lets auto-advance run the test again for every panel
				// still needing one.
				WaitState = State.TestPending;
			}
		}

		private void skRetestAll_Press(object sender, EventArgs e)
		{
			foreach (TestResultBitmapControl bitmapControl in m_graphArray)
			{
				bitmapControl.Tested = false;
			}
			// Clearing with -1 wipes every stored test of this mode before all phases run again.
			ClearTestData(-1);
			WaitState = State.TestPending;
		}
		
		private void skStartTest_Press(object sender, EventArgs e)	
		{
			//This is the same as OnCtrlN
			DoNextTest(sender, e);
		}

		private void skDemag_Press(object sender, EventArgs e)
		{
			using (CaptureCtDemagnetization fm = new CaptureCtDemagnetization(SelectedPanelIndex))
				fm.ShowDialog();
			// After demagnetizing, the phase is retested through the same path as the Retest key.
			skRetest_Press(sender, e);
		}

		private void skDone_Press(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal form, and Form_Closing then writes the
			// results.
			DialogResult = DialogResult.OK;
		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.N)
			{
				e.Handled = true;
				// The Ctrl+N from auto-advance and the Start Test key both end up here.
				DoNextTest(sender, new EventArgs());
			}
			else
			{
				HandleKeyDown(sender, e);
			}
		}

		// Form1 events
		private void Form_Closing(object sender, CancelEventArgs e)
		{	
			// The field is assigned directly, skipping the setter's UI work; clearing the thread
			// field ends the polling loop.
			m_waitState = State.Idle;
			m_autoAdvanceThread = null;
			switch (DialogResult)
			{
				case DialogResult.OK:
					// Results are written only if at least one full pass reached TestComplete
					// since the form was created or last closed.
					if (DataAcquisition.TestDataAvailable)
					{
						try
						{
							SiteTestSetupInfo site = Program.EditedSiteTestSetup;
							if (m_showCtMode)
							{
								TestData.WriteCtTest(site, Program.TestData.CtTests);
							}
							else
							{
								TestData.WritePtTest(site, Program.TestData.PtTests);
							}
						}
						catch (Exception v)
						{
							PromptFormEx.ExecuteExceptionPrompt(v);
						}
					}
					break;
				case DialogResult.None:
					// A close that did not come through a key is reported as Cancel, so nothing is
					// saved.
					DialogResult = DialogResult.Cancel;
					break;
			}
		}

		private void Form_Closed(object sender, EventArgs e)
		{
			// The flag is cleared so the next form does not save results from this one.
			DataAcquisition.TestDataAvailable = false;
		}

		private bool AutoAdvance
		{
			// This returns true unconditionally, so panels advance without waiting for F6.
			get {  return true; }
		}

		protected override void Dispose(bool disposing)
		{
			// The m_disposed flag makes repeated Dispose calls do nothing, and base.Dispose runs
			// in finally even if releasing the components throws.
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}

						m_graphArray = null;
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CaptureCtPtBurdenOnly
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.KeyPreview = true;
			this.Name = "CaptureCtPtBurdenOnly";
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Soft-key group ids, used by EnableGroup to swap key sets between the pending and
		/// completed states.
		/// </summary>
		private const int SK_BEFORE_TEST_GROUP = 0;
		private const int SK_AFTER_TEST_GROUP = 1;
		/// <summary>
		/// Key ids within the soft-key panel; F6 carries SK_NEXT before a test and SK_CONTINUE
		/// after it.
		/// </summary>
		private const int SK_RETEST = 0;
		private const int SK_RETEST_ALL = 1;
		private const int SK_DATA = 2;
		private const int SK_NEXT = 3;
		private const int SK_DEMAG = 4;
		private const int SK_CONTINUE = 6;

		private bool m_disposed;
		/// <summary>
		/// Index of the most recently drawn panel, or -1 after ClearTestData wipes all tests.
		/// </summary>
		private int m_lastTestedPanelIndex;
		private TestResultBitmapControl[] m_graphArray;
		private readonly bool m_showCtMode;
		private State m_waitState;
		private Thread m_autoAdvanceThread;
		private IContainer components;
	}
}
