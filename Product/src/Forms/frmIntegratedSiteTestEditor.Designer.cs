namespace Product.Forms
{
	partial class frmIntegratedSiteTestEditor
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

						// help the GC by freeing references
						m_customerLoadControls = null;
						m_phantomLoadControls = null;
						m_ctControls = null;
						m_ptControls = null;

                        // free references to controls (you'd think .NET CF would call Dispose on
                        // these controls automatically, since it calls Dispose on components and
                        // controls, but it doesn't!"
                        cboCtMaxBurden = null;
                        chkDoubleWrap = null;
                        cboCtMode = null;
                        cboDemandInterval = null;
                        cboEnergyTestMode = null;
                        cboPhantomLoadSetup = null;
                        cboSiteTestSetup = null;
                        chkCt = null;
                        chkCustomerLoad = null;
                        chkCustomerLoadDemandTest = null;
                        chkPhantomLoad = null;
                        chkPt = null;
                        chkSync = null;
                        chkUseMTA15Z = null;
                        lblCtMaxBurden = null;
                        lblCtMode = null;
                        lblMeterKt = null;
                        lblMeterTesting = null;
                        lblPhantomLoadSetup = null;
                        lblPhantomLoadWarning = null;
                        lblPtMode = null;
                        lblSiteTestSetup = null;
                        lblTestMode = null;
                        lblTestRevs = null;
                        lblTime = null;
                        lblTimeUnit = null;
                        lblTransformerTesting = null;
                        txtKt = null;
                        txtSiteTestSetup = null;
                        txtTestRevs = null;
                        txtTestTime = null;
                        txtServiceType = null;
                        lblServiceType = null;
                        txtPhantomLoadSetup = null;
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
			this.lblCtMaxBurden = new System.Windows.Forms.Label();
			this.cboCtMaxBurden = new System.Windows.Forms.ComboBox();
			this.lblCtMode = new System.Windows.Forms.Label();
			this.cboCtMode = new System.Windows.Forms.ComboBox();
			this.lblTestRevs = new System.Windows.Forms.Label();
			this.txtTestRevs = new System.Windows.Forms.TextBox();
			this.txtKt = new System.Windows.Forms.TextBox();
			this.lblMeterKt = new System.Windows.Forms.Label();
			this.lblTestMode = new System.Windows.Forms.Label();
			this.cboEnergyTestMode = new System.Windows.Forms.ComboBox();
			this.txtTestTime = new System.Windows.Forms.TextBox();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblTimeUnit = new System.Windows.Forms.Label();
			this.cboDemandInterval = new System.Windows.Forms.ComboBox();
			this.lblSiteTestSetup = new System.Windows.Forms.Label();
			this.cboSiteTestSetup = new System.Windows.Forms.ComboBox();
			this.cboPhantomLoadSetup = new System.Windows.Forms.ComboBox();
			this.chkCustomerLoad = new System.Windows.Forms.CheckBox();
			this.chkCt = new System.Windows.Forms.CheckBox();
			this.txtSiteTestSetup = new System.Windows.Forms.TextBox();
			this.chkPt = new System.Windows.Forms.CheckBox();
			this.chkPhantomLoad = new System.Windows.Forms.CheckBox();
			this.lblPhantomLoadSetup = new System.Windows.Forms.Label();
			this.chkSync = new System.Windows.Forms.CheckBox();
			this.lblMeterTesting = new System.Windows.Forms.Label();
			this.lblTransformerTesting = new System.Windows.Forms.Label();
			this.chkCustomerLoadDemandTest = new System.Windows.Forms.CheckBox();
			this.lblPhantomLoadWarning = new System.Windows.Forms.Label();
			this.txtServiceType = new System.Windows.Forms.TextBox();
			this.lblServiceType = new System.Windows.Forms.Label();
			this.txtPhantomLoadSetup = new System.Windows.Forms.TextBox();
            this.chkDoubleWrap = new System.Windows.Forms.CheckBox();
            this.lblPtMode = new System.Windows.Forms.Label();
			this.chkUseMTA15Z = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblCtMaxBurden
			// 
			this.lblCtMaxBurden.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblCtMaxBurden.Location = new System.Drawing.Point(350, 350);
			this.lblCtMaxBurden.Name = "lblCtMaxBurden";
			this.lblCtMaxBurden.Size = new System.Drawing.Size(153, 20);
			this.lblCtMaxBurden.Text = "Max Burden";
			this.lblCtMaxBurden.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCtMaxBurden
			// 
			this.cboCtMaxBurden.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.cboCtMaxBurden.Location = new System.Drawing.Point(509, 346);
			this.cboCtMaxBurden.Name = "cboCtMaxBurden";
			this.cboCtMaxBurden.Size = new System.Drawing.Size(118, 26);
			this.cboCtMaxBurden.TabIndex = 17;
			// 
			// lblCtMode
			// 
			this.lblCtMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblCtMode.Location = new System.Drawing.Point(132, 350);
			this.lblCtMode.Name = "lblCtMode";
			this.lblCtMode.Size = new System.Drawing.Size(62, 20);
			this.lblCtMode.Text = "Mode";
			this.lblCtMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCtMode
			// 
			this.cboCtMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.cboCtMode.Location = new System.Drawing.Point(200, 346);
			this.cboCtMode.Name = "cboCtMode";
			this.cboCtMode.Size = new System.Drawing.Size(144, 26);
			this.cboCtMode.TabIndex = 16;
			// 
			// lblTestRevs
			// 
			this.lblTestRevs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblTestRevs.Location = new System.Drawing.Point(353, 209);
			this.lblTestRevs.Name = "lblTestRevs";
			this.lblTestRevs.Size = new System.Drawing.Size(116, 20);
			this.lblTestRevs.Text = "Revs";
			this.lblTestRevs.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtTestRevs
			// 
			this.txtTestRevs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtTestRevs.Location = new System.Drawing.Point(475, 205);
			this.txtTestRevs.Name = "txtTestRevs";
			this.txtTestRevs.Size = new System.Drawing.Size(116, 26);
			this.txtTestRevs.TabIndex = 8;
			// 
			// txtKt
			// 
			this.txtKt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtKt.Location = new System.Drawing.Point(475, 147);
			this.txtKt.Name = "txtKt";
			this.txtKt.ReadOnly = true;
			this.txtKt.Size = new System.Drawing.Size(116, 26);
			this.txtKt.TabIndex = 5;
			this.txtKt.TabStop = false;
			// 
			// lblMeterKt
			// 
			this.lblMeterKt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblMeterKt.Location = new System.Drawing.Point(382, 151);
			this.lblMeterKt.Name = "lblMeterKt";
			this.lblMeterKt.Size = new System.Drawing.Size(87, 20);
			this.lblMeterKt.Text = "Kt";
			this.lblMeterKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTestMode
			// 
			this.lblTestMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblTestMode.Location = new System.Drawing.Point(11, 151);
			this.lblTestMode.Name = "lblTestMode";
			this.lblTestMode.Size = new System.Drawing.Size(133, 20);
			this.lblTestMode.Text = "Test Mode";
			this.lblTestMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboEnergyTestMode
			// 
			this.cboEnergyTestMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.cboEnergyTestMode.Location = new System.Drawing.Point(150, 147);
			this.cboEnergyTestMode.Name = "cboEnergyTestMode";
			this.cboEnergyTestMode.Size = new System.Drawing.Size(116, 26);
			this.cboEnergyTestMode.TabIndex = 4;
			// 
			// txtTestTime
			// 
			this.txtTestTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtTestTime.Location = new System.Drawing.Point(150, 205);
			this.txtTestTime.Name = "txtTestTime";
			this.txtTestTime.Size = new System.Drawing.Size(116, 26);
			this.txtTestTime.TabIndex = 7;
			// 
			// lblTime
			// 
			this.lblTime.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblTime.Location = new System.Drawing.Point(11, 209);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(133, 20);
			this.lblTime.Text = "Test Time";
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTimeUnit
			// 
			this.lblTimeUnit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblTimeUnit.Location = new System.Drawing.Point(272, 209);
			this.lblTimeUnit.Name = "lblTimeUnit";
			this.lblTimeUnit.Size = new System.Drawing.Size(75, 20);
			this.lblTimeUnit.Text = "Sec";
			// 
			// cboDemandInterval
			// 
			this.cboDemandInterval.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.cboDemandInterval.Location = new System.Drawing.Point(640, 205);
			this.cboDemandInterval.Name = "cboDemandInterval";
			this.cboDemandInterval.Size = new System.Drawing.Size(29, 26);
			this.cboDemandInterval.TabIndex = 9;
			// 
			// lblSiteTestSetup
			// 
			this.lblSiteTestSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblSiteTestSetup.Location = new System.Drawing.Point(3, 63);
			this.lblSiteTestSetup.Name = "lblSiteTestSetup";
			this.lblSiteTestSetup.Size = new System.Drawing.Size(141, 20);
			this.lblSiteTestSetup.Text = "Test Setup";
			this.lblSiteTestSetup.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboSiteTestSetup
			// 
			this.cboSiteTestSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.cboSiteTestSetup.Location = new System.Drawing.Point(640, 60);
			this.cboSiteTestSetup.Name = "cboSiteTestSetup";
			this.cboSiteTestSetup.Size = new System.Drawing.Size(29, 26);
			this.cboSiteTestSetup.TabIndex = 2;
			this.cboSiteTestSetup.SelectedIndexChanged += new System.EventHandler(this.cboSiteTestSetup_SelectedIndexChanged);
			// 
			// cboPhantomLoadSetup
			// 
			this.cboPhantomLoadSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.cboPhantomLoadSetup.Location = new System.Drawing.Point(652, 292);
			this.cboPhantomLoadSetup.Name = "cboPhantomLoadSetup";
			this.cboPhantomLoadSetup.Size = new System.Drawing.Size(29, 26);
			this.cboPhantomLoadSetup.TabIndex = 14;
			// 
			// chkCustomerLoad
			// 
			this.chkCustomerLoad.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.chkCustomerLoad.Location = new System.Drawing.Point(11, 124);
			this.chkCustomerLoad.Name = "chkCustomerLoad";
			this.chkCustomerLoad.Size = new System.Drawing.Size(163, 20);
			this.chkCustomerLoad.TabIndex = 3;
			this.chkCustomerLoad.Text = "Customer Load";
			this.chkCustomerLoad.CheckStateChanged += new System.EventHandler(this.chkStateChanged);
			// 
			// chkCt
			// 
			this.chkCt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.chkCt.Location = new System.Drawing.Point(11, 351);
			this.chkCt.Name = "chkCt";
			this.chkCt.Size = new System.Drawing.Size(123, 20);
			this.chkCt.TabIndex = 15;
			this.chkCt.Text = "CT Test";
			this.chkCt.CheckStateChanged += new System.EventHandler(this.chkStateChanged);
			// 
			// txtSiteTestSetup
			// 
			this.txtSiteTestSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtSiteTestSetup.Location = new System.Drawing.Point(150, 60);
			this.txtSiteTestSetup.MaxLength = 32;
			this.txtSiteTestSetup.Name = "txtSiteTestSetup";
			this.txtSiteTestSetup.Size = new System.Drawing.Size(477, 26);
			this.txtSiteTestSetup.TabIndex = 1;
			this.txtSiteTestSetup.Visible = false;
			// 
			// chkPt
			// 
			this.chkPt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.chkPt.Location = new System.Drawing.Point(11, 408);
			this.chkPt.Name = "chkPt";
			this.chkPt.Size = new System.Drawing.Size(123, 20);
			this.chkPt.TabIndex = 19;
			this.chkPt.Text = "PT Test";
			this.chkPt.CheckStateChanged += new System.EventHandler(this.chkStateChanged);
			// 
			// chkPhantomLoad
			// 
			this.chkPhantomLoad.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.chkPhantomLoad.Location = new System.Drawing.Point(5, 268);
			this.chkPhantomLoad.Name = "chkPhantomLoad";
			this.chkPhantomLoad.Size = new System.Drawing.Size(163, 20);
			this.chkPhantomLoad.TabIndex = 11;
			this.chkPhantomLoad.Text = "Phantom Load";
			this.chkPhantomLoad.CheckStateChanged += new System.EventHandler(this.chkStateChanged);
			// 
			// lblPhantomLoadSetup
			// 
			this.lblPhantomLoadSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblPhantomLoadSetup.Location = new System.Drawing.Point(144, 296);
			this.lblPhantomLoadSetup.Name = "lblPhantomLoadSetup";
			this.lblPhantomLoadSetup.Size = new System.Drawing.Size(160, 20);
			this.lblPhantomLoadSetup.Text = "Phantom Load Setup";
			this.lblPhantomLoadSetup.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkSync
			// 
			this.chkSync.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.chkSync.Location = new System.Drawing.Point(150, 240);
			this.chkSync.Name = "chkSync";
			this.chkSync.Size = new System.Drawing.Size(477, 20);
			this.chkSync.TabIndex = 10;
			this.chkSync.Text = "Synchronize Test to Clock (End-to-End Testing)";
			// 
			// lblMeterTesting
			// 
			this.lblMeterTesting.Location = new System.Drawing.Point(11, 99);
			this.lblMeterTesting.Name = "lblMeterTesting";
			this.lblMeterTesting.Size = new System.Drawing.Size(616, 16);
			this.lblMeterTesting.Text = "Meter Testing";
			// 
			// lblTransformerTesting
			// 
			this.lblTransformerTesting.Location = new System.Drawing.Point(11, 327);
			this.lblTransformerTesting.Name = "lblTransformerTesting";
			this.lblTransformerTesting.Size = new System.Drawing.Size(616, 16);
			this.lblTransformerTesting.Text = "Transformer Testing";
			// 
			// chkCustomerLoadDemandTest
			// 
			this.chkCustomerLoadDemandTest.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.chkCustomerLoadDemandTest.Location = new System.Drawing.Point(150, 182);
			this.chkCustomerLoadDemandTest.Name = "chkCustomerLoadDemandTest";
			this.chkCustomerLoadDemandTest.Size = new System.Drawing.Size(225, 20);
			this.chkCustomerLoadDemandTest.TabIndex = 6;
			this.chkCustomerLoadDemandTest.Text = "Do Demand Test";
			this.chkCustomerLoadDemandTest.CheckStateChanged += new System.EventHandler(this.chkCustomerLoadDemandTest_CheckStateChanged);
			// 
			// lblPhantomLoadWarning
			// 
			this.lblPhantomLoadWarning.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblPhantomLoadWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblPhantomLoadWarning.Location = new System.Drawing.Point(200, 269);
			this.lblPhantomLoadWarning.Name = "lblPhantomLoadWarning";
			this.lblPhantomLoadWarning.Size = new System.Drawing.Size(442, 20);
			this.lblPhantomLoadWarning.Text = "NOTE: This unit cannot perform Phantom Load tests";
			// 
			// txtServiceType
			// 
			this.txtServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtServiceType.Location = new System.Drawing.Point(150, 28);
			this.txtServiceType.MaxLength = 32;
			this.txtServiceType.Name = "txtServiceType";
			this.txtServiceType.Size = new System.Drawing.Size(477, 26);
			this.txtServiceType.TabIndex = 0;
			this.txtServiceType.Visible = false;
			// 
			// lblServiceType
			// 
			this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblServiceType.Location = new System.Drawing.Point(3, 31);
			this.lblServiceType.Name = "lblServiceType";
			this.lblServiceType.Size = new System.Drawing.Size(141, 20);
			this.lblServiceType.Text = "Service Type";
			this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtPhantomLoadSetup
			// 
			this.txtPhantomLoadSetup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.txtPhantomLoadSetup.Location = new System.Drawing.Point(310, 292);
			this.txtPhantomLoadSetup.MaxLength = 32;
			this.txtPhantomLoadSetup.Name = "txtPhantomLoadSetup";
			this.txtPhantomLoadSetup.Size = new System.Drawing.Size(329, 26);
			this.txtPhantomLoadSetup.TabIndex = 13;
			this.txtPhantomLoadSetup.Visible = false;
			// 
			// chkDoubleWrap
			// 
			this.chkDoubleWrap.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.chkDoubleWrap.Location = new System.Drawing.Point(200, 374);
			this.chkDoubleWrap.Name = "chkDoubleWrap";
			this.chkDoubleWrap.Size = new System.Drawing.Size(209, 28);
			this.chkDoubleWrap.TabIndex = 18;
			this.chkDoubleWrap.Text = "Double Wrap";
			// 
			// lblPtMode
			// 
			this.lblPtMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblPtMode.Location = new System.Drawing.Point(148, 405);
			this.lblPtMode.Name = "lblPtMode";
			this.lblPtMode.Size = new System.Drawing.Size(131, 20);
			this.lblPtMode.Text = "Mode: Ratio Only";
			this.lblPtMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkUseMTA15Z
			// 
			this.chkUseMTA15Z.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.chkUseMTA15Z.Location = new System.Drawing.Point(5, 296);
			this.chkUseMTA15Z.Name = "chkUseMTA15Z";
			this.chkUseMTA15Z.Size = new System.Drawing.Size(123, 20);
			this.chkUseMTA15Z.TabIndex = 12;
			this.chkUseMTA15Z.Text = "Use MTA15Z";
			// 
			// IntegratedSiteTestSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(707, 455);
			this.Controls.Add(this.chkUseMTA15Z);
			this.Controls.Add(this.chkDoubleWrap);
			this.Controls.Add(this.txtPhantomLoadSetup);
			this.Controls.Add(this.txtServiceType);
			this.Controls.Add(this.lblServiceType);
			this.Controls.Add(this.lblPhantomLoadWarning);
			this.Controls.Add(this.chkCustomerLoadDemandTest);
			this.Controls.Add(this.lblTransformerTesting);
			this.Controls.Add(this.lblMeterTesting);
			this.Controls.Add(this.chkSync);
			this.Controls.Add(this.lblPhantomLoadSetup);
			this.Controls.Add(this.chkPhantomLoad);
			this.Controls.Add(this.lblPtMode);
			this.Controls.Add(this.chkPt);
			this.Controls.Add(this.txtSiteTestSetup);
			this.Controls.Add(this.chkCt);
			this.Controls.Add(this.chkCustomerLoad);
			this.Controls.Add(this.cboPhantomLoadSetup);
			this.Controls.Add(this.lblSiteTestSetup);
			this.Controls.Add(this.cboSiteTestSetup);
			this.Controls.Add(this.cboDemandInterval);
			this.Controls.Add(this.lblTimeUnit);
			this.Controls.Add(this.txtTestTime);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.lblTestMode);
			this.Controls.Add(this.cboEnergyTestMode);
			this.Controls.Add(this.txtKt);
			this.Controls.Add(this.lblMeterKt);
			this.Controls.Add(this.txtTestRevs);
			this.Controls.Add(this.lblTestRevs);
			this.Controls.Add(this.lblCtMaxBurden);
			this.Controls.Add(this.cboCtMaxBurden);
			this.Controls.Add(this.lblCtMode);
			this.Controls.Add(this.cboCtMode);
			this.Name = "frmIntegratedSiteTestEditor";
			this.Text = "frmIntegratedSiteTestSetup";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmIntegratedSiteTestSetup_Paint);
			this.Load += new System.EventHandler(this.frmIntegratedSiteTestSetup_Load);
			this.ResumeLayout(false);

		}

		#endregion

		protected System.Windows.Forms.Label lblCtMaxBurden;
		protected System.Windows.Forms.ComboBox cboCtMaxBurden;
		protected System.Windows.Forms.Label lblCtMode;
		protected System.Windows.Forms.ComboBox cboCtMode;
		protected System.Windows.Forms.Label lblTestRevs;
		protected System.Windows.Forms.TextBox txtTestRevs;
		protected System.Windows.Forms.TextBox txtKt;
		protected System.Windows.Forms.Label lblMeterKt;
		protected System.Windows.Forms.Label lblTestMode;
		protected System.Windows.Forms.ComboBox cboEnergyTestMode;
		protected System.Windows.Forms.TextBox txtTestTime;
		protected System.Windows.Forms.Label lblTime;
		protected System.Windows.Forms.Label lblTimeUnit;
		protected System.Windows.Forms.ComboBox cboDemandInterval;
		protected System.Windows.Forms.Label lblSiteTestSetup;
		protected System.Windows.Forms.ComboBox cboSiteTestSetup;
		protected System.Windows.Forms.ComboBox cboPhantomLoadSetup;
		protected System.Windows.Forms.CheckBox chkCustomerLoad;
		protected System.Windows.Forms.CheckBox chkCt;
		protected System.Windows.Forms.TextBox txtSiteTestSetup;
		protected System.Windows.Forms.CheckBox chkPt;
		protected System.Windows.Forms.CheckBox chkPhantomLoad;
		protected System.Windows.Forms.Label lblPhantomLoadSetup;
		protected System.Windows.Forms.CheckBox chkSync;
		protected System.Windows.Forms.Label lblMeterTesting;
		protected System.Windows.Forms.Label lblTransformerTesting;
		protected System.Windows.Forms.CheckBox chkCustomerLoadDemandTest;
		protected System.Windows.Forms.Label lblPhantomLoadWarning;
		protected System.Windows.Forms.TextBox txtServiceType;
		protected System.Windows.Forms.Label lblServiceType;
		protected System.Windows.Forms.TextBox txtPhantomLoadSetup;
		protected System.Windows.Forms.CheckBox chkDoubleWrap;
		protected System.Windows.Forms.Label lblPtMode;
		protected System.Windows.Forms.CheckBox chkUseMTA15Z;
	}
}
