/*
 * A fixed-size base page for preferences: the constructor and each resize keep the control at
 * FORCED_SIZE. Derived pages raise NeedFunctionKeyUpdate through OnNeedFunctionKeyUpdate, which
 * reads the delegate under m_lock.
 */
using System.Windows.Forms;

namespace Product.CustomControls {
    public class SmallPreferencePage : UserControl {
        private System.ComponentModel.IContainer components;
        private bool m_disposed;

        /// <summary>
        /// The body runs once per instance. base.Dispose sits in finally, so it still runs if
        /// components.Dispose throws. Because m_lock is cleared, OnNeedFunctionKeyUpdate must not
        /// be called after disposal, since locking on null throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( !m_disposed) {
                try {
                    if (disposing) {
                        if (components != null) {
                            components.Dispose();
                        }
                        m_lock = null;
                    }// if (disposing)
                    m_disposed = true;
                }// try
                finally { base.Dispose(disposing); }
            }// if ( !m_disposed)
        }// Dispose(bool disposing)

        #region Component Designer generated code
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // SmallPreferencePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "SmallPreferencePage";
            this.Size = new System.Drawing.Size(462, 205);
            this.ResumeLayout(false);
        }
        #endregion

        protected readonly System.Drawing.Size FORCED_SIZE = new System.Drawing.Size(462, 245);

        object m_lock = new object();
        public System.EventHandler NeedFunctionKeyUpdate;

        public interface IPreferencePanel {
            Control[] NumericOnlyTextBoxes { get; }
            Control[] SectionHeads { get; }
            void UpdateConfigurationInMemory();
        }// Interface IPreferencePanel

        public SmallPreferencePage() {
            InitializeComponent();
            // Applied after InitializeComponent, so 462x245 replaces the designer's 462x205.
            Size = FORCED_SIZE;
        }
        public virtual bool ValidateFields() { return true;  }

        protected override void OnResize(System.EventArgs e) {
            // Assigning Size raises another resize. That pass finds the sizes equal, so it stops
            // there.
            if (Size != FORCED_SIZE) {  Size = FORCED_SIZE;  }
        }
        protected void OnNeedFunctionKeyUpdate() {
            System.EventHandler eh;
            // Copying to a local lets the null check and the call use the same delegate.
            lock (m_lock) {   eh = NeedFunctionKeyUpdate;   }
            if (null != eh) {    eh(this, new System.EventArgs());   }}
    }// Class SmallPreferencePage
}// Namespace
