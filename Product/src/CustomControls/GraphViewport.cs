using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using nint = System.IntPtr;

using Utility;
using Ui;
using Product.LowLevel;
using System;
using Product.Resources;

namespace Product.CustomControls
{
	///<summary>
	/// Control that displays up-to-the-second meter readings graphically.
	///</summary>
	public class GraphViewport : PictureBox, ISupportInitialize
	{
		#region Enums


		///<summary>
		/// Describes the activity state.
		///</summary>
		public enum ActivityState
		{
			///<summary>
			/// The viewport is hidden.
			///</summary>
			Hidden,

			///<summary>
			/// The graph has been frozen and is no longer being updated.
			///</summary>
			Frozen,

			///<summary>
			/// The graph is visible and is being updated periodically.
			///</summary>
			Live,
		}
		#endregion

		#region Constants

		/// <summary>
		/// Starting interval only; the GraphType setter replaces it with 0 or 1000 ms.
		/// </summary>
		private const int UPDATE_INTERVAL = 250;            // millseconds at which to update the display
		/// <summary>
		/// With the reset on reaching 10, a collection runs on every eleventh paint.
		/// </summary>
		private const int CLEANUP_COUNT = 10;               // number of times we repaint before doing a garbage collect
		private const int POWER_FACTOR_DELTA = 5;
		public const int SMALL_VECTOR_DIAGRAM_X = 5;
		public const int SMALL_VECTOR_REFERENCE_DIAGRAM_Y = 200;

		public const int HARMONIC_ARROW_UP = 38; // keyboard value
		public const int HARMONIC_ARROW_DOWN = 40;
		public const int HARMONIC_PAGE_DOWN = 34;
		public const int HARMONIC_PAGE_UP = 33;
		#endregion

		#region Constructor

		#region fields (and properties)

		private delegate void InvalidateDelegate();
		private IContainer components;

		private object m_postPaintEvent = new object();

		private bool m_disposed;

		private readonly nint m_viewportHandle;
		private readonly nint m_eventHandle;

		private Updater m_updater;

		private bool m_painting;

		private bool m_suppressPaint;

		public bool m_ratiosEnabled;
		public bool m_enablePtRatios;
		public bool m_enableCtRatios;

		// if these values are not ERROR_SUCCESS, show a fatal error to the user
		private int m_lastPaintError;
		private int m_lastSizeError;


		private int m_paintCount;
		public int m_powerFactorValue;

		public string DiagFileSpec;

		private int m_harmonicPhaseCurrentsIndex;
		private int m_LastHarmonicKeyPress;



		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null)
							components.Dispose();

						// The updater is disposed only on explicit Dispose. A finalizer call
						// leaves it alone because it may already be finalized.
						m_updater.Dispose();
						m_updater = null;

						m_postPaintEvent = null;
					}

					// The renderer is told the viewport closed on both the Dispose and finalizer
					// paths, but only once thanks to m_disposed.
					SendMsg(DataDll.TORDENIA_FormViewportClosed);

					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmGraphViewport
			// 
			this.ResumeLayout(false);

		}

		#region Constructor
		///<summary>
		/// Initializes a new instance of a Graph Viewport control.
		///</summary>
		public GraphViewport()
		{
			// Collects before starting the native instance so that startup garbage is freed early.
			GC.Collect(); // potentially eliminate start-up memory hit later on

			InitializeComponent();

			//  top level form
			BackColor = NamedColors.FORM_COLORS.BackColor;
			Visible = false;

			// Reading Handle creates the native window; the renderer instance is bound to it, so
			// this must come after InitializeComponent.
			m_viewportHandle = Handle;
			m_eventHandle = Renderer.StartInstance(m_viewportHandle);

			// update timer
			m_updater = new Updater(TriggerRefresh, UPDATE_INTERVAL);
		}
		#endregion
		#region Event Handlers

		#region PostPaint
#pragma warning disable 108

		///<summary>
		/// Occurs after the GraphViewport has painted.
		///</summary>
		public event EventHandler<PaintEventArgs> PostPaint
		{
			add { EventMgr.AddHandler(Events, m_postPaintEvent, value); }
			remove { EventMgr.RemoveHandler(Events, m_postPaintEvent, value); }
		}

