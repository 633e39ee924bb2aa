using System;
using System.Drawing;
using System.Windows.Forms;

namespace Product.CustomControls
{
    /// <summary>
    /// Provides interface for a page shown in the confirm test session dlg
    /// </summary>
    public class SmallTestSessionInfoPage : UserControl
    {
        /// <summary>
        /// Defines interface to be used a panel used by the confirm test session info
        /// dialog
        /// </summary>
        public interface ITestSessionInfoPanel
        {
            /// <summary>
            /// Exposes the tb in the panel so the dialog can modify the tab order
            /// </summary>
            Control[] NumericOnlyTextBoxes { get; }

            /// <summary>
            /// Exposes the section headers in the panel so the dialog can modify style
            /// </summary>
            Control[] SectionHeads { get; }

            /// <summary>
            /// Let the dialog force an update to the mtr or ctr
            /// </summary>
            void UpdateMasterTestRecordInfoInMemory();
        }

        /// <summary>
        /// Forced size of the panel
        /// </summary>
        protected readonly Size FORCED_SIZE = new Size(462, 205);

        /// <summary>
        /// Event handler used to notify of a function key state change
        /// </summary>
        public System.EventHandler NeedFunctionKeyUpdate;

        protected MasterTestRecordInfo m_mtr;
        protected ComponentTestRecordInfo m_ctr;

        #region Multipurpose constructor

        object m_lock = new object();

        /// <summary>
        /// A default constructor is provided so the designer can create the control. It leaves both
        /// records null.
        /// </summary>
        public SmallTestSessionInfoPage()
            : this((MasterTestRecordInfo)null)
        {
        }

        /// <summary>
        /// This constructor binds the page to a master record. Exactly one of m_mtr and m_ctr is
        /// set by these constructors.
        /// </summary>
        public SmallTestSessionInfoPage(MasterTestRecordInfo mtr)
        {
            m_mtr = mtr;
            m_ctr = null;

            InitializeComponent();

            // Applied after InitializeComponent so the forced size wins over any designer size.
            Size = FORCED_SIZE;
        }

        public SmallTestSessionInfoPage(ComponentTestRecordInfo ctr)
        {
            m_ctr = ctr;
            m_mtr = null;

            InitializeComponent();

            Size = FORCED_SIZE;
        }

        #endregion

        /// <summary>
        /// Validates the panel input. You will want to build your panel to do its validation
        /// method in OnEnabledChanged of each textbox etc
        /// </summary>
        /// <returns></returns>
        public virtual bool ValidateFields()
        {
            // The base page accepts everything. Derived pages override this to report invalid
            // input.
            return true;
        }

        /// <summary>
        /// Do not allow a user to set the size, it is a control style
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // Setting Size raises Resize again. The inequality check stops that re-entry after one
            // correction, so the page stays 462 by 205.
            if (Size != FORCED_SIZE)
            {
                Size = FORCED_SIZE;
            }
        }

        /// <summary>
        /// Call when the dialog needs to update softkeys
        /// </summary>
        protected void OnNeedFunctionKeyUpdate()
        {
            // The delegate is copied under the lock and invoked outside it. A handler removed
            // between the null check and the call cannot then cause a null invocation, and
            // handlers do not run while the lock is held.
            System.EventHandler eh;
            lock (m_lock)
            {
                eh = NeedFunctionKeyUpdate;
            }

            if (eh != null)
            {
                eh(this, new System.EventArgs());
            }
        }

        #region clean

        // http://msdn2.microsoft.com/en-us/library/fs2xkftw.aspx
        #region Fields
        /// <summary>
        /// A value indicating whether we have disposed our resources.
        /// </summary>
        private bool m_disposed = false;
        #endregion

        /// <summary>
        /// Releases the resources used by the Form or Control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing. The base class is still disposed even if local
            // cleanup throws.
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

                        // dispose of managed resources here
                        m_lock = null;
                    }

                    // dispose of unmanaged resources here
                    m_disposed = true;
                }
                finally
                {
                    // call base class
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SmallTestSessionInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "SmallTestSessionInfoPage";
            this.Size = new System.Drawing.Size(462, 205);
            this.ResumeLayout(false);

        }
    }
}
