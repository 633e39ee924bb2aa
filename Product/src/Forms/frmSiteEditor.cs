/*
 * Declares the controls, constants and state of a partial Windows Forms class built on
 * Ui.MultiPageForm, and the Dispose override that tears that state down. The control fields are
 * grouped by the panels pnlPage1 to pnlPage6. Most key and value lists stay null until assigned,
 * while m_siteTable, m_relatedSoftKeyDict and the two CtPtControlList fields exist from
 * construction. Dispose runs its cleanup once: it disposes the component container, scrubs the
 * lists and table, nulls every field it lists, and always ends in the base class Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.Controls.SmartGrid;
using Utility;

namespace Product.Forms
{
	/// <summary>
	/// Brief description for frmSiteEditor.
	/// </summary>
	public partial class frmSiteEditor : Ui.MultiPageForm
	{
		/// <summary>
		/// Control fields are plain private fields with no initializers, so every one is null until
		/// it is created and assigned. Dispose nulls most of them again, so any handler that runs
		/// after disposal would see null references.
		/// </summary>
		Label lblSiteID;
		TextBox txtSiteID;	
		TextBox txtCustomer;
		Label lblCustomer;
		TextBox txtAccountNo;
		Label lblAccountNo;
		TextBox txtAddress1;
		Label lblAddress1;
		TextBox txtAddress2;
		Label lblAddress2;
		ComboBox cboCity;
		Label lblCity;
		ComboBox cboState;
		Label lblStateProv;
		Label lblZip;
		Label lblCountry;
		ComboBox cboCountry;
		System.ComponentModel.IContainer components;
		TextBox txtLocator;
		Label lblLocator;
		Label lblServiceType;
		TextBox txtPrimaryVoltage;
		Label lblPriVoltage;
		TextBox txtBillingMultiplier;
		Label lblBillingMult;
		ComboBox cboAmr;
		Label lblAmr;
		TextBox txtAmrSn;
		Label lblAmrSn;
		Panel pnlPage1;
		Panel pnlPage2;
		Label lblSubstation;
		TextBox txtSubstation;
		Label lblUserField1;
		TextBox txtUserField1;
		Label lblUserField2;
		TextBox txtUserField2;
		Label lblNextTest;
		ComboBox cboServiceType;
		Label lblAmrCaption;
		ComboBox cboTestSetup;
		Label lblTestSetup;
		Label lblAmr1;
		ComboBox cboNextTestDate;
		Panel pnlPage4;
		Label lblInstructions;
		TextBox txtInstructions;
		Label lblPhone;
		TextBox txtPhone;
		Panel pnlPage5;
		Label label8;
		Label lblUserField15;
		TextBox txtUserField15;
		Label lblUserField14;
		Label lblUserField13;
		TextBox txtUserField13;
		TextBox txtUserField14;
		Label lblUserField12;
		Label lblUserField11;
		TextBox txtUserField11;
		TextBox txtUserField12;
		Label lblUserField10;
		Label lblUserField9;
		TextBox txtUserField9;
		TextBox txtUserField10;
		Label lblUserField8;
		Label lblUserField7;
		TextBox txtUserField7;
		TextBox txtUserField8;
		Label lblUserField6;
		Label lblUserField5;
		TextBox txtUserField5;
		TextBox txtUserField6;
		Label lblUserField4;
		Label lblUserField3;
		TextBox txtUserField3;
		TextBox txtUserField4;
		/// <summary>
		/// The numbered custom-field labels and text boxes run from 1 to 60 but are declared out of
		/// order. Code that walks them must go by name and number, not by declaration order.
		/// </summary>
		Label lblCustomFields1;
		Label lblUserField60;
		TextBox txtUserField60;
		Label lblUserField59;
		Label lblUserField58;
		TextBox txtUserField58;
		TextBox txtUserField59;
		Label lblUserField57;
		Label lblUserField56;
		TextBox txtUserField56;
		TextBox txtUserField57;
		Label lblUserField55;
		Label lblUserField54;
		TextBox txtUserField54;
		TextBox txtUserField55;
		Label lblUserField53;
		Label lblUserField52;
		TextBox txtUserField52;
		TextBox txtUserField53;
		Label lblUserField51;
		Label lblUserField50;
		TextBox txtUserField50;
		TextBox txtUserField51;
		Label lblUserField49;
		Label lblUserField48;
		TextBox txtUserField48;
		TextBox txtUserField49;
		Label lblUserField47;
		Label lblUserField46;
		TextBox txtUserField46;
		TextBox txtUserField47;
		Label lblUserField45;
		TextBox txtUserField45;
		Label lblUserField44;
		Label lblUserField43;
		TextBox txtUserField43;
		TextBox txtUserField44;
		Label lblUserField42;
		Label lblUserField41;
		TextBox txtUserField41;
		TextBox txtUserField42;
		Label lblUserField40;
		Label lblUserField39;
		TextBox txtUserField39;
		TextBox txtUserField40;
		Label lblUserField38;
		Label lblUserField37;
		TextBox txtUserField37;
		TextBox txtUserField38;
		Label lblUserField36;
		Label lblUserField35;
		TextBox txtUserField35;
		TextBox txtUserField36;
		Label lblUserField34;
		Label lblUserField33;
		TextBox txtUserField33;
		TextBox txtUserField34;
		Label lblUserField32;
		Label lblUserField31;
		TextBox txtUserField31;
		TextBox txtUserField32;
		Label lblUserField30;
		TextBox txtUserField30;
		Label lblUserField29;
		Label lblUserField28;
		TextBox txtUserField28;
		TextBox txtUserField29;
		Label lblUserField27;
		Label lblUserField26;
		TextBox txtUserField26;
		TextBox txtUserField27;
		Label lblUserField25;
		Label lblUserField24;
		TextBox txtUserField24;
		TextBox txtUserField25;
		Label lblUserField23;
		Label lblUserField22;
		TextBox txtUserField22;
		TextBox txtUserField23;
		Label lblUserField21;
		Label lblUserField20;
		TextBox txtUserField20;
		TextBox txtUserField21;
		Label lblUserField19;
		Label lblUserField18;
		TextBox txtUserField18;
		TextBox txtUserField19;
		Label lblUserField17;
		Label lblUserField16;
		TextBox txtUserField16;
		TextBox txtUserField17;
		Panel pnlPage6;
		Label lblCustomFields2;
		ComboBox cboZip;
		/// <summary>
		/// These controls are declared explicitly private, unlike the earlier fields. The two
		/// declarations mean the same in C#, since class members default to private access.
		/// </summary>
		private Panel pnlPage3;
		private ComboBox cboCtA;
		private ComboBox cboCtB;
		private ComboBox cboCtC;
		private ComboBox cboPtA;
		private ComboBox cboPtB;
		private ComboBox cboPtC;
		private CheckBox chkIdenticalCts;
		private CheckBox chkIdenticalPts;
		private Label lblCt;
		private Label lblCtA;
		private Label lblCtASn;
		private Label lblCtB;
		private Label lblCtBSn;
		private Label lblCtC;
		private Label lblCtCaption;
		private Label lblCtCSn;
		private Label lblPt;
		private Label lblPtA;
		private Label lblPtASn;
		private Label lblPtB;
		private Label lblPtBSn;
		private Label lblPtC;
		private Label lblPtCaption;
		private Label lblPtCSn;
		private Label lblSameCt;
		private Label lblSamePt;
		private TextBox txtCtASn;
		private TextBox txtCtBSn;
		private TextBox txtCtCSn;
		private TextBox txtPtASn;
		private TextBox txtPtBSn;
		private TextBox txtPtCSn;
		private Label lblKt;
		private TextBox txtKt;
		private ComboBox cboMeter;
		private Label lblCommID;
		private Label lblIpAddress;
		private Label lblMeter;
		private Label lblMeter1;
		private Label lblMeterCaption;
		private Label lblMeterNo;
		private Label lblMeterSN;
		private TextBox txtCommID;
		private TextBox txtIP1;
		private TextBox txtIP2;
		private TextBox txtIP3;
		private TextBox txtIP4;
		private TextBox txtMeterNo;
		private TextBox txtMfgSN;
		private Label lblEnterKt;
		private ComboBox cboMeterForm;
		private Label lblMeterForm;
		private ComboBox cboService;
		private Label lblService;
		/// <summary>
		/// These colors are readonly instance fields rather than const, because C# allows const
		/// only for built-in types and Color is a struct.
		/// </summary>
		readonly Color REQUIRED_FIELD_COLOR = Color.Blue;
		readonly Color ERROR_FIELD_COLOR = Color.Red;
		readonly Color PAST_DATE_COLOR = Color.Red;
		readonly Color SOON_DATE_COLOR = Color.Orange;
		/// <summary>
		/// OK_DATE_COLOR follows the system ControlText color, so it changes with the Windows color
		/// scheme, unlike the fixed named colors above it.
		/// </summary>
		readonly Color OK_DATE_COLOR = SystemColors.ControlText;

		//SoftKey indexes for the main group
		const int SK_NORMAL_GROUP = 0;
		/// <summary>
		/// Soft key indexes within the main group run from 0 to 7. SK_NEXT_PAGE shares the value 0
		/// with SK_NORMAL_GROUP, which is safe only while indexes and group numbers are used in
		/// separate places.
		/// </summary>
		const int SK_NEXT_PAGE = 0;
		const int SK_TAB_SECTION = 1;
		const int SK_METER_EDITOR = 2;
		const int SK_CT_EDITOR = 3;
		const int SK_PT_EDITOR = 4;
		const int SK_AMR_EDITOR = 5;
		const int SK_TEST_EDITOR = 6;
		const int SK_SAVE = 7;

		//SoftKey groups
		const int SK_METER_GROUP = 1;
		/// <summary>
		/// Group numbers 1 to 5 follow SK_NORMAL_GROUP = 0. The values 8 and 9 below sit under the
		/// same heading but skip 6 and 7, so a new group value must be checked against both lists
		/// to avoid a clash.
		/// </summary>
		const int SK_TEST_GROUP = 2;
		const int SK_CT_GROUP = 3;
		const int SK_PT_GROUP = 4;
		const int SK_AMR_GROUP = 5;
		const int SK_SAVE_SELECT = 8;
		const int SK_PREV_PAGE = 9;

		const int TEST_SOON_WARNING_DAYS = 10;

		/// <summary>
		/// m_disposed is set only after the managed cleanup in Dispose finishes without throwing,
		/// so it guards against running that cleanup twice.
		/// </summary>
		bool m_disposed;
		/// <summary>
		/// Created at construction and keyed by Control, so each control can appear at most once.
		/// Adding the same control a second time with Add would throw.
		/// </summary>
		Dictionary<Control, int> m_relatedSoftKeyDict = new Dictionary<Control, int>();
		/// <summary>
		/// m_siteTable is created with the form, so it is non-null until Dispose scrubs it and sets
		/// it to null.
		/// </summary>
		PowerMasterDataSet.SiteDescriptionDataTable m_siteTable = new PowerMasterDataSet.SiteDescriptionDataTable();
		TextBox[] m_quadsIp4;
		bool m_newSite;
		bool m_savedSite;
		/// <summary>
		/// m_siteToEdit and savedSiteKey are public fields, so callers outside the class can read
		/// and write them directly. Dispose clears m_siteToEdit but leaves savedSiteKey untouched,
		/// so that key stays readable on a disposed form.
		/// </summary>
		public string m_siteToEdit;
		/// <summary>
		/// A plain bool flag with no locking, so it is only meaningful on the single UI thread that
		/// owns the form.
		/// </summary>
		bool m_updatingLinkedControls;
		/// <summary>
		/// The m_allCtControls and m_allPtControls fields start null, while m_ctCtlList and
		/// m_ptCtlList are created up front. Dispose nulls all four without scrubbing them.
		/// </summary>
		CtPtControlList m_allCtControls;
		CtPtControlList m_allPtControls;
		CtPtControlList m_ctCtlList = new CtPtControlList();
		CtPtControlList m_ptCtlList = new CtPtControlList();
		/// <summary>
		/// The DatabaseKeyList fields start null. Dispose scrubs five of them (CT, PT, meter, AMR
		/// and test setup) before nulling, but m_meterFormList and m_serviceList are only nulled.
		/// </summary>
		DatabaseKeyList m_ctDbkList;
		DatabaseKeyList m_ptDbkList;
		DatabaseKeyList m_meterList;
		DatabaseKeyList m_amrList;
		DatabaseKeyList m_testSetupList;
		DatabaseKeyList m_meterFormList;
		DatabaseKeyList m_serviceList;
		SpecialLists.Types.SpecialList<string> m_serviceTypeList;
		StringAndValueList<DateTime> m_nextTestDateList;
		public DatabaseKey savedSiteKey;

		/// <summary>
		/// Cleanup happens in stages. Designer components are disposed, then the table, dictionary
		/// and lists are passed to Utility.Disposal.Scrub, then fields are set to null, and the
		/// base class disposes last. A second call skips everything because m_disposed is already
		/// true, and that includes the base call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

			if (!m_disposed)
			{
				// The try/finally makes base.Dispose run even if a scrub call throws. In that case
				// m_disposed stays false, so a later Dispose call retries the managed cleanup.
				try
				{

					// When disposing is false, as on a finalizer path, no managed object is
					// touched. Only the flag is set before the base call.
					if( disposing )
					{
						// components holds whatever the container tracks. It can be null when
						// nothing was added to it, hence the check.
						if(components != null)
						{
							components.Dispose();
						}
						// Each object is scrubbed before its field is nulled below. Nulling first
						// would pass null to Scrub and leave the object uncleaned.
						Utility.Disposal.Scrub(m_siteTable);
						Utility.Disposal.Scrub(m_relatedSoftKeyDict);
						Utility.Disposal.Scrub(m_ctDbkList);
						Utility.Disposal.Scrub(m_ptDbkList);
						Utility.Disposal.Scrub(m_meterList);
						Utility.Disposal.Scrub(m_amrList);
						Utility.Disposal.Scrub(m_testSetupList);
						Utility.Disposal.Scrub(m_serviceTypeList);
						Utility.Disposal.Scrub(m_nextTestDateList);

						m_meterFormList = null;
						m_serviceList = null;

						// Setting the fields to null drops this form's references. It does not
						// dispose the objects, because the child controls are disposed through the
						// base Form disposal of its Controls collection.
						m_siteTable = null;
						m_relatedSoftKeyDict = null;
						m_allCtControls = null;
						m_allPtControls = null;
						m_ctCtlList = null;
						m_ptCtlList = null;
						m_ctDbkList = null;
						m_ptDbkList = null;
						m_meterList = null;
						m_amrList = null;
						m_testSetupList = null;
						m_serviceTypeList = null;
						m_nextTestDateList = null;
						m_siteToEdit = null;

						// Only the array reference is cleared here. The text boxes it may hold are
						// the same form controls, whose fields are nulled below.
						m_quadsIp4 = null;

						// The fields are nulled after the scrubs and before base.Dispose runs. The
						// base class disposes controls through the form's own Controls collection,
						// not through these fields, so nulling them first does not stop their
						// disposal.
						cboAmr = null;
						cboCity = null;
						cboCountry = null;
						cboCtA = null;
						cboCtB = null;
						cboCtC = null;
						cboMeter = null;
						cboNextTestDate = null;
						cboPtA = null;
						cboPtB = null;
						cboPtC = null;
						cboServiceType = null;
						cboState = null;
						cboTestSetup = null;
						cboMeterForm = null;
						cboService = null;
						chkIdenticalCts = null;
						chkIdenticalPts = null;
						lblAccountNo = null;
						lblAddress1 = null;
						lblAddress2 = null;
						lblAmr = null;
						lblAmr1 = null;
						lblAmrCaption = null;
						lblAmrSn = null;
						lblBillingMult = null;
						lblCity = null;
						lblCommID = null;
						lblCountry = null;
						lblCt = null;
						lblCtA = null;
						lblCtASn = null;
						lblCtB = null;
						lblCtBSn = null;
						lblCtC = null;
						lblCtCaption = null;
						lblCtCSn = null;
						lblCustomer = null;
						lblInstructions = null;
						lblIpAddress = null;
						lblKt = null;
						lblLocator = null;
						lblMeter = null;
						lblMeter1 = null;
						lblMeterCaption = null;
						lblMeterNo = null;
						lblMeterSN = null;
						lblNextTest = null;
						lblPriVoltage = null;
						lblPt = null;
						lblPtA = null;
						lblPtASn = null;
						lblPtB = null;
						lblPtBSn = null;
						lblPtC = null;
						lblPtCaption = null;
						lblPtCSn = null;
						lblSameCt = null;
						lblSamePt = null;
						lblServiceType = null;
						lblSiteID = null;
						lblStateProv = null;
						lblPhone = null;
						lblSubstation = null;
						label8 = null;
						lblCustomFields1 = null;
						lblCustomFields2 = null;
						lblTestSetup = null;
						lblUserField1 = null;
						lblUserField2 = null;
						lblUserField3 = null;
						lblUserField4 = null;
						lblUserField5 = null;
						lblUserField6 = null;
						lblUserField7 = null;
						lblUserField8 = null;
						lblUserField9 = null;
						lblUserField10 = null;
						lblUserField11 = null;
						lblUserField12 = null;
						lblUserField13 = null;
						lblUserField14 = null;
						lblUserField15 = null;
						lblUserField16 = null;
						lblUserField17 = null;
						lblUserField18 = null;
						lblUserField19 = null;
						lblUserField20 = null;
						lblUserField21 = null;
						lblUserField22 = null;
						lblUserField23 = null;
						lblUserField24 = null;
						lblUserField25 = null;
						lblUserField26 = null;
						lblUserField27 = null;
						lblUserField28 = null;
						lblUserField29 = null;
						lblUserField30 = null;
						lblUserField31 = null;
						lblUserField32 = null;
						lblUserField33 = null;
						lblUserField34 = null;
						lblUserField35 = null;
						lblUserField36 = null;
						lblUserField37 = null;
						lblUserField38 = null;
						lblUserField39 = null;
						lblUserField40 = null;
						lblUserField41 = null;
						lblUserField42 = null;
						lblUserField43 = null;
						lblUserField44 = null;
						lblUserField45 = null;
						lblUserField46 = null;
						lblUserField47 = null;
						lblUserField48 = null;
						lblUserField49 = null;
						lblUserField50 = null;
						lblUserField51 = null;
						lblUserField52 = null;
						lblUserField53 = null;
						lblUserField54 = null;
						lblUserField55 = null;
						lblUserField56 = null;
						lblUserField57 = null;
						lblUserField58 = null;
						lblUserField59 = null;
						lblUserField60 = null;
						lblZip = null;
						lblEnterKt = null;
						lblMeterForm = null;
						lblService = null;
						pnlPage1 = null;
						pnlPage2 = null;
						pnlPage3 = null;
						pnlPage4 = null;
						pnlPage5 = null;
						pnlPage6 = null;
						txtAccountNo = null;
						txtAddress1 = null;
						txtAddress2 = null;
						txtAmrSn = null;
						txtBillingMultiplier = null;
						txtCommID = null;
						txtCtASn = null;
						txtCtBSn = null;
						txtCtCSn = null;
						txtCustomer = null;
						txtInstructions = null;
						txtIP1 = null;
						txtIP2 = null;
						txtIP3 = null;
						txtIP4 = null;
						txtKt = null;
						txtLocator = null;
						txtMeterNo = null;
						txtMfgSN = null;
						txtPrimaryVoltage = null;
						txtPtASn = null;
						txtPtBSn = null;
						txtPtCSn = null;
						txtSiteID = null;
						txtPhone = null;
						txtSubstation = null;
						txtUserField1 = null;
						txtUserField2 = null;
						txtUserField3 = null;
						txtUserField4 = null;
						txtUserField5 = null;
						txtUserField6 = null;
						txtUserField7 = null;
						txtUserField8 = null;
						txtUserField9 = null;
						txtUserField10 = null;
						txtUserField11 = null;
						txtUserField12 = null;
						txtUserField13 = null;
						txtUserField14 = null;
						txtUserField15 = null;
						txtUserField16 = null;
						txtUserField17 = null;
						txtUserField18 = null;
						txtUserField19 = null;
						txtUserField20 = null;
						txtUserField21 = null;
						txtUserField22 = null;
						txtUserField23 = null;
						txtUserField24 = null;
						txtUserField25 = null;
						txtUserField26 = null;
						txtUserField27 = null;
						txtUserField28 = null;
						txtUserField29 = null;
						txtUserField30 = null;
						txtUserField31 = null;
						txtUserField32 = null;
						txtUserField33 = null;
						txtUserField34 = null;
						txtUserField35 = null;
						txtUserField36 = null;
						txtUserField37 = null;
						txtUserField38 = null;
						txtUserField39 = null;
						txtUserField40 = null;
						txtUserField41 = null;
						txtUserField42 = null;
						txtUserField43 = null;
						txtUserField44 = null;
						txtUserField45 = null;
						txtUserField46 = null;
						txtUserField47 = null;
						txtUserField48 = null;
						txtUserField49 = null;
						txtUserField50 = null;
						txtUserField51 = null;
						txtUserField52 = null;
						txtUserField53 = null;
						txtUserField54 = null;
						txtUserField55 = null;
						txtUserField56 = null;
						txtUserField57 = null;
						txtUserField58 = null;
						txtUserField59 = null;
						txtUserField60 = null;
						// cboZip is nulled last, apart from the alphabetical run above it. It
						// still has to be cleared, or the disposed form would keep a reference to
						// it.
						cboZip = null;
					}
					// This is reached only if every step above succeeded, so the once-only guard
					// is not set when cleanup fails partway.
					m_disposed = true;
				}
				finally
				{
					// Calling base.Dispose with the same disposing flag lets Ui.MultiPageForm and
					// Form release their own resources, including window handles and child
					// controls.
					base.Dispose( disposing );
				}

			}
		}
	}
}
