using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Product.Forms
{
	using TestMode = TestAutomation.TestMode;
	using Resources;
	using CustomControls;

	/// <summary>
	/// Shows the wiring diagram and which probes are connected for a test step.
	/// </summary>
	public class ProbeConnectionForm : Ui.FullScreenForm
	{
		/// <summary>
		/// Both keys sit in row SK_ROW_ONE. SK_RESCAN is only created when probes are not ignored.
		/// </summary>
		private const int SK_ROW_ONE = 0;
		private const int SK_RESCAN = 0;
		private const int SK_CONTINUE = 1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private CustomControls.GraphViewport graphViewport;
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.Label lblServiceType;
		private bool m_disposed = false;
		private bool m_canContinue;
		private string m_diagramPath;
		private TestMode m_testMode;
		private bool m_ignoreProbes;
		private bool m_missingProbe;
		private string m_initialInstruction;

		#region Dispose(...)wrapper
		protected override void Dispose(bool disposing)
		{
			if (!m_disposed) {
				try {
					if (disposing) {
						// dispose managed objects
						if (components != null) {
							components.Dispose();
						}

						graphViewport = null;
						lblInstruction = null;
						lblServiceType = null;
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
			this.graphViewport = new CustomControls.GraphViewport();
			this.lblInstruction = new System.Windows.Forms.Label();
			this.lblServiceType = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// graphViewport
			// 
			this.graphViewport.Location = new System.Drawing.Point(0, 20);
			this.graphViewport.Name = "graphViewport";
			this.graphViewport.Size = new System.Drawing.Size(640, 440);
			// 
			// lblInstruction
			// 
			this.lblInstruction.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblInstruction.Location = new System.Drawing.Point(0, 430);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(640, 24);
			this.lblInstruction.Text = "Connect probes for Customer Load Test, then press NEXT";
			this.lblInstruction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblServiceType
			// 
			this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblServiceType.Location = new System.Drawing.Point(0, 20);
			this.lblServiceType.Name = "lblServiceType";
			this.lblServiceType.Size = new System.Drawing.Size(640, 24);
			this.lblServiceType.Text = "Service Type";
			this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ProbeConnectionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(736, 574);
			this.Controls.Add(this.lblInstruction);
			this.Controls.Add(this.lblServiceType);
			this.Controls.Add(this.graphViewport);
			this.Name = "ProbeConnectionForm";
			this.Text = "ProbeConnectionForm";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The instruction shows in black only while it matches the text built in the constructor;
		/// any other message, such as a missing-probe warning, shows in red.
		/// </summary>
		private string Instruction {
			set {
				lblInstruction.Text = value;
				if (value == m_initialInstruction)
				{
					lblInstruction.ForeColor = Color.Black;
				}
				else
				{
					lblInstruction.ForeColor = Color.Red;
				}
			}
		}

		/// <summary>
		/// Keeps the NEXT softkey's enabled state in step with the flag; always set through this
		/// property.
		/// </summary>
		private bool CanContinue {
			get { return m_canContinue; }
			set {
				m_canContinue = value;
				SoftKeys.EnableKey(SK_CONTINUE, m_canContinue);
			}
		}

		/// <summary>
		/// Constructor for probe connection display.
		/// </summary>
		/// <param name="testName">The name of the test the probes are connected for.</param>
		/// <param name="diagramPath">The path of the wiring diagram to show.</param>
		/// <param name="testmode"></param>
		public ProbeConnectionForm(string testName, string diagramPath, TestMode testmode, bool ignoreProbes) : base(testName, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			lblInstruction.Text = Strings.ConnectprobesforCustomerLoadTestthenpressNEXT;
			lblServiceType.Text = Strings.ServiceType;

			m_ignoreProbes = ignoreProbes;
			// This text must be built before Instruction is first assigned, because the setter
			// compares against it to pick the colour.
			m_initialInstruction = string.Format("{0} {1} {2} {3}", Strings.Connect,
				ignoreProbes ? Strings.DirectInputs : Strings.Probes, Strings.For, testName);

			lblServiceType.Text = Program.Current.ServiceType.Description;

			Instruction = m_initialInstruction;

			m_diagramPath = diagramPath;
			m_testMode = testmode;

			Ui.SoftKeyPanel sk = base.SoftKeys;

			if (!ignoreProbes) {
				sk.CreateKey(SK_ROW_ONE, SK_RESCAN, Strings.RescanProbes, Keys.F1,
					new EventHandler(skRescan_Press)
					);
			}
			sk.CreateKey(SK_ROW_ONE, SK_CONTINUE, Strings.Next, Keys.F6,
				new EventHandler(skContinue_Press), Ui.NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
		}

		/// <summary>
		/// Clears the continue permission before rescanning. The repaint that follows re-evaluates
		/// the probes and may enable NEXT again.
		/// </summary>
		private void PerformProbeReconciliation()
		{
			CanContinue = false;
			Program.Current.ServiceType.DetectProbes(m_testMode == TestMode.CT_TEST);
			graphViewport.Invalidate();
		}

		#region Keypad Handlers
		protected void skRescan_Press(object sender, EventArgs e)
		{
			PerformProbeReconciliation();
			Instruction = m_initialInstruction;
		}

		protected void skContinue_Press(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
		#endregion // Keypad Handlers

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			try {
				graphViewport.GraphType = GraphConst.GraphType.PMGT_CONNECTIONS;
				// Any failure while configuring the viewport closes the form; reconciliation below
				// still runs afterwards.
				graphViewport.WiringDiagram = m_diagramPath;
				graphViewport.State = GraphViewport.ActivityState.Live;
				graphViewport.PostPaint += new EventHandler<PaintEventArgs>(graphViewport_PostPaint);
			} catch {
				Close();
			}

			//Require Probe Reconciliation be traversed and all mandatory probes attached before proceeding
			if (Program.Current.ServiceType.NeedProbeReconciliation) {
				PerformProbeReconciliation();
			}
		}

		/// <summary>
		/// Draws one dot per input after each viewport paint and decides from them whether the step
		/// may continue. Because this runs on every repaint, m_missingProbe is reset each time.
		/// </summary>
		protected void graphViewport_PostPaint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			using (Janitor j = new Janitor()) {
				Brush brushWhite = j.Add(new SolidBrush(Color.White));
				// Clears the legend column so dots from the previous paint do not remain.
				g.FillRectangle(brushWhite, new Rectangle(60, 70, 100, 400));

				Brush b = j.Add(new SolidBrush(Color.Black));

				int measuringStickX = 68;
				int y0 = 75;
				int dy = 21;
				int y;
				int diameter = 5;

				Font f = j.Add(new Font("Tahoma", 9, FontStyle.Regular));
				int textOffsetY = Ui.Drawing.MeasureString("Mj", f).Height / 2;

				AdbTable adbInfo = Program.Current.ServiceType.AdbTable;
				m_missingProbe = false;

				int measurementIndex = 0;
				// The loops visit 15 positions (2 locations × 2 measurements × 4 phases, minus
				// PVn). Each position advances measurementIndex, so a row's place stays fixed
				// whether or not its label exists. For example, row 5 is drawn at y = 75 + 5×21 =
				// 180.
				foreach (char xphase in "SP") {
					foreach (char xvoc in "VI") {
						foreach (char xvoltPhase in "abcn") { 
							if ((xphase == 'P') && (xvoc == 'V') && (xvoltPhase == 'n')) {
								//do not draw dot for P(Phase neutral)V(Voltage)
								continue;
							}

							Color dotColor = Color.Black;
							bool isHollow = true;

							InputLabel label = adbInfo.FindMatchingBaseMeasurement(xphase, xvoc, xvoltPhase);

							if (label != null) {
								//This probe is required by the service type.

								AdbEntry entry = Program.Current.ServiceType.GetAdbForMeasurement(label);
								// An entry with no channel (-1), or no entry at all, counts as not
								// attached.
								int baseSignalChan = (entry == null) ? -1 : entry.BaseChannel;
								if (baseSignalChan > -1) {
									//This probe is in the service type and it is attached.
									dotColor = Color.Green;

									InputLabel entryMeasurement = entry.FullLabel;
									// A hollow ring marks an attached probe whose ADB entry names
									// a different base phase than the one this step asks for.
									if (entryMeasurement[InputLabel.BASE_PHASE_CHAR_INDEX] != label[InputLabel.BASE_PHASE_CHAR_INDEX]) {
										// Ground loops are not uniquely identifed in the AdbEntry.  This
										// condition checks for a specific probe for this step, but the
										// service type provides a different ground loop.
										//
										// e.g. VA was required to make the test in the service type, but
										// the ADB defines the ground loop as VB.
										isHollow = false;
									}
								} else {
									//This probe is required by the service type, but it is not attached.
									switch (m_testMode) {
									case TestMode.CUSTOMER_LOAD:

										//THE ONLY REQUIRED PROBE FOR CUSTOMER LOAD
										if ((xphase == 'S') && (xvoc == 'I') && (xvoltPhase != 'n')) {
											dotColor = Color.Red;
										} else {
											dotColor = Color.Goldenrod;
										}
										break;

									case TestMode.PHANTOM_LOAD:

										//THE ONLY REQUIRED PROBE FOR PHANTOM LOAD
										if ((xphase == 'S') && (xvoc == 'I') && (xvoltPhase != 'n')) {
											dotColor = Color.Red;
										} else {
											dotColor = Color.Goldenrod;
										}
										break;

									case TestMode.CT_TEST:

										//THE ONLY REQUIRED PROBE FOR CT TEST
										if ((xphase == 'S') && (xvoc == 'I') && (xvoltPhase != 'n')) {
											dotColor = Color.Red;
										} else {
											dotColor = Color.Goldenrod;
										}

										// This second check adds primary phase currents, so in
										// CT_TEST both secondary and primary phase currents end up red.
										if ((xphase == 'P') && (xvoc == 'I') && (xvoltPhase != 'n')) {
											dotColor = Color.Red;
										} else if (dotColor != Color.Red) {
											dotColor = Color.Goldenrod;
										}

										break;

									case TestMode.PT_TEST:

										//THE ONLY REQUIRED PROBE FOR PT TEST
										if ((xphase == 'P') && (xvoc == 'V') && (xvoltPhase != 'n')) {
											dotColor = Color.Red;
										} else {
											dotColor = Color.Goldenrod;
										}
										break;

									default:
										Debug.Assert(false);
										break;
									}

									// Only red dots can block continuing; goldenrod marks optional
									// inputs.
									if (dotColor == Color.Red) {
										//This required probe is not attached to the RIC.
										if (m_ignoreProbes) {
											//This service type did not need probes.  A required probe to
											// make the tests is not attached to the process/inspect box,
											// but the test can be made using the meter as the signal
											// source for the process inputs.
											dotColor = Color.Goldenrod;
										} else {
											//This service type relies on probes.  Some of the required
											// inputs are not attached to the process/inspect box.  The
											// test cannot proceed until the probe is attached.
											m_missingProbe = true;
										}
									}
								}
							}

							int pos = measurementIndex;
							measurementIndex++;
							// pos starts at zero and only increases, so this branch is never
							// taken.
							if (pos < 0) {
								continue;
							}

							y = y0 + (pos * dy);

							// isHollow is true for the filled dot; a false value draws an outline
							// ring instead.
							if (isHollow) {
								using (Brush c = new SolidBrush(dotColor)) {
									g.FillEllipse(c, measuringStickX - diameter, y - diameter, diameter * 2, diameter * 2);
								}
							} else {
								using (Pen p = new Pen(dotColor, 2)) {
									g.DrawEllipse(p, measuringStickX - diameter, y - diameter, diameter * 2, diameter * 2);
								}
							}

							if (label != null) {
								//Build a label for this measurement.
								g.DrawString(label.Display, f, b, measuringStickX + diameter * 2 + 4, y - textOffsetY);
							}
						}
					}
				}

				// This is evaluated on every paint. If nothing is missing and no pause is
				// configured, the form closes with OK as soon as it is drawn.
				if (m_missingProbe) {
					Instruction = Strings.MissingProbePleaseCheckAndRescan;
				} else {
					CanContinue = true;
					if (Configuration.PauseAfterEachStep) {
						Instruction = Strings.RequiredProbesDetectedPressNextToContinue;
					} else {
						Instruction = Strings.RequiredProbesDetectedAdvancingToNextStep;
						this.DialogResult = DialogResult.OK;
					}
				}
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The viewport is hidden before the base close processing runs.
			graphViewport.State = GraphViewport.ActivityState.Hidden;
			base.OnClosing (e);
		}
	}
}
