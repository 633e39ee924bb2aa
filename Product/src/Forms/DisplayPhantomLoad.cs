/*
 * Loads the saved results of one phantom load run once, in the constructor, into an array of
 * TestResults, and shows them three at a time in three panels. Each panel holds a label, a
 * registration value and a one-row list view. The position is kept twice, as a test index and a
 * page index. The PageIndex and TestIndex setters normalize the new value and call UpdateDisplays,
 * which brings the other index into line and refills every panel. Arrow and Tab keys move the test
 * index, while the page soft keys, made only when there is more than one page, move the page
 * index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ui;
using Strings = Product.Resources.Strings;

namespace Product.Forms
{
	public class DisplayPhantomLoad : SelectablePanelForm
	{
		#region Private Constants

		const int SK_PAGE_UP = 2;
		const int SK_PAGE_DOWN = 3;
		const int SK_CONTINUE = 4;

		/// <summary>
		/// Tests per page, one for each of the three inner panels; it is only used to work out
		/// m_pageCount.
		/// </summary>
		const int MAX_TEST_DISPLAY = 3;

		/// <summary>
		/// Column count of each list view; the constructor also divides the list view width by it,
		/// so each column gets an equal share.
		/// </summary>
		const int LV_COLUMNS = 6;

		#endregion

		#region Private Classes

		/// <summary>
		/// Values are sub-item indices in each list view's single row, so their order must match
		/// the column titles added in the constructor.
		/// </summary>
		private enum m_lvColumns
		{
			Phase = 0,
			Voltage,
			Current,
			CurrentPf,
			Time,
			Pulses,
		}

		/// <summary>
		/// Values for one saved test as shown on a panel; Registration already holds percent error
		/// or percent registration, chosen in the constructor.
		/// </summary>
		private sealed class TestResults
		{
			public string Label;

			public float Registration;
			public string Phase;
			public float Voltage;
			public float Current;
			public float CurrentPf;
			public float Time;
			public int Pulses;

			public void Set(string label, float registration, string phase, float voltage, float current, float currentPf, float time, int pulses)
			{
				Label = label;
				Registration = registration;
				Phase = phase;
				Voltage = voltage;
				Current = current;
				CurrentPf = currentPf;
				Time = time;
				Pulses = pulses;
			}
		}
		#endregion

		#region Designer Fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlInner1;
		private System.Windows.Forms.Label lblTest1Label;
		private System.Windows.Forms.Label lblReg1;
		private System.Windows.Forms.ListView lvTest1;
		private System.Windows.Forms.Panel pnlInner2;
		private System.Windows.Forms.ListView lvTest2;
		private System.Windows.Forms.Label lblReg2;
		private System.Windows.Forms.Label lblTest2Label;
		private System.Windows.Forms.Panel pnlInner3;
		private System.Windows.Forms.ListView lvTest3;
		private System.Windows.Forms.Label lblReg3;
		private System.Windows.Forms.Label lblTest3Label;
		private System.Windows.Forms.Label lblPageNumber;

		#endregion

		#region Private Instance Fields

		/// <summary>
		/// Indicates whether this class has been previously disposed.
		/// </summary>
		private bool m_disposed = false;

		private PowerMasterDataSet.PhantomLoadTestDataTable m_testTable;

		/// <summary>
		/// Parallel arrays indexed by panel: entry i holds the controls inside m_panelArray[i], so
		/// Form_Resize, ClearDisplay and UpdateDisplay can treat the three panels alike.
		/// </summary>
		private Control[] m_lblTestLabels;
		private Control[] m_lblTestRegistrations;
		private ListView[] m_lvTestListViews;

		private readonly int m_testCount = 0;
		private TestResults[] m_testData;

		/// <summary>
		/// Index into m_testData of the current test, not a row on the page; PanelIndexOfTest turns
		/// it into a panel.
		/// </summary>
		private int m_testIndex;
		private int m_pageIndex;

		/// <summary>
		/// Fixed once the tests are loaded; PageIndex values are normalized against it.
		/// </summary>
		private readonly int m_pageCount;

		private Panel[] m_panelArray;

		private System.Random m_random;

		#endregion

		#region Construction

		/// <summary>
		/// Shows the saved results of one run of a phantom load setup: every meter test saved under
		/// the test group key, in test order, with the phase of its test in the setup. The
		/// registration is shown as percent error (registration - 100) unless the configuration asks
		/// for percent registration, as the capture form shows it.
		/// </summary>
		public DisplayPhantomLoad(DatabaseKey phantomLoadSetupKey, DatabaseKey meterTestGroupKey)
			: base(Strings.PhantomLoadResults, Product.LowLevel.DataDll.TORDENIA_IsSmallScreen())
		{
			InitializeComponent();

			m_panelArray = new Panel[] { pnlInner1, pnlInner2, pnlInner3 };
			m_lblTestLabels = new Control[] { lblTest1Label, lblTest2Label, lblTest3Label };
			m_lblTestRegistrations = new Control[] { lblReg1, lblReg2, lblReg3 };
			m_lvTestListViews = new ListView[] { lvTest1, lvTest2, lvTest3 };

			// Each list view gets one column per m_lvColumns entry and the single row that
			// ClearDisplay and UpdateDisplay write into.
			string[] columnTitles = new string[LV_COLUMNS] { Strings.Phase, Strings.Voltage, Strings.Current,
				Strings.PowerFactorAbbrev, Strings.Time, Strings.Pulses };
			foreach (ListView lv in m_lvTestListViews)
			{
				foreach (string title in columnTitles)
					lv.Columns.Add(title, lv.Width / LV_COLUMNS, HorizontalAlignment.Center);
				lv.Items.Add(new ListViewItem(new string[LV_COLUMNS]));
			}
			foreach (Panel panel in m_panelArray)
				panel.Paint += new PaintEventHandler(Panel_Paint);
			ConfigurePanels(m_panelArray);
			Resize += new EventHandler(Form_Resize);

			m_testTable = new PowerMasterDataSet.PhantomLoadTestDataTable();
			using (Janitor janitor = new Janitor())
			{
				TordeniaPhantomLoadTestTableAdapter testAdapter = janitor.Add(Program.Database.PhantomLoadTestTableAdapter);
				TordeniaMeterTestMasterTableAdapter masterAdapter = janitor.Add(Program.Database.MeterTestMasterTableAdapter);
				TordeniaMeterTestIntervalDetailTableAdapter intervalAdapter = janitor.Add(Program.Database.MeterTestIntervalDetailAdapter);
				PowerMasterDataSet.MeterTestMasterDataTable masterTable = janitor.Add(new PowerMasterDataSet.MeterTestMasterDataTable());
				PowerMasterDataSet.MeterTestIntervalDetailDataTable intervalTable = janitor.Add(new PowerMasterDataSet.MeterTestIntervalDetailDataTable());

				testAdapter.FillBySetupKey(m_testTable, phantomLoadSetupKey);
				masterAdapter.FillByMeterTestGroup(masterTable, meterTestGroupKey);

				// The group is read in TestIndex order; each saved test holds a single interval.
				List<TestResults> results = new List<TestResults>(masterTable.Rows.Count);
				foreach (PowerMasterDataSet.MeterTestMasterRow masterRow in masterTable.Rows)
				{
					// Cleared for every master row so that Rows[0] below is this row's interval
					// and not one left from an earlier row.
					intervalTable.Clear();
					intervalAdapter.FillByMeterTestMasterKey(intervalTable, new DatabaseKey(masterRow.MeterTestMaster_Key));
					// A saved test with no interval row is left out, so m_testData can be shorter
					// than the master table.
					if (intervalTable.Rows.Count == 0)
						continue;
					PowerMasterDataSet.MeterTestIntervalDetailRow interval = (PowerMasterDataSet.MeterTestIntervalDetailRow)intervalTable.Rows[0];
					// TestIndex also picks the matching row of the setup's test table for the
					// phase; a test index past the setup's rows shows an empty phase.
					string phase = (masterRow.TestIndex < m_testTable.Rows.Count)
						? ((PowerMasterDataSet.PhantomLoadTestRow)m_testTable.Rows[masterRow.TestIndex]).Phase : "";
					float registration = interval.PercentRegistration;
					// For example, a stored 99.8 shows as -0.20 when the setting is 0.
					if (Configuration.PercentErrorOrRegistration == 0)
						registration -= 100.0f;
					TestResults testResults = new TestResults();
					testResults.Set(interval.Label, registration, phase, interval.Voltage, interval.Current, interval.PF,
						interval.TimeSeconds, (int)interval.MeasuredPulses);
					results.Add(testResults);
				}
				m_testData = results.ToArray();
			}
			// m_testData is only set inside the block above, so the count is taken from it; with
			// no tests, Math.Max below still gives one page.
			m_testCount = m_testData.Length;
			// The page count rounds up, so 4 tests on 3 panels take 2 pages.
			m_pageCount = Math.Max(1, (m_testCount + MAX_TEST_DISPLAY - 1) / MAX_TEST_DISPLAY);

			SoftKeyPanel softKeys = SoftKeys;
			// Page keys are only made when there is a second page to move to; with one page, only
			// Exit is shown.
			if (m_pageCount > 1)
			{
				softKeys.CreateKey(0, SK_PAGE_UP, Strings.PageUp, Keys.F2, new EventHandler(skPageUp_Press));
				softKeys.CreateKey(0, SK_PAGE_DOWN, Strings.NextPage, Keys.F3, new EventHandler(skPageDown_Press));
			}
			softKeys.CreateKey(0, SK_CONTINUE, Strings.Exit, Keys.F6, new EventHandler(skContinue_Press), NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);

			// Form_KeyDown does nothing unless this is true.
			AllowNavigation = true;
			// Both indexes start at 0, so this fills the first page.
			UpdateDisplays(false);
		}

		#endregion

		#region Protected Overriden Methods
		protected override void Dispose(bool disposing)
		{
			// The flag makes a second Dispose call do nothing, and the finally block still hands
			// disposal to the base form if releasing fields throws.
			if (m_disposed == false)
			{
				try
				{
					if (disposing == true)
					{
						// Release managed resources.
						if (components != null)
							components.Dispose();

						// The using statement keeps the table it started with, so that table is
						// disposed at the end even though the field is nulled inside.
						using (m_testTable) m_testTable = null;

						m_lblTestLabels = null;
						m_lblTestRegistrations = null;
						m_lvTestListViews = null;
						m_testData = null;
						m_panelArray = null;
						m_random = null;

						// Set to null the controls created visually (created in InitializeComponent).
						pnlInner1 = null;
						lblTest1Label = null;
						lblReg1 = null;
						lvTest1 = null;
						pnlInner2 = null;
						lvTest2 = null;
						lblReg2 = null;
						lblTest2Label = null;
						pnlInner3 = null;
						lvTest3 = null;
						lblReg3 = null;
						lblTest3Label = null;
						lblPageNumber = null;
					}

					// Set the flag indicating that this instance has been Disposed
					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		#endregion

		#region Private Instance Methods

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlInner1 = new System.Windows.Forms.Panel();
			this.lvTest1 = new System.Windows.Forms.ListView();
			this.lblReg1 = new System.Windows.Forms.Label();
			this.lblTest1Label = new System.Windows.Forms.Label();
			this.pnlInner2 = new System.Windows.Forms.Panel();
			this.lvTest2 = new System.Windows.Forms.ListView();
			this.lblReg2 = new System.Windows.Forms.Label();
			this.lblTest2Label = new System.Windows.Forms.Label();
			this.pnlInner3 = new System.Windows.Forms.Panel();
			this.lvTest3 = new System.Windows.Forms.ListView();
			this.lblReg3 = new System.Windows.Forms.Label();
			this.lblTest3Label = new System.Windows.Forms.Label();
			this.lblPageNumber = new System.Windows.Forms.Label();
			this.pnlInner1.SuspendLayout();
			this.pnlInner2.SuspendLayout();
			this.pnlInner3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlInner1
			// 
			this.pnlInner1.Controls.Add(this.lvTest1);
			this.pnlInner1.Controls.Add(this.lblReg1);
			this.pnlInner1.Controls.Add(this.lblTest1Label);
			this.pnlInner1.Location = new System.Drawing.Point(16, 16);
			this.pnlInner1.Name = "pnlInner1";
			this.pnlInner1.Size = new System.Drawing.Size(604, 112);
			// 
			// lvTest1
			// 
			this.lvTest1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lvTest1.FullRowSelect = true;
			this.lvTest1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTest1.Location = new System.Drawing.Point(0, 52);
			this.lvTest1.Name = "lvTest1";
			this.lvTest1.Size = new System.Drawing.Size(604, 60);
			this.lvTest1.TabIndex = 0;
			this.lvTest1.TabStop = false;
			this.lvTest1.View = System.Windows.Forms.View.Details;
			// 
			// lblReg1
			// 
			this.lblReg1.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
			this.lblReg1.Location = new System.Drawing.Point(424, 4);
			this.lblReg1.Name = "lblReg1";
			this.lblReg1.Size = new System.Drawing.Size(180, 44);
			// 
			// lblTest1Label
			// 
			this.lblTest1Label.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
			this.lblTest1Label.Location = new System.Drawing.Point(4, 4);
			this.lblTest1Label.Name = "lblTest1Label";
			this.lblTest1Label.Size = new System.Drawing.Size(112, 44);
			// 
			// pnlInner2
			// 
			this.pnlInner2.Controls.Add(this.lvTest2);
			this.pnlInner2.Controls.Add(this.lblReg2);
			this.pnlInner2.Controls.Add(this.lblTest2Label);
			this.pnlInner2.Location = new System.Drawing.Point(16, 148);
			this.pnlInner2.Name = "pnlInner2";
			this.pnlInner2.Size = new System.Drawing.Size(604, 112);
			// 
			// lvTest2
			// 
			this.lvTest2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lvTest2.FullRowSelect = true;
			this.lvTest2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTest2.Location = new System.Drawing.Point(0, 52);
			this.lvTest2.Name = "lvTest2";
			this.lvTest2.Size = new System.Drawing.Size(604, 60);
			this.lvTest2.TabIndex = 0;
			this.lvTest2.TabStop = false;
			this.lvTest2.View = System.Windows.Forms.View.Details;
			// 
			// lblReg2
			// 
			this.lblReg2.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
			this.lblReg2.Location = new System.Drawing.Point(424, 4);
			this.lblReg2.Name = "lblReg2";
			this.lblReg2.Size = new System.Drawing.Size(180, 44);
			// 
			// lblTest2Label
			// 
			this.lblTest2Label.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
			this.lblTest2Label.Location = new System.Drawing.Point(4, 4);
			this.lblTest2Label.Name = "lblTest2Label";
			this.lblTest2Label.Size = new System.Drawing.Size(112, 44);
			// 
			// pnlInner3
			// 
			this.pnlInner3.Controls.Add(this.lvTest3);
			this.pnlInner3.Controls.Add(this.lblReg3);
			this.pnlInner3.Controls.Add(this.lblTest3Label);
			this.pnlInner3.Location = new System.Drawing.Point(16, 282);
			this.pnlInner3.Name = "pnlInner3";
			this.pnlInner3.Size = new System.Drawing.Size(604, 112);
			// 
			// lvTest3
			// 
			this.lvTest3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lvTest3.FullRowSelect = true;
			this.lvTest3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTest3.Location = new System.Drawing.Point(0, 52);
			this.lvTest3.Name = "lvTest3";
			this.lvTest3.Size = new System.Drawing.Size(604, 60);
			this.lvTest3.TabIndex = 0;
			this.lvTest3.TabStop = false;
			this.lvTest3.View = System.Windows.Forms.View.Details;
			// 
			// lblReg3
			// 
			this.lblReg3.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
			this.lblReg3.Location = new System.Drawing.Point(424, 4);
			this.lblReg3.Name = "lblReg3";
			this.lblReg3.Size = new System.Drawing.Size(180, 44);
			// 
			// lblTest3Label
			// 
			this.lblTest3Label.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
			this.lblTest3Label.Location = new System.Drawing.Point(4, 4);
			this.lblTest3Label.Name = "lblTest3Label";
			this.lblTest3Label.Size = new System.Drawing.Size(112, 44);
			// 
			// lblPageNumber
			// 
			this.lblPageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPageNumber.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.lblPageNumber.Location = new System.Drawing.Point(305, 420);
			this.lblPageNumber.Name = "lblPageNumber";
			this.lblPageNumber.Size = new System.Drawing.Size(315, 28);
			this.lblPageNumber.Text = "Page#";
			this.lblPageNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// DisplayPhantomLoad
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.pnlInner3);
			this.Controls.Add(this.pnlInner2);
			this.Controls.Add(this.pnlInner1);
			this.Controls.Add(this.lblPageNumber);
			this.KeyPreview = true;
			this.Name = "DisplayPhantomLoad";
			this.Text = "DisplayPhantomLoad";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Load += new System.EventHandler(this.Form_Load);
			this.pnlInner1.ResumeLayout(false);
			this.pnlInner2.ResumeLayout(false);
			this.pnlInner3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected int PageIndex
		{
			get { return m_pageIndex; }
			set
			{
				// Passing true makes UpdateDisplays move the test index to the first test of the
				// new page.
				m_pageIndex = NormalizeIndex(value, m_pageCount);
				UpdateDisplays(true);
			}
		}

		protected int TestIndex
		{
			get { return m_testIndex; }
			set
			{
				// Passing false makes the page follow the test; for example, moving from test 2 to
				// test 3 with three panels turns to the second page.
				m_testIndex = NormalizeIndex(value, m_testCount);
				UpdateDisplays(false);
			}
		}

		protected int PanelIndexOfTest
		{
			// For example, test 4 with three panels is on panel 1.
			get { return m_testIndex % SelectablePanelCount; }
		}

		private void Form_Load(object sender, EventArgs e)
		{
		}

		private void Form_Resize(object sender, EventArgs e)
		{
			Rectangle workingArea = WorkingArea;

			int nBorder = 2;
			int nPageNumberHeight = lblPageNumber.Height;
			// Three borders are taken off: above the panels, between the panels and the page
			// label, and below the label. For example, a 455-pixel area with a 28-pixel label
			// leaves 421, so each of three panels gets 140.
			int nPanelAreaHeight = workingArea.Height - (nPageNumberHeight + nBorder * 3);
			int panelCount = SelectablePanelCount;
			int nWidth = workingArea.Width - (nBorder * 2);
			int nPanelHeight = nPanelAreaHeight / panelCount;
			int nPanelLeft = workingArea.Left + nBorder;
			int nPanelTop = workingArea.Top + nBorder;

			for (int i = 0; i < panelCount; i++)
			{
				Rectangle r = new Rectangle(nPanelLeft, nPanelTop, nWidth, nPanelHeight);
				OuterPanels[i].Bounds = r;

				int nContainerClientWidth = m_panelArray[i].Width;
				// Centers the list view in its inner panel with at least 1 pixel of margin; the
				// test label lines up with it on the left, and the registration label keeps the
				// same margin on the right.
				int nHorizOffset = Math.Max(1, (nContainerClientWidth - m_lvTestListViews[i].Width) / 2);
				m_lblTestLabels[i].Left = nHorizOffset;
				m_lvTestListViews[i].Left = nHorizOffset;
				m_lblTestRegistrations[i].Left = nContainerClientWidth - (m_lblTestRegistrations[i].Width + nHorizOffset);

				nPanelTop += nPanelHeight;
			}

			// Keeps the page label one border above the bottom of the working area, below the last
			// panel.
			lblPageNumber.Top = workingArea.Bottom - (nPageNumberHeight + nBorder);
		}

		private void Panel_Paint(object sender, PaintEventArgs e)
		{
			Panel panel = sender as Panel;

			// Width - 1 and Height - 1 keep the outline's right and bottom edges inside the panel,
			// since DrawRectangle covers one pixel more than its size.
			if (panel != null)
				using (Pen pen = new Pen(lblPageNumber.ForeColor))
					e.Graphics.DrawRectangle(pen, 0, 0, panel.Width - 1, panel.Height - 1);
		}

		private void skPageUp_Press(object sender, EventArgs e)
		{
			// The setter normalizes the value against the page count and moves the test index to
			// the new page.
			--PageIndex;
		}

		private void skPageDown_Press(object sender, EventArgs e)
		{
			++PageIndex;
		}

		private void skContinue_Press(object sender, EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			DialogResult = DialogResult.OK;
		}

		private void ClearDisplay(int panelIndex)
		{
			m_lblTestLabels[panelIndex].Text = "";
			m_lblTestRegistrations[panelIndex].Text = "";

			// A fresh row of Pulses+1 blank cells replaces the old one, so the cells UpdateDisplay
			// writes into by index exist again.
			ListViewItem lvi = new ListViewItem(new string[(int)m_lvColumns.Pulses+1]);
			m_lvTestListViews[panelIndex].Items[0] = lvi;
			
			// Normal status is what lets UpdateDisplay make the panel selectable again once it
			// shows a test.
			SetDisplayStatus(panelIndex, DisplayStatus.Normal);
		}

		private void ClearDisplays()
		{
			int panelCount = SelectablePanelCount;

			for (int i = 0; i < panelCount; i++)
				ClearDisplay(i);
		}

		private void UpdateDisplay(int panelIndex, int testIndex)
		{
			// Indexes past the last test, as on a part-filled last page, clear the panel instead.
			if ((testIndex >= 0) && (testIndex < m_testCount))
			{
				TestResults testData = m_testData[testIndex];

				m_lblTestLabels[panelIndex].Text = testData.Label;
				m_lblTestRegistrations[panelIndex].Text = testData.Registration.ToString("N2");

				ListViewItem lvi = m_lvTestListViews[panelIndex].Items[0];
				ListViewItem.ListViewSubItemCollection cells = lvi.SubItems;
			
				cells[(int)m_lvColumns.Phase].Text = testData.Phase;
				cells[(int)m_lvColumns.Voltage].Text = testData.Voltage.ToString("N2");
				cells[(int)m_lvColumns.Current].Text = testData.Current.ToString("N2");
				cells[(int)m_lvColumns.CurrentPf].Text = testData.CurrentPf.ToString("N2");
				cells[(int)m_lvColumns.Time].Text = testData.Time.ToString("N2");
				cells[(int)m_lvColumns.Pulses].Text = testData.Pulses.ToString("N0");

				DisplayStatus ds = GetDisplayStatus(panelIndex);
				// Only a Normal panel is raised to Selectable, so a panel in any other status
				// keeps it.
				if (ds == DisplayStatus.Normal)
					SetDisplayStatus(panelIndex, DisplayStatus.Selectable);
			}
			else
				ClearDisplay(panelIndex);
		}

		private void UpdateDisplays(bool syncToPage)
		{
			int panelCount = SelectablePanelCount;

			// For example, with three panels, test 4 is on page 1; if the page is 0 after a page
			// up, syncToPage moves the test to 0, otherwise the page moves to 1.
			int nNewPageIndex = m_testIndex / panelCount;
			if (nNewPageIndex != m_pageIndex)
			{
				if (syncToPage)
					m_testIndex = panelCount * m_pageIndex;
				else
					m_pageIndex = nNewPageIndex;
			}

			lblPageNumber.Text = String.Format(Strings.PageNofN, m_pageIndex+1, m_pageCount);

			// Panel i always shows test nBaseIndex + i, whatever the current test.
			int nBaseIndex = m_pageIndex * panelCount;

			for (int i = 0; i < panelCount; i++)
				UpdateDisplay(i, nBaseIndex + i);
		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			if (AllowNavigation == true)
			{
				int delta = 0;
				switch (e.KeyCode)
				{
					case Keys.Left:
					case Keys.Up:
					delta = -1;
					break;

					case Keys.Right:
					case Keys.Down:
					delta = +1;
					break;

					case Keys.Tab:
					delta = e.Shift ? -1 : +1;
					break;
				}
				// The TestIndex setter normalizes the new index and lets the page follow; then the
				// panel holding that test is selected and the key is marked as handled.
				if (delta != 0)
				{
					TestIndex += delta;
					SelectPanel(PanelIndexOfTest, 0);
					e.Handled = true;
				}
			}
		}
		#endregion
	}
}
