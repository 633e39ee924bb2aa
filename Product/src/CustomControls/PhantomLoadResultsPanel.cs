/*
 * A panel that shows one test's result: a name at the left, a registration figure at the right
 * colored green or red, and a two-row table whose first row holds six column headers and second
 * row the matching values. Set stores each value in a field, exposed by read-only properties, and
 * writes formatted text to the labels and cells; Clear blanks them and shows or hides the panel.
 * The constructor configures the table, the Resize handler stretches it, and AdjustForSmallScreen
 * rescales the labels when the host calls it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Ui;

namespace Product.CustomControls
{
    public class PhantomLoadResultsPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Sets the table width, each column width and the Clear loop; it must match the six header
        /// cells filled in the constructor.
        /// </summary>
        const int m_numColumns = 6;

        string m_label;
        float m_registration;
        string m_phase;
        float m_voltage;
        float m_current;
        float m_pf;
        float m_time;
        int m_pulses;
        bool m_disposed;

        #region Public Properties
        public string Label { get { return m_label; } }
        public float Registration { get { return m_registration; } }
        public string Phase { get { return m_phase; } }
        public float Voltage { get { return m_voltage; } }
        public float Current { get { return m_current; } }
        public float Pf { get { return m_pf; } }
        public float Time { get { return m_time; } }
        public int Pulses { get { return m_pulses; } }       
        #endregion

        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblRegistration;
        private System.Windows.Forms.Label lblTest;
        private Ui.DisplayTable lvResults;

        Font m_cellFont = new Font("Tahoma", 12, FontStyle.Regular);
        Font m_headFont = new Font("Tahoma", 12, FontStyle.Bold);
        ColorPair m_cellColors = new ColorPair(Color.Black, NamedColors.FORM_COLORS.BackColor);
        /// <summary>
        /// The header row gets a light gray background; value cells use the form background.
        /// </summary>
        ColorPair m_headColors = new ColorPair(Color.Black, NamedColors.GRAY_LIGHTEST);

        public PhantomLoadResultsPanel()
        {
            InitializeComponent();

            // The fonts are swapped before the table is configured so the row height is measured
            // from the 9pt font.
            if (LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                m_headFont = new Font("Tahoma", 9, FontStyle.Bold);
                m_cellFont = new Font("Tahoma", 9, FontStyle.Regular);
            }

            // Configure grid
            Size size;
            size = Ui.Drawing.MeasureString("Type", m_cellFont);
            int h = size.Height;
            // Six columns by two rows, each column Width/6 pixels wide (892 at design time gives
            // 148) and each row as tall as "Type" in the cell font.
            lvResults.Configure(m_numColumns, 2, lvResults.Width / m_numColumns, h,
                m_cellColors, m_cellFont, DisplayTable.Cell.TextAlignment.Center, Color.Black, true);
            // Cells are indexed [column, row]: row 0 holds the headers and row 1 the values.
            DisplayTable.Cell[,] cells = lvResults.Cells;
            cells[0, 0].SetContent(Resources.Strings.Phase, m_headColors, m_headFont);
            cells[1, 0].SetContent(Resources.Strings.Voltage, m_headColors, m_headFont);
            cells[2, 0].SetContent(Resources.Strings.Current, m_headColors, m_headFont);
            cells[3, 0].SetContent(Resources.Strings.PowerFactorAbbrev, m_headColors, m_headFont);
            cells[4, 0].SetContent(Resources.Strings.Time, m_headColors, m_headFont);
            cells[5, 0].SetContent(Resources.Strings.Pulses, m_headColors, m_headFont);

            this.Resize += new EventHandler(PhantomLoadResultsPanel_Resize);
        }

        /// <summary>
        /// The table keeps the same left margin on both sides (898 wide with left 3 gives 892), and
        /// the registration label's right edge stays that same margin from the panel edge.
        /// </summary>
        void PhantomLoadResultsPanel_Resize(object sender, System.EventArgs e)
        {
            int left = lvResults.Left;
            lvResults.Width = this.Width - 2 * left;
            lvResults.DistributeColumns();
            lblRegistration.Left = this.Width - (lblRegistration.Width + left);
        }

        /// <summary>
        /// Scales positions by 272/480 with integer division, e.g. a Top of 4 becomes 2 and a
        /// height of 44 becomes 24; the table is pinned at y=16 with 2 pixels below and its rows
        /// are spread again.
        /// </summary>
        public void AdjustForSmallScreen()
        {
            if (LowLevel.DataDll.TORDENIA_IsSmallScreen())
            {
                lblTest.Top = (lblTest.Top * 272) / 480;
                lblTest.Font = new Font("Tahoma", 10, FontStyle.Bold);
                lblTest.Height = (lblTest.Height * 272) / 480;
                lblRegistration.Top = (lblRegistration.Top * 272) / 480;
                lblRegistration.Font = new Font("Tahoma", 10, FontStyle.Bold);
                lblRegistration.Height = (lblRegistration.Height * 272) / 480;
                lblRegistration.Left = (lblRegistration.Left * 480) / 480;
                lvResults.Top = 16;
                lvResults.Height = this.Height - lvResults.Top - 2;
                lvResults.DistributeRows();
            }
        }

        public void Set(string label, float registration, string phase, float voltage, float current, float pf, float time, int pulses, bool passed)
        {
            m_label = label;
            m_registration = registration;
            m_phase = phase;
            m_voltage = voltage;
            m_current = current;
            m_pf = pf;
            m_time = time;
            m_pulses = pulses;
            lblTest.Text = m_label;
            if (passed)
                lblRegistration.ForeColor = Color.Green;
            else
                lblRegistration.ForeColor = Color.Red;
            // The N formats add group separators in the current culture, so 1234.5 shows as
            // "1,234.500" under en-US.
            lblRegistration.Text = m_registration.ToString("N3");
            DisplayTable.Cell[,] cells = lvResults.Cells;
            cells[0, 1].Text = m_phase;
            cells[1, 1].Text = m_voltage.ToString("N2");
            cells[2, 1].Text = m_current.ToString("N3");
            cells[3, 1].Text = m_pf.ToString("N3");
            cells[4, 1].Text = m_time.ToString("N2");
            cells[5, 1].Text = m_pulses.ToString("N0");
            Refresh();
        }

        /// <summary>
        /// A null label blanks and hides the panel; any other label is shown with blank values and
        /// the panel made visible. The stored fields are not reset, so the properties keep the last
        /// values given to Set.
        /// </summary>
        public void Clear(string label)
        {
            bool clearing = label == null;
            lblTest.Text = clearing ? "" : label;
            lblRegistration.Text = "";
            DisplayTable.Cell[,] cells = lvResults.Cells;
            for (int i = 0; i < m_numColumns; i++)
                cells[i, 1].Text = "";
            Visible = !clearing;
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                try
                {
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    // The child controls are disposed directly as well as through the base class
                    // before their fields are nulled.
                    lvResults.Dispose();
                    lblRegistration.Dispose();
                    lblTest.Dispose();

                    lvResults = null;
                    lblRegistration = null;
                    lblTest = null;
                    m_cellFont = null;
                    m_headFont = null;
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// The registration label is anchored top-right, and the table sits at (3, 51) and is 892
        /// by 60.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRegistration = new System.Windows.Forms.Label();
            this.lblTest = new System.Windows.Forms.Label();
            this.lvResults = new Ui.DisplayTable();
            this.SuspendLayout();
            // 
            // lblRegistration
            // 
            this.lblRegistration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegistration.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
            this.lblRegistration.Location = new System.Drawing.Point(715, 4);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new System.Drawing.Size(180, 44);
            // 
            // lblTest
            // 
            this.lblTest.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
            this.lblTest.Location = new System.Drawing.Point(3, 4);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(112, 44);
            // 
            // lvResults
            // 
            this.lvResults.Location = new System.Drawing.Point(3, 51);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(892, 60);
            // 
            // PhantomLoadResultsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.lblRegistration);
            this.Controls.Add(this.lblTest);
            this.Name = "PhantomLoadResultsPanel";
            this.Size = new System.Drawing.Size(898, 117);
            this.ResumeLayout(false);
        }
    }
}
