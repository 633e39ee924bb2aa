/*
 * A bordered panel that shows one ratio test point: the measured ratio, a pass/fail word and the
 * phase on a top row, then three rows of title and value label pairs. Each value property stores
 * its number in a field and writes formatted text to its label straight away. ShowCtResults and
 * ShowPtResults flip one shared flag that chooses the primary and secondary titles, and Npr reads
 * that flag when it is set. ValidateAndRefresh reads back the stored values to color the labels
 * and set Result. The constructor sizes the label heights, and the Resize handler spreads the
 * three lower rows evenly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ui;

namespace Product.CustomControls
{
    public class CtPtRatioResultsPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMeasuredRatioTitle;
        private System.Windows.Forms.Label lblMeasuredRatio;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.Label lblNprTitle;
        private System.Windows.Forms.Label lblNpr;
        private System.Windows.Forms.Label lblPrimaryValue;
        private System.Windows.Forms.Label lblPrimaryValueTitle;
        private System.Windows.Forms.Label lblSecondaryValue;
        private System.Windows.Forms.Label lblSecondaryValueTitle;
        private System.Windows.Forms.Label lblRatioError;
        private System.Windows.Forms.Label lblRatioErrorTitle;
        private System.Windows.Forms.Label lblPhaseErrorMinutes;
        private System.Windows.Forms.Label lblPhaseErrorMinutesTitle;
        private System.Windows.Forms.Label lblPhaseErrorDegrees;
        private System.Windows.Forms.Label lblPhaseErrorDegreesTitle;
        private System.Windows.Forms.Label lblPassFail;

        public bool ShouldTest; // Is testing to RE/PE limits required?
        public bool Tested; // Has this point been tested to the RE/PE requirements?
        bool m_disposed;
        char m_phase;
        bool m_showingCtResults;
        float m_measuredRatio;
        float m_primaryValue;
        float m_secondaryValue;
        float m_npr;
        float m_ratioError;
        float m_phaseErrorDecimalDegrees;
        Sexagesimal m_phaseErrorSexagesimal;
        TestResult m_result;

        /// <summary>
        /// The m_disposed guard makes repeat calls do nothing here; components is disposed only on
        /// the disposing path, and base.Dispose sits in finally so it runs even if the clearing
        /// throws.
        /// </summary>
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
                    lblMeasuredRatioTitle = null;
                    lblMeasuredRatio = null;
                    lblPhase = null;
                    lblNprTitle = null;
                    lblNpr = null;
                    lblPrimaryValue = null;
                    lblPrimaryValueTitle = null;
                    lblSecondaryValue = null;
                    lblSecondaryValueTitle = null;
                    lblRatioError = null;
                    lblRatioErrorTitle = null;
                    lblPhaseErrorMinutes = null;
                    lblPhaseErrorMinutesTitle = null;
                    lblPhaseErrorDegrees = null;
                    lblPhaseErrorDegreesTitle = null;
                    lblPassFail = null;
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Layout grid: a 16pt top row at y=8, then 12pt rows at y=52, 72 and 92, each holding a
        /// right-aligned title at x=16, a value at 199, a title at 321 and a value at 504; the
        /// Resize handler later moves these rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMeasuredRatioTitle = new System.Windows.Forms.Label();
            this.lblMeasuredRatio = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblNprTitle = new System.Windows.Forms.Label();
            this.lblNpr = new System.Windows.Forms.Label();
            this.lblPrimaryValue = new System.Windows.Forms.Label();
            this.lblPrimaryValueTitle = new System.Windows.Forms.Label();
            this.lblSecondaryValue = new System.Windows.Forms.Label();
            this.lblSecondaryValueTitle = new System.Windows.Forms.Label();
            this.lblRatioError = new System.Windows.Forms.Label();
            this.lblRatioErrorTitle = new System.Windows.Forms.Label();
            this.lblPhaseErrorMinutes = new System.Windows.Forms.Label();
            this.lblPhaseErrorMinutesTitle = new System.Windows.Forms.Label();
            this.lblPhaseErrorDegrees = new System.Windows.Forms.Label();
            this.lblPhaseErrorDegreesTitle = new System.Windows.Forms.Label();
            this.lblPassFail = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.lblMeasuredRatioTitle.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblMeasuredRatioTitle.Location = new System.Drawing.Point(16, 8);
            this.lblMeasuredRatioTitle.Name = "lblMeasuredRatioTitle";
            this.lblMeasuredRatioTitle.Size = new System.Drawing.Size(243, 29);
            this.lblMeasuredRatioTitle.Text = "MR";
            this.lblMeasuredRatioTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblMeasuredRatio.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblMeasuredRatio.Location = new System.Drawing.Point(265, 8);
            this.lblMeasuredRatio.Name = "lblMeasuredRatio";
            this.lblMeasuredRatio.Size = new System.Drawing.Size(127, 29);
            this.lblMeasuredRatio.Text = ".";
            this.lblPhase.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblPhase.Location = new System.Drawing.Point(572, 8);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(32, 29);
            this.lblPhase.Text = "M";
            this.lblPhase.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.lblNprTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblNprTitle.Location = new System.Drawing.Point(16, 52);
            this.lblNprTitle.Name = "lblNprTitle";
            this.lblNprTitle.Size = new System.Drawing.Size(177, 20);
            this.lblNprTitle.Text = "NR";
            this.lblNprTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblNpr.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblNpr.Location = new System.Drawing.Point(199, 52);
            this.lblNpr.Name = "lblNpr";
            this.lblNpr.Size = new System.Drawing.Size(100, 20);
            this.lblNpr.Text = ".";
            this.lblPrimaryValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblPrimaryValue.Location = new System.Drawing.Point(504, 52);
            this.lblPrimaryValue.Name = "lblPrimaryValue";
            this.lblPrimaryValue.Size = new System.Drawing.Size(100, 20);
            this.lblPrimaryValue.Text = ".";
            this.lblPrimaryValueTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblPrimaryValueTitle.Location = new System.Drawing.Point(321, 52);
            this.lblPrimaryValueTitle.Name = "lblPrimaryValueTitle";
            this.lblPrimaryValueTitle.Size = new System.Drawing.Size(177, 20);
            this.lblPrimaryValueTitle.Text = "PA";
            this.lblPrimaryValueTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblSecondaryValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblSecondaryValue.Location = new System.Drawing.Point(504, 72);
            this.lblSecondaryValue.Name = "lblSecondaryValue";
            this.lblSecondaryValue.Size = new System.Drawing.Size(100, 20);
            this.lblSecondaryValue.Text = ".";
            this.lblSecondaryValueTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblSecondaryValueTitle.Location = new System.Drawing.Point(321, 72);
            this.lblSecondaryValueTitle.Name = "lblSecondaryValueTitle";
            this.lblSecondaryValueTitle.Size = new System.Drawing.Size(177, 20);
            this.lblSecondaryValueTitle.Text = "SA";
            this.lblSecondaryValueTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblRatioError.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblRatioError.Location = new System.Drawing.Point(199, 72);
            this.lblRatioError.Name = "lblRatioError";
            this.lblRatioError.Size = new System.Drawing.Size(100, 20);
            this.lblRatioError.Text = ".";
            this.lblRatioErrorTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblRatioErrorTitle.Location = new System.Drawing.Point(16, 72);
            this.lblRatioErrorTitle.Name = "lblRatioErrorTitle";
            this.lblRatioErrorTitle.Size = new System.Drawing.Size(177, 20);
            this.lblRatioErrorTitle.Text = "RE";
            this.lblRatioErrorTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblPhaseErrorMinutes.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblPhaseErrorMinutes.Location = new System.Drawing.Point(504, 92);
            this.lblPhaseErrorMinutes.Name = "lblPhaseErrorMinutes";
            this.lblPhaseErrorMinutes.Size = new System.Drawing.Size(100, 20);
            this.lblPhaseErrorMinutes.Text = ".";
            this.lblPhaseErrorMinutesTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblPhaseErrorMinutesTitle.Location = new System.Drawing.Point(321, 92);
            this.lblPhaseErrorMinutesTitle.Name = "lblPhaseErrorMinutesTitle";
            this.lblPhaseErrorMinutesTitle.Size = new System.Drawing.Size(177, 20);
            this.lblPhaseErrorMinutesTitle.Text = "PM";
            this.lblPhaseErrorMinutesTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblPhaseErrorDegrees.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblPhaseErrorDegrees.Location = new System.Drawing.Point(199, 92);
            this.lblPhaseErrorDegrees.Name = "lblPhaseErrorDegrees";
            this.lblPhaseErrorDegrees.Size = new System.Drawing.Size(100, 20);
            this.lblPhaseErrorDegrees.Text = ".";
            this.lblPhaseErrorDegreesTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblPhaseErrorDegreesTitle.Location = new System.Drawing.Point(16, 92);
            this.lblPhaseErrorDegreesTitle.Name = "lblPhaseErrorDegreesTitle";
            this.lblPhaseErrorDegreesTitle.Size = new System.Drawing.Size(177, 20);
            this.lblPhaseErrorDegreesTitle.Text = "PD";
            this.lblPhaseErrorDegreesTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblPassFail.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblPassFail.Location = new System.Drawing.Point(398, 8);
            this.lblPassFail.Name = "lblPassFail";
            this.lblPassFail.Size = new System.Drawing.Size(168, 29);
            this.lblPassFail.Text = "PF";
            this.lblPassFail.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPassFail);
            this.Controls.Add(this.lblPhaseErrorMinutes);
            this.Controls.Add(this.lblPhaseErrorMinutesTitle);
            this.Controls.Add(this.lblPhaseErrorDegrees);
            this.Controls.Add(this.lblPhaseErrorDegreesTitle);
            this.Controls.Add(this.lblSecondaryValue);
            this.Controls.Add(this.lblSecondaryValueTitle);
            this.Controls.Add(this.lblRatioError);
            this.Controls.Add(this.lblRatioErrorTitle);
            this.Controls.Add(this.lblPrimaryValue);
            this.Controls.Add(this.lblPrimaryValueTitle);
            this.Controls.Add(this.lblNpr);
            this.Controls.Add(this.lblNprTitle);
            this.Controls.Add(this.lblPhase);
            this.Controls.Add(this.lblMeasuredRatio);
            this.Controls.Add(this.lblMeasuredRatioTitle);
            this.Name = "CtPtRatioResultsPanel";
            this.Size = new System.Drawing.Size(618, 124);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The stored letter is upper-cased; ANSI metering shows the one-based index (index 0 gives
        /// "1"), other types show the letter, and an index below zero is drawn in black.
        /// </summary>
        public char Phase
        {
            get { return m_phase; }
            set
            {
                m_phase = char.ToUpper(value);
                int phaseIndex = TestConst.GetPhaseIndex(value);
                if (Configuration.MeteringType == Configuration.METERING_TYPE_ANSI)
                    lblPhase.Text = (phaseIndex + 1).ToString();
                else
                    lblPhase.Text = m_phase.ToString();
                Color colr;
                if (phaseIndex >= 0) colr = Configuration.GetColor(phaseIndex);
                else colr = Color.Black;
                lblPhase.ForeColor = colr;
            }
        }

        /// <summary>
        /// Npr builds its text from this flag when Npr is set, so changing this afterwards leaves
        /// the Npr label as it was.
        /// </summary>
        public bool ShowCtResults
        {
            get { return m_showingCtResults; }
            set { m_showingCtResults = value; UpdateLocalization(); }
        }

        public bool ShowPtResults
        {
            get { return !m_showingCtResults; }
            set { m_showingCtResults = !value; UpdateLocalization(); }
        }

        /// <summary>
        /// Two decimals in the current culture, e.g. 120.456 shows as "120.46".
        /// </summary>
        public float MeasuredRatio
        {
            get { return m_measuredRatio; }
            set 
            {
                m_measuredRatio = value; 
                lblMeasuredRatio.Text = value.ToString("F2"); 
            }
        }

        public float PrimaryValue
        {
            get { return m_primaryValue; }
            set 
            { 
                m_primaryValue = value;
                lblPrimaryValue.Text = value.ToString("F2");
            }
        }
        
        public float SecondaryValue
        {
            get { return m_secondaryValue; }
            set 
            { 
                m_secondaryValue = value;
                // Three decimals here, against two for the primary value.
                lblSecondaryValue.Text = value.ToString("F3");
            }
        }

        public float Npr
        {
            get { return m_npr; }
            set 
            {
                m_npr = value; 
                // With a divisor of 5, a CT point shows e.g. 600 as "600 : 5" and a PT point as
                // "600 : 1"; any other divisor always shows ": 1".
                if (Configuration.NameplateRatioDivisor == 5)
                    lblNpr.Text = string.Format("{0} : {1}",value,ShowCtResults ? 5 : 1);
                else
                    lblNpr.Text = string.Format("{0} : 1", value);
            }
        }

        public float RatioError
        {
            get { return m_ratioError; }
            set 
            { 
                m_ratioError = value;
                // The value is shown as given with a percent sign appended, not scaled, so 0.1234
                // shows as "0.12%".
                lblRatioError.Text = value.ToString("F2") + "%";
            }
        }

        public float PhaseErrorDegrees
        {
            get { return m_phaseErrorDecimalDegrees; }
            set
            {
                m_phaseErrorDecimalDegrees = value;
                // The same angle is loaded into the sexagesimal field so the minutes label and the
                // degrees label always come from one value.
                m_phaseErrorSexagesimal.DecimalDegrees = value;
                lblPhaseErrorDegrees.Text = value.ToString("F3") + "°";
                lblPhaseErrorMinutes.Text = m_phaseErrorSexagesimal.ToString(true);
            }
        }

        /// <summary>
        /// True only while ShouldTest is set and Tested is not.
        /// </summary>
        public bool NeedTest 
        {
            get { return ShouldTest && !Tested; }
        }

        public TestResult Result
        {
            get { return m_result; }
            set 
            {
                m_result = value; 
                string label = "";
                Color foreColor = Color.Black;
                // Any value other than Pass or Fail, including None, leaves the label empty and
                // black.
                switch (value)
                {
                    case TestResult.Pass:
                        foreColor = Color.Green;
                        label = Resources.Strings.Pass;
                        break;
                    case TestResult.Fail:
                        foreColor = Color.Red;
                        label = Resources.Strings.Fail;
                        break;
                }
                lblPassFail.Text = label;
                lblPassFail.ForeColor = foreColor; 
            }
        }

        public CtPtRatioResultsPanel()
        {
            InitializeComponent();
            // Setting None here replaces the designer text with an empty label.
            Result = TestResult.None;

            Entitle(lblMeasuredRatioTitle, Resources.Strings.MeasuredRatio);
            Entitle(lblNprTitle, Resources.Strings.NameplateRatio);
            Entitle(lblRatioErrorTitle, Resources.Strings.RatioError);
            Entitle(lblPhaseErrorMinutesTitle, Resources.Strings.PhaseErrorMinutes);
            Entitle(lblPhaseErrorDegreesTitle, Resources.Strings.PhaseErrorDegrees);

            // m_showingCtResults starts false, so the panel opens with the volts titles until
            // ShowCtResults is set.
            UpdateLocalization();

            // Set the row heights to the y extent of text in each control
            int rowHeight;
            // Height of "M" in the 16pt font for the top row; the second measure uses the 12pt
            // font for the other rows.
            rowHeight = Ui.Drawing.MeasureString("M", lblMeasuredRatio.Font).Height;
            int _rowHeight = Ui.Drawing.MeasureString("M", lblNpr.Font).Height;

            Label[] lbls = new Label[] { lblMeasuredRatioTitle, lblMeasuredRatio, lblPassFail, lblPhase };
            foreach (var lbl in lbls)
                lbl.Height = rowHeight;

            foreach (Control control in Controls)
            {
                Label lbl = control as Label;
                // Labels already equal to the top-row height are skipped, which keeps the four
                // top-row labels just sized; every other label gets the 12pt height.
                if (lbl != null && lbl.Height != rowHeight)
                    lbl.Height = _rowHeight;
            }

            this.Resize += new System.EventHandler(CtPtRatioResultsPanel_Resize);
        }

        /// <summary>
        /// The space below the top row is split into three equal rows. With the title at Top 8 and
        /// Bottom 37 in a 124-pixel panel, topHeight is 45, height is 124-45-8=71, rowHeight is 23
        /// by integer division, and rows start at 45, 68 and 91. Only Top changes; heights stay as
        /// the constructor set them.
        /// </summary>
        void CtPtRatioResultsPanel_Resize(object sender, System.EventArgs e)
        {
            int top = lblMeasuredRatioTitle.Top;
            int topHeight = lblMeasuredRatioTitle.Bottom + top;
            int height = Height - topHeight - top;
            int rowHeight = height / 3;
            int i = lblMeasuredRatioTitle.Bottom + top;
            Control[][] rows = new Control[][]{
                new Control[]{lblNprTitle, lblNpr, lblPrimaryValueTitle, lblPrimaryValue},
                new Control[]{lblRatioErrorTitle, lblRatioError, lblSecondaryValueTitle, lblSecondaryValue},
                new Control[]{lblPhaseErrorDegreesTitle, lblPhaseErrorDegrees, lblPhaseErrorMinutesTitle, lblPhaseErrorMinutes}
            };
            foreach (Control[] cs in rows)
            {
                foreach(Control c in cs) c.Top = i;
                i += rowHeight;
            }
        }

        /// <summary>
        /// When validPoint is false the coloring is skipped and, with pass/fail enabled, Result
        /// becomes Fail. Otherwise each of the ratio error and phase error checks that does not
        /// return Good turns its label red and makes the result Fail. With pass/fail disabled,
        /// every label stays black and Result is None.
        /// </summary>
        public void ValidateAndRefresh(TransformerInfo trans, bool validPoint)
        {
            bool pass = validPoint;

            if (pass)
            {
                bool valid = trans.ValidateInputCurrent(SecondaryValue, Npr) == TransformerInfo.InputLevel.Good;
                // The secondary value is reset to black on each valid call.
                lblSecondaryValue.ForeColor = System.Drawing.Color.Black;

                Color re;
                if (Configuration.EnableCTPTPassFail)
                {
                    valid = trans.ValidateRatioError(PrimaryValue, RatioError, Npr) == TransformerInfo.InputLevel.Good;
                    if (valid) re = Color.Black;
                    else
                    {
                        re = Color.Red;
                        pass = false;
                    }
                }
                else
                {
                    re = Color.Black;
                }
                lblRatioError.ForeColor = re;

                Color pe;
                if (Configuration.EnableCTPTPassFail)
                {
                    // The phase error check also takes the ratio error, so both values must be set
                    // before this call.
                    valid = trans.ValidatePhaseError(PrimaryValue, PhaseErrorDegrees, RatioError, Npr)==TransformerInfo.InputLevel.Good;
                    if (valid) pe = System.Drawing.Color.Black;
                    else
                    {
                        pe = System.Drawing.Color.Red;
                        pass = false;
                    }
                }
                else
                {
                    pe = System.Drawing.Color.Black;
                }
                lblPhaseErrorDegrees.ForeColor = pe;
                lblPhaseErrorMinutes.ForeColor = pe;
            }

            if (Configuration.EnableCTPTPassFail)
                Result = pass ? TestResult.Pass : TestResult.Fail;
            else
                Result = TestResult.None;
            // Forces a repaint so the new colors and result show at once.
            Refresh();
        }

        void Entitle(Label lbl, string title)
        {
            // Appends a colon, so a title "X" is shown as "X:".
            lbl.Text = string.Format("{0}:",title);
        }

        void UpdateLocalization()
        {
            string ctPrimary;
            string ctSecondary;
            // CT points get the amps titles and PT points the volts titles.
            if (m_showingCtResults)
            {
                ctPrimary = Resources.Strings.PrimaryAmps;
                ctSecondary = Resources.Strings.SecondaryAmps;
            }
            else
            {
                ctPrimary = Resources.Strings.PrimaryVolts;
                ctSecondary = Resources.Strings.SecondaryVolts;
            }
            Entitle(lblPrimaryValueTitle,ctPrimary);
            Entitle(lblSecondaryValueTitle,ctSecondary);
        }

        /// <summary>
        /// None is the default shown as an empty, black label.
        /// </summary>
        public enum TestResult { None, Pass, Fail };
    }
}
