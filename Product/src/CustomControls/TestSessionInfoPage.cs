/*
 * Base page for the test session info screens: a user control pinned to 628x412 that holds at most
 * one record, either a master or a component test record, for subclasses to show and edit.
 * Subclasses override ValidateFields and raise NeedFunctionKeyUpdate through
 * OnNeedFunctionKeyUpdate. The nested interface lists what a panel exposes to its host: its
 * numeric-only text boxes, its section heads, and a step that copies edited values back into the
 * record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Product.CustomControls
{
    public class TestSessionInfoPage : UserControl
    {
        /// <summary>
        /// A public delegate field rather than an event, so outside code can assign or invoke it
        /// directly; OnNeedFunctionKeyUpdate reads it under m_lock.
        /// </summary>
        public EventHandler NeedFunctionKeyUpdate;

        protected MasterTestRecordInfo m_mtr;
        protected ComponentTestRecordInfo m_ctr;

        /// <summary>
        /// Every constructor and OnResize pin the control to this size, which matches the designer
        /// size.
        /// </summary>
        protected readonly Size FORCED_SIZE = new Size(628, 412);

        private bool m_disposed = false;
        private object m_lock = new object();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes a null master record, so both record fields end up null.
        /// </summary>
        public TestSessionInfoPage()
            : this((MasterTestRecordInfo)null)
        {
        }

        /// <summary>
        /// Create a MasterTestRecordInfo test session page
        /// </summary>
        /// <param name="mtr"></param>
        public TestSessionInfoPage(MasterTestRecordInfo mtr)
        {
            m_mtr = mtr;
            m_ctr = null;

            InitializeComponent();

            this.Size = FORCED_SIZE;
        }

        /// <summary>
        /// Create a ComponentTestRecordInfo test session page
        /// </summary>
        /// <param name="ctr"></param>
        public TestSessionInfoPage(ComponentTestRecordInfo ctr)
        {
            m_ctr = ctr;
            m_mtr = null;

            InitializeComponent();

            this.Size = FORCED_SIZE;
        }

        public virtual bool ValidateFields()
        {
            return true;
        }

        protected override void OnResize(EventArgs e)
        {
            // Any resize from the parent is undone. Setting Size re-enters OnResize once, and this
            // comparison then stops the recursion.
            if (this.Size != FORCED_SIZE)
            {
                this.Size = FORCED_SIZE;
            }
        }

        protected void OnNeedFunctionKeyUpdate()
        {
            EventHandler eh;

            // The delegate is copied under the lock and called outside it. A handler removed by
            // another thread after the copy cannot make the null check stale, and handlers never
            // run while the lock is held.
            lock (m_lock)
            {
                eh = this.NeedFunctionKeyUpdate;
            }

            if (eh != null)
                eh(this, new EventArgs());
        }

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

                        m_lock = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TestSessionInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "TestSessionInfoPage";
            this.Size = new System.Drawing.Size(628, 412);
            this.ResumeLayout(false);

        }

        public interface ITestSessionInfoPanel
        {
            Control[] NumericOnlyTextBoxes
            {
                get;
            }


            Control[] SectionHeads
            {
                get;
            }

            void UpdateMasterTestRecordInfoInMemory();
        }
    }
}
