namespace Product.Forms
{
	partial class frmSiteEditor
	{
		private void InitializeComponent()
		{
			this.pnlPage1 = new System.Windows.Forms.Panel();
			this.cboMeterForm = new System.Windows.Forms.ComboBox();
			this.lblMeterForm = new System.Windows.Forms.Label();
			this.cboService = new System.Windows.Forms.ComboBox();
			this.lblService = new System.Windows.Forms.Label();
			this.lblEnterKt = new System.Windows.Forms.Label();
			this.cboZip = new System.Windows.Forms.ComboBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.lblKt = new System.Windows.Forms.Label();
			this.cboCity = new System.Windows.Forms.ComboBox();
			this.cboCountry = new System.Windows.Forms.ComboBox();
			this.cboNextTestDate = new System.Windows.Forms.ComboBox();
			this.cboServiceType = new System.Windows.Forms.ComboBox();
			this.cboState = new System.Windows.Forms.ComboBox();
			this.cboTestSetup = new System.Windows.Forms.ComboBox();
			this.lblAccountNo = new System.Windows.Forms.Label();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.lblAddress2 = new System.Windows.Forms.Label();
			this.lblBillingMult = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.txtKt = new System.Windows.Forms.TextBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.lblLocator = new System.Windows.Forms.Label();
			this.lblNextTest = new System.Windows.Forms.Label();
			this.lblPriVoltage = new System.Windows.Forms.Label();
			this.lblServiceType = new System.Windows.Forms.Label();
			this.lblSiteID = new System.Windows.Forms.Label();
			this.lblStateProv = new System.Windows.Forms.Label();
			this.lblSubstation = new System.Windows.Forms.Label();
			this.lblTestSetup = new System.Windows.Forms.Label();
			this.lblZip = new System.Windows.Forms.Label();
			this.txtAccountNo = new System.Windows.Forms.TextBox();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.txtBillingMultiplier = new System.Windows.Forms.TextBox();
			this.txtCustomer = new System.Windows.Forms.TextBox();
			this.txtLocator = new System.Windows.Forms.TextBox();
			this.txtPrimaryVoltage = new System.Windows.Forms.TextBox();
			this.txtSiteID = new System.Windows.Forms.TextBox();
			this.txtSubstation = new System.Windows.Forms.TextBox();
			this.lblUserField1 = new System.Windows.Forms.Label();
			this.lblUserField2 = new System.Windows.Forms.Label();
			this.txtUserField1 = new System.Windows.Forms.TextBox();
			this.txtUserField2 = new System.Windows.Forms.TextBox();
			this.pnlPage2 = new System.Windows.Forms.Panel();
			this.cboMeter = new System.Windows.Forms.ComboBox();
			this.lblCommID = new System.Windows.Forms.Label();
			this.lblIpAddress = new System.Windows.Forms.Label();
			this.lblMeter = new System.Windows.Forms.Label();
			this.lblMeter1 = new System.Windows.Forms.Label();
			this.lblMeterCaption = new System.Windows.Forms.Label();
			this.lblMeterNo = new System.Windows.Forms.Label();
			this.lblMeterSN = new System.Windows.Forms.Label();
			this.txtCommID = new System.Windows.Forms.TextBox();
			this.txtIP1 = new System.Windows.Forms.TextBox();
			this.txtIP2 = new System.Windows.Forms.TextBox();
			this.txtIP3 = new System.Windows.Forms.TextBox();
			this.txtIP4 = new System.Windows.Forms.TextBox();
			this.txtMeterNo = new System.Windows.Forms.TextBox();
			this.txtMfgSN = new System.Windows.Forms.TextBox();
			this.cboAmr = new System.Windows.Forms.ComboBox();
			this.lblAmr = new System.Windows.Forms.Label();
			this.lblAmr1 = new System.Windows.Forms.Label();
			this.lblAmrCaption = new System.Windows.Forms.Label();
			this.lblAmrSn = new System.Windows.Forms.Label();
			this.txtAmrSn = new System.Windows.Forms.TextBox();
			this.pnlPage4 = new System.Windows.Forms.Panel();
			this.lblInstructions = new System.Windows.Forms.Label();
			this.txtInstructions = new System.Windows.Forms.TextBox();
			this.pnlPage5 = new System.Windows.Forms.Panel();
			this.lblUserField30 = new System.Windows.Forms.Label();
			this.txtUserField30 = new System.Windows.Forms.TextBox();
			this.lblUserField29 = new System.Windows.Forms.Label();
			this.lblUserField28 = new System.Windows.Forms.Label();
			this.txtUserField28 = new System.Windows.Forms.TextBox();
			this.txtUserField29 = new System.Windows.Forms.TextBox();
			this.lblUserField27 = new System.Windows.Forms.Label();
			this.lblUserField26 = new System.Windows.Forms.Label();
			this.txtUserField26 = new System.Windows.Forms.TextBox();
			this.txtUserField27 = new System.Windows.Forms.TextBox();
			this.lblUserField25 = new System.Windows.Forms.Label();
			this.lblUserField24 = new System.Windows.Forms.Label();
			this.txtUserField24 = new System.Windows.Forms.TextBox();
			this.txtUserField25 = new System.Windows.Forms.TextBox();
			this.lblUserField23 = new System.Windows.Forms.Label();
			this.lblUserField22 = new System.Windows.Forms.Label();
			this.txtUserField22 = new System.Windows.Forms.TextBox();
			this.txtUserField23 = new System.Windows.Forms.TextBox();
			this.lblUserField21 = new System.Windows.Forms.Label();
			this.lblUserField20 = new System.Windows.Forms.Label();
			this.txtUserField20 = new System.Windows.Forms.TextBox();
			this.txtUserField21 = new System.Windows.Forms.TextBox();
			this.lblUserField19 = new System.Windows.Forms.Label();
			this.lblUserField18 = new System.Windows.Forms.Label();
			this.txtUserField18 = new System.Windows.Forms.TextBox();
			this.txtUserField19 = new System.Windows.Forms.TextBox();
			this.lblUserField17 = new System.Windows.Forms.Label();
			this.lblUserField16 = new System.Windows.Forms.Label();
			this.txtUserField16 = new System.Windows.Forms.TextBox();
			this.txtUserField17 = new System.Windows.Forms.TextBox();
			this.lblUserField15 = new System.Windows.Forms.Label();
			this.txtUserField15 = new System.Windows.Forms.TextBox();
			this.lblUserField14 = new System.Windows.Forms.Label();
			this.lblUserField13 = new System.Windows.Forms.Label();
			this.txtUserField13 = new System.Windows.Forms.TextBox();
			this.txtUserField14 = new System.Windows.Forms.TextBox();
			this.lblUserField12 = new System.Windows.Forms.Label();
			this.lblUserField11 = new System.Windows.Forms.Label();
			this.txtUserField11 = new System.Windows.Forms.TextBox();
			this.txtUserField12 = new System.Windows.Forms.TextBox();
			this.lblUserField10 = new System.Windows.Forms.Label();
			this.lblUserField9 = new System.Windows.Forms.Label();
			this.txtUserField9 = new System.Windows.Forms.TextBox();
			this.txtUserField10 = new System.Windows.Forms.TextBox();
			this.lblUserField8 = new System.Windows.Forms.Label();
			this.lblUserField7 = new System.Windows.Forms.Label();
			this.txtUserField7 = new System.Windows.Forms.TextBox();
			this.txtUserField8 = new System.Windows.Forms.TextBox();
			this.lblUserField6 = new System.Windows.Forms.Label();
			this.lblUserField5 = new System.Windows.Forms.Label();
			this.txtUserField5 = new System.Windows.Forms.TextBox();
			this.txtUserField6 = new System.Windows.Forms.TextBox();
			this.lblUserField4 = new System.Windows.Forms.Label();
			this.lblUserField3 = new System.Windows.Forms.Label();
			this.txtUserField3 = new System.Windows.Forms.TextBox();
			this.txtUserField4 = new System.Windows.Forms.TextBox();
			this.lblCustomFields1 = new System.Windows.Forms.Label();
			this.lblUserField60 = new System.Windows.Forms.Label();
			this.txtUserField60 = new System.Windows.Forms.TextBox();
			this.lblUserField59 = new System.Windows.Forms.Label();
			this.lblUserField58 = new System.Windows.Forms.Label();
			this.txtUserField58 = new System.Windows.Forms.TextBox();
			this.txtUserField59 = new System.Windows.Forms.TextBox();
			this.lblUserField57 = new System.Windows.Forms.Label();
			this.lblUserField56 = new System.Windows.Forms.Label();
			this.txtUserField56 = new System.Windows.Forms.TextBox();
			this.txtUserField57 = new System.Windows.Forms.TextBox();
			this.lblUserField55 = new System.Windows.Forms.Label();
			this.lblUserField54 = new System.Windows.Forms.Label();
			this.txtUserField54 = new System.Windows.Forms.TextBox();
			this.txtUserField55 = new System.Windows.Forms.TextBox();
			this.lblUserField53 = new System.Windows.Forms.Label();
			this.lblUserField52 = new System.Windows.Forms.Label();
			this.txtUserField52 = new System.Windows.Forms.TextBox();
			this.txtUserField53 = new System.Windows.Forms.TextBox();
			this.lblUserField51 = new System.Windows.Forms.Label();
			this.lblUserField50 = new System.Windows.Forms.Label();
			this.txtUserField50 = new System.Windows.Forms.TextBox();
			this.txtUserField51 = new System.Windows.Forms.TextBox();
			this.lblUserField49 = new System.Windows.Forms.Label();
			this.lblUserField48 = new System.Windows.Forms.Label();
			this.txtUserField48 = new System.Windows.Forms.TextBox();
			this.txtUserField49 = new System.Windows.Forms.TextBox();
			this.lblUserField47 = new System.Windows.Forms.Label();
			this.lblUserField46 = new System.Windows.Forms.Label();
			this.txtUserField46 = new System.Windows.Forms.TextBox();
			this.txtUserField47 = new System.Windows.Forms.TextBox();
			this.lblUserField45 = new System.Windows.Forms.Label();
			this.txtUserField45 = new System.Windows.Forms.TextBox();
			this.lblUserField44 = new System.Windows.Forms.Label();
			this.lblUserField43 = new System.Windows.Forms.Label();
			this.txtUserField43 = new System.Windows.Forms.TextBox();
			this.txtUserField44 = new System.Windows.Forms.TextBox();
			this.lblUserField42 = new System.Windows.Forms.Label();
			this.lblUserField41 = new System.Windows.Forms.Label();
			this.txtUserField41 = new System.Windows.Forms.TextBox();
			this.txtUserField42 = new System.Windows.Forms.TextBox();
			this.lblUserField40 = new System.Windows.Forms.Label();
			this.lblUserField39 = new System.Windows.Forms.Label();
			this.txtUserField39 = new System.Windows.Forms.TextBox();
			this.txtUserField40 = new System.Windows.Forms.TextBox();
			this.lblUserField38 = new System.Windows.Forms.Label();
			this.lblUserField37 = new System.Windows.Forms.Label();
			this.txtUserField37 = new System.Windows.Forms.TextBox();
			this.txtUserField38 = new System.Windows.Forms.TextBox();
			this.lblUserField36 = new System.Windows.Forms.Label();
			this.lblUserField35 = new System.Windows.Forms.Label();
			this.txtUserField35 = new System.Windows.Forms.TextBox();
			this.txtUserField36 = new System.Windows.Forms.TextBox();
			this.lblUserField34 = new System.Windows.Forms.Label();
			this.lblUserField33 = new System.Windows.Forms.Label();
			this.txtUserField33 = new System.Windows.Forms.TextBox();
			this.txtUserField34 = new System.Windows.Forms.TextBox();
			this.lblUserField32 = new System.Windows.Forms.Label();
			this.lblUserField31 = new System.Windows.Forms.Label();
			this.txtUserField31 = new System.Windows.Forms.TextBox();
			this.txtUserField32 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.pnlPage6 = new System.Windows.Forms.Panel();
			this.lblCustomFields2 = new System.Windows.Forms.Label();
			this.pnlPage3 = new System.Windows.Forms.Panel();
			this.cboCtA = new System.Windows.Forms.ComboBox();
			this.cboCtB = new System.Windows.Forms.ComboBox();
			this.cboCtC = new System.Windows.Forms.ComboBox();
			this.cboPtA = new System.Windows.Forms.ComboBox();
			this.cboPtB = new System.Windows.Forms.ComboBox();
			this.cboPtC = new System.Windows.Forms.ComboBox();
			this.chkIdenticalCts = new System.Windows.Forms.CheckBox();
			this.chkIdenticalPts = new System.Windows.Forms.CheckBox();
			this.lblCt = new System.Windows.Forms.Label();
			this.lblCtA = new System.Windows.Forms.Label();
			this.lblCtASn = new System.Windows.Forms.Label();
			this.lblCtB = new System.Windows.Forms.Label();
			this.lblCtBSn = new System.Windows.Forms.Label();
			this.lblCtC = new System.Windows.Forms.Label();
			this.lblCtCaption = new System.Windows.Forms.Label();
			this.lblCtCSn = new System.Windows.Forms.Label();
			this.lblPt = new System.Windows.Forms.Label();
			this.lblPtA = new System.Windows.Forms.Label();
			this.lblPtASn = new System.Windows.Forms.Label();
			this.lblPtB = new System.Windows.Forms.Label();
			this.lblPtBSn = new System.Windows.Forms.Label();
			this.lblPtC = new System.Windows.Forms.Label();
			this.lblPtCaption = new System.Windows.Forms.Label();
			this.lblPtCSn = new System.Windows.Forms.Label();
			this.lblSameCt = new System.Windows.Forms.Label();
			this.lblSamePt = new System.Windows.Forms.Label();
			this.txtCtASn = new System.Windows.Forms.TextBox();
			this.txtCtBSn = new System.Windows.Forms.TextBox();
			this.txtCtCSn = new System.Windows.Forms.TextBox();
			this.txtPtASn = new System.Windows.Forms.TextBox();
			this.txtPtBSn = new System.Windows.Forms.TextBox();
			this.txtPtCSn = new System.Windows.Forms.TextBox();
			this.pnlPage1.SuspendLayout();
			this.pnlPage2.SuspendLayout();
			this.pnlPage4.SuspendLayout();
			this.pnlPage5.SuspendLayout();
			this.pnlPage6.SuspendLayout();
			this.pnlPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPage1
			// 
			this.pnlPage1.Controls.Add(this.cboMeterForm);
			this.pnlPage1.Controls.Add(this.lblMeterForm);
			this.pnlPage1.Controls.Add(this.cboService);
			this.pnlPage1.Controls.Add(this.lblService);
			this.pnlPage1.Controls.Add(this.lblEnterKt);
			this.pnlPage1.Controls.Add(this.cboZip);
			this.pnlPage1.Controls.Add(this.lblPhone);
			this.pnlPage1.Controls.Add(this.txtPhone);
			this.pnlPage1.Controls.Add(this.lblKt);
			this.pnlPage1.Controls.Add(this.cboCity);
			this.pnlPage1.Controls.Add(this.cboCountry);
			this.pnlPage1.Controls.Add(this.cboNextTestDate);
			this.pnlPage1.Controls.Add(this.cboServiceType);
			this.pnlPage1.Controls.Add(this.cboState);
			this.pnlPage1.Controls.Add(this.cboTestSetup);
			this.pnlPage1.Controls.Add(this.lblAccountNo);
			this.pnlPage1.Controls.Add(this.lblAddress1);
			this.pnlPage1.Controls.Add(this.lblAddress2);
			this.pnlPage1.Controls.Add(this.lblBillingMult);
			this.pnlPage1.Controls.Add(this.lblCity);
			this.pnlPage1.Controls.Add(this.txtKt);
			this.pnlPage1.Controls.Add(this.lblCountry);
			this.pnlPage1.Controls.Add(this.lblCustomer);
			this.pnlPage1.Controls.Add(this.lblLocator);
			this.pnlPage1.Controls.Add(this.lblNextTest);
			this.pnlPage1.Controls.Add(this.lblPriVoltage);
			this.pnlPage1.Controls.Add(this.lblServiceType);
			this.pnlPage1.Controls.Add(this.lblSiteID);
			this.pnlPage1.Controls.Add(this.lblStateProv);
			this.pnlPage1.Controls.Add(this.lblSubstation);
			this.pnlPage1.Controls.Add(this.lblTestSetup);
			this.pnlPage1.Controls.Add(this.lblZip);
			this.pnlPage1.Controls.Add(this.txtAccountNo);
			this.pnlPage1.Controls.Add(this.txtAddress1);
			this.pnlPage1.Controls.Add(this.txtAddress2);
			this.pnlPage1.Controls.Add(this.txtBillingMultiplier);
			this.pnlPage1.Controls.Add(this.txtCustomer);
			this.pnlPage1.Controls.Add(this.txtLocator);
			this.pnlPage1.Controls.Add(this.txtPrimaryVoltage);
			this.pnlPage1.Controls.Add(this.txtSiteID);
			this.pnlPage1.Controls.Add(this.txtSubstation);
			this.pnlPage1.Location = new System.Drawing.Point(3, 24);
			this.pnlPage1.Name = "pnlPage1";
			this.pnlPage1.Size = new System.Drawing.Size(640, 420);
			// 
			// cboMeterForm
			// 
			this.cboMeterForm.Items.Add("0");
			this.cboMeterForm.Items.Add("1");
			this.cboMeterForm.Items.Add("2");
			this.cboMeterForm.Items.Add("3");
			this.cboMeterForm.Items.Add("4");
			this.cboMeterForm.Items.Add("5");
			this.cboMeterForm.Items.Add("6");
			this.cboMeterForm.Items.Add("7");
			this.cboMeterForm.Items.Add("8");
			this.cboMeterForm.Items.Add("9");
			this.cboMeterForm.Items.Add("10");
			this.cboMeterForm.Location = new System.Drawing.Point(104, 49);
			this.cboMeterForm.Name = "cboMeterForm";
			this.cboMeterForm.Size = new System.Drawing.Size(172, 23);
			this.cboMeterForm.TabIndex = 1;
			this.cboMeterForm.SelectedIndexChanged += new System.EventHandler(this.MeterFormIndexChanged);
			// 
			// lblMeterForm
			// 
			this.lblMeterForm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblMeterForm.Location = new System.Drawing.Point(8, 49);
			this.lblMeterForm.Name = "lblMeterForm";
			this.lblMeterForm.Size = new System.Drawing.Size(89, 20);
			this.lblMeterForm.Text = "Meter Form";
			this.lblMeterForm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboService
			// 
			this.cboService.Items.Add("0");
			this.cboService.Items.Add("1");
			this.cboService.Items.Add("2");
			this.cboService.Items.Add("3");
			this.cboService.Items.Add("4");
			this.cboService.Items.Add("5");
			this.cboService.Items.Add("6");
			this.cboService.Items.Add("7");
			this.cboService.Items.Add("8");
			this.cboService.Items.Add("9");
			this.cboService.Items.Add("10");
			this.cboService.Location = new System.Drawing.Point(104, 86);
			this.cboService.Name = "cboService";
			this.cboService.Size = new System.Drawing.Size(212, 23);
			this.cboService.TabIndex = 2;
			this.cboService.SelectedIndexChanged += new System.EventHandler(this.ServiceIndexChanged);
			// 
			// lblService
			// 
			this.lblService.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblService.Location = new System.Drawing.Point(8, 86);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(84, 20);
			this.lblService.Text = "Service";
			this.lblService.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblEnterKt
			// 
			this.lblEnterKt.Location = new System.Drawing.Point(417, 39);
			this.lblEnterKt.Name = "lblEnterKt";
			this.lblEnterKt.Size = new System.Drawing.Size(205, 50);
			this.lblEnterKt.Text = "Note: Enter Kt here";
			this.lblEnterKt.ParentChanged += new System.EventHandler(this.lblEnterKt_ParentChanged);
			// 
			// cboZip
			// 
			this.cboZip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cboZip.Location = new System.Drawing.Point(225, 364);
			this.cboZip.Name = "cboZip";
			this.cboZip.Size = new System.Drawing.Size(91, 23);
			this.cboZip.TabIndex = 12;
			// 
			// lblPhone
			// 
			this.lblPhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPhone.Location = new System.Drawing.Point(322, 282);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(82, 20);
			this.lblPhone.Text = "Phone";
			this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtPhone
			// 
			this.txtPhone.Location = new System.Drawing.Point(411, 279);
			this.txtPhone.MaxLength = 32;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(212, 23);
			this.txtPhone.TabIndex = 16;
			// 
			// lblKt
			// 
			this.lblKt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblKt.Location = new System.Drawing.Point(448, 15);
			this.lblKt.Name = "lblKt";
			this.lblKt.Size = new System.Drawing.Size(60, 20);
			this.lblKt.Text = "Kt";
			this.lblKt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCity
			// 
			this.cboCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cboCity.Location = new System.Drawing.Point(104, 336);
			this.cboCity.Name = "cboCity";
			this.cboCity.Size = new System.Drawing.Size(212, 23);
			this.cboCity.TabIndex = 10;
			// 
			// cboCountry
			// 
			this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cboCountry.Location = new System.Drawing.Point(104, 394);
			this.cboCountry.Name = "cboCountry";
			this.cboCountry.Size = new System.Drawing.Size(212, 23);
			this.cboCountry.TabIndex = 13;
			// 
			// cboNextTestDate
			// 
			this.cboNextTestDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.cboNextTestDate.Location = new System.Drawing.Point(449, 365);
			this.cboNextTestDate.Name = "cboNextTestDate";
			this.cboNextTestDate.Size = new System.Drawing.Size(175, 23);
			this.cboNextTestDate.TabIndex = 19;
			this.cboNextTestDate.SelectedIndexChanged += new System.EventHandler(this.cboNextTestDate_SelectedIndexChanged);
			// 
			// cboServiceType
			// 
			this.cboServiceType.Location = new System.Drawing.Point(104, 120);
			this.cboServiceType.Name = "cboServiceType";
			this.cboServiceType.Size = new System.Drawing.Size(519, 23);
			this.cboServiceType.TabIndex = 3;
			this.cboServiceType.SelectedIndexChanged += new System.EventHandler(this.cboServiceType_SelectedIndexChanged);
			// 
			// cboState
			// 
			this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cboState.Location = new System.Drawing.Point(104, 365);
			this.cboState.Name = "cboState";
			this.cboState.Size = new System.Drawing.Size(78, 23);
			this.cboState.TabIndex = 11;
			// 
			// cboTestSetup
			// 
			this.cboTestSetup.Items.Add("0");
			this.cboTestSetup.Items.Add("1");
			this.cboTestSetup.Items.Add("2");
			this.cboTestSetup.Items.Add("3");
			this.cboTestSetup.Items.Add("4");
			this.cboTestSetup.Items.Add("5");
			this.cboTestSetup.Items.Add("6");
			this.cboTestSetup.Items.Add("7");
			this.cboTestSetup.Items.Add("8");
			this.cboTestSetup.Items.Add("9");
			this.cboTestSetup.Items.Add("10");
			this.cboTestSetup.Location = new System.Drawing.Point(104, 149);
			this.cboTestSetup.Name = "cboTestSetup";
			this.cboTestSetup.Size = new System.Drawing.Size(277, 23);
			this.cboTestSetup.TabIndex = 4;
			// 
			// lblAccountNo
			// 
			this.lblAccountNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblAccountNo.Location = new System.Drawing.Point(3, 251);
			this.lblAccountNo.Name = "lblAccountNo";
			this.lblAccountNo.Size = new System.Drawing.Size(94, 20);
			this.lblAccountNo.Text = "Account No";
			this.lblAccountNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAddress1
			// 
			this.lblAddress1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblAddress1.Location = new System.Drawing.Point(3, 279);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new System.Drawing.Size(94, 20);
			this.lblAddress1.Text = "Address 1";
			this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAddress2
			// 
			this.lblAddress2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblAddress2.Location = new System.Drawing.Point(3, 307);
			this.lblAddress2.Name = "lblAddress2";
			this.lblAddress2.Size = new System.Drawing.Size(94, 20);
			this.lblAddress2.Text = "Address 2";
			this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblBillingMult
			// 
			this.lblBillingMult.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblBillingMult.Location = new System.Drawing.Point(443, 247);
			this.lblBillingMult.Name = "lblBillingMult";
			this.lblBillingMult.Size = new System.Drawing.Size(94, 20);
			this.lblBillingMult.Text = "Billing Mult";
			this.lblBillingMult.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCity
			// 
			this.lblCity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCity.Location = new System.Drawing.Point(21, 339);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(77, 20);
			this.lblCity.Text = "City";
			this.lblCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtKt
			// 
			this.txtKt.Location = new System.Drawing.Point(513, 11);
			this.txtKt.MaxLength = 20;
			this.txtKt.Name = "txtKt";
			this.txtKt.Size = new System.Drawing.Size(58, 23);
			this.txtKt.TabIndex = 5;
			// 
			// lblCountry
			// 
			this.lblCountry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCountry.Location = new System.Drawing.Point(13, 397);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(84, 20);
			this.lblCountry.Text = "Country";
			this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCustomer
			// 
			this.lblCustomer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCustomer.Location = new System.Drawing.Point(3, 219);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(94, 20);
			this.lblCustomer.Text = "Customer";
			this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLocator
			// 
			this.lblLocator.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblLocator.Location = new System.Drawing.Point(322, 311);
			this.lblLocator.Name = "lblLocator";
			this.lblLocator.Size = new System.Drawing.Size(84, 20);
			this.lblLocator.Text = "Locator";
			this.lblLocator.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblNextTest
			// 
			this.lblNextTest.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblNextTest.Location = new System.Drawing.Point(329, 368);
			this.lblNextTest.Name = "lblNextTest";
			this.lblNextTest.Size = new System.Drawing.Size(114, 20);
			this.lblNextTest.Text = "Next Test";
			this.lblNextTest.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPriVoltage
			// 
			this.lblPriVoltage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPriVoltage.Location = new System.Drawing.Point(442, 341);
			this.lblPriVoltage.Name = "lblPriVoltage";
			this.lblPriVoltage.Size = new System.Drawing.Size(94, 20);
			this.lblPriVoltage.Text = "Pri Voltage";
			this.lblPriVoltage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblServiceType
			// 
			this.lblServiceType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblServiceType.Location = new System.Drawing.Point(3, 120);
			this.lblServiceType.Name = "lblServiceType";
			this.lblServiceType.Size = new System.Drawing.Size(94, 20);
			this.lblServiceType.Text = "Service Type";
			this.lblServiceType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSiteID
			// 
			this.lblSiteID.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblSiteID.Location = new System.Drawing.Point(3, 11);
			this.lblSiteID.Name = "lblSiteID";
			this.lblSiteID.Size = new System.Drawing.Size(94, 20);
			this.lblSiteID.Text = "Site ID";
			this.lblSiteID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblStateProv
			// 
			this.lblStateProv.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblStateProv.Location = new System.Drawing.Point(14, 368);
			this.lblStateProv.Name = "lblStateProv";
			this.lblStateProv.Size = new System.Drawing.Size(84, 20);
			this.lblStateProv.Text = "State/Prov";
			this.lblStateProv.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSubstation
			// 
			this.lblSubstation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblSubstation.Location = new System.Drawing.Point(322, 219);
			this.lblSubstation.Name = "lblSubstation";
			this.lblSubstation.Size = new System.Drawing.Size(94, 20);
			this.lblSubstation.Text = "Substation";
			this.lblSubstation.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTestSetup
			// 
			this.lblTestSetup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblTestSetup.Location = new System.Drawing.Point(13, 149);
			this.lblTestSetup.Name = "lblTestSetup";
			this.lblTestSetup.Size = new System.Drawing.Size(84, 20);
			this.lblTestSetup.Text = "Test Setup";
			this.lblTestSetup.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblZip
			// 
			this.lblZip.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblZip.Location = new System.Drawing.Point(155, 364);
			this.lblZip.Name = "lblZip";
			this.lblZip.Size = new System.Drawing.Size(64, 20);
			this.lblZip.Text = "Zip";
			this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtAccountNo
			// 
			this.txtAccountNo.Location = new System.Drawing.Point(104, 251);
			this.txtAccountNo.MaxLength = 20;
			this.txtAccountNo.Name = "txtAccountNo";
			this.txtAccountNo.Size = new System.Drawing.Size(212, 23);
			this.txtAccountNo.TabIndex = 7;
			// 
			// txtAddress1
			// 
			this.txtAddress1.Location = new System.Drawing.Point(104, 279);
			this.txtAddress1.MaxLength = 50;
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(212, 23);
			this.txtAddress1.TabIndex = 8;
			// 
			// txtAddress2
			// 
			this.txtAddress2.Location = new System.Drawing.Point(104, 307);
			this.txtAddress2.MaxLength = 50;
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(212, 23);
			this.txtAddress2.TabIndex = 9;
			// 
			// txtBillingMultiplier
			// 
			this.txtBillingMultiplier.Location = new System.Drawing.Point(544, 244);
			this.txtBillingMultiplier.Name = "txtBillingMultiplier";
			this.txtBillingMultiplier.Size = new System.Drawing.Size(80, 23);
			this.txtBillingMultiplier.TabIndex = 15;
			// 
			// txtCustomer
			// 
			this.txtCustomer.Location = new System.Drawing.Point(104, 219);
			this.txtCustomer.MaxLength = 50;
			this.txtCustomer.Name = "txtCustomer";
			this.txtCustomer.Size = new System.Drawing.Size(212, 23);
			this.txtCustomer.TabIndex = 6;
			// 
			// txtLocator
			// 
			this.txtLocator.Location = new System.Drawing.Point(412, 308);
			this.txtLocator.MaxLength = 64;
			this.txtLocator.Name = "txtLocator";
			this.txtLocator.Size = new System.Drawing.Size(212, 23);
			this.txtLocator.TabIndex = 17;
			// 
			// txtPrimaryVoltage
			// 
			this.txtPrimaryVoltage.Location = new System.Drawing.Point(543, 339);
			this.txtPrimaryVoltage.Name = "txtPrimaryVoltage";
			this.txtPrimaryVoltage.Size = new System.Drawing.Size(80, 23);
			this.txtPrimaryVoltage.TabIndex = 18;
			// 
			// txtSiteID
			// 
			this.txtSiteID.Location = new System.Drawing.Point(104, 10);
			this.txtSiteID.MaxLength = 32;
			this.txtSiteID.Name = "txtSiteID";
			this.txtSiteID.Size = new System.Drawing.Size(212, 23);
			this.txtSiteID.TabIndex = 0;
			// 
			// txtSubstation
			// 
			this.txtSubstation.Location = new System.Drawing.Point(426, 216);
			this.txtSubstation.MaxLength = 32;
			this.txtSubstation.Name = "txtSubstation";
			this.txtSubstation.Size = new System.Drawing.Size(198, 23);
			this.txtSubstation.TabIndex = 14;
			// 
			// lblUserField1
			// 
			this.lblUserField1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField1.Location = new System.Drawing.Point(0, 36);
			this.lblUserField1.Name = "lblUserField1";
			this.lblUserField1.Size = new System.Drawing.Size(68, 20);
			this.lblUserField1.Text = "USR1";
			this.lblUserField1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField2
			// 
			this.lblUserField2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField2.Location = new System.Drawing.Point(0, 62);
			this.lblUserField2.Name = "lblUserField2";
			this.lblUserField2.Size = new System.Drawing.Size(68, 20);
			this.lblUserField2.Text = "USR2";
			this.lblUserField2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField1
			// 
			this.txtUserField1.Location = new System.Drawing.Point(77, 33);
			this.txtUserField1.MaxLength = 30;
			this.txtUserField1.Name = "txtUserField1";
			this.txtUserField1.Size = new System.Drawing.Size(110, 23);
			this.txtUserField1.TabIndex = 0;
			// 
			// txtUserField2
			// 
			this.txtUserField2.Location = new System.Drawing.Point(77, 59);
			this.txtUserField2.MaxLength = 30;
			this.txtUserField2.Name = "txtUserField2";
			this.txtUserField2.Size = new System.Drawing.Size(110, 23);
			this.txtUserField2.TabIndex = 1;
			// 
			// pnlPage2
			// 
			this.pnlPage2.Controls.Add(this.cboMeter);
			this.pnlPage2.Controls.Add(this.lblCommID);
			this.pnlPage2.Controls.Add(this.lblIpAddress);
			this.pnlPage2.Controls.Add(this.lblMeter);
			this.pnlPage2.Controls.Add(this.lblMeter1);
			this.pnlPage2.Controls.Add(this.lblMeterCaption);
			this.pnlPage2.Controls.Add(this.lblMeterNo);
			this.pnlPage2.Controls.Add(this.lblMeterSN);
			this.pnlPage2.Controls.Add(this.txtCommID);
			this.pnlPage2.Controls.Add(this.txtIP1);
			this.pnlPage2.Controls.Add(this.txtIP2);
			this.pnlPage2.Controls.Add(this.txtIP3);
			this.pnlPage2.Controls.Add(this.txtIP4);
			this.pnlPage2.Controls.Add(this.txtMeterNo);
			this.pnlPage2.Controls.Add(this.txtMfgSN);
			this.pnlPage2.Controls.Add(this.cboAmr);
			this.pnlPage2.Controls.Add(this.lblAmr);
			this.pnlPage2.Controls.Add(this.lblAmr1);
			this.pnlPage2.Controls.Add(this.lblAmrCaption);
			this.pnlPage2.Controls.Add(this.lblAmrSn);
			this.pnlPage2.Controls.Add(this.txtAmrSn);
			this.pnlPage2.Location = new System.Drawing.Point(649, 24);
			this.pnlPage2.Name = "pnlPage2";
			this.pnlPage2.Size = new System.Drawing.Size(640, 420);
			this.pnlPage2.Visible = false;
			// 
			// cboMeter
			// 
			this.cboMeter.Location = new System.Drawing.Point(106, 82);
			this.cboMeter.Name = "cboMeter";
			this.cboMeter.Size = new System.Drawing.Size(520, 23);
			this.cboMeter.TabIndex = 0;
			// 
			// lblCommID
			// 
			this.lblCommID.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCommID.Location = new System.Drawing.Point(332, 116);
			this.lblCommID.Name = "lblCommID";
			this.lblCommID.Size = new System.Drawing.Size(84, 20);
			this.lblCommID.Text = "Comm ID";
			this.lblCommID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblIpAddress
			// 
			this.lblIpAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblIpAddress.Location = new System.Drawing.Point(331, 144);
			this.lblIpAddress.Name = "lblIpAddress";
			this.lblIpAddress.Size = new System.Drawing.Size(84, 20);
			this.lblIpAddress.Text = "IP Addr";
			this.lblIpAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMeter
			// 
			this.lblMeter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblMeter.Location = new System.Drawing.Point(15, 85);
			this.lblMeter.Name = "lblMeter";
			this.lblMeter.Size = new System.Drawing.Size(84, 20);
			this.lblMeter.Text = "Meter";
			this.lblMeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMeter1
			// 
			this.lblMeter1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblMeter1.Location = new System.Drawing.Point(15, 46);
			this.lblMeter1.Name = "lblMeter1";
			this.lblMeter1.Size = new System.Drawing.Size(61, 20);
			this.lblMeter1.Text = "Meter";
			this.lblMeter1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMeterCaption
			// 
			this.lblMeterCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblMeterCaption.Location = new System.Drawing.Point(106, 69);
			this.lblMeterCaption.Name = "lblMeterCaption";
			this.lblMeterCaption.Size = new System.Drawing.Size(520, 16);
			this.lblMeterCaption.Text = "Meter Caption";
			// 
			// lblMeterNo
			// 
			this.lblMeterNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblMeterNo.Location = new System.Drawing.Point(15, 141);
			this.lblMeterNo.Name = "lblMeterNo";
			this.lblMeterNo.Size = new System.Drawing.Size(84, 20);
			this.lblMeterNo.Text = "Meter No";
			this.lblMeterNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMeterSN
			// 
			this.lblMeterSN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblMeterSN.Location = new System.Drawing.Point(15, 116);
			this.lblMeterSN.Name = "lblMeterSN";
			this.lblMeterSN.Size = new System.Drawing.Size(84, 20);
			this.lblMeterSN.Text = "SN";
			this.lblMeterSN.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCommID
			// 
			this.txtCommID.Location = new System.Drawing.Point(422, 112);
			this.txtCommID.MaxLength = 20;
			this.txtCommID.Name = "txtCommID";
			this.txtCommID.Size = new System.Drawing.Size(204, 23);
			this.txtCommID.TabIndex = 2;
			// 
			// txtIP1
			// 
			this.txtIP1.Location = new System.Drawing.Point(421, 140);
			this.txtIP1.MaxLength = 3;
			this.txtIP1.Name = "txtIP1";
			this.txtIP1.Size = new System.Drawing.Size(48, 23);
			this.txtIP1.TabIndex = 4;
			// 
			// txtIP2
			// 
			this.txtIP2.Location = new System.Drawing.Point(473, 140);
			this.txtIP2.MaxLength = 3;
			this.txtIP2.Name = "txtIP2";
			this.txtIP2.Size = new System.Drawing.Size(48, 23);
			this.txtIP2.TabIndex = 5;
			// 
			// txtIP3
			// 
			this.txtIP3.Location = new System.Drawing.Point(525, 140);
			this.txtIP3.MaxLength = 3;
			this.txtIP3.Name = "txtIP3";
			this.txtIP3.Size = new System.Drawing.Size(48, 23);
			this.txtIP3.TabIndex = 6;
			// 
			// txtIP4
			// 
			this.txtIP4.Location = new System.Drawing.Point(577, 140);
			this.txtIP4.MaxLength = 3;
			this.txtIP4.Name = "txtIP4";
			this.txtIP4.Size = new System.Drawing.Size(48, 23);
			this.txtIP4.TabIndex = 7;
			// 
			// txtMeterNo
			// 
			this.txtMeterNo.Location = new System.Drawing.Point(106, 140);
			this.txtMeterNo.MaxLength = 20;
			this.txtMeterNo.Name = "txtMeterNo";
			this.txtMeterNo.Size = new System.Drawing.Size(95, 23);
			this.txtMeterNo.TabIndex = 3;
			// 
			// txtMfgSN
			// 
			this.txtMfgSN.Location = new System.Drawing.Point(106, 112);
			this.txtMfgSN.MaxLength = 50;
			this.txtMfgSN.Name = "txtMfgSN";
			this.txtMfgSN.Size = new System.Drawing.Size(204, 23);
			this.txtMfgSN.TabIndex = 1;
			// 
			// cboAmr
			// 
			this.cboAmr.Location = new System.Drawing.Point(60, 355);
			this.cboAmr.Name = "cboAmr";
			this.cboAmr.Size = new System.Drawing.Size(562, 23);
			this.cboAmr.TabIndex = 8;
			// 
			// lblAmr
			// 
			this.lblAmr.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblAmr.Location = new System.Drawing.Point(4, 358);
			this.lblAmr.Name = "lblAmr";
			this.lblAmr.Size = new System.Drawing.Size(50, 20);
			this.lblAmr.Text = "AMR";
			this.lblAmr.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAmr1
			// 
			this.lblAmr1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblAmr1.Location = new System.Drawing.Point(12, 330);
			this.lblAmr1.Name = "lblAmr1";
			this.lblAmr1.Size = new System.Drawing.Size(42, 20);
			this.lblAmr1.Text = "AMR";
			this.lblAmr1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAmrCaption
			// 
			this.lblAmrCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblAmrCaption.Location = new System.Drawing.Point(60, 337);
			this.lblAmrCaption.Name = "lblAmrCaption";
			this.lblAmrCaption.Size = new System.Drawing.Size(562, 15);
			this.lblAmrCaption.Text = "AMR Caption";
			// 
			// lblAmrSn
			// 
			this.lblAmrSn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblAmrSn.Location = new System.Drawing.Point(4, 387);
			this.lblAmrSn.Name = "lblAmrSn";
			this.lblAmrSn.Size = new System.Drawing.Size(50, 20);
			this.lblAmrSn.Text = "SN";
			this.lblAmrSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtAmrSn
			// 
			this.txtAmrSn.Location = new System.Drawing.Point(60, 384);
			this.txtAmrSn.MaxLength = 16;
			this.txtAmrSn.Name = "txtAmrSn";
			this.txtAmrSn.Size = new System.Drawing.Size(145, 23);
			this.txtAmrSn.TabIndex = 9;
			// 
			// pnlPage4
			// 
			this.pnlPage4.Controls.Add(this.lblInstructions);
			this.pnlPage4.Controls.Add(this.txtInstructions);
			this.pnlPage4.Location = new System.Drawing.Point(2002, 24);
			this.pnlPage4.Name = "pnlPage4";
			this.pnlPage4.Size = new System.Drawing.Size(640, 420);
			this.pnlPage4.Visible = false;
			// 
			// lblInstructions
			// 
			this.lblInstructions.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblInstructions.Location = new System.Drawing.Point(12, 23);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Size = new System.Drawing.Size(548, 20);
			this.lblInstructions.Text = "Instructions and Warnings";
			// 
			// txtInstructions
			// 
			this.txtInstructions.Location = new System.Drawing.Point(12, 49);
			this.txtInstructions.MaxLength = 16;
			this.txtInstructions.Multiline = true;
			this.txtInstructions.Name = "txtInstructions";
			this.txtInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtInstructions.Size = new System.Drawing.Size(612, 23);
			this.txtInstructions.TabIndex = 0;
			// 
			// pnlPage5
			// 
			this.pnlPage5.Controls.Add(this.lblUserField30);
			this.pnlPage5.Controls.Add(this.txtUserField30);
			this.pnlPage5.Controls.Add(this.lblUserField29);
			this.pnlPage5.Controls.Add(this.lblUserField28);
			this.pnlPage5.Controls.Add(this.txtUserField28);
			this.pnlPage5.Controls.Add(this.txtUserField29);
			this.pnlPage5.Controls.Add(this.lblUserField27);
			this.pnlPage5.Controls.Add(this.lblUserField26);
			this.pnlPage5.Controls.Add(this.txtUserField26);
			this.pnlPage5.Controls.Add(this.txtUserField27);
			this.pnlPage5.Controls.Add(this.lblUserField25);
			this.pnlPage5.Controls.Add(this.lblUserField24);
			this.pnlPage5.Controls.Add(this.txtUserField24);
			this.pnlPage5.Controls.Add(this.txtUserField25);
			this.pnlPage5.Controls.Add(this.lblUserField23);
			this.pnlPage5.Controls.Add(this.lblUserField22);
			this.pnlPage5.Controls.Add(this.txtUserField22);
			this.pnlPage5.Controls.Add(this.txtUserField23);
			this.pnlPage5.Controls.Add(this.lblUserField21);
			this.pnlPage5.Controls.Add(this.lblUserField20);
			this.pnlPage5.Controls.Add(this.txtUserField20);
			this.pnlPage5.Controls.Add(this.txtUserField21);
			this.pnlPage5.Controls.Add(this.lblUserField19);
			this.pnlPage5.Controls.Add(this.lblUserField18);
			this.pnlPage5.Controls.Add(this.txtUserField18);
			this.pnlPage5.Controls.Add(this.txtUserField19);
			this.pnlPage5.Controls.Add(this.lblUserField17);
			this.pnlPage5.Controls.Add(this.lblUserField16);
			this.pnlPage5.Controls.Add(this.txtUserField16);
			this.pnlPage5.Controls.Add(this.txtUserField17);
			this.pnlPage5.Controls.Add(this.lblUserField15);
			this.pnlPage5.Controls.Add(this.txtUserField15);
			this.pnlPage5.Controls.Add(this.lblUserField14);
			this.pnlPage5.Controls.Add(this.lblUserField13);
			this.pnlPage5.Controls.Add(this.txtUserField13);
			this.pnlPage5.Controls.Add(this.txtUserField14);
			this.pnlPage5.Controls.Add(this.lblUserField12);
			this.pnlPage5.Controls.Add(this.lblUserField11);
			this.pnlPage5.Controls.Add(this.txtUserField11);
			this.pnlPage5.Controls.Add(this.txtUserField12);
			this.pnlPage5.Controls.Add(this.lblUserField10);
			this.pnlPage5.Controls.Add(this.lblUserField9);
			this.pnlPage5.Controls.Add(this.txtUserField9);
			this.pnlPage5.Controls.Add(this.txtUserField10);
			this.pnlPage5.Controls.Add(this.lblUserField8);
			this.pnlPage5.Controls.Add(this.lblUserField7);
			this.pnlPage5.Controls.Add(this.txtUserField7);
			this.pnlPage5.Controls.Add(this.txtUserField8);
			this.pnlPage5.Controls.Add(this.lblUserField6);
			this.pnlPage5.Controls.Add(this.lblUserField5);
			this.pnlPage5.Controls.Add(this.txtUserField5);
			this.pnlPage5.Controls.Add(this.txtUserField6);
			this.pnlPage5.Controls.Add(this.lblUserField4);
			this.pnlPage5.Controls.Add(this.lblUserField3);
			this.pnlPage5.Controls.Add(this.txtUserField3);
			this.pnlPage5.Controls.Add(this.txtUserField4);
			this.pnlPage5.Controls.Add(this.lblCustomFields1);
			this.pnlPage5.Controls.Add(this.lblUserField2);
			this.pnlPage5.Controls.Add(this.lblUserField1);
			this.pnlPage5.Controls.Add(this.txtUserField1);
			this.pnlPage5.Controls.Add(this.txtUserField2);
			this.pnlPage5.Location = new System.Drawing.Point(2656, 24);
			this.pnlPage5.Name = "pnlPage5";
			this.pnlPage5.Size = new System.Drawing.Size(640, 420);
			this.pnlPage5.Visible = false;
			// 
			// lblUserField30
			// 
			this.lblUserField30.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField30.Location = new System.Drawing.Point(414, 270);
			this.lblUserField30.Name = "lblUserField30";
			this.lblUserField30.Size = new System.Drawing.Size(68, 20);
			this.lblUserField30.Text = "USR1";
			this.lblUserField30.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField30
			// 
			this.txtUserField30.Location = new System.Drawing.Point(494, 267);
			this.txtUserField30.MaxLength = 30;
			this.txtUserField30.Name = "txtUserField30";
			this.txtUserField30.Size = new System.Drawing.Size(110, 23);
			this.txtUserField30.TabIndex = 29;
			// 
			// lblUserField29
			// 
			this.lblUserField29.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField29.Location = new System.Drawing.Point(414, 244);
			this.lblUserField29.Name = "lblUserField29";
			this.lblUserField29.Size = new System.Drawing.Size(68, 20);
			this.lblUserField29.Text = "USR2";
			this.lblUserField29.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField28
			// 
			this.lblUserField28.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField28.Location = new System.Drawing.Point(414, 218);
			this.lblUserField28.Name = "lblUserField28";
			this.lblUserField28.Size = new System.Drawing.Size(68, 20);
			this.lblUserField28.Text = "USR1";
			this.lblUserField28.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField28
			// 
			this.txtUserField28.Location = new System.Drawing.Point(494, 215);
			this.txtUserField28.MaxLength = 30;
			this.txtUserField28.Name = "txtUserField28";
			this.txtUserField28.Size = new System.Drawing.Size(110, 23);
			this.txtUserField28.TabIndex = 27;
			// 
			// txtUserField29
			// 
			this.txtUserField29.Location = new System.Drawing.Point(494, 241);
			this.txtUserField29.MaxLength = 30;
			this.txtUserField29.Name = "txtUserField29";
			this.txtUserField29.Size = new System.Drawing.Size(110, 23);
			this.txtUserField29.TabIndex = 28;
			// 
			// lblUserField27
			// 
			this.lblUserField27.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField27.Location = new System.Drawing.Point(414, 192);
			this.lblUserField27.Name = "lblUserField27";
			this.lblUserField27.Size = new System.Drawing.Size(68, 20);
			this.lblUserField27.Text = "USR2";
			this.lblUserField27.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField26
			// 
			this.lblUserField26.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField26.Location = new System.Drawing.Point(414, 166);
			this.lblUserField26.Name = "lblUserField26";
			this.lblUserField26.Size = new System.Drawing.Size(68, 20);
			this.lblUserField26.Text = "USR1";
			this.lblUserField26.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField26
			// 
			this.txtUserField26.Location = new System.Drawing.Point(494, 163);
			this.txtUserField26.MaxLength = 30;
			this.txtUserField26.Name = "txtUserField26";
			this.txtUserField26.Size = new System.Drawing.Size(110, 23);
			this.txtUserField26.TabIndex = 25;
			// 
			// txtUserField27
			// 
			this.txtUserField27.Location = new System.Drawing.Point(494, 189);
			this.txtUserField27.MaxLength = 30;
			this.txtUserField27.Name = "txtUserField27";
			this.txtUserField27.Size = new System.Drawing.Size(110, 23);
			this.txtUserField27.TabIndex = 26;
			// 
			// lblUserField25
			// 
			this.lblUserField25.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField25.Location = new System.Drawing.Point(414, 140);
			this.lblUserField25.Name = "lblUserField25";
			this.lblUserField25.Size = new System.Drawing.Size(68, 20);
			this.lblUserField25.Text = "USR2";
			this.lblUserField25.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField24
			// 
			this.lblUserField24.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField24.Location = new System.Drawing.Point(414, 114);
			this.lblUserField24.Name = "lblUserField24";
			this.lblUserField24.Size = new System.Drawing.Size(68, 20);
			this.lblUserField24.Text = "USR1";
			this.lblUserField24.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField24
			// 
			this.txtUserField24.Location = new System.Drawing.Point(494, 111);
			this.txtUserField24.MaxLength = 30;
			this.txtUserField24.Name = "txtUserField24";
			this.txtUserField24.Size = new System.Drawing.Size(110, 23);
			this.txtUserField24.TabIndex = 23;
			// 
			// txtUserField25
			// 
			this.txtUserField25.Location = new System.Drawing.Point(494, 137);
			this.txtUserField25.MaxLength = 30;
			this.txtUserField25.Name = "txtUserField25";
			this.txtUserField25.Size = new System.Drawing.Size(110, 23);
			this.txtUserField25.TabIndex = 24;
			// 
			// lblUserField23
			// 
			this.lblUserField23.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField23.Location = new System.Drawing.Point(414, 88);
			this.lblUserField23.Name = "lblUserField23";
			this.lblUserField23.Size = new System.Drawing.Size(68, 20);
			this.lblUserField23.Text = "USR2";
			this.lblUserField23.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField22
			// 
			this.lblUserField22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField22.Location = new System.Drawing.Point(414, 62);
			this.lblUserField22.Name = "lblUserField22";
			this.lblUserField22.Size = new System.Drawing.Size(68, 20);
			this.lblUserField22.Text = "USR1";
			this.lblUserField22.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField22
			// 
			this.txtUserField22.Location = new System.Drawing.Point(494, 59);
			this.txtUserField22.MaxLength = 30;
			this.txtUserField22.Name = "txtUserField22";
			this.txtUserField22.Size = new System.Drawing.Size(110, 23);
			this.txtUserField22.TabIndex = 21;
			// 
			// txtUserField23
			// 
			this.txtUserField23.Location = new System.Drawing.Point(494, 85);
			this.txtUserField23.MaxLength = 30;
			this.txtUserField23.Name = "txtUserField23";
			this.txtUserField23.Size = new System.Drawing.Size(110, 23);
			this.txtUserField23.TabIndex = 22;
			// 
			// lblUserField21
			// 
			this.lblUserField21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField21.Location = new System.Drawing.Point(414, 36);
			this.lblUserField21.Name = "lblUserField21";
			this.lblUserField21.Size = new System.Drawing.Size(68, 20);
			this.lblUserField21.Text = "USR2";
			this.lblUserField21.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField20
			// 
			this.lblUserField20.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField20.Location = new System.Drawing.Point(204, 270);
			this.lblUserField20.Name = "lblUserField20";
			this.lblUserField20.Size = new System.Drawing.Size(68, 20);
			this.lblUserField20.Text = "USR1";
			this.lblUserField20.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField20
			// 
			this.txtUserField20.Location = new System.Drawing.Point(282, 267);
			this.txtUserField20.MaxLength = 30;
			this.txtUserField20.Name = "txtUserField20";
			this.txtUserField20.Size = new System.Drawing.Size(110, 23);
			this.txtUserField20.TabIndex = 19;
			// 
			// txtUserField21
			// 
			this.txtUserField21.Location = new System.Drawing.Point(494, 33);
			this.txtUserField21.MaxLength = 30;
			this.txtUserField21.Name = "txtUserField21";
			this.txtUserField21.Size = new System.Drawing.Size(110, 23);
			this.txtUserField21.TabIndex = 20;
			// 
			// lblUserField19
			// 
			this.lblUserField19.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField19.Location = new System.Drawing.Point(204, 244);
			this.lblUserField19.Name = "lblUserField19";
			this.lblUserField19.Size = new System.Drawing.Size(68, 20);
			this.lblUserField19.Text = "USR2";
			this.lblUserField19.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField18
			// 
			this.lblUserField18.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField18.Location = new System.Drawing.Point(204, 218);
			this.lblUserField18.Name = "lblUserField18";
			this.lblUserField18.Size = new System.Drawing.Size(68, 20);
			this.lblUserField18.Text = "USR1";
			this.lblUserField18.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField18
			// 
			this.txtUserField18.Location = new System.Drawing.Point(282, 215);
			this.txtUserField18.MaxLength = 30;
			this.txtUserField18.Name = "txtUserField18";
			this.txtUserField18.Size = new System.Drawing.Size(110, 23);
			this.txtUserField18.TabIndex = 17;
			// 
			// txtUserField19
			// 
			this.txtUserField19.Location = new System.Drawing.Point(282, 241);
			this.txtUserField19.MaxLength = 30;
			this.txtUserField19.Name = "txtUserField19";
			this.txtUserField19.Size = new System.Drawing.Size(110, 23);
			this.txtUserField19.TabIndex = 18;
			// 
			// lblUserField17
			// 
			this.lblUserField17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField17.Location = new System.Drawing.Point(204, 192);
			this.lblUserField17.Name = "lblUserField17";
			this.lblUserField17.Size = new System.Drawing.Size(68, 20);
			this.lblUserField17.Text = "USR2";
			this.lblUserField17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField16
			// 
			this.lblUserField16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField16.Location = new System.Drawing.Point(204, 166);
			this.lblUserField16.Name = "lblUserField16";
			this.lblUserField16.Size = new System.Drawing.Size(68, 20);
			this.lblUserField16.Text = "USR1";
			this.lblUserField16.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField16
			// 
			this.txtUserField16.Location = new System.Drawing.Point(282, 163);
			this.txtUserField16.MaxLength = 30;
			this.txtUserField16.Name = "txtUserField16";
			this.txtUserField16.Size = new System.Drawing.Size(110, 23);
			this.txtUserField16.TabIndex = 15;
			// 
			// txtUserField17
			// 
			this.txtUserField17.Location = new System.Drawing.Point(282, 189);
			this.txtUserField17.MaxLength = 30;
			this.txtUserField17.Name = "txtUserField17";
			this.txtUserField17.Size = new System.Drawing.Size(110, 23);
			this.txtUserField17.TabIndex = 16;
			// 
			// lblUserField15
			// 
			this.lblUserField15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField15.Location = new System.Drawing.Point(204, 138);
			this.lblUserField15.Name = "lblUserField15";
			this.lblUserField15.Size = new System.Drawing.Size(68, 20);
			this.lblUserField15.Text = "USR1";
			this.lblUserField15.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField15
			// 
			this.txtUserField15.Location = new System.Drawing.Point(282, 135);
			this.txtUserField15.MaxLength = 30;
			this.txtUserField15.Name = "txtUserField15";
			this.txtUserField15.Size = new System.Drawing.Size(110, 23);
			this.txtUserField15.TabIndex = 14;
			// 
			// lblUserField14
			// 
			this.lblUserField14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField14.Location = new System.Drawing.Point(204, 112);
			this.lblUserField14.Name = "lblUserField14";
			this.lblUserField14.Size = new System.Drawing.Size(68, 20);
			this.lblUserField14.Text = "USR2";
			this.lblUserField14.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField13
			// 
			this.lblUserField13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField13.Location = new System.Drawing.Point(204, 86);
			this.lblUserField13.Name = "lblUserField13";
			this.lblUserField13.Size = new System.Drawing.Size(68, 20);
			this.lblUserField13.Text = "USR1";
			this.lblUserField13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField13
			// 
			this.txtUserField13.Location = new System.Drawing.Point(282, 83);
			this.txtUserField13.MaxLength = 30;
			this.txtUserField13.Name = "txtUserField13";
			this.txtUserField13.Size = new System.Drawing.Size(110, 23);
			this.txtUserField13.TabIndex = 12;
			// 
			// txtUserField14
			// 
			this.txtUserField14.Location = new System.Drawing.Point(282, 109);
			this.txtUserField14.MaxLength = 30;
			this.txtUserField14.Name = "txtUserField14";
			this.txtUserField14.Size = new System.Drawing.Size(110, 23);
			this.txtUserField14.TabIndex = 13;
			// 
			// lblUserField12
			// 
			this.lblUserField12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField12.Location = new System.Drawing.Point(204, 60);
			this.lblUserField12.Name = "lblUserField12";
			this.lblUserField12.Size = new System.Drawing.Size(68, 20);
			this.lblUserField12.Text = "USR2";
			this.lblUserField12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField11
			// 
			this.lblUserField11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField11.Location = new System.Drawing.Point(204, 34);
			this.lblUserField11.Name = "lblUserField11";
			this.lblUserField11.Size = new System.Drawing.Size(68, 20);
			this.lblUserField11.Text = "USR1";
			this.lblUserField11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField11
			// 
			this.txtUserField11.Location = new System.Drawing.Point(282, 31);
			this.txtUserField11.MaxLength = 30;
			this.txtUserField11.Name = "txtUserField11";
			this.txtUserField11.Size = new System.Drawing.Size(110, 23);
			this.txtUserField11.TabIndex = 10;
			// 
			// txtUserField12
			// 
			this.txtUserField12.Location = new System.Drawing.Point(282, 57);
			this.txtUserField12.MaxLength = 30;
			this.txtUserField12.Name = "txtUserField12";
			this.txtUserField12.Size = new System.Drawing.Size(110, 23);
			this.txtUserField12.TabIndex = 11;
			// 
			// lblUserField10
			// 
			this.lblUserField10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField10.Location = new System.Drawing.Point(0, 270);
			this.lblUserField10.Name = "lblUserField10";
			this.lblUserField10.Size = new System.Drawing.Size(68, 20);
			this.lblUserField10.Text = "USR2";
			this.lblUserField10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField9
			// 
			this.lblUserField9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField9.Location = new System.Drawing.Point(0, 244);
			this.lblUserField9.Name = "lblUserField9";
			this.lblUserField9.Size = new System.Drawing.Size(68, 20);
			this.lblUserField9.Text = "USR1";
			this.lblUserField9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField9
			// 
			this.txtUserField9.Location = new System.Drawing.Point(77, 241);
			this.txtUserField9.MaxLength = 30;
			this.txtUserField9.Name = "txtUserField9";
			this.txtUserField9.Size = new System.Drawing.Size(110, 23);
			this.txtUserField9.TabIndex = 8;
			// 
			// txtUserField10
			// 
			this.txtUserField10.Location = new System.Drawing.Point(77, 267);
			this.txtUserField10.MaxLength = 30;
			this.txtUserField10.Name = "txtUserField10";
			this.txtUserField10.Size = new System.Drawing.Size(110, 23);
			this.txtUserField10.TabIndex = 9;
			// 
			// lblUserField8
			// 
			this.lblUserField8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField8.Location = new System.Drawing.Point(0, 218);
			this.lblUserField8.Name = "lblUserField8";
			this.lblUserField8.Size = new System.Drawing.Size(68, 20);
			this.lblUserField8.Text = "USR2";
			this.lblUserField8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField7
			// 
			this.lblUserField7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField7.Location = new System.Drawing.Point(0, 192);
			this.lblUserField7.Name = "lblUserField7";
			this.lblUserField7.Size = new System.Drawing.Size(68, 20);
			this.lblUserField7.Text = "USR1";
			this.lblUserField7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField7
			// 
			this.txtUserField7.Location = new System.Drawing.Point(77, 189);
			this.txtUserField7.MaxLength = 30;
			this.txtUserField7.Name = "txtUserField7";
			this.txtUserField7.Size = new System.Drawing.Size(110, 23);
			this.txtUserField7.TabIndex = 6;
			// 
			// txtUserField8
			// 
			this.txtUserField8.Location = new System.Drawing.Point(77, 215);
			this.txtUserField8.MaxLength = 30;
			this.txtUserField8.Name = "txtUserField8";
			this.txtUserField8.Size = new System.Drawing.Size(110, 23);
			this.txtUserField8.TabIndex = 7;
			// 
			// lblUserField6
			// 
			this.lblUserField6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField6.Location = new System.Drawing.Point(0, 166);
			this.lblUserField6.Name = "lblUserField6";
			this.lblUserField6.Size = new System.Drawing.Size(68, 20);
			this.lblUserField6.Text = "USR6";
			this.lblUserField6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField5
			// 
			this.lblUserField5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField5.Location = new System.Drawing.Point(0, 140);
			this.lblUserField5.Name = "lblUserField5";
			this.lblUserField5.Size = new System.Drawing.Size(68, 20);
			this.lblUserField5.Text = "USR5";
			this.lblUserField5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField5
			// 
			this.txtUserField5.Location = new System.Drawing.Point(77, 137);
			this.txtUserField5.MaxLength = 30;
			this.txtUserField5.Name = "txtUserField5";
			this.txtUserField5.Size = new System.Drawing.Size(110, 23);
			this.txtUserField5.TabIndex = 4;
			// 
			// txtUserField6
			// 
			this.txtUserField6.Location = new System.Drawing.Point(77, 163);
			this.txtUserField6.MaxLength = 30;
			this.txtUserField6.Name = "txtUserField6";
			this.txtUserField6.Size = new System.Drawing.Size(110, 23);
			this.txtUserField6.TabIndex = 5;
			// 
			// lblUserField4
			// 
			this.lblUserField4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField4.Location = new System.Drawing.Point(0, 114);
			this.lblUserField4.Name = "lblUserField4";
			this.lblUserField4.Size = new System.Drawing.Size(68, 20);
			this.lblUserField4.Text = "USR4";
			this.lblUserField4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField3
			// 
			this.lblUserField3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField3.Location = new System.Drawing.Point(0, 88);
			this.lblUserField3.Name = "lblUserField3";
			this.lblUserField3.Size = new System.Drawing.Size(68, 20);
			this.lblUserField3.Text = "USR3";
			this.lblUserField3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField3
			// 
			this.txtUserField3.Location = new System.Drawing.Point(77, 85);
			this.txtUserField3.MaxLength = 30;
			this.txtUserField3.Name = "txtUserField3";
			this.txtUserField3.Size = new System.Drawing.Size(110, 23);
			this.txtUserField3.TabIndex = 2;
			// 
			// txtUserField4
			// 
			this.txtUserField4.Location = new System.Drawing.Point(77, 111);
			this.txtUserField4.MaxLength = 30;
			this.txtUserField4.Name = "txtUserField4";
			this.txtUserField4.Size = new System.Drawing.Size(110, 23);
			this.txtUserField4.TabIndex = 3;
			// 
			// lblCustomFields1
			// 
			this.lblCustomFields1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblCustomFields1.Location = new System.Drawing.Point(8, 8);
			this.lblCustomFields1.Name = "lblCustomFields1";
			this.lblCustomFields1.Size = new System.Drawing.Size(548, 20);
			this.lblCustomFields1.Text = "Custom Fields (Page 1 of 2)";
			// 
			// lblUserField60
			// 
			this.lblUserField60.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField60.Location = new System.Drawing.Point(438, 272);
			this.lblUserField60.Name = "lblUserField60";
			this.lblUserField60.Size = new System.Drawing.Size(68, 20);
			this.lblUserField60.Text = "USR1";
			this.lblUserField60.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField60
			// 
			this.txtUserField60.Location = new System.Drawing.Point(514, 269);
			this.txtUserField60.MaxLength = 30;
			this.txtUserField60.Name = "txtUserField60";
			this.txtUserField60.Size = new System.Drawing.Size(110, 23);
			this.txtUserField60.TabIndex = 29;
			// 
			// lblUserField59
			// 
			this.lblUserField59.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField59.Location = new System.Drawing.Point(438, 246);
			this.lblUserField59.Name = "lblUserField59";
			this.lblUserField59.Size = new System.Drawing.Size(68, 20);
			this.lblUserField59.Text = "USR2";
			this.lblUserField59.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField58
			// 
			this.lblUserField58.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField58.Location = new System.Drawing.Point(438, 220);
			this.lblUserField58.Name = "lblUserField58";
			this.lblUserField58.Size = new System.Drawing.Size(68, 20);
			this.lblUserField58.Text = "USR1";
			this.lblUserField58.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField58
			// 
			this.txtUserField58.Location = new System.Drawing.Point(514, 217);
			this.txtUserField58.MaxLength = 30;
			this.txtUserField58.Name = "txtUserField58";
			this.txtUserField58.Size = new System.Drawing.Size(110, 23);
			this.txtUserField58.TabIndex = 27;
			// 
			// txtUserField59
			// 
			this.txtUserField59.Location = new System.Drawing.Point(514, 243);
			this.txtUserField59.MaxLength = 30;
			this.txtUserField59.Name = "txtUserField59";
			this.txtUserField59.Size = new System.Drawing.Size(110, 23);
			this.txtUserField59.TabIndex = 28;
			// 
			// lblUserField57
			// 
			this.lblUserField57.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField57.Location = new System.Drawing.Point(438, 194);
			this.lblUserField57.Name = "lblUserField57";
			this.lblUserField57.Size = new System.Drawing.Size(68, 20);
			this.lblUserField57.Text = "USR2";
			this.lblUserField57.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField56
			// 
			this.lblUserField56.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField56.Location = new System.Drawing.Point(438, 168);
			this.lblUserField56.Name = "lblUserField56";
			this.lblUserField56.Size = new System.Drawing.Size(68, 20);
			this.lblUserField56.Text = "USR1";
			this.lblUserField56.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField56
			// 
			this.txtUserField56.Location = new System.Drawing.Point(514, 165);
			this.txtUserField56.MaxLength = 30;
			this.txtUserField56.Name = "txtUserField56";
			this.txtUserField56.Size = new System.Drawing.Size(110, 23);
			this.txtUserField56.TabIndex = 25;
			this.txtUserField56.TextChanged += new System.EventHandler(this.txtUserField56_TextChanged);
			// 
			// txtUserField57
			// 
			this.txtUserField57.Location = new System.Drawing.Point(514, 191);
			this.txtUserField57.MaxLength = 30;
			this.txtUserField57.Name = "txtUserField57";
			this.txtUserField57.Size = new System.Drawing.Size(110, 23);
			this.txtUserField57.TabIndex = 26;
			// 
			// lblUserField55
			// 
			this.lblUserField55.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField55.Location = new System.Drawing.Point(438, 142);
			this.lblUserField55.Name = "lblUserField55";
			this.lblUserField55.Size = new System.Drawing.Size(68, 20);
			this.lblUserField55.Text = "USR2";
			this.lblUserField55.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField54
			// 
			this.lblUserField54.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField54.Location = new System.Drawing.Point(438, 116);
			this.lblUserField54.Name = "lblUserField54";
			this.lblUserField54.Size = new System.Drawing.Size(68, 20);
			this.lblUserField54.Text = "USR1";
			this.lblUserField54.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField54
			// 
			this.txtUserField54.Location = new System.Drawing.Point(514, 113);
			this.txtUserField54.MaxLength = 30;
			this.txtUserField54.Name = "txtUserField54";
			this.txtUserField54.Size = new System.Drawing.Size(110, 23);
			this.txtUserField54.TabIndex = 23;
			// 
			// txtUserField55
			// 
			this.txtUserField55.Location = new System.Drawing.Point(514, 139);
			this.txtUserField55.MaxLength = 30;
			this.txtUserField55.Name = "txtUserField55";
			this.txtUserField55.Size = new System.Drawing.Size(110, 23);
			this.txtUserField55.TabIndex = 24;
			// 
			// lblUserField53
			// 
			this.lblUserField53.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField53.Location = new System.Drawing.Point(438, 90);
			this.lblUserField53.Name = "lblUserField53";
			this.lblUserField53.Size = new System.Drawing.Size(68, 20);
			this.lblUserField53.Text = "USR2";
			this.lblUserField53.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField52
			// 
			this.lblUserField52.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField52.Location = new System.Drawing.Point(438, 64);
			this.lblUserField52.Name = "lblUserField52";
			this.lblUserField52.Size = new System.Drawing.Size(68, 20);
			this.lblUserField52.Text = "USR1";
			this.lblUserField52.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField52
			// 
			this.txtUserField52.Location = new System.Drawing.Point(514, 61);
			this.txtUserField52.MaxLength = 30;
			this.txtUserField52.Name = "txtUserField52";
			this.txtUserField52.Size = new System.Drawing.Size(110, 23);
			this.txtUserField52.TabIndex = 21;
			// 
			// txtUserField53
			// 
			this.txtUserField53.Location = new System.Drawing.Point(514, 87);
			this.txtUserField53.MaxLength = 30;
			this.txtUserField53.Name = "txtUserField53";
			this.txtUserField53.Size = new System.Drawing.Size(110, 23);
			this.txtUserField53.TabIndex = 22;
			// 
			// lblUserField51
			// 
			this.lblUserField51.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField51.Location = new System.Drawing.Point(438, 38);
			this.lblUserField51.Name = "lblUserField51";
			this.lblUserField51.Size = new System.Drawing.Size(68, 20);
			this.lblUserField51.Text = "USR2";
			this.lblUserField51.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField50
			// 
			this.lblUserField50.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField50.Location = new System.Drawing.Point(235, 272);
			this.lblUserField50.Name = "lblUserField50";
			this.lblUserField50.Size = new System.Drawing.Size(68, 20);
			this.lblUserField50.Text = "USR1";
			this.lblUserField50.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField50
			// 
			this.txtUserField50.Location = new System.Drawing.Point(314, 269);
			this.txtUserField50.MaxLength = 30;
			this.txtUserField50.Name = "txtUserField50";
			this.txtUserField50.Size = new System.Drawing.Size(110, 23);
			this.txtUserField50.TabIndex = 19;
			// 
			// txtUserField51
			// 
			this.txtUserField51.Location = new System.Drawing.Point(514, 35);
			this.txtUserField51.MaxLength = 30;
			this.txtUserField51.Name = "txtUserField51";
			this.txtUserField51.Size = new System.Drawing.Size(110, 23);
			this.txtUserField51.TabIndex = 20;
			// 
			// lblUserField49
			// 
			this.lblUserField49.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField49.Location = new System.Drawing.Point(235, 246);
			this.lblUserField49.Name = "lblUserField49";
			this.lblUserField49.Size = new System.Drawing.Size(68, 20);
			this.lblUserField49.Text = "USR2";
			this.lblUserField49.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField48
			// 
			this.lblUserField48.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField48.Location = new System.Drawing.Point(235, 220);
			this.lblUserField48.Name = "lblUserField48";
			this.lblUserField48.Size = new System.Drawing.Size(68, 20);
			this.lblUserField48.Text = "USR1";
			this.lblUserField48.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField48
			// 
			this.txtUserField48.Location = new System.Drawing.Point(314, 217);
			this.txtUserField48.MaxLength = 30;
			this.txtUserField48.Name = "txtUserField48";
			this.txtUserField48.Size = new System.Drawing.Size(110, 23);
			this.txtUserField48.TabIndex = 17;
			// 
			// txtUserField49
			// 
			this.txtUserField49.Location = new System.Drawing.Point(314, 243);
			this.txtUserField49.MaxLength = 30;
			this.txtUserField49.Name = "txtUserField49";
			this.txtUserField49.Size = new System.Drawing.Size(110, 23);
			this.txtUserField49.TabIndex = 18;
			// 
			// lblUserField47
			// 
			this.lblUserField47.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField47.Location = new System.Drawing.Point(235, 194);
			this.lblUserField47.Name = "lblUserField47";
			this.lblUserField47.Size = new System.Drawing.Size(68, 20);
			this.lblUserField47.Text = "USR2";
			this.lblUserField47.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField46
			// 
			this.lblUserField46.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField46.Location = new System.Drawing.Point(235, 168);
			this.lblUserField46.Name = "lblUserField46";
			this.lblUserField46.Size = new System.Drawing.Size(68, 20);
			this.lblUserField46.Text = "USR1";
			this.lblUserField46.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField46
			// 
			this.txtUserField46.Location = new System.Drawing.Point(314, 165);
			this.txtUserField46.MaxLength = 30;
			this.txtUserField46.Name = "txtUserField46";
			this.txtUserField46.Size = new System.Drawing.Size(110, 23);
			this.txtUserField46.TabIndex = 15;
			// 
			// txtUserField47
			// 
			this.txtUserField47.Location = new System.Drawing.Point(314, 191);
			this.txtUserField47.MaxLength = 30;
			this.txtUserField47.Name = "txtUserField47";
			this.txtUserField47.Size = new System.Drawing.Size(110, 23);
			this.txtUserField47.TabIndex = 16;
			// 
			// lblUserField45
			// 
			this.lblUserField45.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField45.Location = new System.Drawing.Point(235, 139);
			this.lblUserField45.Name = "lblUserField45";
			this.lblUserField45.Size = new System.Drawing.Size(68, 20);
			this.lblUserField45.Text = "USR1";
			this.lblUserField45.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField45
			// 
			this.txtUserField45.Location = new System.Drawing.Point(314, 136);
			this.txtUserField45.MaxLength = 30;
			this.txtUserField45.Name = "txtUserField45";
			this.txtUserField45.Size = new System.Drawing.Size(110, 23);
			this.txtUserField45.TabIndex = 14;
			// 
			// lblUserField44
			// 
			this.lblUserField44.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField44.Location = new System.Drawing.Point(235, 113);
			this.lblUserField44.Name = "lblUserField44";
			this.lblUserField44.Size = new System.Drawing.Size(68, 20);
			this.lblUserField44.Text = "USR2";
			this.lblUserField44.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField43
			// 
			this.lblUserField43.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField43.Location = new System.Drawing.Point(235, 87);
			this.lblUserField43.Name = "lblUserField43";
			this.lblUserField43.Size = new System.Drawing.Size(68, 20);
			this.lblUserField43.Text = "USR1";
			this.lblUserField43.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField43
			// 
			this.txtUserField43.Location = new System.Drawing.Point(314, 84);
			this.txtUserField43.MaxLength = 30;
			this.txtUserField43.Name = "txtUserField43";
			this.txtUserField43.Size = new System.Drawing.Size(110, 23);
			this.txtUserField43.TabIndex = 12;
			// 
			// txtUserField44
			// 
			this.txtUserField44.Location = new System.Drawing.Point(314, 110);
			this.txtUserField44.MaxLength = 30;
			this.txtUserField44.Name = "txtUserField44";
			this.txtUserField44.Size = new System.Drawing.Size(110, 23);
			this.txtUserField44.TabIndex = 13;
			// 
			// lblUserField42
			// 
			this.lblUserField42.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField42.Location = new System.Drawing.Point(235, 61);
			this.lblUserField42.Name = "lblUserField42";
			this.lblUserField42.Size = new System.Drawing.Size(68, 20);
			this.lblUserField42.Text = "USR2";
			this.lblUserField42.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField41
			// 
			this.lblUserField41.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField41.Location = new System.Drawing.Point(235, 35);
			this.lblUserField41.Name = "lblUserField41";
			this.lblUserField41.Size = new System.Drawing.Size(68, 20);
			this.lblUserField41.Text = "USR1";
			this.lblUserField41.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField41
			// 
			this.txtUserField41.Location = new System.Drawing.Point(314, 32);
			this.txtUserField41.MaxLength = 30;
			this.txtUserField41.Name = "txtUserField41";
			this.txtUserField41.Size = new System.Drawing.Size(110, 23);
			this.txtUserField41.TabIndex = 10;
			// 
			// txtUserField42
			// 
			this.txtUserField42.Location = new System.Drawing.Point(314, 58);
			this.txtUserField42.MaxLength = 30;
			this.txtUserField42.Name = "txtUserField42";
			this.txtUserField42.Size = new System.Drawing.Size(110, 23);
			this.txtUserField42.TabIndex = 11;
			// 
			// lblUserField40
			// 
			this.lblUserField40.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField40.Location = new System.Drawing.Point(15, 269);
			this.lblUserField40.Name = "lblUserField40";
			this.lblUserField40.Size = new System.Drawing.Size(68, 20);
			this.lblUserField40.Text = "USR2";
			this.lblUserField40.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField39
			// 
			this.lblUserField39.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField39.Location = new System.Drawing.Point(15, 243);
			this.lblUserField39.Name = "lblUserField39";
			this.lblUserField39.Size = new System.Drawing.Size(68, 20);
			this.lblUserField39.Text = "USR1";
			this.lblUserField39.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField39
			// 
			this.txtUserField39.Location = new System.Drawing.Point(92, 240);
			this.txtUserField39.MaxLength = 30;
			this.txtUserField39.Name = "txtUserField39";
			this.txtUserField39.Size = new System.Drawing.Size(110, 23);
			this.txtUserField39.TabIndex = 8;
			// 
			// txtUserField40
			// 
			this.txtUserField40.Location = new System.Drawing.Point(92, 266);
			this.txtUserField40.MaxLength = 30;
			this.txtUserField40.Name = "txtUserField40";
			this.txtUserField40.Size = new System.Drawing.Size(110, 23);
			this.txtUserField40.TabIndex = 9;
			// 
			// lblUserField38
			// 
			this.lblUserField38.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField38.Location = new System.Drawing.Point(15, 217);
			this.lblUserField38.Name = "lblUserField38";
			this.lblUserField38.Size = new System.Drawing.Size(68, 20);
			this.lblUserField38.Text = "USR2";
			this.lblUserField38.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField37
			// 
			this.lblUserField37.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField37.Location = new System.Drawing.Point(15, 191);
			this.lblUserField37.Name = "lblUserField37";
			this.lblUserField37.Size = new System.Drawing.Size(68, 20);
			this.lblUserField37.Text = "USR1";
			this.lblUserField37.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField37
			// 
			this.txtUserField37.Location = new System.Drawing.Point(92, 188);
			this.txtUserField37.MaxLength = 30;
			this.txtUserField37.Name = "txtUserField37";
			this.txtUserField37.Size = new System.Drawing.Size(110, 23);
			this.txtUserField37.TabIndex = 6;
			// 
			// txtUserField38
			// 
			this.txtUserField38.Location = new System.Drawing.Point(92, 214);
			this.txtUserField38.MaxLength = 30;
			this.txtUserField38.Name = "txtUserField38";
			this.txtUserField38.Size = new System.Drawing.Size(110, 23);
			this.txtUserField38.TabIndex = 7;
			// 
			// lblUserField36
			// 
			this.lblUserField36.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField36.Location = new System.Drawing.Point(15, 165);
			this.lblUserField36.Name = "lblUserField36";
			this.lblUserField36.Size = new System.Drawing.Size(68, 20);
			this.lblUserField36.Text = "USR2";
			this.lblUserField36.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField35
			// 
			this.lblUserField35.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField35.Location = new System.Drawing.Point(15, 139);
			this.lblUserField35.Name = "lblUserField35";
			this.lblUserField35.Size = new System.Drawing.Size(68, 20);
			this.lblUserField35.Text = "USR1";
			this.lblUserField35.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField35
			// 
			this.txtUserField35.Location = new System.Drawing.Point(92, 136);
			this.txtUserField35.MaxLength = 30;
			this.txtUserField35.Name = "txtUserField35";
			this.txtUserField35.Size = new System.Drawing.Size(110, 23);
			this.txtUserField35.TabIndex = 4;
			// 
			// txtUserField36
			// 
			this.txtUserField36.Location = new System.Drawing.Point(92, 162);
			this.txtUserField36.MaxLength = 30;
			this.txtUserField36.Name = "txtUserField36";
			this.txtUserField36.Size = new System.Drawing.Size(110, 23);
			this.txtUserField36.TabIndex = 5;
			// 
			// lblUserField34
			// 
			this.lblUserField34.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField34.Location = new System.Drawing.Point(15, 113);
			this.lblUserField34.Name = "lblUserField34";
			this.lblUserField34.Size = new System.Drawing.Size(68, 20);
			this.lblUserField34.Text = "USR2";
			this.lblUserField34.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField33
			// 
			this.lblUserField33.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField33.Location = new System.Drawing.Point(15, 87);
			this.lblUserField33.Name = "lblUserField33";
			this.lblUserField33.Size = new System.Drawing.Size(68, 20);
			this.lblUserField33.Text = "USR1";
			this.lblUserField33.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField33
			// 
			this.txtUserField33.Location = new System.Drawing.Point(92, 84);
			this.txtUserField33.MaxLength = 30;
			this.txtUserField33.Name = "txtUserField33";
			this.txtUserField33.Size = new System.Drawing.Size(110, 23);
			this.txtUserField33.TabIndex = 2;
			// 
			// txtUserField34
			// 
			this.txtUserField34.Location = new System.Drawing.Point(92, 110);
			this.txtUserField34.MaxLength = 30;
			this.txtUserField34.Name = "txtUserField34";
			this.txtUserField34.Size = new System.Drawing.Size(110, 23);
			this.txtUserField34.TabIndex = 3;
			// 
			// lblUserField32
			// 
			this.lblUserField32.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField32.Location = new System.Drawing.Point(15, 61);
			this.lblUserField32.Name = "lblUserField32";
			this.lblUserField32.Size = new System.Drawing.Size(68, 20);
			this.lblUserField32.Text = "USR2";
			this.lblUserField32.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUserField31
			// 
			this.lblUserField31.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblUserField31.Location = new System.Drawing.Point(15, 35);
			this.lblUserField31.Name = "lblUserField31";
			this.lblUserField31.Size = new System.Drawing.Size(68, 20);
			this.lblUserField31.Text = "USR1";
			this.lblUserField31.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUserField31
			// 
			this.txtUserField31.Location = new System.Drawing.Point(92, 32);
			this.txtUserField31.MaxLength = 30;
			this.txtUserField31.Name = "txtUserField31";
			this.txtUserField31.Size = new System.Drawing.Size(110, 23);
			this.txtUserField31.TabIndex = 0;
			// 
			// txtUserField32
			// 
			this.txtUserField32.Location = new System.Drawing.Point(92, 58);
			this.txtUserField32.MaxLength = 30;
			this.txtUserField32.Name = "txtUserField32";
			this.txtUserField32.Size = new System.Drawing.Size(110, 23);
			this.txtUserField32.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(8, 439);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 20);
			this.label8.Text = "USR2";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pnlPage6
			// 
			this.pnlPage6.Controls.Add(this.lblUserField60);
			this.pnlPage6.Controls.Add(this.lblCustomFields2);
			this.pnlPage6.Controls.Add(this.txtUserField60);
			this.pnlPage6.Controls.Add(this.txtUserField38);
			this.pnlPage6.Controls.Add(this.lblUserField59);
			this.pnlPage6.Controls.Add(this.txtUserField32);
			this.pnlPage6.Controls.Add(this.lblUserField58);
			this.pnlPage6.Controls.Add(this.txtUserField31);
			this.pnlPage6.Controls.Add(this.txtUserField58);
			this.pnlPage6.Controls.Add(this.lblUserField31);
			this.pnlPage6.Controls.Add(this.txtUserField59);
			this.pnlPage6.Controls.Add(this.lblUserField32);
			this.pnlPage6.Controls.Add(this.lblUserField57);
			this.pnlPage6.Controls.Add(this.txtUserField34);
			this.pnlPage6.Controls.Add(this.lblUserField56);
			this.pnlPage6.Controls.Add(this.txtUserField33);
			this.pnlPage6.Controls.Add(this.txtUserField56);
			this.pnlPage6.Controls.Add(this.lblUserField33);
			this.pnlPage6.Controls.Add(this.txtUserField57);
			this.pnlPage6.Controls.Add(this.lblUserField34);
			this.pnlPage6.Controls.Add(this.lblUserField55);
			this.pnlPage6.Controls.Add(this.txtUserField36);
			this.pnlPage6.Controls.Add(this.lblUserField54);
			this.pnlPage6.Controls.Add(this.txtUserField35);
			this.pnlPage6.Controls.Add(this.txtUserField54);
			this.pnlPage6.Controls.Add(this.lblUserField35);
			this.pnlPage6.Controls.Add(this.txtUserField55);
			this.pnlPage6.Controls.Add(this.lblUserField36);
			this.pnlPage6.Controls.Add(this.lblUserField53);
			this.pnlPage6.Controls.Add(this.txtUserField37);
			this.pnlPage6.Controls.Add(this.lblUserField52);
			this.pnlPage6.Controls.Add(this.lblUserField37);
			this.pnlPage6.Controls.Add(this.txtUserField52);
			this.pnlPage6.Controls.Add(this.lblUserField38);
			this.pnlPage6.Controls.Add(this.txtUserField53);
			this.pnlPage6.Controls.Add(this.txtUserField40);
			this.pnlPage6.Controls.Add(this.lblUserField51);
			this.pnlPage6.Controls.Add(this.txtUserField39);
			this.pnlPage6.Controls.Add(this.lblUserField50);
			this.pnlPage6.Controls.Add(this.lblUserField39);
			this.pnlPage6.Controls.Add(this.txtUserField50);
			this.pnlPage6.Controls.Add(this.lblUserField40);
			this.pnlPage6.Controls.Add(this.txtUserField51);
			this.pnlPage6.Controls.Add(this.txtUserField42);
			this.pnlPage6.Controls.Add(this.lblUserField49);
			this.pnlPage6.Controls.Add(this.txtUserField41);
			this.pnlPage6.Controls.Add(this.lblUserField48);
			this.pnlPage6.Controls.Add(this.lblUserField41);
			this.pnlPage6.Controls.Add(this.txtUserField48);
			this.pnlPage6.Controls.Add(this.lblUserField42);
			this.pnlPage6.Controls.Add(this.txtUserField49);
			this.pnlPage6.Controls.Add(this.txtUserField44);
			this.pnlPage6.Controls.Add(this.lblUserField47);
			this.pnlPage6.Controls.Add(this.txtUserField43);
			this.pnlPage6.Controls.Add(this.lblUserField46);
			this.pnlPage6.Controls.Add(this.lblUserField43);
			this.pnlPage6.Controls.Add(this.txtUserField46);
			this.pnlPage6.Controls.Add(this.lblUserField44);
			this.pnlPage6.Controls.Add(this.txtUserField47);
			this.pnlPage6.Controls.Add(this.txtUserField45);
			this.pnlPage6.Controls.Add(this.lblUserField45);
			this.pnlPage6.Location = new System.Drawing.Point(3331, 23);
			this.pnlPage6.Name = "pnlPage6";
			this.pnlPage6.Size = new System.Drawing.Size(640, 420);
			this.pnlPage6.Visible = false;
			// 
			// lblCustomFields2
			// 
			this.lblCustomFields2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblCustomFields2.Location = new System.Drawing.Point(9, 9);
			this.lblCustomFields2.Name = "lblCustomFields2";
			this.lblCustomFields2.Size = new System.Drawing.Size(548, 20);
			this.lblCustomFields2.Text = "Custom Fields (Page 2 of 2)";
			// 
			// pnlPage3
			// 
			this.pnlPage3.Controls.Add(this.cboCtA);
			this.pnlPage3.Controls.Add(this.cboCtB);
			this.pnlPage3.Controls.Add(this.cboCtC);
			this.pnlPage3.Controls.Add(this.cboPtA);
			this.pnlPage3.Controls.Add(this.cboPtB);
			this.pnlPage3.Controls.Add(this.cboPtC);
			this.pnlPage3.Controls.Add(this.chkIdenticalCts);
			this.pnlPage3.Controls.Add(this.chkIdenticalPts);
			this.pnlPage3.Controls.Add(this.lblCt);
			this.pnlPage3.Controls.Add(this.lblCtA);
			this.pnlPage3.Controls.Add(this.lblCtASn);
			this.pnlPage3.Controls.Add(this.lblCtB);
			this.pnlPage3.Controls.Add(this.lblCtBSn);
			this.pnlPage3.Controls.Add(this.lblCtC);
			this.pnlPage3.Controls.Add(this.lblCtCaption);
			this.pnlPage3.Controls.Add(this.lblCtCSn);
			this.pnlPage3.Controls.Add(this.lblPt);
			this.pnlPage3.Controls.Add(this.lblPtA);
			this.pnlPage3.Controls.Add(this.lblPtASn);
			this.pnlPage3.Controls.Add(this.lblPtB);
			this.pnlPage3.Controls.Add(this.lblPtBSn);
			this.pnlPage3.Controls.Add(this.lblPtC);
			this.pnlPage3.Controls.Add(this.lblPtCaption);
			this.pnlPage3.Controls.Add(this.lblPtCSn);
			this.pnlPage3.Controls.Add(this.lblSameCt);
			this.pnlPage3.Controls.Add(this.lblSamePt);
			this.pnlPage3.Controls.Add(this.txtCtASn);
			this.pnlPage3.Controls.Add(this.txtCtBSn);
			this.pnlPage3.Controls.Add(this.txtCtCSn);
			this.pnlPage3.Controls.Add(this.txtPtASn);
			this.pnlPage3.Controls.Add(this.txtPtBSn);
			this.pnlPage3.Controls.Add(this.txtPtCSn);
			this.pnlPage3.Location = new System.Drawing.Point(1339, 24);
			this.pnlPage3.Name = "pnlPage3";
			this.pnlPage3.Size = new System.Drawing.Size(640, 420);
			this.pnlPage3.Visible = false;
			this.pnlPage3.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPage2_Paint);
			// 
			// cboCtA
			// 
			this.cboCtA.Location = new System.Drawing.Point(66, 74);
			this.cboCtA.Name = "cboCtA";
			this.cboCtA.Size = new System.Drawing.Size(502, 23);
			this.cboCtA.TabIndex = 0;
			this.cboCtA.SelectedIndexChanged += new System.EventHandler(this.cboCtSelector_SelectedIndexChanged);
			// 
			// cboCtB
			// 
			this.cboCtB.Location = new System.Drawing.Point(66, 103);
			this.cboCtB.Name = "cboCtB";
			this.cboCtB.Size = new System.Drawing.Size(502, 23);
			this.cboCtB.TabIndex = 2;
			this.cboCtB.SelectedIndexChanged += new System.EventHandler(this.cboCtSelector_SelectedIndexChanged);
			// 
			// cboCtC
			// 
			this.cboCtC.Location = new System.Drawing.Point(66, 130);
			this.cboCtC.Name = "cboCtC";
			this.cboCtC.Size = new System.Drawing.Size(502, 23);
			this.cboCtC.TabIndex = 3;
			this.cboCtC.SelectedIndexChanged += new System.EventHandler(this.cboCtSelector_SelectedIndexChanged);
			// 
			// cboPtA
			// 
			this.cboPtA.Location = new System.Drawing.Point(66, 233);
			this.cboPtA.Name = "cboPtA";
			this.cboPtA.Size = new System.Drawing.Size(502, 23);
			this.cboPtA.TabIndex = 7;
			this.cboPtA.SelectedIndexChanged += new System.EventHandler(this.cboPtSelector_SelectedIndexChanged);
			// 
			// cboPtB
			// 
			this.cboPtB.Location = new System.Drawing.Point(66, 262);
			this.cboPtB.Name = "cboPtB";
			this.cboPtB.Size = new System.Drawing.Size(502, 23);
			this.cboPtB.TabIndex = 9;
			this.cboPtB.SelectedIndexChanged += new System.EventHandler(this.cboPtSelector_SelectedIndexChanged);
			// 
			// cboPtC
			// 
			this.cboPtC.Location = new System.Drawing.Point(66, 291);
			this.cboPtC.Name = "cboPtC";
			this.cboPtC.Size = new System.Drawing.Size(502, 23);
			this.cboPtC.TabIndex = 10;
			this.cboPtC.SelectedIndexChanged += new System.EventHandler(this.cboPtSelector_SelectedIndexChanged);
			// 
			// chkIdenticalCts
			// 
			this.chkIdenticalCts.Location = new System.Drawing.Point(593, 79);
			this.chkIdenticalCts.Name = "chkIdenticalCts";
			this.chkIdenticalCts.CheckStateChanged += new System.EventHandler(this.chkIdenticalCts_CheckStateChanged);
			this.chkIdenticalCts.Size = new System.Drawing.Size(20, 18);
			this.chkIdenticalCts.TabIndex = 1;
			// 
			// chkIdenticalPts
			// 
			this.chkIdenticalPts.Location = new System.Drawing.Point(593, 238);
			this.chkIdenticalPts.Name = "chkIdenticalPts";
			this.chkIdenticalPts.CheckStateChanged += new System.EventHandler(this.chkIdenticalPts_CheckStateChanged);
			this.chkIdenticalPts.Size = new System.Drawing.Size(20, 18);
			this.chkIdenticalPts.TabIndex = 8;
			// 
			// lblCt
			// 
			this.lblCt.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblCt.Location = new System.Drawing.Point(18, 48);
			this.lblCt.Name = "lblCt";
			this.lblCt.Size = new System.Drawing.Size(42, 20);
			this.lblCt.Text = "CT";
			this.lblCt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCtA
			// 
			this.lblCtA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCtA.Location = new System.Drawing.Point(18, 78);
			this.lblCtA.Name = "lblCtA";
			this.lblCtA.Size = new System.Drawing.Size(42, 20);
			this.lblCtA.Text = "CT-A";
			this.lblCtA.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCtASn
			// 
			this.lblCtASn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCtASn.Location = new System.Drawing.Point(10, 164);
			this.lblCtASn.Name = "lblCtASn";
			this.lblCtASn.Size = new System.Drawing.Size(50, 20);
			this.lblCtASn.Text = "SN-A";
			this.lblCtASn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCtB
			// 
			this.lblCtB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCtB.Location = new System.Drawing.Point(18, 106);
			this.lblCtB.Name = "lblCtB";
			this.lblCtB.Size = new System.Drawing.Size(42, 20);
			this.lblCtB.Text = "CT-B";
			this.lblCtB.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCtBSn
			// 
			this.lblCtBSn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCtBSn.Location = new System.Drawing.Point(217, 164);
			this.lblCtBSn.Name = "lblCtBSn";
			this.lblCtBSn.Size = new System.Drawing.Size(45, 20);
			this.lblCtBSn.Text = "SN-B";
			this.lblCtBSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCtC
			// 
			this.lblCtC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCtC.Location = new System.Drawing.Point(18, 134);
			this.lblCtC.Name = "lblCtC";
			this.lblCtC.Size = new System.Drawing.Size(42, 20);
			this.lblCtC.Text = "CT-C";
			this.lblCtC.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCtCaption
			// 
			this.lblCtCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblCtCaption.Location = new System.Drawing.Point(70, 55);
			this.lblCtCaption.Name = "lblCtCaption";
			this.lblCtCaption.Size = new System.Drawing.Size(204, 16);
			this.lblCtCaption.Text = "CT Caption";
			// 
			// lblCtCSn
			// 
			this.lblCtCSn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCtCSn.Location = new System.Drawing.Point(430, 164);
			this.lblCtCSn.Name = "lblCtCSn";
			this.lblCtCSn.Size = new System.Drawing.Size(49, 20);
			this.lblCtCSn.Text = "SN-C";
			this.lblCtCSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPt
			// 
			this.lblPt.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblPt.Location = new System.Drawing.Point(18, 209);
			this.lblPt.Name = "lblPt";
			this.lblPt.Size = new System.Drawing.Size(42, 20);
			this.lblPt.Text = "PT";
			this.lblPt.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPtA
			// 
			this.lblPtA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPtA.Location = new System.Drawing.Point(17, 236);
			this.lblPtA.Name = "lblPtA";
			this.lblPtA.Size = new System.Drawing.Size(43, 20);
			this.lblPtA.Text = "PT-A";
			this.lblPtA.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPtASn
			// 
			this.lblPtASn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPtASn.Location = new System.Drawing.Point(10, 324);
			this.lblPtASn.Name = "lblPtASn";
			this.lblPtASn.Size = new System.Drawing.Size(50, 20);
			this.lblPtASn.Text = "SN-A";
			this.lblPtASn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPtB
			// 
			this.lblPtB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPtB.Location = new System.Drawing.Point(17, 265);
			this.lblPtB.Name = "lblPtB";
			this.lblPtB.Size = new System.Drawing.Size(43, 20);
			this.lblPtB.Text = "PT-B";
			this.lblPtB.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPtBSn
			// 
			this.lblPtBSn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPtBSn.Location = new System.Drawing.Point(217, 324);
			this.lblPtBSn.Name = "lblPtBSn";
			this.lblPtBSn.Size = new System.Drawing.Size(45, 20);
			this.lblPtBSn.Text = "SN-B";
			this.lblPtBSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPtC
			// 
			this.lblPtC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPtC.Location = new System.Drawing.Point(20, 294);
			this.lblPtC.Name = "lblPtC";
			this.lblPtC.Size = new System.Drawing.Size(40, 20);
			this.lblPtC.Text = "PT-C";
			this.lblPtC.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblPtCaption
			// 
			this.lblPtCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblPtCaption.Location = new System.Drawing.Point(70, 217);
			this.lblPtCaption.Name = "lblPtCaption";
			this.lblPtCaption.Size = new System.Drawing.Size(498, 16);
			this.lblPtCaption.Text = "PT Caption";
			// 
			// lblPtCSn
			// 
			this.lblPtCSn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblPtCSn.Location = new System.Drawing.Point(423, 324);
			this.lblPtCSn.Name = "lblPtCSn";
			this.lblPtCSn.Size = new System.Drawing.Size(56, 20);
			this.lblPtCSn.Text = "SN-C";
			this.lblPtCSn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSameCt
			// 
			this.lblSameCt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblSameCt.Location = new System.Drawing.Point(572, 60);
			this.lblSameCt.Name = "lblSameCt";
			this.lblSameCt.Size = new System.Drawing.Size(56, 16);
			this.lblSameCt.Text = "Same";
			this.lblSameCt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSamePt
			// 
			this.lblSamePt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblSamePt.Location = new System.Drawing.Point(572, 219);
			this.lblSamePt.Name = "lblSamePt";
			this.lblSamePt.Size = new System.Drawing.Size(56, 16);
			this.lblSamePt.Text = "Same";
			this.lblSamePt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtCtASn
			// 
			this.txtCtASn.Location = new System.Drawing.Point(66, 160);
			this.txtCtASn.MaxLength = 16;
			this.txtCtASn.Name = "txtCtASn";
			this.txtCtASn.Size = new System.Drawing.Size(145, 23);
			this.txtCtASn.TabIndex = 4;
			// 
			// txtCtBSn
			// 
			this.txtCtBSn.Location = new System.Drawing.Point(268, 160);
			this.txtCtBSn.MaxLength = 16;
			this.txtCtBSn.Name = "txtCtBSn";
			this.txtCtBSn.Size = new System.Drawing.Size(145, 23);
			this.txtCtBSn.TabIndex = 5;
			// 
			// txtCtCSn
			// 
			this.txtCtCSn.Location = new System.Drawing.Point(485, 160);
			this.txtCtCSn.MaxLength = 16;
			this.txtCtCSn.Name = "txtCtCSn";
			this.txtCtCSn.Size = new System.Drawing.Size(145, 23);
			this.txtCtCSn.TabIndex = 6;
			// 
			// txtPtASn
			// 
			this.txtPtASn.Location = new System.Drawing.Point(66, 320);
			this.txtPtASn.MaxLength = 16;
			this.txtPtASn.Name = "txtPtASn";
			this.txtPtASn.Size = new System.Drawing.Size(145, 23);
			this.txtPtASn.TabIndex = 11;
			// 
			// txtPtBSn
			// 
			this.txtPtBSn.Location = new System.Drawing.Point(268, 320);
			this.txtPtBSn.MaxLength = 16;
			this.txtPtBSn.Name = "txtPtBSn";
			this.txtPtBSn.Size = new System.Drawing.Size(145, 23);
			this.txtPtBSn.TabIndex = 12;
			// 
			// txtPtCSn
			// 
			this.txtPtCSn.Location = new System.Drawing.Point(485, 320);
			this.txtPtCSn.MaxLength = 16;
			this.txtPtCSn.Name = "txtPtCSn";
			this.txtPtCSn.Size = new System.Drawing.Size(145, 23);
			this.txtPtCSn.TabIndex = 13;
			// 
			// frmSiteEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(1692, 503);
			this.Controls.Add(this.pnlPage1);
			this.Controls.Add(this.pnlPage2);
			this.Controls.Add(this.pnlPage3);
			this.Controls.Add(this.pnlPage4);
			this.Controls.Add(this.pnlPage5);
			this.Controls.Add(this.pnlPage6);
			this.KeyPreview = true;
			this.Name = "frmSiteEditor";
			this.Text = "frmSiteEditor";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			this.Load += new System.EventHandler(this.frmSiteEditor_Load);
			this.pnlPage1.ResumeLayout(false);
			this.pnlPage2.ResumeLayout(false);
			this.pnlPage4.ResumeLayout(false);
			this.pnlPage5.ResumeLayout(false);
			this.pnlPage6.ResumeLayout(false);
			this.pnlPage3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
