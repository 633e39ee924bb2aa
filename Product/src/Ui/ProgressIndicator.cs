using System;
using System.Windows.Forms;

namespace Ui
{
    /// <summary>
    /// Shows how far some work has come on a form's own label and progress bar: the label says
    /// what is being done, the bar how much of it is done.
    /// </summary>
    public class ProgressIndicator
    {
        private readonly Label m_label;
        private readonly ProgressBar m_bar;

        public ProgressIndicator(Label label, ProgressBar bar)
        {
            m_label = label;
            m_bar = bar;
        }

        /// <summary>What is being done; setting it shows it at once.</summary>
        public string Text
        {
            get { return m_label.Text; }
            set
            {
                m_label.Text = value ?? string.Empty;
                m_label.Refresh();
            }
        }

        /// <summary>How much is done, kept within the range.</summary>
        public int Value
        {
            get { return m_bar.Value; }
            set
            {
                m_bar.Value = Math.Max(m_bar.Minimum, Math.Min(m_bar.Maximum, value));
                m_bar.Refresh();
            }
        }

        /// <summary>
        /// Shows the bar, empty, for steps from min to max.
        /// </summary>
        public void SetRange(int min, int max)
        {
            m_bar.Minimum = min;
            m_bar.Maximum = Math.Max(min, max);
            m_bar.Value = m_bar.Minimum;
            m_bar.Visible = true;
            m_bar.Refresh();
        }

        /// <summary>
        /// One more step done; the bar stops at its maximum.
        /// </summary>
        public void Advance()
        {
            Value = m_bar.Value + 1;
        }
    }
}
