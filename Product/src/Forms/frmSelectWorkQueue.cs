/*
 * A full-screen form that lists the sites from the work-queue table of a supplied DataSet as
 * check-box rows, all checked at first. The constructor stores the DataSet and lays out the
 * controls. The Load handler fills the list and adds the Continue softkey. Pressing Continue
 * collects the site IDs of the checked rows into SelectedSites and sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using Product.LowLevel;
using Ui;
using Utility;
using Product.Resources;

namespace Product.Forms
{
	public class frmSelectWorkQueue : FullScreenForm
	{
        /// <summary>
        /// Null until Continue is pressed; it then holds the IDs of the checked rows in list order.
        /// </summary>
        public List<Int64> SelectedSites;
        /// <summary>
        /// Identifier passed to CreateKey for the Continue softkey.
        /// </summary>
        const int SK_CONTINUE = 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ListView lvWorkQueue;
        private DataSet m_ds;
        private bool m_disposed;

		#region Dispose

        protected override void Dispose(bool disposing)
		{
			// Releases the designer container and drops references; a second call does nothing.
			if (!m_disposed)
			{
				try
				{
					// if you have anything to clean up that does not automatically fall out of scope,
					// or anything large or vulnerable, make it happen here; likewise for finalizer below

					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}

                        // Free other managed objects that implement
                        // IDisposable only
                        this.lblMsg = null;
                        this.lvWorkQueue = null;
                        this.m_ds = null;
                        this.SelectedSites = null;
                    }

					m_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.lvWorkQueue = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.lblMsg.Location = new System.Drawing.Point(47, 393);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(188, 28);
            this.lblMsg.Text = "Standard (Kt)";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lvWorkQueue
            // 
            this.lvWorkQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular);
            this.lvWorkQueue.CheckBoxes = true;
            this.lvWorkQueue.FullRowSelect = true;
            this.lvWorkQueue.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvWorkQueue.Location = new System.Drawing.Point(3, 139);
            this.lvWorkQueue.Name = "lvWorkQueue";
            this.lvWorkQueue.Size = new System.Drawing.Size(571, 190);
            this.lvWorkQueue.TabIndex = 5;
            this.lvWorkQueue.View = System.Windows.Forms.View.Details;
            // 
            // frmSelectWorkQueue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lvWorkQueue);
            this.Controls.Add(this.lblMsg);
            this.KeyPreview = true;
            this.Name = "frmSelectWorkQueue";
            this.Text = "Work Queue";
            this.Load += new System.EventHandler(this.frmSelectWorkQueue_Load);
            this.ResumeLayout(false);

        }
		#endregion
        
        #region Constructors
        public frmSelectWorkQueue(DataSet ds) : base(Strings.WorkQueue, DataDll.TORDENIA_IsSmallScreen())
		{
            this.InitializeComponent();
            m_ds = ds;
            this.lblMsg.Text = Strings.SelectSitesToAddToAnalyzer;
            // An empty array, because this form has no numeric-only text boxes.
            NumericOnlyTextBoxes = new TextBox[] { };
            
            // Automatically position and scale the controls on this form for perfect
            // cross-plat compatibility
            LayoutControls();
		}
        #endregion

        #region layout controls

        private void LayoutControls()
        {
            // Positions assume a 640 by 480 area. The label spans 640 - 25 - 19 = 596 pixels, and
            // the list starts 3 pixels below it at 24 + 23 + 3 = 50, with height 480 - 50 -
            // CaptionBar.Height - 19.
            lblMsg.Left = 25;
            lblMsg.Top = 24;         // Move this control to the top of descriptive form texts.
            lblMsg.Width = 640 - lblMsg.Left - 19;
            lblMsg.Height = 23;

            // Copying Bounds gives the list the label's left edge and width before its top and
            // height are changed.
            lvWorkQueue.Bounds = lblMsg.Bounds;
            lvWorkQueue.Top = lblMsg.Bottom + 3;    // Move this control closer to the msg textbox

            lvWorkQueue.Height = 480 - lvWorkQueue.Top - CaptionBar.Height - 19;
        }
        #endregion
        
        #region private void frmSelectWorkQueue_Load(object sender, EventArgs e)
        private void frmSelectWorkQueue_Load(object sender, EventArgs e)
        {
            DataTable dt = m_ds.Tables[HttpProtocol.WORK_QUEUE_SITES];
            // Without the table, the handler returns before adding columns, rows or the Continue
            // softkey.
            if (dt == null)
            {
                return;
            }

            lvWorkQueue.CheckBoxes = true;

            // A single column as wide as the list view.
            lvWorkQueue.Columns.Add(Strings.SiteId, lvWorkQueue.Width, HorizontalAlignment.Left);

						foreach (DataRow row in dt.Rows)
            {
                ListViewItem lvi = new ListViewItem(row[HttpProtocol.WORK_QUEUE_SITE_NAME].ToString());
                // The raw site ID is kept in Tag and converted with Convert.ToInt64 when the
                // selection is built.
                lvi.Tag = row[HttpProtocol.WORK_QUEUE_SITE_ID];
                lvi.Checked = true;
                lvi.SubItems.Add(row[HttpProtocol.WORK_QUEUE_SITE_NAME].ToString());
                lvWorkQueue.Items.Add(lvi);
            }

            // Set up softkeys as appropriate
            SoftKeyPanel keys = SoftKeys;
            // Add continue button
            keys.CreateKey(SK_CONTINUE, 0, Strings.Continue, Keys.F6, new EventHandler(skContinue_Press));

        }
        #endregion

        #region private void CreateSelectedItemsList()
        private void CreateSelectedItemsList()
        {
            // A new list replaces any earlier one, so pressing Continue again rebuilds it from the
            // current check marks.
            SelectedSites = new List<long>();
            foreach (ListViewItem lvi in lvWorkQueue.Items)
            {
                if (lvi.Checked)
                {
                    SelectedSites.Add(Convert.ToInt64(lvi.Tag));
                }
            }
        }
        #endregion

        #region skContinue_Press
        // *******************************************************************
        // * Event : skContinue_Press
        // *******************************************************************
        void skContinue_Press(object sender, EventArgs e)
        {
            // If building the list throws, the exception is swallowed and DialogResult is left
            // unchanged, so the form stays open. Setting it to OK ends a modal ShowDialog.
            try
            {
                CreateSelectedItemsList();
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
