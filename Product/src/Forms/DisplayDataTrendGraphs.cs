/*
 * Shows a data-trend file as two graphs: panel 0 holds every record and carries a reticle marking
 * the record window that is loaded into panel 1. The constructor opens the file and lets the user
 * edit the setup. Loading is deferred to Form_Paint through m_needReload. In normal mode, arrow
 * and soft keys move and resize the reticle or the bottom window. In event mode, the bottom graph
 * steps between power-quality events, sorted by start time, and zooms around them. Every
 * bottom-graph load goes through LoadPartGraph, which also stores the window and redraws the
 * reticle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Product;
using Product.CustomControls;
using Product.LowLevel;
using Product.Resources;
using Ui;
using Utility;

namespace Product.Forms
{
	public class DisplayDataTrendGraphs : Ui.SelectablePanelForm
	{
		// Constants

		const int SK_FULL_GROUP = 0;
		/// <summary>
		/// These group numbers equal SK_GROUP1 and SK_GROUP2. The event-mode key is created in both
		/// groups, so it is present in either normal-mode group.
		/// </summary>
		const int SK_PART_GROUP = 1;

		const int SK_GROUP1 = 0;
		const int SK_GROUP2 = 1;
		const int SK_GROUP3= 2;

		const int SK_EVENT_MODE = 0;
		const int SK_MINUS = 1;
		const int SK_PLUS = 2;
		const int SK_MOVE_TOP_LEFT = 3;
		const int SK_MOVE_TOP_RIGHT = 4;
		const int SK_RESET = 5;
		const int SK_ZOOM_OUT_BOTTOM = 6;
		const int SK_ZOOM_IN_BOTTOM = 7;
		const int SK_EVENT_ZOOM_OUT_BOTTOM = 8;
		const int SK_EVENT_ZOOM_IN_BOTTOM = 9;
		const int SK_MOVE_BOTTOM_LEFT = 10;
		const int SK_MOVE_BOTTOM_RIGHT = 11;
		const int SK_NORMAL_MODE = 12;
		const int SK_PREV_EVENT = 13;
		const int SK_NEXT_EVENT = 14;
		const int SK_EVENT_TABLE = 15;

		/// <summary>
		/// Number of pixels added to or removed from the reticle width on each press of the
		/// -&gt;[]&lt;- or &lt;-[]-&gt; key.
		/// </summary>
		const int RANGE_WIDTH_ADJUST_CONSTANT = 6;

		private bool m_disposed;

		DataTrendFileReader m_reader;

		DataTrendSetup m_setup;

		/// <summary>
		/// m_numEvents is the count of events found by the last ShowEvent, and m_currentEvent is
		/// the 1-based number of the event shown. The Prev and Next keys wrap between 1 and
		/// m_numEvents.
		/// </summary>
		private long m_numEvents;
		private long m_currentEvent;

		/// <summary>
		/// Total record count, set only by ResetFullGraph. It stays 0 until the first paint has
		/// loaded the file, and the window clamps and the event mapping all depend on it.
		/// </summary>
		private long m_dataEnd;
		private bool m_eventMode;

		/// <summary>
		/// In event mode, m_zoomStart and m_zoomEnd are the shown event's first and last records.
		/// m_zoomOffsetStart up to m_zoomOffsetEnd, with the end excluded, is the loaded window,
		/// and m_cursor is a record kept inside that window.
		/// </summary>
		private long m_zoomStart;
		private long m_zoomEnd;
		private long m_zoomOffsetStart;
		private long m_zoomOffsetEnd;
		private long m_cursor;
		/// <summary>
		/// The records the bottom graph was last loaded with: the first and how many.
		/// </summary>
		private long m_partStart;
		private long m_partSize;

		SelectedSignalList m_signals;

		private bool m_needReload;
		private bool m_needClose;

		/// <summary>
		/// Y-axis maximum used for every bottom-graph redraw. ResetPartGraph copies it from the top
		/// graph's default, so both graphs share one scale.
		/// </summary>
		private float m_partGraphYScaleMax;

		private System.ComponentModel.IContainer components;

		private ListView lvCursorInfo;
		private Panel pnlCursorInfo;
		private DataTrendDisplayGraph fullGraph;
		private DataTrendDisplayGraph partGraph;

		private bool EventMode
		{
			get
			{
				return m_eventMode;
			}
			set
			{
				m_eventMode = value;
			}
		}

		////////////////////////////////////////////////////////
		/// Construct a new form for displaying two graphs of
		/// data trend data.
		///
		/// setup - parameters read from the data trend setup file.
		///
		public DisplayDataTrendGraphs(DataTrendSetup setup)
			:
			base(Strings.DataTrendGraphs, DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			m_setup = setup;

			//
			// Open the data file
			//
			try
			{
				// If the file cannot be opened, m_reader stays null and ResetFullGraph and
				// ResetPartGraph return without loading anything.
				m_reader = new DataTrendFileReader(setup);
			}
			catch (IOException)
			{
				m_reader = null;
			}

			//
			// Let the user adjust scaling, markers, start and end time, which might be the whole file, for instance
			//
			using (AlterDataTrendSetup adts = new AlterDataTrendSetup(setup))
			{
				// Any dialog result other than OK makes the form close itself on its first
				// activation. In that case the unedited setup still supplies the signals below.
				m_needClose = !(adts.ShowDialog() == DialogResult.OK);
				if (!m_needClose)
				{
					// The graphs and the event table take the signals and event limits from the
					// edited setup.
					m_setup = setup = adts.Setup;
				}
			}

			m_signals = setup.Signals;

			//
			// Panels
			//
			fullGraph.SelectedSignals = m_signals;
			partGraph.SelectedSignals = m_signals;

			//
			// Create the soft keys for normal mode and event mode
			//
			SoftKeyPanel k = SoftKeys;

			// The groups below reuse F2 to F6, each for its own actions, so what a function key
			// does depends on which group is enabled.
			k.CreateKey(new int[] {SK_FULL_GROUP, SK_PART_GROUP}, SK_EVENT_MODE, Strings.EventMode, Keys.F1, skEventMode_Press);

			k.CreateKey(SK_GROUP1, SK_MINUS, "->[]<-", Keys.F2, skMinus_Press);
			k.CreateKey(SK_GROUP1, SK_PLUS, "<-[]->", Keys.F3, skPlus_Press);
			k.CreateKey(SK_GROUP1, SK_MOVE_TOP_LEFT, "<<", Keys.F4, skMoveTopLeft_Press);
			k.CreateKey(SK_GROUP1, SK_MOVE_TOP_RIGHT, ">>", Keys.F5, skMoveTopRight_Press);
			k.CreateKey(SK_GROUP1, SK_RESET, Strings.Reset, Keys.F6, skReset_Press);

			k.CreateKey(SK_GROUP2, SK_ZOOM_OUT_BOTTOM, "-", Keys.F2, skZoomOutBottom_Press);
			k.CreateKey(SK_GROUP2, SK_ZOOM_IN_BOTTOM, "+", Keys.F3, skZoomInBottom_Press);
			k.CreateKey(SK_GROUP2, SK_MOVE_BOTTOM_LEFT, Strings.MoveLeft, Keys.F4, skMoveBottomLeft_Press);
			k.CreateKey(SK_GROUP2, SK_MOVE_BOTTOM_RIGHT, Strings.MoveRight, Keys.F5, skMoveBottomRight_Press);

			k.CreateKey(SK_GROUP3, SK_NORMAL_MODE, Strings.NormalMode, Keys.F1, skNormalMode_Press);

			k.CreateKey(SK_GROUP3, SK_EVENT_ZOOM_OUT_BOTTOM, "-", Keys.F2, skeventViewZoomOutBottom_Press);
			k.CreateKey(SK_GROUP3, SK_EVENT_ZOOM_IN_BOTTOM, "+", Keys.F3, skEventViewZoomInBottom_Press);


			k.CreateKey(SK_GROUP3, SK_PREV_EVENT, Strings.PrevEvent, Keys.F4, skPrevEvent_Press);
			k.CreateKey(SK_GROUP3, SK_NEXT_EVENT, Strings.NextEvent, Keys.F5, skNextEvent_Press);
			k.CreateKey(SK_GROUP3, SK_EVENT_TABLE, Strings.EventTable, Keys.F6, skEventTable_Press);

			//
			// Enable the normal group
			//
			k.EnableGroup(SK_FULL_GROUP);

			ConfigurePanels(new Control[] { fullGraph, partGraph });

			SetDisplayStatus(0, DisplayStatus.Display);
			SetDisplayStatus(1, DisplayStatus.Display);

			AllowNavigation = true;
		}

		private void Form_Load(object sender, EventArgs e)
		{
			m_needReload = true;
		}

		private void Form_Activated(object sender, EventArgs e)
		{
			if (m_needClose)
			{
				Close();
			}
		}

		private void Form_Paint(object sender, PaintEventArgs e)
		{
			// ResetFullGraph must run first. It sets m_dataEnd and loads the top view, which
			// ResetPartGraph reads for the y scale and LoadPartGraph uses to place the reticle.
			if (m_needReload)
			{
				// Reload and redraw panels
				ResetFullGraph();
				ResetPartGraph();

				m_needReload = false;
			}
		}

		private void Form_Resize(object sender, EventArgs e)
		{
			// Lays the panels out inside the working area inset by 2, then leaves the reload to
			// the next paint because the graph sizes may have changed.
			LayoutAllPanels(Drawing.CalcInsetRectangle(WorkingArea, true, 2), SK_GROUP1, SK_GROUP2);
			m_needReload = true;
		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Page Up and Page Down select the top and bottom panels. Any other key goes to
				// the handler of the selected panel.
				case Keys.Prior:
					SelectPanel(0, 0);
					e.Handled = true;
					return;
				case Keys.Next:
					SelectPanel(1, 0);
					e.Handled = true;
					return;
			}

			switch (SelectedPanelIndex)
			{
				case 0:
					FullGraph_KeyDown(sender, e);
					break;
				case 1:
					PartGraph_KeyDown(sender, e);
					break;
			}
		}

		/// <summary>
		/// Returns the reticle being edited or, before any edit, the permanent one that marks the
		/// loaded window, so each adjustment starts from what is shown.
		/// </summary>
		private DataTrendDisplayGraph.Reticle GetTemporaryRange(DataTrendDisplayGraph graph)
		{
			if (graph.TemporaryReticle.Good)
			{
				return graph.TemporaryReticle;
			}
			else
			{
				return graph.PermanentReticle;
			}
		}

		/// <summary>
		/// Width is clamped to 1 through MaxXPixels, and the centre is clamped so the whole reticle
		/// stays in the graph. With 400 pixels and a width of 50, a centre pushed to 390 stops at
		/// 375. The reticle is replaced only if something changed.
		/// </summary>
		private void AdjustTemporaryReticle(int positionAdjustment, int widthAdjustment)
		{
			DataTrendDisplayGraph.Reticle temporaryReticle = GetTemporaryRange(fullGraph);
			int center = temporaryReticle.Center;
			int width = temporaryReticle.Width;
			int maxXPixels = fullGraph.View.MaxXPixels;

			width = Math.Max(Math.Min(width + widthAdjustment, maxXPixels), 1);
			int halfWidth = width / 2;
			center = Math.Max(Math.Min(center + positionAdjustment, maxXPixels - halfWidth), halfWidth);

			if (center != temporaryReticle.Center || width != temporaryReticle.Width)
			{
				fullGraph.TemporaryReticle = new DataTrendDisplayGraph.Reticle(center, width);
			}
		}

		private void FullGraph_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Right:
					AdjustTemporaryReticle(5, 0);
					return;
				case Keys.Left:
					AdjustTemporaryReticle(-5, 0);
					return;
				case Keys.Up:
					return;
				// Loads the records under a valid reticle into the bottom graph. Both end indices
				// count, so indices 100 and 199 load 100 records.
				case Keys.Return:
					DataTrendDisplayGraph.Reticle range = fullGraph.TemporaryReticle;
					if (range.Good)
					{
						long[] indices = fullGraph.TemporaryReticle.ToPointIndices(fullGraph.View);
						LoadPartGraph(indices[0], indices[1] - indices[0] + 1);
					}
					return;
			}
		}

		private void PartGraph_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void Form_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void Form_Closing(object sender, CancelEventArgs e)
		{
		}

		private void skMinus_Press(Object sender, EventArgs e)
		{
			AdjustTemporaryReticle(0, -RANGE_WIDTH_ADJUST_CONSTANT);
		}

		private void skPlus_Press(Object sender, EventArgs e)
		{
			AdjustTemporaryReticle(0, RANGE_WIDTH_ADJUST_CONSTANT);
		}

		private void skMoveBottomLeft_Press(Object sender, EventArgs e)
		{
			MovePartGraph(m_partStart - m_partSize / 2, m_partSize);
		}

		private void skMoveBottomRight_Press(Object sender, EventArgs e)
		{
			MovePartGraph(m_partStart + m_partSize / 2, m_partSize);
		}

		private void skMoveTopLeft_Press(Object sender, EventArgs e)
		{
			DataTrendDisplayGraph.Reticle temporaryReticle = GetTemporaryRange(fullGraph);
			AdjustTemporaryReticle(-Math.Max(SK_MOVE_BOTTOM_LEFT, temporaryReticle.Width / 2), 0);
		}

		private void skMoveTopRight_Press(Object sender, EventArgs e)
		{
			DataTrendDisplayGraph.Reticle temporaryReticle = GetTemporaryRange(fullGraph);
			AdjustTemporaryReticle(Math.Max(SK_MOVE_BOTTOM_LEFT, temporaryReticle.Width / 2), 0);
		}

		private void skReset_Press(Object sender, EventArgs e)
		{
			ResetPartGraph();
		}

		private void skPrev_Press(Object sender, EventArgs e)
		{
			if (m_currentEvent > 1)
			{
				m_currentEvent = m_currentEvent - 1;
			}
			else
			{
				m_currentEvent = m_numEvents;
			}
		}

		private void skNext_Press(Object sender, EventArgs e)
		{
			if (m_currentEvent < m_numEvents)
			{
				m_currentEvent = m_currentEvent + 1;
			}
			else
			{
				m_currentEvent = 1;
			}
		}

		/// <summary>
		/// Halves the window about its centre. Start 1000 and size 400 become start 1100 and size
		/// 200, both centred on record 1200.
		/// </summary>
		private void skZoomInBottom_Press(Object sender, EventArgs e)
		{
			MovePartGraph(m_partStart + m_partSize / 4, m_partSize / 2);
		}

		/// <summary>
		/// Doubles the window about its centre, so start 1000 and size 400 become start 800 and
		/// size 800. MovePartGraph then clamps the result to the file.
		/// </summary>
		private void skZoomOutBottom_Press(Object sender, EventArgs e)
		{
			MovePartGraph(m_partStart - m_partSize / 2, m_partSize * 2);
		}

		private void skEventViewZoomInBottom_Press(Object sender, EventArgs e)
		{
			eventViewZoomInBottom();
		}

		private void skeventViewZoomOutBottom_Press(Object sender, EventArgs e)
		{
			eventViewZoomOutBottom();
		}

		/// <summary>
		/// Opens the event table as a modal dialog over the same file, signals, record count and
		/// event ratios. Nothing here changes after it closes.
		/// </summary>
		private void skEventTable_Press(Object sender, EventArgs e)
		{
			using (frmEventTable table = new frmEventTable(m_setup.DataTrendFileSpec, m_signals, m_dataEnd, m_setup.EventLowRatio, m_setup.EventHighRatio))
			{
				table.ShowDialog();
			}
		}

		/// <summary>
		/// With no events, ShowEvent returns before loading, so the bottom graph keeps its previous
		/// window.
		/// </summary>
		private void skEventMode_Press(Object sender, EventArgs e)
		{
			//
			// Enable the event group
			//
			SoftKeys.EnableGroup(SK_GROUP3);
			EventMode = true;

			//
			// Initialize variables for event mode
			//
			m_zoomStart = 0;
			m_zoomEnd = 0;
			m_currentEvent = 1;
			ShowEvent();
		}

		/// <summary>
		/// resetToNormalMode only updates the zoom fields, so the bottom graph keeps the event
		/// window until another key reloads it.
		/// </summary>
		private void skNormalMode_Press(Object sender, EventArgs e)
		{
			//
			// Enable the normal group
			//
			SoftKeys.EnableGroup(SK_GROUP1);
			EventMode = false;
			resetToNormalMode();
		}

		private void skPrevEvent_Press(Object sender, EventArgs e)
		{
			if (m_currentEvent > 1)
			{
				m_currentEvent = m_currentEvent - 1;
			}
			else
			{
				m_currentEvent = m_numEvents;
			}
			ShowEvent();
		}

		private void skNextEvent_Press(Object sender, EventArgs e)
		{
			if (m_currentEvent < m_numEvents)
			{
				m_currentEvent = m_currentEvent + 1;
			}
			else
			{
				m_currentEvent = 1;
			}
			ShowEvent();
		}

		/// <summary>
		/// Shows event m_currentEvent (the events of all signals numbered from 1 in the order they
		/// start) in the bottom graph: its records m_zoomStart..m_zoomEnd with as many again on
		/// each side as the window m_zoomOffsetStart..m_zoomOffsetEnd. Records are found from the
		/// event's seconds, the records being evenly spaced from the first to the last.
		/// </summary>
		private void ShowEvent()
		{
			List<PowerQualityEvent> events = new List<PowerQualityEvent>();
			foreach (DataTrendView.Signal signal in fullGraph.View.SignalArray)
			{
				events.AddRange(signal.PowerQualityEvents);
			}
			m_numEvents = events.Count;
			if (m_numEvents == 0)
			{
				return;
			}
			// List.Sort is not stable, so events with equal start times may come in either order.
			events.Sort(delegate(PowerQualityEvent a, PowerQualityEvent b) { return a.Start.CompareTo(b.Start); });
			PowerQualityEvent shown = events[(int)m_currentEvent - 1];
			float firstX = fullGraph.View.DataPointArray[0].X;
			// Example: 1001 records with the first point at 0 s and 100 s in total give 10 records
			// per second. An event from 12.34 s to 12.8 s maps to records 123 to 128 with a margin
			// of 7, so records 116 to 135 (20 in all) are loaded. Math.Round rounds halves to
			// even.
			double recordsPerSecond = (m_dataEnd - 1) / (m_reader.TotalTimeSeconds - firstX);
			m_zoomStart = (long)Math.Round((shown.Start - firstX) * recordsPerSecond);
			m_zoomEnd = (long)Math.Round((shown.End - firstX) * recordsPerSecond);
			long margin = m_zoomEnd - m_zoomStart + 2;
			m_zoomOffsetStart = Math.Max(m_zoomStart - margin, 0);
			m_zoomOffsetEnd = Math.Min(m_zoomEnd + margin + 1, m_dataEnd);
			m_cursor = m_zoomStart;
			LoadPartGraph(m_zoomOffsetStart, m_zoomOffsetEnd - m_zoomOffsetStart);
		}

		private void graph1_GotFocus(Object sender, EventArgs e)
		{
		}

		private void graph2_GotFocus(Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Loads every record into the top graph. The high event ratio is passed before the low
		/// one, in the same order as in LoadPartGraph.
		/// </summary>
		private void ResetFullGraph()
		{
			if (m_reader == null)
			{
				return;
			}

			DataTrendView graphComponents = fullGraph.View;
			DataTrendSetup setup = m_reader.Setup;

			m_dataEnd = m_reader.NumRecords;
			graphComponents.LoadFromStream(m_reader, 0, m_dataEnd, m_setup.EventHighRatio, m_setup.EventLowRatio);

			fullGraph.NeedFullRedraw(graphComponents.DefaultYScaleMax);
		}

		/// <summary>
		/// Above MaxXPixels records, the count loaded is the first of numRecords/32, /16, … /1 that
		/// exceeds MaxXPixels. With 400 pixels, 10,000 records give 312 at /32, then 625 at /16,
		/// and 625 is used. With 500 records the loop reaches /1 and all 500 are used.
		/// </summary>
		private void ResetPartGraph()
		{
			if (m_reader == null)
			{
				return;
			}

			DataTrendView graphComponents = partGraph.View;
			long maxPoints = graphComponents.MaxXPixels;

			long numRecords = m_reader.NumRecords;
			long numRecordsUsed = numRecords;

			// Limit the number of records used so that the user can see
			// the loaded records.  Display on screen in the area reserved
			// for the whole graph.
			if (numRecords > maxPoints)
			{
				int[] scalingArray = {32, 16, 8, 4, 2, 1};

				foreach (int scaling in scalingArray)
				{
					numRecordsUsed = numRecords / scaling;
					if (numRecordsUsed > maxPoints)
					{
						break;
					}
				}
			}

			m_partGraphYScaleMax = fullGraph.View.DefaultYScaleMax;

			LoadPartGraph(0, numRecordsUsed);
		}

		/// <summary>
		/// Shows windowSize records from startRecord in the bottom graph, both kept within the file
		/// (at least two records).
		/// </summary>
		private void MovePartGraph(long startRecord, long windowSize)
		{
			// Example: with 1,000 records, a 400-record window asked to start at 900 starts at 600
			// instead. With fewer than 2 records the size stays 2.
			windowSize = Math.Max(Math.Min(windowSize, m_dataEnd), 2);
			LoadPartGraph(Math.Max(Math.Min(startRecord, m_dataEnd - windowSize), 0), windowSize);
		}

		/// <summary>
		/// LoadPartGraph does no clamping of its own. The permanent reticle spans from startRecord
		/// to the last point the bottom view holds, which keeps the top graph marking what the
		/// bottom graph shows.
		/// </summary>
		private void LoadPartGraph(long startRecord, long windowSize)
		{
			DataTrendView graphComponents = partGraph.View;
			graphComponents.LoadFromStream(m_reader, startRecord, windowSize, m_setup.EventHighRatio, m_setup.EventLowRatio);
			m_partStart = startRecord;
			m_partSize = windowSize;

			partGraph.NeedFullRedraw(m_partGraphYScaleMax);

			fullGraph.PermanentReticle = DataTrendDisplayGraph.Reticle.FromPointIndices(fullGraph.View, new long[] { startRecord, graphComponents.FinalPointInMemory.RepresentedPointIndex });
		}

		/// <summary>
		/// The cursor returns to the event's first record, and the zoom range takes over the
		/// event-mode window.
		/// </summary>
		private void resetToNormalMode()
		{
			m_cursor = m_zoomStart;
			m_zoomStart = m_zoomOffsetStart;
			m_zoomEnd = m_zoomOffsetEnd;
		}

		/// <summary>
		/// Halves the event window only if it holds at least 4 records. The window is then slid one
		/// record at a time until the event's middle record sits at its centre. It is widened by
		/// one record for an event of one record or less, moved back inside 0 to m_dataEnd at the
		/// same width, and the cursor is clamped into it. Example: a window of 116 to 136 with an
		/// event of 123 to 128 becomes 121 to 131, then 120 to 130 around record 125.
		/// </summary>
		private void eventViewZoomInBottom()
		{
			long newRangeWidthForCalc;
			long newRangeWidth;
			long newRangeWidth2;

			newRangeWidth = m_zoomOffsetEnd - m_zoomOffsetStart;
			newRangeWidthForCalc = newRangeWidth / 2;
			if (newRangeWidthForCalc > 1)
			{
				m_zoomOffsetStart = m_zoomOffsetStart + newRangeWidthForCalc / 2;
				m_zoomOffsetEnd = m_zoomOffsetStart + newRangeWidthForCalc;

				long cursorPosition = 0;
				long windowLeftWidth;
				long windowRightWidth;
				newRangeWidth2 = m_zoomEnd - m_zoomStart;
				if (newRangeWidth2 <= 1)
				{
					cursorPosition = m_zoomStart;
				} else {
					cursorPosition = m_zoomStart + newRangeWidth2 / 2;
				}
				windowLeftWidth = cursorPosition - m_zoomOffsetStart;
				windowRightWidth = m_zoomOffsetEnd - cursorPosition;
				if (windowLeftWidth < windowRightWidth)
				{
					while (windowLeftWidth < windowRightWidth)
					{
						m_zoomOffsetStart = m_zoomOffsetStart - 1;
						m_zoomOffsetEnd = m_zoomOffsetEnd - 1;
						windowLeftWidth = cursorPosition - m_zoomOffsetStart;
						windowRightWidth = m_zoomOffsetEnd - cursorPosition;
					}
				} else if (windowLeftWidth > windowRightWidth) {
					while (windowLeftWidth > windowRightWidth)
					{
						m_zoomOffsetStart = m_zoomOffsetStart + 1;
						m_zoomOffsetEnd = m_zoomOffsetEnd + 1;
						windowLeftWidth = cursorPosition - m_zoomOffsetStart;
						windowRightWidth = m_zoomOffsetEnd - cursorPosition;
					}
				}

				if (m_zoomEnd - m_zoomStart <= 1)
				{
					m_zoomOffsetEnd = m_zoomOffsetEnd + 1;
				}

				long currentWindowWidth = m_zoomOffsetEnd - m_zoomOffsetStart;

				// A window that ran past either end is shifted back at the same width, and it is
				// trimmed only if it is wider than the file.
				if (m_zoomOffsetStart < 0)
				{
					m_zoomOffsetStart = 0;
					m_zoomOffsetEnd = currentWindowWidth;
					if (m_zoomOffsetEnd > m_dataEnd)
					{
						m_zoomOffsetEnd = m_dataEnd;
					}
				}
				else if (m_zoomOffsetEnd > m_dataEnd)
				{
					m_zoomOffsetEnd = m_dataEnd;
					m_zoomOffsetStart = m_dataEnd - currentWindowWidth;
					if (m_zoomOffsetStart < 0)
					{
						m_zoomOffsetStart = 0;
					}
				}

				if (m_cursor < m_zoomOffsetStart)
				{
					m_cursor = m_zoomOffsetStart;
				} else if (m_cursor > m_zoomOffsetEnd - 1) {
					m_cursor = m_zoomOffsetEnd - 1;
				}
				LoadPartGraph(m_zoomOffsetStart, m_zoomOffsetEnd - m_zoomOffsetStart);
			}
		}

		/// <summary>
		/// Widens the window by half its width on each side, so 120 to 130 becomes 115 to 135. An
		/// odd width loses one record to integer division. The window is then brought back inside
		/// the file in the same way as in zoom-in.
		/// </summary>
		private void eventViewZoomOutBottom()
		{
			long currentWindowWidth;
			long newRangeStart;
			long newRangeEnd;
			currentWindowWidth = m_zoomOffsetEnd - m_zoomOffsetStart;
			newRangeStart = m_zoomOffsetStart - currentWindowWidth / 2;
			newRangeEnd = m_zoomOffsetEnd + currentWindowWidth / 2;
			m_zoomOffsetStart = newRangeStart;
			m_zoomOffsetEnd = newRangeEnd;

			currentWindowWidth = m_zoomOffsetEnd - m_zoomOffsetStart;

			if (m_zoomOffsetStart < 0)
			{
				m_zoomOffsetStart = 0;
				m_zoomOffsetEnd = currentWindowWidth;
				if (m_zoomOffsetEnd > m_dataEnd)
				{
					m_zoomOffsetEnd = m_dataEnd;
				}
			}
			else if (m_zoomOffsetEnd > m_dataEnd)
			{
				m_zoomOffsetEnd = m_dataEnd;
				m_zoomOffsetStart = m_dataEnd - currentWindowWidth;
				if (m_zoomOffsetStart < 0)
				{
					m_zoomOffsetStart = 0;
				}
			}

			if (m_cursor < m_zoomOffsetStart)
			{
				m_cursor = m_zoomOffsetStart;
			} else if (m_cursor > m_zoomOffsetEnd) {
				m_cursor = m_zoomOffsetEnd;
			}
			// With no event shown there is no window to widen.
			if (m_zoomOffsetEnd > m_zoomOffsetStart)
			{
				LoadPartGraph(m_zoomOffsetStart, m_zoomOffsetEnd - m_zoomOffsetStart);
			}
		}

		private void fillLvCursorInfo()
		{
		}

		private void showCursorInfo()
		{
			if (pnlCursorInfo.Visible)
			{
				pnlCursorInfo.Visible = false;
			}
			else
			{
				fillLvCursorInfo();
				pnlCursorInfo.Visible = true;
			}
		}


		/// <summary>
		/// m_disposed makes this run once, including base.Dispose. The using block disposes
		/// m_reader if one was opened before the field is cleared, and base.Dispose runs in finally
		/// even if a release throws.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (!m_disposed)
			{
				try
				{
					if (disposing)
					{
						if(components != null)
						{
							components.Dispose();
						}

						m_signals = null;

						using (m_reader)
						{
							m_reader = null;
						}

						m_setup = null;
						fullGraph = null;
						partGraph = null;
						lvCursorInfo = null;
						pnlCursorInfo = null;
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
		/// KeyPreview lets the form's KeyDown see the arrow, page and Return keys, which is how
		/// Form_KeyDown routes them to the selected graph.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlCursorInfo = new System.Windows.Forms.Panel();
			this.lvCursorInfo = new System.Windows.Forms.ListView();
			this.fullGraph = new Product.CustomControls.DataTrendDisplayGraph();
			this.partGraph = new Product.CustomControls.DataTrendDisplayGraph();
			this.pnlCursorInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fullGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.partGraph)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlCursorInfo
			// 
			this.pnlCursorInfo.Controls.Add(this.lvCursorInfo);
			this.pnlCursorInfo.Location = new System.Drawing.Point(196, 20);
			this.pnlCursorInfo.Name = "pnlCursorInfo";
			this.pnlCursorInfo.Size = new System.Drawing.Size(441, 304);
			this.pnlCursorInfo.Visible = false;
			// 
			// lvCursorInfo
			// 
			this.lvCursorInfo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lvCursorInfo.FullRowSelect = true;
			this.lvCursorInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvCursorInfo.Location = new System.Drawing.Point(4, 4);
			this.lvCursorInfo.Name = "lvCursorInfo";
			this.lvCursorInfo.Size = new System.Drawing.Size(432, 296);
			this.lvCursorInfo.TabIndex = 0;
			this.lvCursorInfo.View = System.Windows.Forms.View.Details;
			// 
			// fullGraph
			// 
			this.fullGraph.Location = new System.Drawing.Point(57, 68);
			this.fullGraph.Name = "fullGraph";
			this.fullGraph.Size = new System.Drawing.Size(428, 137);
			// 
			// partGraph
			// 
			this.partGraph.Location = new System.Drawing.Point(59, 238);
			this.partGraph.Name = "partGraph";
			this.partGraph.Size = new System.Drawing.Size(425, 127);
			// 
			// DisplayDataTrendGraphs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.partGraph);
			this.Controls.Add(this.fullGraph);
			this.Controls.Add(this.pnlCursorInfo);
			this.KeyPreview = true;
			this.Name = "DisplayDataTrendGraphs";
			this.Text = "DisplayDataTrendGraphs";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Resize += new System.EventHandler(this.Form_Resize);
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
			this.pnlCursorInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fullGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.partGraph)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
