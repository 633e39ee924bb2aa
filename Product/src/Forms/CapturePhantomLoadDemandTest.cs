/*
 * Runs a phantom-load demand test, or shows one already finished. In live mode, loading the form
 * starts data monitoring: an Updater waits on a named data-ready event and calls
 * TriggerUpdateDisplay. That call moves to the UI thread and refreshes the time left and the
 * actual demand. Once acquisition stops being busy, the meter demand entry and the registration
 * become visible. Calculate fills in the registration, and Done closes with OK so that closing
 * writes the results. A background thread checks the socket every second and sets m_abort, which
 * makes the next display trigger close the form with No.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Ui;
using Product.Resources;
using Product.LowLevel;

namespace Product.Forms
{
	public class CapturePhantomLoadDemandTest : FullScreenForm
	{
		private Label lblRegistrationLabel;
		private Label lblMeterDemandLabel;
		private Label lblTimeRemaining;
		private Label lblActualDemandLabel;
		private Label lblTime;
		private Label lblRegistration;
		private Label lblActualDemand;
		private Label lblActualMode;
		private Label lblMeterMode;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set once the first Dispose call has run, so later calls do nothing here or in the base.
		/// </summary>
		private bool m_disposed;

		protected override void Dispose( bool disposing )
		{
			if ( !m_disposed )
			{
				try
				{
					if ( disposing )
					{
						if ( components != null )
						{
							components.Dispose();
						}
						if ( m_updater != null )
						{
							m_updater.Dispose();
							m_updater = null;
						}
						if ( m_dataEvent != null )
						{
							m_dataEvent.Dispose();
							m_dataEvent = null;
						}
						if ( m_session != null)
						{
							m_session.Dispose();
							m_session = null;
						}
						m_lock = null;
						m_latestInterval = null;

						lblRegistrationLabel = null;
						lblMeterDemandLabel = null;
						lblTimeRemaining = null;
						lblActualDemandLabel = null;
						lblActualDemand = null;
						lblActualMode = null;
						lblMeterMode = null;
						lblRegistrationLabel = null;
						lblTime = null;
						lblTimeRemaining = null;
						txtMeterDemand = null;
						lblRegistration = null;
						th = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}

		/// <summary>
		/// Guards m_updatingDisplay so that BeginUpdateDisplay's test-and-set is atomic.
		/// </summary>
		private Object m_lock = new Object();
		/// <summary>
		/// Written by the watcher thread and read on the UI thread in TriggerUpdateDisplay.
		/// </summary>
		private bool m_abort;
		private bool m_updatingDisplay;
		private Updater m_updater;
		/// <summary>
		/// Its handle drives the Updater, and it is reset after each completed display update.
		/// </summary>
		private NamedEvent m_dataEvent = NamedEvent.CreateDataReadyEvent();
		private DataAcquisitionSession m_session;
		/// <summary>
		/// Most recent interval from UpdateDisplay, saved as the only interval on an OK close; it
		/// stays null if no update ran.
		/// </summary>
		private MeterTestInterval m_latestInterval;
		/// <summary>
		/// True for the results-only constructor; Form_Load and Form_Closing do nothing in that
		/// mode.
		/// </summary>
		private bool isReadOnly = true;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblRegistrationLabel = new System.Windows.Forms.Label();
			this.lblMeterDemandLabel = new System.Windows.Forms.Label();
			this.lblTimeRemaining = new System.Windows.Forms.Label();
			this.lblActualDemandLabel = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblRegistration = new System.Windows.Forms.Label();
			this.lblActualDemand = new System.Windows.Forms.Label();
			this.lblActualMode = new System.Windows.Forms.Label();
			this.lblMeterMode = new System.Windows.Forms.Label();
			this.txtMeterDemand = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblRegistrationLabel
			// 
			this.lblRegistrationLabel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblRegistrationLabel.Location = new System.Drawing.Point(0, 227);
			this.lblRegistrationLabel.Name = "lblRegistrationLabel";
			this.lblRegistrationLabel.Size = new System.Drawing.Size(271, 32);
			this.lblRegistrationLabel.Text = "% Registration:";
			this.lblRegistrationLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMeterDemandLabel
			// 
			this.lblMeterDemandLabel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblMeterDemandLabel.Location = new System.Drawing.Point(3, 175);
			this.lblMeterDemandLabel.Name = "lblMeterDemandLabel";
			this.lblMeterDemandLabel.Size = new System.Drawing.Size(268, 32);
			this.lblMeterDemandLabel.Text = "Meter Demand:";
			this.lblMeterDemandLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTimeRemaining
			// 
			this.lblTimeRemaining.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblTimeRemaining.Location = new System.Drawing.Point(0, 69);
			this.lblTimeRemaining.Name = "lblTimeRemaining";
			this.lblTimeRemaining.Size = new System.Drawing.Size(271, 32);
			this.lblTimeRemaining.Text = "Time Remaining:";
			this.lblTimeRemaining.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblActualDemandLabel
			// 
			this.lblActualDemandLabel.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblActualDemandLabel.Location = new System.Drawing.Point(3, 124);
			this.lblActualDemandLabel.Name = "lblActualDemandLabel";
			this.lblActualDemandLabel.Size = new System.Drawing.Size(268, 32);
			this.lblActualDemandLabel.Text = "Actual Demand:";
			this.lblActualDemandLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTime
			// 
			this.lblTime.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblTime.Location = new System.Drawing.Point(277, 69);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(146, 32);
			this.lblTime.Text = "00:00";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblRegistration
			// 
			this.lblRegistration.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblRegistration.Location = new System.Drawing.Point(277, 227);
			this.lblRegistration.Name = "lblRegistration";
			this.lblRegistration.Size = new System.Drawing.Size(146, 32);
			this.lblRegistration.Text = "98.6";
			this.lblRegistration.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblActualDemand
			// 
			this.lblActualDemand.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblActualDemand.Location = new System.Drawing.Point(277, 124);
			this.lblActualDemand.Name = "lblActualDemand";
			this.lblActualDemand.Size = new System.Drawing.Size(146, 32);
			this.lblActualDemand.Text = "0.0000";
			this.lblActualDemand.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblActualMode
			// 
			this.lblActualMode.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblActualMode.Location = new System.Drawing.Point(432, 124);
			this.lblActualMode.Name = "lblActualMode";
			this.lblActualMode.Size = new System.Drawing.Size(146, 32);
			this.lblActualMode.Text = "KW";
			// 
			// lblMeterMode
			// 
			this.lblMeterMode.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblMeterMode.Location = new System.Drawing.Point(432, 175);
			this.lblMeterMode.Name = "lblMeterMode";
			this.lblMeterMode.Size = new System.Drawing.Size(146, 32);
			this.lblMeterMode.Text = "KW";
			// 
			// txtMeterDemand
			// 
			this.txtMeterDemand.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.txtMeterDemand.Location = new System.Drawing.Point(277, 175);
			this.txtMeterDemand.Name = "txtMeterDemand";
			this.txtMeterDemand.Size = new System.Drawing.Size(146, 35);
			this.txtMeterDemand.TabIndex = 0;
			// 
			// CapturePhantomLoadDemandTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.txtMeterDemand);
			this.Controls.Add(this.lblMeterMode);
			this.Controls.Add(this.lblActualMode);
			this.Controls.Add(this.lblActualDemand);
			this.Controls.Add(this.lblRegistration);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.lblActualDemandLabel);
			this.Controls.Add(this.lblTimeRemaining);
			this.Controls.Add(this.lblMeterDemandLabel);
			this.Controls.Add(this.lblRegistrationLabel);
			this.KeyPreview = true;
			this.Name = "CapturePhantomLoadDemandTest";
			this.Text = "CaptureCustomerLoad";
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Parses the label text. An empty label, as Form_Load leaves it, reads as 0. Text that
		/// won't parse throws, which skCalculate_Press turns into 0.00000.
		/// </summary>
		private double ActualDemand
		{
			get
			{
				if ( lblActualDemand.Text.Length > 0 )
					return Convert.ToSingle( lblActualDemand.Text );
				return 0;
			}
			set
			{
				lblActualDemand.Text = ((double)value).ToString("N5");
			}
		}

		/// <summary>
		/// Empty or unparsable entries read as 0, so a blank meter demand leads skCalculate_Press
		/// to show 0.00000.
		/// </summary>
		private double MeterDemand
		{
			get
			{
				if ( txtMeterDemand.Text.Length > 0 )
				{
					try
					{
						return Convert.ToSingle( txtMeterDemand.Text );
					}
					catch
					{
						return 0;
					}
				}
				else
					return 0;
			}
			set
			{
				txtMeterDemand.Text = ((double)value).ToString("N4");
			}
		}

		/// <summary>
		/// True tells the DLL to monitor, begins the test and creates the Updater that fires
		/// TriggerUpdateDisplay. False stops and disposes that Updater and ends the test only when
		/// one exists, so a repeated false call only repeats the DLL call.
		/// </summary>
		private bool MonitorDataReady
		{
			set
			{
				TestData testData = Program.TestData;
				DataDll.TORDENIA_MonitorDataReady( value );
				if ( value )
				{
					testData.BeginTest( );
					m_updater = new Updater( new EventHandler( TriggerUpdateDisplay), m_dataEvent.Handle );
					m_updater.Enabled = true;
				}
				else
				{
					if ( m_updater != null )
					{
						m_updater.Enabled = false;
						m_updater.Dispose();
						m_updater = null;
						testData.EndTest( );
					}
				}
			}
		}

		/// <summary>
		/// Results-only view: shows the given demands, hides the timer and computes the
		/// registration at once by calling skCalculate_Press. It creates no soft keys and starts no
		/// watcher thread.
		/// </summary>
		public CapturePhantomLoadDemandTest( int demandInterval, double actualDemand, double meterDemand, float testAmps, string mode ) : base( Strings.DemandTest, DataDll.TORDENIA_IsSmallScreen() )
		{
			isReadOnly = true;
			Init();
			this.ActualDemand = actualDemand;
			this.MeterDemand = meterDemand;
			lblActualMode.Text = mode;
			lblMeterMode.Text = mode;
			m_testAmps = testAmps;
			this.txtMeterDemand.Enabled = false;
			this.lblTime.Visible = false;
			this.lblTimeRemaining.Visible = false;
			Notify( "Test Results", NamedColors.RED_LED );
			skCalculate_Press(null, null);
		}
		/// <summary>
		/// Live test: Reset sits in the before-test group, while Calculate and Done sit in the
		/// after-test group that UpdateDisplay enables at completion. Done maps to F4 on a small
		/// screen and F6 otherwise. The result controls stay hidden until then.
		/// </summary>
		public CapturePhantomLoadDemandTest( float testAmps, int demandInterval ) : base( Strings.DemandTest, DataDll.TORDENIA_IsSmallScreen() )
		{
			isReadOnly = false;
			Init();
			m_testAmps = testAmps;
			m_demandInterval = demandInterval;

			SoftKeyPanel softKeys = this.SoftKeys;
			softKeys.CreateKey( SK_BEFORE_TEST_GROUP, SK_RESET, Strings.Reset, Keys.F1, new EventHandler(this.skReset_Press));
			softKeys.CreateKey( SK_AFTER_TEST_GROUP, SK_CALCULATE, Strings.Calculate, Keys.F2, new EventHandler(this.skCalculate_Press));
			softKeys.CreateKey( SK_AFTER_TEST_GROUP, SK_SAVE, Strings.Done, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, new EventHandler(this.skSave_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
			SoftKeys.EnableGroup( SK_BEFORE_TEST_GROUP );

			lblMeterDemandLabel.Visible = false;
			txtMeterDemand.Visible = false;
			lblMeterMode.Visible = false;
			lblRegistrationLabel.Visible = false;
			lblRegistration.Visible = false;
			
			lblRegistration.Text = "0";
			SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;
			switch ( siteTestSetup.EnergyTestMode )
			{
				case TestConst.EnergyTestMode.VAh:
					lblActualMode.Text = Strings.KVA;
					lblActualMode.Text = Strings.KVA;
					break;
				case TestConst.EnergyTestMode.VARh:
					lblActualMode.Text = Strings.KVAR;
					lblActualMode.Text = Strings.KVAR;
					break;
				case TestConst.EnergyTestMode.Wh:
				default:
					lblActualMode.Text = Strings.KW;
					lblActualMode.Text = Strings.KW;
					break;

			}
			th  = new Thread(new ThreadStart(this.timerTick));
			th.IsBackground = true;
			th.Start();
		}
		/// <summary>
		/// The watcher loop runs while this is non-null; Form_Closing clears it.
		/// </summary>
		Thread th ;
		/// <summary>
		/// InitializeComponent must run first, because every later line here sets properties on the
		/// controls it creates.
		/// </summary>
		private void Init()
		{
			InitializeComponent();
			ShowNotifications( true );
			NumericOnlyTextBoxes = new TextBox[] { txtMeterDemand };
			lblMeterDemandLabel.Text = Strings.MeterDemand;
			lblRegistrationLabel.Text = "% " + Strings.Registration;
			lblTimeRemaining.Text = Strings.TimeRemaining;
			lblActualDemandLabel.Text = Strings.ActualDemand;
			AdjustForSmallScreen();
		}
		/// <summary>
		/// Polls once a second on a background thread. Errors from clearing ActiveConfig are
		/// ignored so the socket is still cleared and m_abort still set.
		/// </summary>
		void timerTick()
		{
			while(th != null)
			{
				// The watcher loop exits through this branch, or once the form clears th on
				// closing.
				if (Program.EditedSiteTestSetup.UsingMTA15Z && DataDll.TORDENIA_WFGZifSocketOpen() != 0)
				{
					try
					{
						Program.WfgSession.ActiveConfig = null;
					}
					catch (ApplicationException)
					{
					}
					ZifSocket.ClearZifSocket();
					m_abort = true;
					return;
				}
				Thread.Sleep(1000);
			}
		}
		/// <summary>
		/// On a small screen, left positions and widths scale by 480/640 and heights by 272/480,
		/// and the rows are restacked 10 pixels apart. Example: lblTime Left 277 becomes
		/// 277*480/640 = 207 after integer division, and height 32 becomes 18. The first row sits
		/// at Top 30, so the next starts at 30+18+10 = 58.
		/// </summary>
		private void AdjustForSmallScreen()
		{
			if (DataDll.TORDENIA_IsSmallScreen())
			{
				this.Width = 480;
				this.Height = 272;

				int top = 10;
				int tmpDisplayArea = 480;
				int tmpDialogArea = 640;

				lblTimeRemaining.Top = top * 3;
				lblTimeRemaining.Left = lblTimeRemaining.Left * this.Width / tmpDialogArea;
				lblTimeRemaining.Width = lblTimeRemaining.Width * this.Width / tmpDialogArea;
				lblTimeRemaining.Height = lblTimeRemaining.Height * this.Height / tmpDisplayArea;
				lblTimeRemaining.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold);

				lblTime.Top = top * 3;
				lblTime.Left = lblTime.Left * this.Width / tmpDialogArea;
				lblTime.Width = lblTime.Width * this.Width / tmpDialogArea;
				lblTime.Height = lblTime.Height * this.Height / tmpDisplayArea;
				lblTime.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold);

				lblActualDemandLabel.Top = lblTimeRemaining.Bottom + top;
				lblActualDemandLabel.Left = lblActualDemandLabel.Left * this.Width / tmpDialogArea;
				lblActualDemandLabel.Width = lblActualDemandLabel.Width * this.Width / tmpDialogArea;
				lblActualDemandLabel.Height = lblActualDemandLabel.Height * this.Height / tmpDisplayArea;
				lblActualDemandLabel.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold);

				lblActualDemand.Top = lblTimeRemaining.Bottom + top;
				lblActualDemand.Left = lblActualDemand.Left * this.Width / tmpDialogArea;
				lblActualDemand.Width = lblActualDemand.Width * this.Width / tmpDialogArea;
				lblActualDemand.Height = lblActualDemand.Height * this.Height / tmpDisplayArea;
				lblActualDemand.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);

				lblActualMode.Top = lblTimeRemaining.Bottom + top;
				lblActualMode.Left = lblActualMode.Left * this.Width / tmpDialogArea;
				lblActualMode.Width = lblActualMode.Width * this.Width / tmpDialogArea;
				lblActualMode.Height = lblActualMode.Height * this.Height / tmpDisplayArea;
				lblActualMode.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);

				lblMeterDemandLabel.Top = lblActualDemandLabel.Bottom + top;
				lblMeterDemandLabel.Left = lblMeterDemandLabel.Left * this.Width / tmpDialogArea;
				lblMeterDemandLabel.Width = lblMeterDemandLabel.Width * this.Width / tmpDialogArea;
				lblMeterDemandLabel.Height = lblMeterDemandLabel.Height * this.Height / tmpDisplayArea;
				lblMeterDemandLabel.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold);

				txtMeterDemand.Top = lblActualDemandLabel.Bottom + top;
				txtMeterDemand.Left = txtMeterDemand.Left * this.Width / tmpDialogArea;
				txtMeterDemand.Width = txtMeterDemand.Width * this.Width / tmpDialogArea;
				txtMeterDemand.Height = txtMeterDemand.Height * this.Height / tmpDisplayArea;
				txtMeterDemand.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);

				lblMeterMode.Top = lblActualDemandLabel.Bottom + top;
				lblMeterMode.Left = lblMeterMode.Left * this.Width / tmpDialogArea;
				lblMeterMode.Width = lblMeterMode.Width * this.Width / tmpDialogArea;
				lblMeterMode.Height = lblMeterMode.Height * this.Height / tmpDisplayArea;
				lblMeterMode.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);

				lblRegistrationLabel.Top = lblMeterDemandLabel.Bottom + top;
				lblRegistrationLabel.Left = lblRegistrationLabel.Left * this.Width / tmpDialogArea;
				lblRegistrationLabel.Width = lblRegistrationLabel.Width * this.Width / tmpDialogArea;
				lblRegistrationLabel.Height = lblRegistrationLabel.Height * this.Height / tmpDisplayArea;
				lblRegistrationLabel.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold);
				
				lblRegistration.Top = lblMeterDemandLabel.Bottom + top;
				lblRegistration.Left = lblRegistration.Left * this.Width / tmpDialogArea;
				lblRegistration.Width = lblRegistration.Width * this.Width / tmpDialogArea;
				lblRegistration.Height = lblRegistration.Height * this.Height / tmpDisplayArea;
				lblRegistration.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Bold);
			}
		}

		#region Events
		/// <summary>
		/// Also called by skReset_Press, which sets m_resetting so the start prompt is skipped.
		/// Blanking lblActualDemand makes ActualDemand read 0 until the first update, and the
		/// result controls are hidden again for the new run.
		/// </summary>
		private void Form_Load ( object sender, EventArgs e )
		{
			if ( !isReadOnly )
			{
				if (!m_resetting)
					PromptForm.ExecuteMessagePrompt(Strings.StartTest, Strings.ResetDemandRegister, true, Strings.StartTest, DataDll.TORDENIA_IsSmallScreen());

				MonitorDataReady = true;
				DataDll.TORDENIA_WFGRestartCurrents();
				m_session = new DataAcquisitionSession(DataAcquisition.Mode.TestDemandPhantomLoad, null, false, false, false);

				Notify("Test in Progress", NamedColors.ORANGE);
				lblTime.Text = "";
				lblActualDemand.Text = "";
				
				lblMeterDemandLabel.Visible = false;
				txtMeterDemand.Visible = false;
				lblMeterMode.Visible = false;
				lblRegistrationLabel.Visible = false;
				lblRegistration.Visible = false;

				SoftKeys.EnableGroup( SK_BEFORE_TEST_GROUP );
			}
		}

		/// <summary>
		/// Nulling th ends the watcher loop, and monitoring stops before the socket is cleared. An
		/// OK close with data available stores a fresh snapshot and the latest interval as the sole
		/// interval, then writes the results; any failure is shown in a prompt. A close with no
		/// DialogResult becomes Cancel.
		/// </summary>
		private void Form_Closing ( object sender, System.ComponentModel.CancelEventArgs e )
		{
			if ( isReadOnly )
				return;
			th  = null;
			MonitorDataReady = false;
			if (Program.WfgSession != null)
			{
				Program.WfgSession.ActiveConfig = null;
			}
			ZifSocket.ClearZifSocket();
			switch ( DialogResult )
			{
				case DialogResult.OK:
					if ( DataAcquisition.TestDataAvailable && m_latestInterval != null )
					{
						try
						{
							TestData testData = Program.TestData;
							testData.BasicTestData = BasicTestData.CreateWithSnapshot( GraphConst.DataMode.PMDM_TEST_PERIOD, false );
							List<MeterTestInterval> meterTestIntervals = testData.MeterTestIntervals;
							meterTestIntervals.Clear();
							meterTestIntervals.Add( m_latestInterval );
							TestData.WritePhantomLoadDemandTest(Convert.ToSingle(ActualDemand), Convert.ToSingle(MeterDemand), m_demandInterval, lblActualMode.Text, this.m_testAmps);
						}
						catch (Exception exception)
						{
							PromptFormEx.ExecuteExceptionPrompt(exception);
						}
					}
					break;
				case DialogResult.None:
					DialogResult = DialogResult.Cancel;
					break;
			}
		}

		/// <summary>
		/// Runs in both modes, so stale data is never reported as available after this form.
		/// </summary>
		private void Form_Closed ( object sender, EventArgs e )
		{
			DataAcquisition.TestDataAvailable = false;
		}

		/// <summary>
		/// Monitoring stops and the old session is disposed before Form_Load creates a new one.
		/// m_resetting stays true until after the restart, so UpdateDisplay skips completion
		/// handling during the reset.
		/// </summary>
		private void skReset_Press( object sender, EventArgs e )
		{
			this.m_resetting = true;
			MonitorDataReady = false;
			this.m_session.Dispose();
			this.m_session = null;
			this.Form_Load(null, null);
			DataAcquisition.Restart();
			this.m_resetting = false;
		}

		/// <summary>
		/// Registration is 100 * actual / meter. For example, actual 1.2 and meter 1.25 give
		/// 96.00000. A zero meter demand shows 0.00000 rather than dividing.
		/// </summary>
		private void skCalculate_Press( object sender, EventArgs e )
		{
			double registration = 0;
			try
			{
				double d = this.MeterDemand;
				double d2 = this.ActualDemand;
				if ( d == 0 )
				{
					this.lblRegistration.Text = "0.00000";
					return;
				}
				registration = 100 * d2 / d;
				this.lblRegistration.Text = registration.ToString("N5");
			}
			catch
			{
				this.lblRegistration.Text = "0.00000";
			}
		}

		/// <summary>
		/// Setting DialogResult closes the form, and Form_Closing then saves the results.
		/// </summary>
		private void skSave_Press( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		/// <summary>
		/// Time left is shown as minutes:seconds, padded to two digits, so 125 s shows "2:05".
		/// Demand is the chosen interval quantity divided by elapsed hours and by 1000. For
		/// example, 500 over 1800 s is 500 / 0.5 / 1000 = 1.0. With zero elapsed seconds the float
		/// division gives infinity or NaN rather than throwing.
		/// </summary>
		private void UpdateDisplay()
		{
			TestData testData = Program.TestData;
			SiteTestSetupInfo siteTestSetup = Program.EditedSiteTestSetup;
			MeterTestInterval intvl = MeterTestInterval.AcquireTestOverall( testData, true, null );
			m_latestInterval = intvl;
			if ( intvl.m_timeRemaining < 0 )
				intvl.m_timeRemaining =0;
			int minutes = (int) intvl.TimeRemaining / 60;
			int seconds = (int) intvl.TimeRemaining % 60;
			if ( seconds > 9 )
				lblTime.Text = Convert.ToString( minutes ) + ":" + Convert.ToString( seconds );
			else
				lblTime.Text = Convert.ToString( minutes ) + ":0" + Convert.ToString( seconds );

			float elapsedTimeHours = ( ((float) intvl.TimeSeconds) / 3600 );
			float temp = 0;
			switch ( siteTestSetup.EnergyTestMode )
			{
				case TestConst.EnergyTestMode.VAh:
					temp = (float) intvl.Va;
					break;
				case TestConst.EnergyTestMode.VARh:
					temp = (float) intvl.Var;
					break;
				case TestConst.EnergyTestMode.Wh:
				default:
					temp = (float) intvl.W;
					break;
			}

			ActualDemand = ( temp / elapsedTimeHours /1000 );

			// Completion steps run once acquisition is idle: monitoring stops, the data is
			// flagged, trend data is captured and the entry controls are shown. They are skipped
			// while a reset is in progress.
			if ( !DataAcquisition.Busy )
			{
				if (m_resetting)
				{
					return;
				}
				Notify( Strings.TestComplete, Color.Black );
				SystemSounds.PlayTestComplete();
				MonitorDataReady = false;
				DataAcquisition.TestDataAvailable = true;
				testData.MeterTrendData = MeterTrendData.CreateWithSnapshot( );
				SoftKeys.EnableGroup( SK_AFTER_TEST_GROUP );
				lblMeterDemandLabel.Visible = true;
				txtMeterDemand.Visible = true;
				txtMeterDemand.Focus();
				lblMeterMode.Visible = true;
				lblRegistrationLabel.Visible = true;
				lblRegistration.Visible = true;
				DataDll.TORDENIA_WFGClearZifCurrents();
			}
		}

		#region Thread Control
		/// <summary>
		/// Updater calls arrive off the UI thread and are re-sent through Invoke. The event is
		/// reset only after an update actually ran, so a skipped call leaves it signalled. Any
		/// exception, such as one from a form already being disposed, is swallowed.
		/// </summary>
		private void TriggerUpdateDisplay( object sender, EventArgs e )
		{
			try
			{
				if ( InvokeRequired )
					this.Invoke( new EventHandler( this.TriggerUpdateDisplay ), new Object[] { sender, e } );
				else
				{
					if ( m_abort )
					{
						this.DialogResult = DialogResult.No;
						return;
					}
					if ( BeginUpdateDisplay() )
					{
						try
						{
							UpdateDisplay();
						}
						finally
						{
							EndUpdateDisplay();
						}
						m_dataEvent.Reset();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true only to the caller that flipped the flag, so updates never overlap.
		/// </summary>
		private bool BeginUpdateDisplay()
		{
			bool begin;
			lock ( m_lock )
			{
				begin = !m_updatingDisplay;
				if ( begin )
					m_updatingDisplay = true;
			}
			return begin;
		}

		private void EndUpdateDisplay()
		{
			lock ( m_lock )
			{
				m_updatingDisplay = false;
			}
		}
		#endregion
		private TextBox txtMeterDemand;
		private bool m_resetting;
		private float m_testAmps;
		/// <summary>
		/// Group IDs passed to CreateKey and EnableGroup choose which set of soft keys is active
		/// before and after the test.
		/// </summary>
		private const int SK_BEFORE_TEST_GROUP = 0;
		private const int SK_RESET = 0;
		private const int SK_AFTER_TEST_GROUP = 1;
		private const int SK_CALCULATE = 1;
		private const int SK_SAVE = 6;
		/// <summary>
		/// Set only by the live constructor and passed to WritePhantomLoadDemandTest on an OK
		/// close.
		/// </summary>
		private int m_demandInterval;
	}
}