#pragma warning restore 108
		#endregion
		#endregion
		#region EnableRatios

		public void EnableRatios(bool enableCtRatio, bool enablePtRatio)
		{
			SendMsg(510
				   , (nint)(enableCtRatio ? 1 : 0)
				   , (nint)(enablePtRatio ? 1 : 0));

			// The combined flag is true when either CT or PT ratios are on.
			m_ratiosEnabled = enableCtRatio ? true : enablePtRatio;
			m_enableCtRatios = enableCtRatio;
			m_enablePtRatios = enablePtRatio;

			Invalidate();
		}

		public void DisableRatios()
		{
			EnableRatios(false, false);
		}
		#endregion
		#region PowerFactor
		public void IncreasePowerFactor()
		{
			// The local value only tracks the step count; the renderer is told the direction by
			// its message, not given the value.
			m_powerFactorValue+=POWER_FACTOR_DELTA;
			SendMsg(501);
		}

		public void DecreasePowerFactor()
		{
			m_powerFactorValue-=POWER_FACTOR_DELTA;
			SendMsg(502);
		}

		public void ResetPowerFactor()
		{
			m_powerFactorValue = 0;
			SendMsg(500);
		}
		#endregion
		#region GetEventHandle
		public nint GetEventHandle()
		{
			return m_eventHandle;
		}
		#endregion
		#region TriggerRefresh

		public void TriggerRefresh(object sender, EventArgs e)
		{
			// The updater may fire on another thread, so the invalidate is marshalled to the UI
			// thread.
			Invoke(new InvalidateDelegate(Invalidate));
		}
		#endregion
		#region SendKeyDown, SendKeyUp
		public void SendKeyDown(object sender, KeyEventArgs e)
		{
			// This is here for the future, but this is not used currently.  However, the send msg is keept for DataDLL compatibility.
			SendMsg(256, (nint)e.KeyValue, (nint)(int)e.KeyData);
			
		}

		public void SendKeyUp(object sender, KeyEventArgs e)
		{
			SendMsg(257, (nint)e.KeyValue, (nint)(int)e.KeyData);
			// Every key-up goes to the renderer first; the harmonics details view then also
			// records its navigation key.
			if (GraphType == GraphConst.GraphType.PMGT_HARMONICS && HarmonicsDisplay == GraphConst.HarmonicsDisplay.PMHD_DETAILS)
			{
				HarmonicsDisplayKeyboardEvent(e.KeyValue);
			}
		}
		#endregion
		#region SendMsg

		protected int SendMsg(int msg, nint arg1, nint arg2)
		{
			return Renderer.Message(m_viewportHandle, msg, arg1, arg2);
		}

		protected int SendMsg(int msg, nint arg1)
		{
			return Renderer.Message(m_viewportHandle, msg, arg1, nint.Zero);
		}

		protected int SendMsg(int msg, string arg1)
		{
			return Renderer.Message(m_viewportHandle, msg, arg1);
		}

		protected int SendMsg(int msg)
		{
			return Renderer.Message(m_viewportHandle, msg, nint.Zero, nint.Zero);
		}
		#endregion
		#endregion

		~GraphViewport()
		{
			Dispose(false);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// cancel background painting
		}

		protected override
		void OnPaint(PaintEventArgs e)
		{
			// check if we need to do a garbage collect
			if (m_paintCount >= CLEANUP_COUNT)
			{
				GC.Collect();
				m_paintCount = 0;
			}
			else
				++m_paintCount;

			TestData td = Program.TestData;
			MeterTestInterval omts = MeterTestInterval.AcquireTestOverall(td, true, null);

			// Guards against re-entrant painting and allows callers to freeze painting without
			// hiding the control.
			if (!m_painting && !m_suppressPaint)
			{
				try
				{
					m_painting = true;

					Graphics graphics = e.Graphics;
					if (DataDll.TORDENIA_IsSmallScreen())
					{
						// for DTS, call into native DLL to paint with less flicker
						nint hdc = graphics.GetHdc(); // Display the drawing surface.

						// Small screens let the renderer draw straight onto the HDC. The HDC must
						// be released before any further GDI+ drawing on the same Graphics.
						int error = SendMsg(15, hdc);
						graphics.ReleaseHdc(hdc);

						if (error != Error.ERROR_SUCCESS) //anything other than success, print the error
						{
							graphics.Clear(Color.White);
							m_lastPaintError = error;
						}
					}
					else
					{
						// Create image.
						Bitmap bm = new Bitmap(Width, Height);
						Graphics gm = Graphics.FromImage(bm);
						gm.Clear(Color.White);

						// Paint on the image in memory
						int error = 0;
						
						try
						{
							switch (GraphType)
							{
								case GraphConst.GraphType.PMGT_WAVEFORM:
									Graph.drawWaveFormGraph(gm, true, this);
									graphics.DrawImage(bm, 0, 0);
									break;
								
								case GraphConst.GraphType.PMGT_CONNECTIONS:
									// This is managed by the DataDll
									nint hdc = graphics.GetHdc(); // Display the drawing surface.
									error = SendMsg(15, hdc);
									graphics.ReleaseHdc(hdc);

									if (error != Error.ERROR_SUCCESS) // better to paint nothing than something wrong
									{
										graphics.Clear(Color.White);
										m_lastPaintError = error;
									}
									break;

								case GraphConst.GraphType.PMGT_FULL_ANALYSIS:
									Graph.drawFullFrameAnalysis(gm, this);
									graphics.DrawImage(bm, 0, 0);
									break;

								case GraphConst.GraphType.PMGT_HARMONICS:
									Graph.drawLargeHarmonics(gm, this);
									graphics.DrawImage(bm, 0, 0);
									break;
								
								case GraphConst.GraphType.PMGT_POWER_METER:
									Graph.drawMultimeter(gm, true, this);
                                    graphics.DrawImage(bm, 0, 0);
                                    break;

								case GraphConst.GraphType.PMGT_STATUS:
									Graph.drawStatusScreen(gm, this);
									graphics.DrawImage(bm, 0, 0);
									break;
								
								case GraphConst.GraphType.PMGT_VECTOR:
									Graph.drawLargeVectorDiagram(gm, this);
									graphics.DrawImage(bm, 0, 0);
									break;
							}
						}
						catch
						{}

						if (error != Error.ERROR_SUCCESS) //anything other than success, print the error
						{
							graphics.Clear(Color.White);
							m_lastPaintError = error;
						}
					}

					
					// call the PostPaint event.
					var pe = (EventHandler<PaintEventArgs>)EventMgr.GetHandler(Events, m_postPaintEvent);
					if (pe != null)
						pe(this, e);
				}
				catch { }
				finally
				{
					m_painting = false;
				}
			}
		}

		protected override void OnResize(EventArgs eventg)
		{
			base.OnResize(eventg);

			// Width goes in the low 16 bits and height in the high 16 bits, so a 640x480 control
			// sends 0x01E00280. Values above 65535 would overlap.
			int error = SendMsg(5, (nint)0, (nint)(Height << 16 | Width));

			if (error != Error.ERROR_SUCCESS) //anything other than success, print the error		
				m_lastSizeError = error;
		}

		public static T Parse<T>(int value) 
		{ 
			// No range check is made; a native value outside the enum becomes an unnamed enum
			// value.
			return (T)Enum.ToObject(typeof(T), value);
		}

		#region Properties
		public int HarmonicPhaseCurrentsIndex
		{
			get { return m_harmonicPhaseCurrentsIndex; }
			set { m_harmonicPhaseCurrentsIndex = value; }
		}

		public int LastHarmonicKeyPress
		{
			get { return m_LastHarmonicKeyPress; }
			set { m_LastHarmonicKeyPress = value; }
		}
		#region State

		public ActivityState State
		{
			get
			{
				if (Visible)
				{
					if (m_updater.Enabled)
						return ActivityState.Live;
					else
						return ActivityState.Frozen;
				}

				return ActivityState.Hidden;
			}
			set
			{
				// if state is live, enable update timer
				m_updater.Enabled = (value == ActivityState.Live);

				// if state is hidden, hide the viewport and tell DLL about this
				bool visible = !(value == ActivityState.Hidden);

				SendMsg(24, (nint) (visible?1:0));
				Visible = visible;
			}
		}
		#region SuppressPaint

		public bool SuppressPaint
		{
			get { return m_suppressPaint; }
			set { m_suppressPaint = value; }
		}
		#endregion
		#region GraphType
		public GraphConst.GraphType GraphType
		{
			get { return Parse<GraphConst.GraphType>(SendMsg(401)); }
			set
			{
				SendMsg(400, (nint) (int) value);

				// The connection diagram gets interval 0 and every other graph 1 second. What 0
				// means is up to the updater.
				int updateInterval = (value == GraphConst.GraphType.PMGT_CONNECTIONS) ? 0 : 1000;
				if (updateInterval != m_updater.UpdateMilliseconds)
					m_updater.UpdateMilliseconds = updateInterval;

				// Refresh repaints at once instead of waiting for the next timer tick.
				Refresh();
			}
		}
		#endregion
		#region DataMode
		public GraphConst.DataMode DataMode
		{
			get { return Parse<GraphConst.DataMode>(SendMsg(411)); }
			set
			{
				SendMsg(410, (nint) (int) value);
				Invalidate();
			}
		}

		public GraphConst.DataMode NextDataMode
		{
			get { return Parse<GraphConst.DataMode>(SendMsg(412)); }
		}
		#endregion
		#region ConnectionView
		///<summary>
		/// Indicates whether or not connection view is enabled.  Ordinarily, this
		/// indicates whether or not the graph is a connection diagram, but it is
		/// also a property of vector diagrams.
		///</summary>
		public bool ConnectionView
		{
			get
			{
				GraphConst.MeasurementView view = Parse<GraphConst.MeasurementView>(SendMsg(530));
				return view == GraphConst.MeasurementView.PMMV_CONNECTION_VIEW;
			}
			set
			{
				GraphConst.MeasurementView view = (value ? GraphConst.MeasurementView.PMMV_CONNECTION_VIEW : GraphConst.MeasurementView.PMMV_METER_VIEW);
				SendMsg(531, (nint) (int) view);
			}
		}
		#endregion
		#region VectorType
		public  GraphConst.VectorType VectorType
		{
			get { return Parse<GraphConst.VectorType>(SendMsg(421)); }
			set
			{
				SendMsg(420, (nint) (int) value);
				Invalidate();
			}
		}
		#endregion
		#region WaveformMode
		
		public GraphConst.WaveformDisplay WaveformDisplay
		{
			get { return Parse<GraphConst.WaveformDisplay>(SendMsg(431)); }
			set
			{
				SendMsg(430, (nint) (int) value);
				Invalidate();
			}
		}
		#endregion
		#region HarmonicsMode

		public GraphConst.HarmonicsDisplay HarmonicsDisplay
		{
			get { return Parse<GraphConst.HarmonicsDisplay>(SendMsg(461)); }
			set
			{
				SendMsg(460, (nint) (int) value);
				Invalidate();
			}
		}
		#endregion
		#endregion
		#region HarmonicsRepresentation

		public GraphConst.HarmonicsRepresentation HarmonicsRepresentation
		{
			get { return Parse<GraphConst.HarmonicsRepresentation>(SendMsg(491)); }
			set
			{
				SendMsg(490, (nint) (int) value);
				Invalidate();
			}
		}
		#endregion
		#region StatusDisplay

		public GraphConst.StatusDisplay StatusDisplay
		{
			get { return Parse<GraphConst.StatusDisplay>(SendMsg(521)); }
			set
			{
				SendMsg(522, (nint) (int) value);
				Invalidate();
			}
		}
		#endregion
		#region RatiosEnabled

		public bool RatiosEnabled
		{
			get { return m_ratiosEnabled; }
		}
		#endregion

		public string WiringDiagram
		{
			set
			{
				SendMsg(520, value);
				Invalidate();
			}
		}
		#endregion

		#region ISupportInitialize Members

		void ISupportInitialize.BeginInit()
		{
			// Not used, but implemented because DataDLL requires the user control be ISupportInitialize.
		}

		void ISupportInitialize.EndInit()
		{
			// Not used, but implemented because DataDLL requires the user control be ISupportInitialize.
		}
		#endregion
		#region HarmonicsDisplayKeyboardEvent
		/// <summary>
		/// Returns success only for the four harmonics navigation keys; any other key returns 1 and
		/// leaves the last key unchanged.
		/// </summary>
		private int HarmonicsDisplayKeyboardEvent(int val)
		{
			switch (val)
			{
				case HARMONIC_PAGE_UP:	//Flip pages left	
				case HARMONIC_PAGE_DOWN://Flip Pages right
				case HARMONIC_ARROW_UP:
				case HARMONIC_ARROW_DOWN://phase navigation
					
					m_LastHarmonicKeyPress = val;
					break;

				default:
					return 1;
			}
			return Error.ERROR_SUCCESS;
		}
		#endregion
	}
		#endregion
}
