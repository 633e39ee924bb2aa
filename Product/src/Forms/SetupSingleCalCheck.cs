/*
 * Collects the settings for one calibration check against a standard and turns them into a
 * SingleCalCheckConfig, which it exposes through Config. The constructor picks one of two layouts:
 * a plain one that asks for test seconds, or a WFG one. In the WFG layout the test list is filled
 * from files in a fixed directory, each listed under its first line. The Load handler adds the
 * Start soft key, and pressing it parses the fields, builds the config and sets DialogResult to
 * OK; any failure leaves the form up. On small screens the designed layout is rescaled after
 * control visibility is set, and Dispose clears the fields once.
 */
using Product;
using Product.LowLevel;

using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ui;
using System.IO;

namespace Product.Forms
{
    /// <summary>
    /// Callers should read Config only after DialogResult becomes OK, and before the form is
    /// disposed, because Dispose clears it.
    /// </summary>
    public class SetupSingleCalCheck : Ui.FullScreenForm
    {

        /// <summary>
        /// Guards Dispose so its body runs only on the first call.
        /// </summary>
        private bool m_disposed = false;
        /// <summary>
        /// Assigned only by a successful Start press, so it is null until then.
        /// </summary>
        public SingleCalCheckConfig Config
        {
            get { return m_config; }
        }
        private SingleCalCheckConfig m_config;
        /// <summary>
        /// Rooted path that is searched without recursion; every file directly in it is offered as
        /// one WFG test, named by its first line.
        /// </summary>
        public const string CALIBRATION_TESTS_DIRECTORY = @"\Flash\PowerMaster\CalibrationTests";



        /// <summary>
        /// Maps a test's display name, the first line of its file, to that file's full path.
        /// </summary>
        private Dictionary<string, string> m_wfgTests;
        /// <summary>
        /// Set once in the constructor; it decides the layout and whether Start reads the option
        /// box and the delay checkbox.
        /// </summary>
        private bool m_useWFG;

