/*
 * Builds a newest-first list of the stored tests and reopens the chosen one in a modal display
 * form. FillListView walks the site revisions and the component test records. For each one,
 * AddSessionTests queries every test table by session key and turns each test, or each group of
 * rows that make up one test, into a RecallEntry. Each entry's Show delegate captures the keys it
 * needs. The list items carry their entries in Tag; View finds the focused or selected entry and
 * runs its delegate. The Show methods read the stored data through TestData and then open a
 * display form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Product.LowLevel;
using Product.Resources;
using Ui;
using Utility;
using WinApi;

namespace Product.Forms
{
	/// <summary>
	/// Lists the tests stored in the database, newest first, for the sites that have test sessions
	/// (SiteDescription FillToRecallData) and for the component test records, and shows the chosen
	/// one again with the form that showed it when it was taken. The recalled site or component is
	/// loaded into Program.Old, so the current site is left as it is.
	/// </summary>
	public class RecallDataForm : FullScreenForm
	{
		/// <summary>
		/// Id of the only soft key. EnableSoftKeys switches it with the selection.
		/// </summary>
		private const int SK_VIEW = 0;

		private System.ComponentModel.IContainer components;
		private ListView lv;
		private bool m_disposed;
		/// <summary>
		/// Rebuilt by each FillListView call. After sorting, its order matches the list view rows,
		/// and each row's Tag points at the same object.
		/// </summary>
		private List<RecallEntry> m_entries = new List<RecallEntry>();

		/// <summary>
		/// One recallable test: when it was taken, whose it is, what it is and how to show it.
		/// </summary>
		private class RecallEntry
		{
			/// <summary>
			/// When orders the list. Subject is a site ID or a component serial number. Show opens
			/// the test's display when View is pressed.
			/// </summary>
			public DateTime When;
			public string Subject;
			public string TestName;
			public Action Show;

			public RecallEntry(DateTime when, string subject, string testName, Action show)
			{
				When = when;
				Subject = subject;
				TestName = testName;
				Show = show;
			}
		}

		#region Dispose

		/// <summary>
		/// The components container is disposed only when disposing is true. base.Dispose runs in
		/// the finally block, and m_disposed makes later calls do nothing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
						lv = null;
						m_entries = null;
					}
					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		#endregion

		#region Constructor

		public RecallDataForm()
			: base(Strings.RecallData, DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			System.Drawing.Rectangle area = WorkingArea;
			lv.Bounds = new System.Drawing.Rectangle(area.Left + 4, area.Top + 4, area.Width - 8, area.Height - 8);
			// Three equal columns, with 4 px kept back for the border. For example, a width of 632
			// gives 628 / 3 = 209 px each.
			int colWidth = (lv.Width - 4) / 3;
			lv.Columns.Add(Strings.Date, colWidth, HorizontalAlignment.Left);
			lv.Columns.Add(Strings.SiteId, colWidth, HorizontalAlignment.Left);
			lv.Columns.Add(Strings.Test, colWidth, HorizontalAlignment.Left);

			// Small screens put View on F4; other screens put it on F6.
			SoftKeys.CreateKey(0, SK_VIEW, Strings.View, m_isSmallScreen ? Keys.F4 : Keys.F6,
				new EventHandler(skView_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
		}

		#endregion

		#region Designer

		/// <summary>
		/// Details view with full-row selection. HideSelection false keeps the chosen row
		/// highlighted while the list view does not have focus. Load is hooked so that the list is
		/// filled when the form is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.lv = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			//
			// lv
			//
			this.lv.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.lv.FullRowSelect = true;
			this.lv.HideSelection = false;
			this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv.Name = "lv";
			this.lv.TabIndex = 0;
			this.lv.View = System.Windows.Forms.View.Details;
			this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
			//
			// RecallDataForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.lv);
			this.KeyPreview = true;
			this.Name = "RecallDataForm";
			this.Text = "RecallDataForm";
			this.Load += new System.EventHandler(this.Form_Load);
			this.ResumeLayout(false);
		}

		#endregion

		#region Filling the list

		private void Form_Load(object sender, EventArgs e)
		{
			FillListView();
		}

		private void FillListView()
		{
			// Cleared first so that a refill does not list any test twice.
			m_entries.Clear();
			using (Janitor janitor = new Janitor())
			{
				TordeniaSiteDescriptionTableAdapter siteAdapter = janitor.Add(Program.Database.SiteDescriptionTableAdapter);
				TordeniaMasterTestRecordTableAdapter mtrAdapter = janitor.Add(Program.Database.MasterTestRecordTableAdapter);
				TordeniaComponentTestRecordTableAdapter componentAdapter = janitor.Add(Program.Database.ComponentTestRecordTableAdapter);
				PowerMasterDataSet.SiteDescriptionDataTable siteTable = janitor.Add(new PowerMasterDataSet.SiteDescriptionDataTable());
				PowerMasterDataSet.MasterTestRecordDataTable mtrTable = janitor.Add(new PowerMasterDataSet.MasterTestRecordDataTable());
				PowerMasterDataSet.ComponentTestRecordDataTable componentTable = janitor.Add(new PowerMasterDataSet.ComponentTestRecordDataTable());

				// Each revision of a site that test sessions refer to comes once; its sessions
				// are found by that revision's key.
				siteAdapter.FillToRecallData(siteTable);
				foreach (PowerMasterDataSet.SiteDescriptionRow site in siteTable.Rows)
				{
					// One table is reused for every site, so it is cleared to hold only this
					// site's records.
					mtrTable.Clear();
					mtrAdapter.FillBySiteKey(mtrTable, new DatabaseKey(site.SiteDescription_Key));
					foreach (PowerMasterDataSet.MasterTestRecordRow mtr in mtrTable.Rows)
					{
						AddSessionTests(new DatabaseKey(mtr.MasterTestRecord_Key), site.SiteID);
					}
				}

				// Tests made without a site hang on a component test record instead.
				componentAdapter.FillAll(componentTable);
				foreach (PowerMasterDataSet.ComponentTestRecordRow component in componentTable.Rows)
				{
					// Component entries are labelled with the component serial number where site
					// entries show the site ID.
					AddSessionTests(new DatabaseKey(component.ComponentTestRecord_Key), component.CompSN);
				}
			}

			// Newest first.
			m_entries.Sort(delegate(RecallEntry a, RecallEntry b) { return b.When.CompareTo(a.When); });

			// BeginUpdate and EndUpdate hold off redrawing while every row is added.
			lv.BeginUpdate();
			lv.Items.Clear();
			foreach (RecallEntry entry in m_entries)
			{
				ListViewItem item = new ListViewItem(new string[] {
					DateTimeFormatter.ToShortDateTimeString(entry.When), entry.Subject, entry.TestName });
				// The entry kept in Tag is what SelectedEntry reads back.
				item.Tag = entry;
				lv.Items.Add(item);
			}
			lv.EndUpdate();

			// Selecting and focusing the first, newest row lets View work at once. An empty list
			// leaves the View key disabled through EnableSoftKeys.
			if (lv.Items.Count > 0)
			{
				lv.Items[0].Selected = true;
				lv.Items[0].Focused = true;
			}
			EnableSoftKeys();
		}

		/// <summary>
		/// Adds every test stored under one test session (a site's master test record or a
		/// component test record). Tests written together (the phases of a CT or PT test, the
		/// steps of a phantom load test) make one entry.
		/// </summary>
		private void AddSessionTests(DatabaseKey sessionKey, string subject)
		{
			using (Janitor janitor = new Janitor())
			{
				// Meter tests: a phantom load run is one group of tests; a customer load test is
				// a group of its own without a phantom load setup.
				PowerMasterDataSet.MeterTestMasterDataTable meterTests = janitor.Add(new PowerMasterDataSet.MeterTestMasterDataTable());
				janitor.Add(Program.Database.MeterTestMasterTableAdapter).FillByMasterTestRecord(meterTests, sessionKey);
				// Group keys already listed. Only the first row of a group makes an entry, so that
				// row's TimeTestSaved dates the whole phantom load run.
				Dictionary<long, bool> groups = new Dictionary<long, bool>();
				foreach (PowerMasterDataSet.MeterTestMasterRow row in meterTests.Rows)
				{
					// These keys are declared inside the loop body, so each delegate captures its
					// own row's values rather than the last row's.
					DatabaseKey testKey = new DatabaseKey(row.MeterTestMaster_Key);
					DatabaseKey setupKey = new DatabaseKey(row.PhantomLoadSetup_Key);
					DatabaseKey groupKey = new DatabaseKey(row.MeterTestGroup_Key);
					if (setupKey.IsEmpty)
					{
						m_entries.Add(new RecallEntry(row.TimeTestSaved, subject, Strings.CustomerLoadTest,
							delegate { ShowCustomerLoadTest(sessionKey, testKey); }));
					}
					else if (!groups.ContainsKey(groupKey.Value))
					{
						groups[groupKey.Value] = true;
						m_entries.Add(new RecallEntry(row.TimeTestSaved, subject, Strings.PhantomLoadTest,
							delegate { ShowPhantomLoadTest(setupKey, groupKey); }));
					}
				}

				// CT and PT tests: the phase rows of one test share its time.
				PowerMasterDataSet.CTTestMasterDataTable ctTests = janitor.Add(new PowerMasterDataSet.CTTestMasterDataTable());
				janitor.Add(Program.Database.CtTestMasterTableAdapter).FillByMasterTestRecord(ctTests, sessionKey);
				// A time seen before belongs to another phase row of the same test, so only the
				// first row at each time makes an entry.
				List<DateTime> times = new List<DateTime>();
				foreach (PowerMasterDataSet.CTTestMasterRow row in ctTests.Rows)
				{
					// Declared per iteration, so each delegate keeps its own time. ShowCtPtTest
					// uses that time to read the test back.
					DateTime when = row.DateTime;
					if (!times.Contains(when))
					{
						times.Add(when);
						m_entries.Add(new RecallEntry(when, subject, Strings.CtTest,
							delegate { ShowCtPtTest(true, sessionKey, when); }));
					}
				}
				PowerMasterDataSet.PTTestMasterDataTable ptTests = janitor.Add(new PowerMasterDataSet.PTTestMasterDataTable());
				janitor.Add(Program.Database.PtTestMasterTableAdapter).FillByMasterTestRecord(ptTests, sessionKey);
				// Cleared so that a CT test saved at the same time does not hide the PT test.
				times.Clear();
				foreach (PowerMasterDataSet.PTTestMasterRow row in ptTests.Rows)
				{
					DateTime when = row.DateTime;
					if (!times.Contains(when))
					{
						times.Add(when);
						m_entries.Add(new RecallEntry(when, subject, Strings.PTTest,
							delegate { ShowCtPtTest(false, sessionKey, when); }));
					}
				}

				// CT and PT burden measurements.
				PowerMasterDataSet.CTBurdenMeasureMasterDataTable ctBurdens = janitor.Add(new PowerMasterDataSet.CTBurdenMeasureMasterDataTable());
				janitor.Add(Program.Database.CTBurdenMeasureMasterTableAdapter).FillByMasterTestRecord(ctBurdens, sessionKey);
				// Burden, demand and transducer rows are not grouped: every row makes its own
				// entry, keyed by its own record key.
				foreach (PowerMasterDataSet.CTBurdenMeasureMasterRow row in ctBurdens.Rows)
				{
					DatabaseKey testKey = new DatabaseKey(row.CTBurdenMeasureMaster_Key);
					m_entries.Add(new RecallEntry(row.DateTime, subject, Strings.CTBurdenMeasurement,
						delegate { ShowBurdenMeasurement(CaptureBurdenMeasurement.MeasurementType.MEASURE_CT, sessionKey, testKey); }));
				}
				PowerMasterDataSet.PTBurdenMeasureMasterDataTable ptBurdens = janitor.Add(new PowerMasterDataSet.PTBurdenMeasureMasterDataTable());
				janitor.Add(Program.Database.PTBurdenMeasureMasterTableAdapter).FillByMasterTestRecord(ptBurdens, sessionKey);
				foreach (PowerMasterDataSet.PTBurdenMeasureMasterRow row in ptBurdens.Rows)
				{
					DatabaseKey testKey = new DatabaseKey(row.PTBurdenMeasureMaster_Key);
					m_entries.Add(new RecallEntry(row.DateTime, subject, Strings.PTBurdenMeasurement,
						delegate { ShowBurdenMeasurement(CaptureBurdenMeasurement.MeasurementType.MEASURE_PT, sessionKey, testKey); }));
				}

				// Phantom load demand tests.
				PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable demandTests = janitor.Add(new PowerMasterDataSet.PhantomLoadDemandTestMasterDataTable());
				janitor.Add(Program.Database.PhantomLoadDemandTestMasterTableAdapter).FillByMasterTestRecord(demandTests, sessionKey);
				foreach (PowerMasterDataSet.PhantomLoadDemandTestMasterRow row in demandTests.Rows)
				{
					DatabaseKey testKey = new DatabaseKey(row.PhantomLoadDemandTestMaster_Key);
					m_entries.Add(new RecallEntry(row.DateTime, subject, Strings.DemandTest,
						delegate { ShowDemandTest(sessionKey, testKey); }));
				}

				// Transducer tests.
				PowerMasterDataSet.TransducerTestMasterDataTable transducerTests = janitor.Add(new PowerMasterDataSet.TransducerTestMasterDataTable());
				janitor.Add(Program.Database.TransducerTestMasterTableAdapter).FillByMasterTestRecord(transducerTests, sessionKey);
				foreach (PowerMasterDataSet.TransducerTestMasterRow row in transducerTests.Rows)
				{
					DatabaseKey testKey = new DatabaseKey(row.TransducerTestMaster_Key);
					m_entries.Add(new RecallEntry(row.DateTime, subject, Strings.TransducerTest,
						delegate { ShowTransducerTest(sessionKey, testKey); }));
				}

				// Data trends: the file each trend was captured into.
				PowerMasterDataSet.DataTrendFileDataTable trends = janitor.Add(new PowerMasterDataSet.DataTrendFileDataTable());
				janitor.Add(Program.Database.DataTrendFileTableAdapter).FillByMasterTestRecordKey(trends, sessionKey);
				foreach (PowerMasterDataSet.DataTrendFileRow row in trends.Rows)
				{
					// Copied to a local so that the delegate keeps just the name.
					string fileName = row.FileName;
					m_entries.Add(new RecallEntry(row.DateTime, subject, Strings.DataTrend,
						delegate { ShowDataTrend(fileName); }));
				}
			}
		}

		#endregion

		#region Showing a test

		private void ShowCustomerLoadTest(DatabaseKey sessionKey, DatabaseKey testKey)
		{
			bool useFiveMinuteIntervals;
			bool useInternalPulser;
			// ReadMeterTest's two out flags are used only by the demand display. The plain display
			// shows the single overall interval.
			TestData.ReadMeterTest(sessionKey, testKey, out useFiveMinuteIntervals, out useInternalPulser);
			// A test without demand intervals stored its one overall interval.
			if (!Program.EditedSiteTestSetup.DoCustomerLoadWithDemand)
			{
				using (DisplayCustomerLoad form = new DisplayCustomerLoad(Program.Old, Strings.CustomerLoadMeterTest, Strings.Overall, "All", Configuration.MeterTestErrorLimits))
				{
					form.ShowDialog();
				}
				return;
			}
			using (DisplayCustomerLoadWithDemand form = new DisplayCustomerLoadWithDemand(Program.Old, useFiveMinuteIntervals, useInternalPulser))
			{
				form.ShowDialog();
			}
		}

		private void ShowPhantomLoadTest(DatabaseKey setupKey, DatabaseKey groupKey)
		{
			using (DisplayPhantomLoad form = new DisplayPhantomLoad(setupKey, groupKey))
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// The test is read back by session and time, the same time that grouped its phase rows. A
		/// PT test always uses the ratio display.
		/// </summary>
		private void ShowCtPtTest(bool ctTest, DatabaseKey sessionKey, DateTime when)
		{
			if (ctTest)
			{
				TestData.ReadCtTest(sessionKey, when);
			}
			else
			{
				TestData.ReadPtTest(sessionKey, when);
			}
			// The stored mode of a CT test picks its display, as in TestAutomation.RunCtTest.
			if (ctTest && Program.EditedSiteTestSetup.CtTestMode == TestConst.TransformerTestMode.BurdenOnly)
			{
				using (DisplayCtPtBurdenOnly form = new DisplayCtPtBurdenOnly(ctTest))
				{
					form.ShowDialog();
				}
				return;
			}
			using (DisplayCtPtWithRatio form = new DisplayCtPtWithRatio(ctTest))
			{
				form.ShowDialog();
			}
		}

		private void ShowBurdenMeasurement(CaptureBurdenMeasurement.MeasurementType type, DatabaseKey sessionKey, DatabaseKey testKey)
		{
			float va, vb, vc, ia, ib, ic, burdena, burdenb, burdenc;
			float wirelengtha, wirelengthb, wirelengthc, wirediametera, wirediameterb, wirediameterc;
			float wireburdena, wireburdenb, wireburdenc;
			int wirelengthunits, wirediameterunits;
			if (type == CaptureBurdenMeasurement.MeasurementType.MEASURE_CT)
			{
				TestData.ReadCTBurdenMeasure(sessionKey, testKey, out va, out vb, out vc, out ia, out ib, out ic,
					out burdena, out burdenb, out burdenc, out wirelengtha, out wirelengthb, out wirelengthc,
					out wirediametera, out wirediameterb, out wirediameterc, out wireburdena, out wireburdenb, out wireburdenc,
					out wirelengthunits, out wirediameterunits);
			}
			else
			{
				TestData.ReadPTBurdenMeasure(sessionKey, testKey, out va, out vb, out vc, out ia, out ib, out ic,
					out burdena, out burdenb, out burdenc, out wirelengtha, out wirelengthb, out wirelengthc,
					out wirediametera, out wirediameterb, out wirediameterc, out wireburdena, out wireburdenb, out wireburdenc,
					out wirelengthunits, out wirediameterunits);
			}
			// The values read back are passed straight to the capture form, which then shows them.
			using (CaptureBurdenMeasurement form = new CaptureBurdenMeasurement(type, va, vb, vc, ia, ib, ic,
				burdena, burdenb, burdenc, wirelengtha, wirelengthb, wirelengthc,
				wirediametera, wirediameterb, wirediameterc, wireburdena, wireburdenb, wireburdenc,
				wirelengthunits, wirediameterunits))
			{
				form.ShowDialog();
			}
		}

		private void ShowDemandTest(DatabaseKey sessionKey, DatabaseKey testKey)
		{
			int demandInterval;
			double actualDemand, meterDemand, testAmps;
			string mode;
			TestData.ReadPhantomLoadDemandTest(sessionKey, testKey, out demandInterval, out actualDemand,
				out meterDemand, out testAmps, out mode);
			// testAmps is narrowed from double to float for the form.
			using (CapturePhantomLoadDemandTest form = new CapturePhantomLoadDemandTest(demandInterval, actualDemand, meterDemand, (float)testAmps, mode))
			{
				form.ShowDialog();
			}
		}

		private void ShowDataTrend(string fileName)
		{
			using (DisplayDataTrendGraphs form = new DisplayDataTrendGraphs(new DataTrendSetup(fileName)))
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// The site and master test record are loaded first, because Program.Old.Component is read
		/// right after. A missing test row throws; skView_Press shows that as an exception prompt.
		/// </summary>
		private void ShowTransducerTest(DatabaseKey sessionKey, DatabaseKey testKey)
		{
			TestData.LoadOldSiteAndMasterTestRecord(sessionKey);
			ComponentTestRecordInfo component = Program.Old.Component;
			using (Janitor janitor = new Janitor())
			{
				PowerMasterDataSet.TransducerTestMasterDataTable testTable = janitor.Add(new PowerMasterDataSet.TransducerTestMasterDataTable());
				janitor.Add(Program.Database.TransducerTestMasterTableAdapter).FillByTransducerTestMasterKey(testTable, testKey);
				if (testTable.Rows.Count < 1)
				{
					throw new ApplicationException("Transducer Test Record not found");
				}
				PowerMasterDataSet.TransducerTestMasterRow test = (PowerMasterDataSet.TransducerTestMasterRow)testTable.Rows[0];

				// The transducer and the service type are named as the test form's lists name them.
				string transducer = String.Empty;
				string serialNumber = String.Empty;
				string serviceTypeFileName = String.Empty;
				// Without a component, the transducer, serial number and service type are all left
				// empty.
				if (component != null)
				{
					serialNumber = component.CompSN;
					serviceTypeFileName = component.ServiceTypeFileName ?? String.Empty;
					PowerMasterDataSet.TransducerDataTable transducerTable = janitor.Add(new PowerMasterDataSet.TransducerDataTable());
					janitor.Add(Program.Database.TransducerTableAdapter).FillByTransducerKey(transducerTable, component.ComponentKey);
					if (transducerTable.Rows.Count > 0)
					{
						PowerMasterDataSet.TransducerRow row = (PowerMasterDataSet.TransducerRow)transducerTable.Rows[0];
						transducer = row.Manufacturer + " " + row.Model;
					}
				}
				// Turns the stored file name back into the list's key. When the lookup gives null,
				// the file name itself is shown.
				string serviceType = SpecialLists.ServiceTypeOptions.List.GetKeyByValue(serviceTypeFileName) ?? serviceTypeFileName;

				using (TransducerTestForm form = new TransducerTestForm(transducer, serialNumber, serviceType, serviceTypeFileName,
					test.InputMin.ToString(), test.InputMax.ToString(), test.OutputMin.ToString(), test.OutputMax.ToString(),
					test.InputType, test.OutputType, test.Registration, test.Error, test.TransducerMeasured, test.PowermasterMeasured))
				{
					form.ShowDialog();
				}
			}
		}

		#endregion

		#region Soft keys

		/// <summary>
		/// Prefers the focused row and falls back to the first selected one. The result is null
		/// when there is neither, or when the row's Tag is not a RecallEntry.
		/// </summary>
		private RecallEntry SelectedEntry
		{
			get
			{
				ListViewItem item = lv.FocusedItem;
				if (item == null && lv.SelectedItems.Count > 0)
				{
					item = lv.SelectedItems[0];
				}
				return item == null ? null : item.Tag as RecallEntry;
			}
		}

		private void skView_Press(object sender, EventArgs e)
		{
			RecallEntry entry = SelectedEntry;
			if (entry == null)
			{
				return;
			}
			// A failure while reading the test or opening its form is shown as a prompt, and the
			// list stays open.
			try
			{
				entry.Show();
			}
			catch (Exception ex)
			{
				PromptFormEx.ExecuteExceptionPrompt(ex);
			}
		}

		private void lv_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableSoftKeys();
		}

		/// <summary>
		/// View is enabled only while a row with an entry is chosen.
		/// </summary>
		private void EnableSoftKeys()
		{
			SoftKeys.EnableKey(SK_VIEW, SelectedEntry != null);
		}

		#endregion
	}
}
