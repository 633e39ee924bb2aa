namespace Product.Forms
{
    partial class frmPhantomLoadList
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lv;

        private bool m_disposed = false;
        private readonly int m_listViewBottom;
        private PowerMasterDataSet.PhantomLoadSetupDataTable m_plsTable;
        private PowerMasterDataSet.PhantomLoadSetupRow[] m_items;
        private DatabaseKey m_selectedSetupKey = DatabaseKey.Empty;   // Initially there's no setup key.

        // Define the identifiers for the groups in the softkey panel.
        private const int SK_DEFAULT_GROUP = 0; // [Select] [New]
        private const int SK_CUSTOM_GROUP  = 1; // [Select] [New] [Delete]
        private const int SK_EMPTY_GROUP   = 2; // [New]

        // Define the identifiers for the keys that may appear (in certain groups)
        // in the softkey panel.
        private const int SK_ACTIVATE = 0;
        private const int SK_EDIT     = 1;
        private const int SK_DELETE   = 2;
        private const int SK_NEW      = 3;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

                        using (m_plsTable)
                            m_plsTable = null;

                        m_items = null;
                        lv = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lv
            // 
            this.lv.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv.Location = new System.Drawing.Point(16, 28);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(606, 404);
            this.lv.TabIndex = 0;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
            // 
            // frmPhantomLoadList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lv);
            this.KeyPreview = true;
            this.Name = "frmPhantomLoadList";
            this.Text = "frmPhantomLoadList";
            this.Load += new System.EventHandler(this.frmPhantomLoadList_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
