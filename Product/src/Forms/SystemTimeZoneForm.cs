/*
 * Full-screen form that lets the user pick the analyzer's home time zone from a supplied list and
 * save it. The constructor fills the combo box from the list. It then preselects the zone named in
 * the configuration or, if there is none, the zone the system clock reports, matching items by
 * standard name. Save sets the system time zone, stores the zone's display name in the
 * configuration, writes the configuration and shows a message asking for a reset. When constructed
 * as required, every close attempt that goes through Closing is cancelled.
 */
namespace Product.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ui;
    using Product.Resources;
    using Product.CustomControls;
    using Product.LowLevel;
    
	using Utility;
    using WinApi;

    public class SystemTimeZoneForm : Ui.FullScreenForm
    {
		private const int SK_SAVE = 1;

        private bool m_disposed = false;
		private TimeZoneList m_tzList = null;
		private IContainer components;

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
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
						m_tzList = null;
						cboTimeZone = null;
						lblTimeZone = null;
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

        public SystemTimeZoneForm(TimeZoneList tzList, bool required)
			: base( Strings.SystemDateandTime, DataDll.TORDENIA_IsSmallScreen())
        {
            // Required for Windows Form Designer support
            InitializeComponent();

			// Runs after InitializeComponent because it rescales the positions and sizes the
			// designer code just set; on a large screen it changes nothing.
			AdjustForSmallScreen();

			lblTimeZone.Text =  Product.Resources.Strings.PleaseSelecttheAnalyzersHomeTimeZone;

			m_tzList = tzList;
			if (required)
			{
				Closing += new CancelEventHandler(SystemTimeZoneForm_Closing);
			}

			// Items must be added before the selection below, because the SelectedTimeZone setter
			// only searches items already in the combo box.
			PrepareComboBoxes();

			// select the time zone indicated by the configuration, if there is one
			TimeZoneList.TimeZoneListItem tzSetting = m_tzList.FindTimeZone(Configuration.SystemTimeZone);
			if (tzSetting != null)
			{
				SelectedTimeZone = tzSetting.Info;
			}
			else
			{  // or show them what the clock thinks is current
				SelectedTimeZone = SystemTime.GetTimeZone();
			}

            SoftKeyPanel sk = base.SoftKeys;
			sk.CreateKey(0, SK_SAVE, Strings.Save, DataDll.TORDENIA_IsSmallScreen() ? Keys.F4 : Keys.F6, skSave_Press, NamedColors.SOFTKEY_LEGEND_BRIGHT_COLORS);
        }

		private void SystemTimeZoneForm_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
		}
		
		private void AdjustForSmallScreen()
		{
			if (DataDll.TORDENIA_IsSmallScreen())
			{
				this.Width = 480;
				this.Height = 272;
				int comboOffset = 10;
				// Worked example with the designer values: top 150 becomes 150*272/480 = 85 plus
				// the offset 10 = 95, and width 552 becomes 552*480/540 = 490 after integer
				// division.
				cboTimeZone.Top = (cboTimeZone.Top * 272) / 480 + comboOffset;
				cboTimeZone.Width = (cboTimeZone.Width * 480) / 540;

				// With the designer values the label top 127 becomes 71 and the width 552 becomes
				// 414, both by integer division.
				lblTimeZone.Top = (lblTimeZone.Top * 272) / 480;
				lblTimeZone.Width = (lblTimeZone.Width * 480) / 640;

			}
		}

		private TimeZoneInformation SelectedTimeZone {
			get {

				TimeZoneList.TimeZoneListItem listItem = cboTimeZone.SelectedItem as TimeZoneList.TimeZoneListItem;

				// With nothing selected, this falls back to the zone the system clock currently
				// reports.
				return listItem == null ? SystemTime.GetTimeZone() : listItem.Info;
			}
			set {
				string targetString = value.StandardName;
				int targetIndex = 0;
				// Linear search by StandardName where the first match wins; if no item matches,
				// the current selection is left unchanged.
				foreach (object candidateObj in cboTimeZone.Items) {
					TimeZoneList.TimeZoneListItem candidateListItem = candidateObj as TimeZoneList.TimeZoneListItem;
					if (candidateListItem != null && candidateListItem.Info.StandardName == targetString) {
						cboTimeZone.SelectedIndex = targetIndex;
						break;
					}
					targetIndex++;
				}
			}
		}


		private void PrepareComboBoxes()
		{
			ComboBox.ObjectCollection cboItems = cboTimeZone.Items;

			foreach (TimeZoneList.TimeZoneListItem li in m_tzList)
			{
				cboItems.Add(li);
			}
		}

		private void skSave_Press(object sender, EventArgs e)
		{
			TimeZoneList.TimeZoneListItem listItem = cboTimeZone.SelectedItem as TimeZoneList.TimeZoneListItem;

			// With no selection, nothing is saved and no message is shown.
			if (listItem != null) {
				TimeZoneInformation tz = listItem.Info;

				SystemTime.SetTimeZone(tz);
				// The configuration keeps the display name looked up in the list, which is the
				// value the constructor passes to FindTimeZone on the next open.
				Configuration.SystemTimeZone = SystemTime.GetTimeZoneDisplayName(m_tzList, tz);
				Configuration.Write();

				new ObnoxiousMessage(Strings.ToCompleteTheTimeZoneCorrectionPleaseResetTheAnalyzerNow);
			}
		}

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
			this.cboTimeZone = new System.Windows.Forms.ComboBox();
			this.lblTimeZone = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cboTimeZone
			// 
			this.cboTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cboTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTimeZone.Location = new System.Drawing.Point(43, 150);
			this.cboTimeZone.Name = "cboTimeZone";
			this.cboTimeZone.Size = new System.Drawing.Size(552, 23);
			this.cboTimeZone.TabIndex = 5;
			// 
			// lblTimeZone
			// 
			this.lblTimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTimeZone.Location = new System.Drawing.Point(43, 127);
			this.lblTimeZone.Name = "lblTimeZone";
			this.lblTimeZone.Size = new System.Drawing.Size(552, 20);
			this.lblTimeZone.Text = "Please Select the Analyzer\'s Home Time Zone:";
			// 
			// SystemTimeZoneForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.lblTimeZone);
			this.Controls.Add(this.cboTimeZone);
			this.Name = "SystemTimeZoneForm";
			this.Text = "SetTimeZone";
			this.ResumeLayout(false);

        }

        #endregion

		private ComboBox cboTimeZone;
		private Label lblTimeZone;
    }
}
