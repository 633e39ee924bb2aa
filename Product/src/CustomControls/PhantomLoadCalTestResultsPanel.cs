/*
 * Shows the results of one calibration test: a list view of per-phase or system values, plus
 * labels for the test name, pulse count, registration error and a footer with SPE and totals. The
 * constructor adds the columns, then adds one row when DataDll.TORDENIA_IsFourSeries() is true and
 * three rows otherwise. It records each column's header text in m_colDict so that Set can find
 * cells by header. Set keeps the caller's arrays, fills the labels and rows, and repaints. Clear
 * blanks every cell and label and can hide the panel, while the Resize handler keeps the list view
 * and labels aligned to the panel width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Product.LowLevel;
using Product.CustomControls;


namespace Product.CustomControls
{
    public class PhantomLoadCalTestResultsPanel : UserControl
    {
        /// <summary>
        /// Put in front of the power factor abbreviation to build the angle column's header; Set
        /// looks that column up by the same combined string.
        /// </summary>
        private const string THETA_STRING = "Φ";

        /// <summary>
        /// Set fills these fields from the caller's arrays, where index 3 holds the system or total
        /// values and indices 0 to 2 hold the three phases; Clear sets them back to null.
        /// </summary>
        private string[] m_label;
        /// <summary>
        /// Holds registration minus 100, which lblRegistration shows as a percent.
        /// </summary>
        private float m_registration;
        private string[] m_phase;
        private float[] m_voltage;
        private float[] m_current;
        private float[] m_pf;
        private float[] m_vphase;
        private float[] m_iphase;
        /// <summary>
        /// The only array that Set allocates itself; it is filled from GetThetaPFValue.
        /// </summary>
        private float[] m_pftheta;
        private float[] m_wh;
        private float[] m_vah;
        private float[] m_varh;
        private int m_pulses;

        /// <summary>
        /// Maps header text to column index; if two headers had the same text, only the later index
        /// would be kept.
        /// </summary>
        private Dictionary<string, int> m_colDict;

        private IContainer components;
        private ListView lvResults;
        private Label lblRegistration;
        private Label lblTest;
        private Label lblPulses;
        private Label lblSPE;

        /// <summary>
        /// Set reads this on each call, so it must be assigned before Set; when false, the pulse
        /// and error labels are hidden and the footer leaves out SPE.
        /// </summary>
        public bool IsTimed
        {
            get { return isTimed; }
            set { isTimed = value; }
        }
        private bool isTimed = true;
        
        private string PF_THETA_STRING = THETA_STRING + Product.Resources.Strings.PowerFactorAbbrev;

        public PhantomLoadCalTestResultsPanel()
        {
            InitializeComponent();
            
            lblSPE.Text = "";

            HorizontalAlignment center = HorizontalAlignment.Center;
            ListView.ColumnHeaderCollection cols = lvResults.Columns;
            const int SHORT_COL_WIDTH = 60;
            // Columns are 60 wide, or 70 when the small-screen check is true; in that case the
            // last column gets 60 + 20 = 80 instead.
            int standardWidth = SHORT_COL_WIDTH;
            if (DataDll.TORDENIA_IsSmallScreen()) standardWidth = 70;
            cols.Add(Product.Resources.Strings.PhaseAbbrev, standardWidth, center);
            cols.Add(Configuration.VoltageChar, standardWidth, center);
            cols.Add(Resources.Strings.CurrentChar, standardWidth, center);
            cols.Add(Resources.Strings.PowerFactorAbbrev, standardWidth, center);
            cols.Add(PF_THETA_STRING, standardWidth, center);
            cols.Add(Resources.Strings.WattHourAbbrev, standardWidth, center);
            cols.Add(Resources.Strings.VaHourAbbrev, standardWidth, center);
            cols.Add(Resources.Strings.VarHourAbbrev, DataDll.TORDENIA_IsSmallScreen() ? SHORT_COL_WIDTH + 20 : standardWidth, center);

            int colCount = cols.Count;
            // The row count here must match the counts that Set and Clear use: one system row when
            // TORDENIA_IsFourSeries() is true, otherwise one row per phase.
            if (DataDll.TORDENIA_IsFourSeries())
                lvResults.Items.Add(new ListViewItem(new string[colCount]));
            else
            {
                lvResults.Items.Add(new ListViewItem(new string[colCount]));
                lvResults.Items.Add(new ListViewItem(new string[colCount]));
                lvResults.Items.Add(new ListViewItem(new string[colCount]));
            }
            // Keyed by header text, so Set addresses cells by name and does not depend on column
            // order.
            m_colDict = new Dictionary<string, int>(colCount);
            for (int i = 0; i < colCount; i++)
            {
                m_colDict[cols[i].Text] = i;
            }

            this.Resize += new EventHandler(PhantomLoadCalTestResultsPanel_Resize);
        }

        //note: only call when UI thread
        private void PhantomLoadCalTestResultsPanel_Resize(object sender, EventArgs e)
        {
            // R is the list view's left margin, reused as the right margin. With the designer
            // sizes, a width of 898 and Left 3 give a list view 892 wide and place lblRegistration
            // at 898 - (180 + 3) = 715.
            int R = lvResults.Left;

            lvResults.Width = Width - 2 * R;
            lblRegistration.Left = Width - (lblRegistration.Width + R);
            // Keeps lblSPE directly under the list view and left-aligned with it.
            lblSPE.Top = lvResults.Bottom;
            lblSPE.Left = lvResults.Left;
        }

        /// <summary>
        /// Each array must have at least four elements, because index 3 is read for the footer
        /// totals in both modes. The arrays are kept by reference, not copied.
        /// </summary>
        public void Set(string label, float registration, string[] phase, float[] voltage, float[] current, float[] vphase, float[] iphase, float[] pf,
                        float[] wh, float[] vah, float[] varh, float time, int pulses)
        {
            m_label = null;
            m_phase = null;
            m_voltage = null;
            m_current = null;
            m_pf = null;
            m_vphase = null;
            m_iphase = null;
            m_pftheta = null;
            m_wh = null;
            m_vah = null;
            m_varh = null;

            m_label = new string[4];
            m_phase = new string[4];
            m_voltage = new float[4];
            m_current = new float[4];
            m_pf = new float[4];
            m_vphase = new float[4];
            m_iphase = new float[4];
            m_pftheta = new float[4];
            m_wh = new float[4];
            m_vah = new float[4];
            m_varh = new float[4];

            float[] temp = new float[4];

            m_label[0] = label;
            // Example: a registration of 100.25 becomes 0.25 and shows as "0.250%".
            m_registration = registration - 100.0f;
            m_phase = phase;
            m_voltage = voltage;
            m_current = current;
            m_pf = pf;
            m_pulses = pulses;
            m_vphase = vphase;
            m_iphase = iphase;
            m_pftheta = temp;
            m_wh = wh;
            m_vah = vah;
            m_varh = varh;
            if (IsTimed)
            {
                lblPulses.Show();
                lblRegistration.Show();
            }
            else
            {
                lblPulses.Hide();
                lblRegistration.Hide();
            }
            //----------------------------------------------------
            lblTest.Text = label;

            lblPulses.Text = Product.Resources.Strings.Pulses + " " + Convert.ToString(pulses);
            lblRegistration.Text = Product.Resources.Strings.Error + " " +  m_registration.ToString("N3") + "%";

            int i;
            float SPE = 0.0f;
            // SPE is 100 divided by the pulse count, so 400 pulses give 0.25000%; with zero pulses
            // it stays 0 rather than becoming infinity.
            if (pulses != 0)
                SPE = (100.0f / pulses);
            if (IsTimed)
            {
                lblSPE.Text = Product.Resources.Strings.SPE + " " + SPE.ToString("N5") + "%" + "  "
                    + Product.Resources.Strings.Total + " " + Product.Resources.Strings.WattHourAbbrev + " " + m_wh[3].ToString("N5") + "  "
                    + Product.Resources.Strings.Total + " " + Product.Resources.Strings.VaHourAbbrev + " " + m_vah[3].ToString("N5") + "  "
                    + Product.Resources.Strings.Total + " " + Product.Resources.Strings.VarHourAbbrev + " " + m_varh[3].ToString("N5");
            }
            else
            {
                lblSPE.Text= Product.Resources.Strings.Total + " " + Product.Resources.Strings.WattHourAbbrev + " " + m_wh[3].ToString("N5") + "  "
                    + Product.Resources.Strings.Total + " " + Product.Resources.Strings.VaHourAbbrev + " " + m_vah[3].ToString("N5") + "  "
                    + Product.Resources.Strings.Total + " " + Product.Resources.Strings.VarHourAbbrev + " " + m_varh[3].ToString("N5");
            }

            // One system row taken from index 3 with one or two decimals, or three phase rows from
            // indices 0 to 2 with three or four decimals.
            if (DataDll.TORDENIA_IsFourSeries())
            {

                m_pftheta[3] = GetThetaPFValue(m_vphase[3], m_iphase[3]);
                ListViewItem.ListViewSubItemCollection sc = lvResults.Items[0].SubItems;
                // The phase cell shows the system abbreviation, not a phase name.
                sc[m_colDict[Product.Resources.Strings.PhaseAbbrev]].Text = Resources.Strings.SystemAbbrev;
                sc[m_colDict[Configuration.VoltageChar]].Text = m_voltage[3].ToString("N1");
                sc[m_colDict[Resources.Strings.CurrentChar]].Text = m_current[3].ToString("N2");
                sc[m_colDict[Resources.Strings.PowerFactorAbbrev]].Text = m_pf[3].ToString("N2");
                sc[m_colDict[PF_THETA_STRING]].Text = m_pftheta[3].ToString("N2");
                sc[m_colDict[Resources.Strings.WattHourAbbrev]].Text = m_wh[3].ToString("N2");
                sc[m_colDict[Resources.Strings.VaHourAbbrev]].Text = m_vah[3].ToString("N2");
                sc[m_colDict[Resources.Strings.VarHourAbbrev]].Text = m_varh[3].ToString("N2");
            }
            else
            {
                for (i = 0; i < 3; i++)
                {
                    // Computes each phase's angle from its own voltage and current angles before
                    // that phase's cells are written.
                    m_pftheta[i] = GetThetaPFValue(m_vphase[i], m_iphase[i]);
                    ListViewItem.ListViewSubItemCollection sc = lvResults.Items[i].SubItems;
                    sc[m_colDict[Product.Resources.Strings.PhaseAbbrev]].Text = m_phase[i];
                    sc[m_colDict[Configuration.VoltageChar]].Text = m_voltage[i].ToString("N4");
                    sc[m_colDict[Resources.Strings.CurrentChar]].Text = m_current[i].ToString("N4");
                    sc[m_colDict[Resources.Strings.PowerFactorAbbrev]].Text = m_pf[i].ToString("N3");
                    sc[m_colDict[PF_THETA_STRING]].Text = m_pftheta[i].ToString("N3");
                    sc[m_colDict[Resources.Strings.WattHourAbbrev]].Text = m_wh[i].ToString("N4");
                    sc[m_colDict[Resources.Strings.VaHourAbbrev]].Text = m_vah[i].ToString("N4");
                    sc[m_colDict[Resources.Strings.VarHourAbbrev]].Text = m_varh[i].ToString("N4");
                }
            }

            // Repaints immediately rather than waiting for the next paint message.
            this.Refresh();
        }

        /// <summary>
        /// A null label blanks the test label and hides the whole panel; any other label is shown
        /// and makes the panel visible. The stored arrays are dropped, so data appears again only
        /// after the next Set.
        /// </summary>
        public void Clear(string label)
        {
            bool hide = (label == null);   // 'null' means hide'm...

            lblTest.Text = (hide) ? "" : label;
            lblRegistration.Text = "";
            lblSPE.Text = "";
            lblPulses.Text = "";

            m_label = null;
            m_phase = null;
            m_voltage = null;
            m_current = null;
            m_pf = null;
            m_vphase = null;
            m_iphase = null;
            m_pftheta = null;
            m_wh = null;
            m_vah = null;
            m_varh = null;

            // The row count must match the constructor's: one row when TORDENIA_IsFourSeries() is
            // true, three otherwise.
            int i, j,  rows = 3, cols = lvResults.Columns.Count;
            if (DataDll.TORDENIA_IsFourSeries())
                rows = 1;
            for (i = 0; i < rows; i++)
            {
                ListViewItem.ListViewSubItemCollection sc = lvResults.Items[i].SubItems;
                for (j = 0; j < cols; j++)
                {
                    sc[j].Text = "";
                }
            }
            this.Visible = !hide;
            this.Refresh();
        }

        public void SetListViewFontSize(int size)
        {
            // Replaces only the list view's font; column widths stay as they are.
            lvResults.Font = new System.Drawing.Font("Tahoma", size, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Does nothing unless the small-screen check is true. Sizes are scaled from their current
        /// values, so a second call shrinks them again.
        /// </summary>
        public void AdjustForSmallScreen()
        {

            if (DataDll.TORDENIA_IsSmallScreen())
            {
                lblTest.Top = 0;
                lblTest.Font = new Font("Tahoma", 8, FontStyle.Bold);
                lblTest.Height = 11;
                lblRegistration.Top = 0;
                lblRegistration.Font = new Font("Tahoma", 8, FontStyle.Bold);
                lblRegistration.Height = 11;
                lblPulses.Top = 0;
                lblPulses.Font = new Font("Tahoma", 8, FontStyle.Bold);
                lblPulses.Height = 11;

                // The height scales by 272/480 with integer truncation, so 16 becomes 9, and the
                // label is pinned to the panel's bottom edge.
                lblSPE.Height = (lblSPE.Height * 272) / 480;
                lblSPE.Top = this.Height - lblSPE.Height;
                lblSPE.Font = new Font("Tahoma", 7, FontStyle.Bold);

                // The list view sits under the test label and fills the height down to the footer,
                // leaving a 3-pixel gap; its width scales by 480/640, so 892 becomes 669.
                lvResults.Top = lblTest.Bottom;
                lvResults.Height = this.Height - lvResults.Top - lblSPE.Height - 3;
                lvResults.Width = (lvResults.Width * 480) / 640;
                lvResults.Font = new Font("Tahoma", 7, FontStyle.Regular);

                ListView.ColumnHeaderCollection lvc = lvResults.Columns;
                for (int i = 0; i < lvc.Count; i++)
                {
                    // A 70-wide column becomes 70 * 272 / 480 = 39, plus 6 = 45.
                    lvc[i].Width = ((lvc[i].Width * 272) / 480)+6;
                }
            }
        }

        /// <summary>
        /// Returns the current angle minus the voltage angle, wrapped into -180..180. For v = 30
        /// and i = 0 it returns -30. For v = 200 and i = 10, theta is 190, so the result is 360 -
        /// 190 = 170. For v = 10 and i = 200, theta is -190, so the result is 200 - 10 - 360 =
        /// -170. A difference of exactly 180 returns -180.
        /// </summary>
        private float GetThetaPFValue(float v, float i)
        {
            float theta;
            theta = v - i;
            if (theta < -180.0)
                theta = i - v - 360.0f;
            else if (theta > 180.0)
                theta = 360.0f - theta;   //360 - x
            else
                theta = -theta;
            return theta;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list view gets no columns here; the constructor adds them.
        /// AutoScaleMode.Dpi scales these pixel sizes relative to 96 DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvResults = new ListView();
            this.lblRegistration = new Label();
            this.lblTest = new Label();
            this.lblPulses = new Label();
            this.lblSPE = new Label();
            this.SuspendLayout();
            // 
            // lvResults
            // 
            this.lvResults.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lvResults.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.lvResults.FullRowSelect = true;
            this.lvResults.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvResults.Location = new Point(3, 23);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new Size(892, 75);
            this.lvResults.TabIndex = 0;
            this.lvResults.TabStop = false;
            this.lvResults.View = View.Details;
            // 
            // lblRegistration
            // 
            this.lblRegistration.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblRegistration.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblRegistration.Location = new Point(715, 4);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new Size(180, 16);
            // 
            // lblTest
            // 
            this.lblTest.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblTest.Location = new Point(3, 4);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new Size(112, 16);
            // 
            // lblPulses
            // 
            this.lblPulses.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblPulses.Location = new Point(136, 4);
            this.lblPulses.Name = "lblPulses";
            this.lblPulses.Size = new Size(112, 16);
            // 
            // lblSPE
            // 
            this.lblSPE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSPE.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblSPE.Location = new Point(3, 101);
            this.lblSPE.Name = "lblSPE";
            this.lblSPE.Size = new Size(720, 16);
            // 
            // PhantomLoadCalTestResultsPanel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.lblSPE);
            this.Controls.Add(this.lblPulses);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.lblRegistration);
            this.Controls.Add(this.lblTest);
            this.Name = "PhantomLoadCalTestResultsPanel";
            this.Size = new Size(898, 143);
            this.ResumeLayout(false);
        }
    }
}