        /// <summary>
        /// useWFG fixes the layout for the form's whole life; the title text and the small-screen
        /// flag go to the base form.
        /// </summary>
        public SetupSingleCalCheck(bool useWFG) : base(Resources.Strings.CalibrationCheck, DataDll.TORDENIA_IsSmallScreen())
        {
            // Must run first, because every step below works on controls this call creates.
            InitializeComponent();

            // Replaces the designer's fixed English text with resource strings.
            lblTestTime.Text = Resources.Strings.TestSeconds;
            lblStandardKt.Text = Resources.Strings.StandardKt;
            lblEnergyTestMode.Text = Resources.Strings.EnergyTestMode;
            lblFormTitle.Text = Resources.Strings.ComparetoStandard;
            wfgTestSetupLabel.Text = Resources.Strings.WFGTestSetup;
            chkDelayOnEachPage.Text = Resources.Strings.DelayBetweenEachPage;

            // Restricts typing in the Kt and seconds boxes; the values are converted again on
            // Start, so bad input is also caught there.
            NumericOnlyTextBoxes = new Control[] { txtStandardKt, txtTestSeconds };
            m_useWFG = useWFG;

            cboWfgTestOption.Items.Add(Resources.Strings.Timed);
            cboWfgTestOption.Items.Add(Resources.Strings.PulseToPulse);
            // Index 0 is Timed, so a timed test is the default.
            cboWfgTestOption.SelectedIndex = 0;

            // Start casts this box's SelectedValue to TestConst.EnergyTestMode, so a value of any
            // other type throws there and is caught, keeping the form open.
            SpecialLists.EnergyTestModeOptions.ConnectTo(cboEnergyTestMode);

            if (useWFG)
            {
                // The dictionary is created only in WFG mode; skStart_Press uses its null state to
                // decide whether to read the selected test.
                m_wfgTests = new Dictionary<string, string>();

                wfgTestSetupLabel.Show();
                wfgTestSetup.Show();
                cboWfgTestOption.Show();
                // Must come after the dictionary is created, since this call writes each found
                // test into m_wfgTests.
                FillInWfgTestSetupComboBox();
                // In WFG mode the length is not typed in, so the seconds box is hidden; its
                // default text of 10 still feeds TestSeconds.
                txtTestSeconds.Hide();
                lblTestTime.Hide();
                chkDelayOnEachPage.Show();

            }
            else
            {
                txtTestSeconds.Show();
                lblTestTime.Show();
                wfgTestSetupLabel.Hide();
                wfgTestSetup.Hide();
                cboWfgTestOption.Hide();

                chkDelayOnEachPage.Hide();
            }


            // Runs after visibility is set, but hidden controls still take space in the stacking,
            // so WFG rows keep their place below the energy mode box.
            AdjustForSmallScreen();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the soft key exists only once the form is
        /// shown.
        /// </summary>
        private void SetupSingleCalCheck_Load(object sender, EventArgs e)
        {
            SoftKeyPanel sk = SoftKeys;

            // The small screen has fewer soft keys, so Start moves from F6 to F4.
            sk.CreateKey(SK_START, 0, Resources.Strings.StartTest, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skStart_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
        }

        /// <summary>
        /// Scales the 640-wide design layout to a 480x272 panel. Each field is stacked under the
        /// one above, with a 10-pixel gap, instead of keeping its designed Top. For example, a Left
        /// of 293 becomes 293*480/640 = 219.
        /// </summary>
        private void AdjustForSmallScreen()
        {
            if (DataDll.TORDENIA_IsSmallScreen())
            {
                // Heights are then scaled by integer math, which truncates: a 32-pixel box gives
                // 32*272/480 = 18.13, so 18.
                Width = 480;
                Height = 272;
                // Gap between stacked rows; the title gets three of them as its top margin.
                int yBuffer = 10;

                // The title's Top is set outright, not scaled, so every row below is positioned
                // from this 30-pixel start.
                lblFormTitle.Top = yBuffer * 3;
                lblFormTitle.Left = lblFormTitle.Left * 480 / 640;
                lblFormTitle.Width = lblFormTitle.Width * 480 / 640;
                // Label heights use 272/400 while input heights use 272/480, so a 28-pixel label
                // becomes 19 and a 32-pixel box becomes 18.
                lblFormTitle.Height = lblFormTitle.Height * 272 / 480;
                lblFormTitle.Font = new Font("Tahoma", 13, FontStyle.Bold);

                // The Kt box and its label share one Top, so they sit on the same row.
                txtStandardKt.Top = lblFormTitle.Bottom + yBuffer;
                txtStandardKt.Left = txtStandardKt.Left * 480 / 640;
                txtStandardKt.Width = txtStandardKt.Width * 480 / 640;
                txtStandardKt.Height = txtStandardKt.Height * 272 / 480;
                txtStandardKt.Font = new Font("Tahoma", 10, FontStyle.Bold);

                lblStandardKt.Top = lblFormTitle.Bottom + yBuffer;
                lblStandardKt.Left = lblStandardKt.Left * 480 / 640;
                lblStandardKt.Width = lblStandardKt.Width * 480 / 640;
                lblStandardKt.Height = lblStandardKt.Height * 272 / 400;
                lblStandardKt.Font = new Font("Tahoma", 10, FontStyle.Bold);

                // Uses txtStandardKt.Bottom, which depends on the height set just above, so the
                // rows must be resized in this top-down order.
                txtTestSeconds.Top = txtStandardKt.Bottom + yBuffer;
                txtTestSeconds.Left = txtTestSeconds.Left * 480 / 640;
                txtTestSeconds.Width = txtTestSeconds.Width * 480 / 640;
                txtTestSeconds.Height = txtTestSeconds.Height * 272 / 480;
                txtTestSeconds.Font = new Font("Tahoma", 10, FontStyle.Bold);

                lblTestTime.Top = txtStandardKt.Bottom + yBuffer;
                lblTestTime.Left = lblTestTime.Left * 480 / 640;
                lblTestTime.Width = lblTestTime.Width * 480 / 640;
                lblTestTime.Height = lblTestTime.Height * 272 / 400;
                lblTestTime.Font = new Font("Tahoma", 10, FontStyle.Bold);

                // The energy mode row follows the seconds row's Bottom even when that row is
                // hidden in WFG mode.
                cboEnergyTestMode.Top = txtTestSeconds.Bottom + yBuffer;
                cboEnergyTestMode.Left = cboEnergyTestMode.Left * 480 / 640;
                cboEnergyTestMode.Width = cboEnergyTestMode.Width * 480 / 640;
                cboEnergyTestMode.Height = cboEnergyTestMode.Height * 272 / 480;
                cboEnergyTestMode.Font = new Font("Tahoma", 10, FontStyle.Bold);

                lblEnergyTestMode.Top = txtTestSeconds.Bottom + yBuffer;
                lblEnergyTestMode.Left = lblEnergyTestMode.Left * 480 / 640;
                lblEnergyTestMode.Width = lblEnergyTestMode.Width * 480 / 640;
                lblEnergyTestMode.Height = lblEnergyTestMode.Height * 272 / 400;
                lblEnergyTestMode.Font = new Font("Tahoma", 10, FontStyle.Bold);

                // The WFG rows are placed in both modes; they only show when the constructor made
                // them visible.
                wfgTestSetup.Top = cboEnergyTestMode.Bottom + yBuffer;
                wfgTestSetup.Left = wfgTestSetup.Left * 480 / 640;
                wfgTestSetup.Width = wfgTestSetup.Width * 480 / 640;
                wfgTestSetup.Height = wfgTestSetup.Height * 272 / 480;
                wfgTestSetup.Font = new Font("Tahoma", 10, FontStyle.Bold);

                wfgTestSetupLabel.Top = cboEnergyTestMode.Bottom + yBuffer;
                wfgTestSetupLabel.Left = wfgTestSetupLabel.Left * 480 / 640;
                wfgTestSetupLabel.Width = wfgTestSetupLabel.Width * 480 / 640;
                wfgTestSetupLabel.Height = wfgTestSetupLabel.Height * 272 / 400;
                wfgTestSetupLabel.Font = new Font("Tahoma", 10, FontStyle.Bold);

                cboWfgTestOption.Top = wfgTestSetup.Bottom + yBuffer;
                cboWfgTestOption.Left = cboWfgTestOption.Left * 480 / 640;
                cboWfgTestOption.Width = cboWfgTestOption.Width * 480 / 640;
                cboWfgTestOption.Height = cboWfgTestOption.Height * 272 / 480;
                cboWfgTestOption.Font = new Font("Tahoma", 10, FontStyle.Bold);

                // With the designed values, Left 223 becomes 223*480/640 = 167 and height 25
                // becomes 25*272/480 = 14.
                chkDelayOnEachPage.Top = cboWfgTestOption.Bottom + yBuffer;
                chkDelayOnEachPage.Left = chkDelayOnEachPage.Left * 480 / 640;
                chkDelayOnEachPage.Width = chkDelayOnEachPage.Width * 480 / 640;
                chkDelayOnEachPage.Height = chkDelayOnEachPage.Height * 272 / 480;
                chkDelayOnEachPage.Font = new Font("Tahoma", 10, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Key id given to CreateKey for the Start key.
        /// </summary>
        private const int SK_START = 0;
        /// <summary>
        /// Used when the delay checkbox is ticked; 60 seconds.
        /// </summary>
        private const int PANEL_DELAY_IN_SECONDS = 60;

        private void skStart_Press(object sender, EventArgs e)
        {
            // Any parse or lookup failure, such as non-numeric or empty Kt or seconds text, leaves
            // DialogResult unset, so the screen stays up and Config keeps its previous value (null
            // before the first successful start).
            try
            {
                // These values are passed through unchanged when WFG is off, so consumers see this
                // text rather than null for the file and test name.
                string wfgTestFile = "NOTUSED";
                string wfgTestName = "NOTUSED";
                bool isTimed = true;
                // Stays 0 when WFG is off, since only the WFG branch can set it.
                int panelDelayInSeconds = 0;

                if (m_useWFG)
                {
                    // Index 1 matches the second item added in the constructor; the order of those
                    // two Add calls must stay in step with this check.
                    if (cboWfgTestOption.SelectedIndex == 1)
                    {
                        isTimed = false;
                    }

                    if (chkDelayOnEachPage.Checked)
                    {
                        // The delay is fixed at one minute; the checkbox only switches it between
                        // that and zero.
                        panelDelayInSeconds = PANEL_DELAY_IN_SECONDS;
                    }
                    else
                    {
                        // Reset explicitly so an unticked box always gives zero.
                        panelDelayInSeconds = 0;
                    }

                }

                // Equivalent to checking m_useWFG, because the dictionary is created only in WFG
                // mode.
                if (m_wfgTests != null)
                {
                    // Only set when the screen was built for WFG; a null SelectedItem (empty test
                    // directory) throws here and the catch below keeps the form open.
                    wfgTestFile = m_wfgTests[wfgTestSetup.SelectedItem.ToString()];
                    wfgTestName = wfgTestSetup.SelectedItem.ToString();
                }

                // The seconds field is still parsed in WFG mode even though it is hidden, so its
                // default text must stay a valid integer or Start never succeeds.
                m_config = new SingleCalCheckConfig((TestConst.EnergyTestMode)cboEnergyTestMode.SelectedValue,
                                                    Convert.ToInt32(txtTestSeconds.Text),
                                                    Convert.ToSingle(txtStandardKt.Text),
                                                    m_useWFG,
                                                    isTimed,
                                                    wfgTestFile,
                                                    wfgTestName,
                                                    panelDelayInSeconds);
                // Config is already assigned at this point, so it is ready when the caller reacts
                // to the result.
                DialogResult = DialogResult.OK;
            }
            catch { }
        }
        /// <summary>
        /// A plain data holder; its fields are public and can be changed after construction.
        /// </summary>
        public class SingleCalCheckConfig
        {
            public TestConst.EnergyTestMode EnergyTestMode;
            public int TestSeconds;
            public float Kt;
            public string testFname;
            public string testName;
            public bool useWFG;
            /// <summary>
            /// The initializer is always overwritten, because the only constructor assigns isTimed.
            /// </summary>
            public bool isTimed = true;
            public int panelSwitchDelayInSeconds;
            /// <summary>
            /// The last argument is the delay between panels, not the test length; kt comes third,
            /// before the WFG flag, so keep the order at the call site in mind.
            /// </summary>
            public SingleCalCheckConfig(TestConst.EnergyTestMode energyTestMode, int testSeconds, float kt, bool wfg, bool timed, string fname, string testname, int seconds)
            {
                this.EnergyTestMode = energyTestMode;
                this.TestSeconds = testSeconds;
                // In WFG mode this is the full path picked from the test list; otherwise it is the
                // placeholder text from Start.
                this.testFname = fname;
                this.testName = testname;
                this.useWFG = wfg;
                this.Kt = kt;
                this.isTimed = timed;
                this.panelSwitchDelayInSeconds = seconds;
            }
            /// <summary>
            /// Opens the file and skips its name line; the rest of the file is not read.
            /// </summary>
            public void LoadWFGTest()
            {
                // Throws if testFname does not name a readable file, as with the placeholder used
                // when WFG is off.
                using (TextReader reader = new StreamReader(testFname))
                {
                    reader.ReadLine();
                }
            }
        }
        /// <summary>
        /// Fills the test list and m_wfgTests together, so each list entry has a path.
        /// </summary>
        private void FillInWfgTestSetupComboBox()
        {
            // With no directory the list stays empty and Start cannot succeed in WFG mode, because
            // SelectedItem stays null.
            if (Directory.Exists(CALIBRATION_TESTS_DIRECTORY))
            {
                // Order of entries follows GetFiles, which does not sort its results.
                string[] files = Directory.GetFiles(CALIBRATION_TESTS_DIRECTORY);
                foreach (string f in files)
                {
                    string testName;
                    try
                    {
                        // The reader is closed after one line; a file that cannot be opened or
                        // read is skipped by the catch.
                        using (TextReader reader = new StreamReader(f))
                        {
                            testName = reader.ReadLine();
                        }
                    }
                    catch
                    {
                        continue;
                    }
                    // ReadLine gives null for an empty file, so such a file is left out of the
                    // list.
                    if (testName == null)
                        continue;
                    // The first line of each file is its display name. A later file with the same
                    // name overwrites the path here but still adds a second list entry, so both
                    // entries start the same file.
                    m_wfgTests[testName] = f;

                    wfgTestSetup.Items.Add(testName);
                }
                // Selecting the first entry gives Start a selection whenever at least one test was
                // found.
                if (wfgTestSetup.Items.Count > 0)
                    wfgTestSetup.SelectedIndex = 0;
            }
        }

        #region Dispose

        /// <summary>
        /// Runs both on explicit disposal and from the finalizer; only the disposing path touches
        /// managed fields.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs once; base.Dispose is still called in finally even if releasing the fields
            // throws.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                            components.Dispose();
                        // After this, Config returns null, so callers must read it before
                        // disposing the form.
                        m_config = null;
                        txtTestSeconds = null;
                        lblTestTime = null;
                        txtStandardKt = null;
                        lblStandardKt = null;
                        cboEnergyTestMode = null;
                        lblEnergyTestMode = null;
                        lblFormTitle = null;
                        wfgTestSetupLabel = null;
                        wfgTestSetup = null;
                        m_wfgTests = null;
                        cboWfgTestOption = null;
                        chkDelayOnEachPage = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    // Called even if the first call threw partway, so the base form is still
                    // released.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion Dispose

        #region InitializeComponent

        private IContainer components;
        private TextBox txtTestSeconds;
        private Label lblTestTime;
        private TextBox txtStandardKt;
        private Label lblStandardKt;
        private ComboBox cboEnergyTestMode;
        private Label lblEnergyTestMode;
        private Label lblFormTitle;

        /// <summary>
        /// Lays the controls out on a 640-wide design grid. These Location and Size values are the
        /// inputs that AdjustForSmallScreen scales, and the default texts are what Start parses if
        /// the user changes nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTestSeconds = new System.Windows.Forms.TextBox();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.txtStandardKt = new System.Windows.Forms.TextBox();
            this.lblStandardKt = new System.Windows.Forms.Label();
            this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
            this.lblEnergyTestMode = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.wfgTestSetup = new System.Windows.Forms.ComboBox();
            this.wfgTestSetupLabel = new System.Windows.Forms.Label();
            this.cboWfgTestOption = new System.Windows.Forms.ComboBox();
            this.chkDelayOnEachPage = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtTestSeconds
            // 
            this.txtTestSeconds.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtTestSeconds.Location = new System.Drawing.Point(293, 166);
            this.txtTestSeconds.Name = "txtTestSeconds";
            this.txtTestSeconds.Size = new System.Drawing.Size(216, 32);
            this.txtTestSeconds.TabIndex = 1;
            this.txtTestSeconds.Text = "10";
            // 
            // lblTestTime
            // 
            this.lblTestTime.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblTestTime.Location = new System.Drawing.Point(99, 170);
            this.lblTestTime.Name = "lblTestTime";
            this.lblTestTime.Size = new System.Drawing.Size(188, 28);
            this.lblTestTime.Text = "Test Seconds";
            this.lblTestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtStandardKt
            // 
            this.txtStandardKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.txtStandardKt.Location = new System.Drawing.Point(293, 128);
            this.txtStandardKt.Name = "txtStandardKt";
            this.txtStandardKt.Size = new System.Drawing.Size(216, 32);
            this.txtStandardKt.TabIndex = 0;
            this.txtStandardKt.Text = "0.00001";
            // 
            // lblStandardKt
            // 
            this.lblStandardKt.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblStandardKt.Location = new System.Drawing.Point(99, 132);
            this.lblStandardKt.Name = "lblStandardKt";
            this.lblStandardKt.Size = new System.Drawing.Size(188, 28);
            this.lblStandardKt.Text = "Standard (Kt)";
            this.lblStandardKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboEnergyTestMode
            // 
            this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cboEnergyTestMode.Location = new System.Drawing.Point(293, 202);
            this.cboEnergyTestMode.Name = "cboEnergyTestMode";
            this.cboEnergyTestMode.Size = new System.Drawing.Size(216, 32);
            this.cboEnergyTestMode.TabIndex = 2;
            // 
            // lblEnergyTestMode
            // 
            this.lblEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblEnergyTestMode.Location = new System.Drawing.Point(99, 206);
            this.lblEnergyTestMode.Name = "lblEnergyTestMode";
            this.lblEnergyTestMode.Size = new System.Drawing.Size(188, 28);
            this.lblEnergyTestMode.Text = "Energy Test Mode";
            this.lblEnergyTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblFormTitle.Location = new System.Drawing.Point(123, 54);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(392, 32);
            this.lblFormTitle.Text = "Compare to Standard";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // wfgTestSetup
            // 
            this.wfgTestSetup.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.wfgTestSetup.Location = new System.Drawing.Point(293, 240);
            this.wfgTestSetup.Name = "wfgTestSetup";
            this.wfgTestSetup.Size = new System.Drawing.Size(216, 32);
            this.wfgTestSetup.TabIndex = 6;
            // 
            // wfgTestSetupLabel
            // 
            this.wfgTestSetupLabel.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.wfgTestSetupLabel.Location = new System.Drawing.Point(99, 244);
            this.wfgTestSetupLabel.Name = "wfgTestSetupLabel";
            this.wfgTestSetupLabel.Size = new System.Drawing.Size(188, 28);
            this.wfgTestSetupLabel.Text = "WFG Test Setup";
            this.wfgTestSetupLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboWfgTestOption
            // 
            this.cboWfgTestOption.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cboWfgTestOption.Location = new System.Drawing.Point(293, 282);
            this.cboWfgTestOption.Name = "cboWfgTestOption";
            this.cboWfgTestOption.Size = new System.Drawing.Size(215, 32);
            this.cboWfgTestOption.TabIndex = 12;
            // 
            // chkDelayOnEachPage
            // 
            this.chkDelayOnEachPage.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.chkDelayOnEachPage.Location = new System.Drawing.Point(223, 328);
            this.chkDelayOnEachPage.Name = "chkDelayOnEachPage";
            this.chkDelayOnEachPage.Size = new System.Drawing.Size(284, 25);
            this.chkDelayOnEachPage.TabIndex = 18;
            this.chkDelayOnEachPage.Text = "Delay Between Each Page";
            // 
            // SetupSingleCalCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.chkDelayOnEachPage);
            this.Controls.Add(this.cboWfgTestOption);
            this.Controls.Add(this.wfgTestSetup);
            this.Controls.Add(this.wfgTestSetupLabel);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.txtTestSeconds);
            this.Controls.Add(this.lblTestTime);
            this.Controls.Add(this.txtStandardKt);
            this.Controls.Add(this.lblStandardKt);
            this.Controls.Add(this.cboEnergyTestMode);
            this.Controls.Add(this.lblEnergyTestMode);
            this.KeyPreview = true;
            this.Name = "SetupSingleCalCheck";
            this.Text = "Setup Single Calibration Check";
            this.Load += new System.EventHandler(this.SetupSingleCalCheck_Load);
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        /// <summary>
        /// Created in InitializeComponent like the others; visibility is set in the constructor
        /// depending on WFG mode.
        /// </summary>
        private ComboBox wfgTestSetup;
        private Label wfgTestSetupLabel;
        private ComboBox cboWfgTestOption;
        private CheckBox chkDelayOnEachPage;

    }
}
