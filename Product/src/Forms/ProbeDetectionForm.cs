using System.Windows.Forms;
using Ui;
using Product.LowLevel;

namespace Product.Forms
{
    /// <summary>
    /// Full-screen progress shown without blocking while the caller works (probe detection, the
    /// Meter Site Manager transfers): the caller shows it, drives its ProgressIndicator and
    /// disposes it when done.
    /// </summary>
    public class ProbeDetectionForm : FullScreenForm
    {
        private Label lblProgress;
        private ProgressBar progressBar1;
        private ProgressIndicator m_progressIndicator;

        public ProbeDetectionForm()
            : base(Resources.Strings.DetectingProbes, DataDll.TORDENIA_IsSmallScreen())
        {
            this.lblProgress = new Label();
            this.progressBar1 = new ProgressBar();
            System.Drawing.Rectangle area = this.WorkingArea;
            this.lblProgress.Bounds = new System.Drawing.Rectangle(area.Left + 16, area.Top + area.Height / 2 - 24, area.Width - 32, 20);
            this.progressBar1.Bounds = new System.Drawing.Rectangle(area.Left + 16, area.Top + area.Height / 2, area.Width - 32, 20);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar1);
            m_progressIndicator = new ProgressIndicator(lblProgress, progressBar1);
            // Keys.None leaves the form without a close key, so only the caller takes it down.
            this.CloseKey = Keys.None;
        }

        public ProgressIndicator ProgressIndicator
        {
            get { return m_progressIndicator; }
        }
    }
}
