/*
 * Drives the site editor's load and save path: on load it fills each lookup combo box from the
 * database adapters, labels the sixty user fields from Configuration, reads the site being edited
 * into m_siteTable, then takes a field snapshot and disables both save keys. SaveSite validates
 * the controls, builds a new site row from them, checks the row and the service/meter pairing, and
 * writes m_siteTable through the adapter; any failure is shown to the user and rethrown. The save
 * keys call SaveSite only when FieldDataChanged is true, and they set DialogResult only if no
 * exception escaped. The editor soft keys open child editors, refill their combo when the child
 * reports DatabaseChanged, and then select the key it returned. HandleLinkedControlChanged copies
 * the first CT or PT selection down the chain when the matching "identical" box is checked, and
 * m_updatingLinkedControls guards it against nested calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WinApi;
using System.Text;
using Ui;
using Utility;
using System.Collections.Generic;
using Product.LowLevel;

namespace Product.Forms {
   public partial class frmSiteEditor : MultiPageForm {
      /// <summary>
      /// Places the caption label directly above its control with a 2 pixel gap, after auto-sizing
      /// it to one line. For example, a control at Top 100 with a label 14 pixels high puts the
      /// label at Top 84.
      /// </summary>
      private void SetCaption(Control ctrl, Label lbl, string caption) {
         lbl.Text = caption;
         Drawing.AutoSizeSingleLine(lbl);
         lbl.Location = new System.Drawing.Point(ctrl.Left, ctrl.Top - (lbl.Height + 2));
      }

      private void frmSiteEditor_Load(object sender, EventArgs e) {
         FillTestSetupComboBox();
         // MeteringType 0 fills meter forms and derives services from them. Any other value fills
         // the service list first, and only type 1 then fills the IEC meter forms from the
         // selected service.
         if (Configuration.MeteringType == 0) {
            FillMeterFormComboBox();
         } else {
            FillServiceComboBox();
         }
         FillServiceTypeComboBox();
         FillCtComboBoxes();
         FillPtComboBoxes();
         FillMeterComboBox();
         FillAmrComboBox();
         FillAddressComboBoxes();

         UpdateRequiredFields();

         // These handlers are attached after the fill calls above, so the selection changes made
         // while filling do not reach these subscriptions.
         this.txtSiteID.TextChanged += new EventHandler(this.RequiredTextFieldChanged);
         this.cboServiceType.SelectedIndexChanged += new EventHandler(this.RequiredComboBoxFieldChanged);
         this.cboTestSetup.SelectedIndexChanged += new EventHandler(this.RequiredComboBoxFieldChanged);
         this.cboMeter.SelectedIndexChanged += new EventHandler(this.RequiredComboBoxFieldChanged);
         // Each of the sixty labels takes the matching Configuration.UserFieldN text. SaveSite
         // stores txtUserFieldN into CustomFieldN, so the label, text box and column must keep the
         // same N.
         lblUserField1.Text = Configuration.UserField1;
         lblUserField2.Text = Configuration.UserField2;
         lblUserField3.Text = Configuration.UserField3;
         lblUserField4.Text = Configuration.UserField4;
         lblUserField5.Text = Configuration.UserField5;
         lblUserField6.Text = Configuration.UserField6;
         lblUserField7.Text = Configuration.UserField7;
         lblUserField8.Text = Configuration.UserField8;
         lblUserField9.Text = Configuration.UserField9;
         lblUserField10.Text = Configuration.UserField10;
         lblUserField11.Text = Configuration.UserField11;
         lblUserField12.Text = Configuration.UserField12;
         lblUserField13.Text = Configuration.UserField13;
         lblUserField14.Text = Configuration.UserField14;
         lblUserField15.Text = Configuration.UserField15;
         lblUserField16.Text = Configuration.UserField16;
         lblUserField17.Text = Configuration.UserField17;
         lblUserField18.Text = Configuration.UserField18;
         lblUserField19.Text = Configuration.UserField19;
         lblUserField20.Text = Configuration.UserField20;
         lblUserField21.Text = Configuration.UserField21;
         lblUserField22.Text = Configuration.UserField22;
         lblUserField23.Text = Configuration.UserField23;
         lblUserField24.Text = Configuration.UserField24;
         lblUserField25.Text = Configuration.UserField25;
         lblUserField26.Text = Configuration.UserField26;
         lblUserField27.Text = Configuration.UserField27;
         lblUserField28.Text = Configuration.UserField28;
         lblUserField29.Text = Configuration.UserField29;
         lblUserField30.Text = Configuration.UserField30;
         lblUserField31.Text = Configuration.UserField31;
         lblUserField32.Text = Configuration.UserField32;
         lblUserField33.Text = Configuration.UserField33;
         lblUserField34.Text = Configuration.UserField34;
         lblUserField35.Text = Configuration.UserField35;
         lblUserField36.Text = Configuration.UserField36;
         lblUserField37.Text = Configuration.UserField37;
         lblUserField38.Text = Configuration.UserField38;
         lblUserField39.Text = Configuration.UserField39;
         lblUserField40.Text = Configuration.UserField40;
         lblUserField41.Text = Configuration.UserField41;
         lblUserField42.Text = Configuration.UserField42;
         lblUserField43.Text = Configuration.UserField43;
         lblUserField44.Text = Configuration.UserField44;
         lblUserField45.Text = Configuration.UserField45;
         lblUserField46.Text = Configuration.UserField46;
         lblUserField47.Text = Configuration.UserField47;
         lblUserField48.Text = Configuration.UserField48;
         lblUserField49.Text = Configuration.UserField49;
         lblUserField50.Text = Configuration.UserField50;
         lblUserField51.Text = Configuration.UserField51;
         lblUserField52.Text = Configuration.UserField52;
         lblUserField53.Text = Configuration.UserField53;
         lblUserField54.Text = Configuration.UserField54;
         lblUserField55.Text = Configuration.UserField55;
         lblUserField56.Text = Configuration.UserField56;
         lblUserField57.Text = Configuration.UserField57;
         lblUserField58.Text = Configuration.UserField58;
         lblUserField59.Text = Configuration.UserField59;
         lblUserField60.Text = Configuration.UserField60;

         // An existing site is read by m_siteToEdit into m_siteTable. If no row comes back, the
         // user is told and the form closes, returning before LoadFieldData can read an empty
         // table. The using block still disposes the adapter on that early return.
         if (!m_newSite) {
            using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter) {
               adapter.FillBySiteId(m_siteTable, m_siteToEdit, false);
               if (m_siteTable.Rows.Count < 1) {
                  const bool askUser = true;
                  PromptFormEx.ExecuteMessagePrompt(Resources.Strings.CannotFindSite, string.Format(Resources.Strings.CannotFindSite, m_siteToEdit), askUser);
                  this.Close();
                  return;
               } // if
            } // using
         } // if

         // LoadFieldData runs before UpdateCtPtControlLists. The instructions box is then
         // stretched to 10 pixels short of the bottom of pnlPage4: a 300 pixel panel with the box
         // at Top 40 gives a height of 250.
         LoadFieldData();
         UpdateCtPtControlLists();
         txtInstructions.Multiline = true;
         txtInstructions.Height = pnlPage4.Height - (txtInstructions.Top + 10);
         // The snapshot is taken after loading and layout, so it records the form as it stands
         // once loading is done.
         SnapshotFieldData();

         base.SoftKeys.DisableKey(SK_SAVE);
         base.SoftKeys.DisableKey(SK_SAVE_SELECT);
      }

      /// <summary>
      /// Clears the combo and adds the strings in list order, keeping any duplicates. An empty list
      /// leaves the combo empty, and a null list throws in the foreach.
      /// </summary>
      private void FillPlainOldStringComboBox(ComboBox cbo, List<string> valueList) {
         ComboBox.ObjectCollection items = cbo.Items;
         items.Clear();
         foreach (string value in valueList) {
            items.Add(value);
         } // foreach
      }

      /// <summary>
      /// One adapter serves all four distinct-value queries and is disposed once they finish.
      /// </summary>
      private void FillAddressComboBoxes() {
         using (TordeniaSiteDescriptionTableAdapter siteDescAdapter = Program.Database.SiteDescriptionTableAdapter) {

            FillPlainOldStringComboBox(cboCity, siteDescAdapter.GetUniqueCities());
            FillPlainOldStringComboBox(cboState, siteDescAdapter.GetUniqueStates());
            FillPlainOldStringComboBox(cboCountry, siteDescAdapter.GetUniqueCountries());
            FillPlainOldStringComboBox(cboZip, siteDescAdapter.GetUniqueZip());
         } // using
      }

      /// <summary>
      /// For a whole number of years, it keeps the month and day in the later year and sets the
      /// time to midnight. The DateTime constructor throws for February 29 in a non-leap target
      /// year or a year past 9999, and that case falls through to 365.25 days per year. Fractional
      /// years always take that path: 0.5 adds 182.625 days, which keeps the time of day and adds
      /// 15 hours.
      /// </summary>
      private DateTime FutureDate(DateTime date, double yearsLater) {
         if (yearsLater == (int)yearsLater) {
            try {
               return new DateTime((int)(date.Year + yearsLater), date.Month, date.Day);
            } catch {
               // Use API below.
            }
         }
         return date + TimeSpan.FromDays(365.25 * yearsLater);
      }

      /// <summary>
      /// Builds the next-test-date choices. Candidates are firstDate (only when set) plus today
      /// offset by each default. They are keyed by Ticks in a SortedList, so they list in date
      /// order.
      /// </summary>
      void FillNextTestDateComboBox(DateTime firstDate) {
         double[] yearsLaterDefaults = new double[] { .5, 1, 2, 3, 4, 5, 6, 8 };
         // Capacity is one slot per default offset plus one for firstDate: 8 + 1 = 9.
         int numeratorAddition = yearsLaterDefaults.GetLength(0) + 1;
         SortedList<long, DateTime> dateSortedList = new SortedList<long, DateTime>(numeratorAddition);
         if (firstDate > DateTime.MinValue) {
            dateSortedList.Add(firstDate.Ticks, firstDate);
         } else {
            // An unset firstDate is not added as a choice; it is replaced by the current time only
            // for the selection at the end.
            firstDate = SystemTime.GetLocalTime();
         }
         DateTime today = SystemTime.GetLocalTime();
         DateTime date;
         double yearsLater;
         foreach (double yl in yearsLaterDefaults) {
            yearsLater = yl;
            // Offsets are counted from today, not from firstDate.
            date = FutureDate(today, yearsLater);
            try {
               // SortedList.Add throws ArgumentException on a repeated key. A candidate with
               // exactly the same ticks as one already listed, such as a firstDate equal to a
               // generated date, is therefore dropped.
               dateSortedList.Add(date.Ticks, date);
            } catch (ArgumentException) {
               // nothing to do - just a duplicate value
            } // try
         } // foreach
         m_nextTestDateList = new StringAndValueList<DateTime>(dateSortedList.Count);
         foreach (KeyValuePair<long, DateTime> kvp in dateSortedList) {
            DateTime nextTestDate = kvp.Value;
            // In .NET the "yyy" specifier pads the year to at least three digits, so four-digit
            // years show in full.
            m_nextTestDateList.Add(new StringAndValueList<DateTime>.Entry(nextTestDate.ToString("yyy MMM dd"), nextTestDate));
         } // foreach
         m_nextTestDateList.FillComboBoxSelectInternalValue(cboNextTestDate, firstDate);
      }

      /// <summary>
      /// A single key list fills all three CT combos and stays in m_ctDbkList. skCtEditor_Press and
      /// HandleLinkedControlChanged use it to read and set the keys selected in those combos. The
      /// caption is placed above cboCtA only.
      /// </summary>
      private void FillCtComboBoxes() {
         using (TordeniaCtTableAdapter ctAdapter = Program.Database.CtTableAdapter) {
            m_ctDbkList = ctAdapter.GetCtList(true, true);
            SetCaption(cboCtA, lblCtCaption, ctAdapter.GetCtListCaption());
         }
         m_ctDbkList.FillComboBox(cboCtA);
         m_ctDbkList.FillComboBox(cboCtB);
         m_ctDbkList.FillComboBox(cboCtC);
      }

      /// <summary>
      /// Same pattern as the CT fill: one list in m_ptDbkList feeds the three PT combos, with the
      /// caption placed above cboPtA.
      /// </summary>
      private void FillPtComboBoxes() {
         using (TordeniaPtTableAdapter ptAdapter = Program.Database.PtTableAdapter) {
            m_ptDbkList = ptAdapter.GetPtList(true, true);
            SetCaption(cboPtA, lblPtCaption, ptAdapter.GetPtListCaption());
         } // using
         m_ptDbkList.FillComboBox(cboPtA);
         m_ptDbkList.FillComboBox(cboPtB);
         m_ptDbkList.FillComboBox(cboPtC);
      }

      /// <summary>
      /// The meter list is filtered by the meter form text at the time of the call, so it changes
      /// with the meter form selection.
      /// </summary>
      private void FillMeterComboBox() {
         using (TordeniaMeterTableAdapter meterAdapter = Program.Database.MeterTableAdapter) {
            m_meterList = meterAdapter.GetMeterListWithMeterForm(true, true, cboMeterForm.Text);
            SetCaption(cboMeter, lblMeterCaption, meterAdapter.GetMeterListCaption());
         } // using
         m_meterList.FillComboBox(cboMeter);
      }

      /// <summary>
      /// The AMR list is kept in m_amrList for the SelectedAmr key used by SaveSite and the AMR
      /// editor.
      /// </summary>
      private void FillAmrComboBox() {
         using (TordeniaAmrTableAdapter amrAdapter = Program.Database.AmrTableAdapter) {
            m_amrList = amrAdapter.GetAmrList(true, true);
            SetCaption(cboAmr, lblAmrCaption, amrAdapter.GetAmrListCaption());
         } // using
         m_amrList.FillComboBox(cboAmr);
      } // method

      /// <summary>
      /// Rebuilds the service type choices from the current meter form and service texts. Type 0
      /// queries service definitions by both values. Other types query the IEC definitions by
      /// service only. In both cases the collected file names go to
      /// SpecialLists.EditedServiceTypeListContaining together with the meter form.
      /// </summary>
      private void FillServiceTypeComboBox() {
         string mform = cboMeterForm.Text;
         string service = cboService.Text;
         List<string> filenames = new List<string>();
         bool anyArkValue = false;
         if (Configuration.MeteringType == 0) {
            // Work with PowerMasterDataSet.
            if (mform == "2") {
               // ARK doesn't filter so just show all.
               anyArkValue = true;
            }
            // The adapter is disposed before the rows are read; only the filled table is used
            // after that.
            using (var dt = new PowerMasterDataSet.MeterServiceDefinitionDataTable()) {
               using (var adapter = Program.Database.MeterServiceDefinitionTableAdapter) {
                  adapter.FillByMeterFormAndService(dt, mform, service);
               }

               foreach (PowerMasterDataSet.MeterServiceDefinitionRow row in dt.Rows) {
                  filenames.Add(row.FileName);
               }
               m_serviceTypeList = SpecialLists.EditedServiceTypeListContaining(mform, filenames, true, true);
            }
         } else {
            // Work with PowerMasterEnergyDataSet
            using (var iecDt = new PowerMasterDataSet.IECMeterServiceDefinitionDataTable()) {
               using (var adapter = Program.Database.IECMeterServiceDefinitionTableAdapter) {
                  adapter.FillByService(iecDt, service);
               }
               // The meter form text is still passed below even though this query ignores it.
               foreach (PowerMasterDataSet.IECMeterServiceDefinitionRow row in iecDt.Rows) {
                  filenames.Add(row.FileName);
               }
               m_serviceTypeList = SpecialLists.EditedServiceTypeListContaining(mform, filenames, true, true);
            }
         }
         // A null list leaves cboServiceType as it was. An empty list fills the combo but selects
         // nothing.
         if (m_serviceTypeList != null) {
            m_serviceTypeList.FillComboBox(cboServiceType);

            // At first use, it almost always makes more sense
            // to use the Ark 4W-WYE vs full PQ6.
            if (anyArkValue && cboServiceType.Items.Count > 1) {
               // anyArkValue can only be set in the type 0 branch, so index 1 is chosen only for
               // meter form "2" with at least two entries. Every other case takes the first entry.
               cboServiceType.SelectedIndex = 1;
            } else if (cboServiceType.Items.Count > 0) {
               cboServiceType.SelectedIndex = 0;
            }
         }
      }

      private void FillTestSetupComboBox() {
         using (TordeniaTestSetupTableAdapter tsAdapter = Program.Database.TestSetupTableAdapter) {
            // Each key press that changes the database refills this list, replacing the earlier
            // m_testSetupList.
            m_testSetupList = tsAdapter.GetTestSetupList(false);
         }
         m_testSetupList.FillComboBox(cboTestSetup);
      }

      /// <summary>
      /// Lists non-Z meter forms only. It then refreshes the service types, which depend on the
      /// meter form text just filled.
      /// </summary>
      private void FillMeterFormComboBox() {
         using (var meterSvcDefAdapter = Program.Database.MeterServiceDefinitionTableAdapter) {
            m_meterFormList = meterSvcDefAdapter.GetUniqueMeterFormList(true,
               TordeniaMeterServiceDefinitionTableAdapter.WhichMeterForms.NON_Z_FORMS_ONLY);
         }
         m_meterFormList.FillComboBox(cboMeterForm);
         FillServiceTypeComboBox();
      }

      /// <summary>
      /// Depends on cboService already holding a selection, which is why FillServiceComboBox calls
      /// this only after filling services.
      /// </summary>
      private void FillMeterFormComboBoxForIEC() {
         cboMeterForm.Items.Clear();
         string service = cboService.Text;
         using (var iecMeterSvcDefAdapter = Program.Database.IECMeterServiceDefinitionTableAdapter) {
            m_meterFormList = iecMeterSvcDefAdapter.GetUniqueMeterFormListFromService(service, true);

         }
         m_meterFormList.FillComboBox(cboMeterForm);
      }

      private void FillServiceComboBox() {
         // The meter form text is captured before any refill, so the "9" check below sees the form
         // that was selected on entry.
         string mf = cboMeterForm.Text;
         if (Configuration.MeteringType == 0) {
            using (var meterSvcDefAdapter = Program.Database.MeterServiceDefinitionTableAdapter) {
               m_serviceList = meterSvcDefAdapter.GetServiceFromMeterForm(mf, true);
            }
         } else {
            // Fill from the IEC services for service and meter forms.
            using (var iecMeterSvcDefAdapter = Program.Database.IECMeterServiceDefinitionTableAdapter) {
               m_serviceList = iecMeterSvcDefAdapter.GetServiceList(true);
            }
         }
         m_serviceList.FillComboBox(cboService);
         if (Configuration.MeteringType == 1) {
            FillMeterFormComboBoxForIEC();
         }
         // The exception from setting the text is swallowed, leaving whatever service was already
         // selected.
         if (mf == "9") {
            // 4L-WYE-BIP forms may be selected per testing exception rules.
            try {
               cboService.Text = "4W-WYE";
            } catch {
               // PQ6-Z isn't handled yet.
            }
         }
      }

      private void UpdateLinkCheckBoxes() {
         // Refreshes the "same" label and checkbox for both the CT and the PT groups from their
         // control lists.
         m_ctCtlList.UpdateLinkControls(lblSameCt, chkIdenticalCts);
         m_ptCtlList.UpdateLinkControls(lblSamePt, chkIdenticalPts);
      }

      /// <summary>
      /// Saves the form as a new row. On any failure it prompts the user, clears m_siteTable for a
      /// new site, and rethrows. The save key handlers rely on that rethrow to keep the form open.
      /// </summary>
      private void SaveSite() {
         PowerMasterDataSet.SiteDescriptionRow row;
         try {
            // Throws a single ApplicationException listing every field problem, which the outer
            // catch shows.
            ValidateFields();
            float primaryVoltage;
            float billingMultiplier;
            float kt = 0;
            bool hasKt = false;
            // An empty Kt leaves hasKt false, so row.Kt is never assigned. Text that
            // Convert.ToSingle cannot parse under the current culture also ends up there, because
            // that exception is swallowed.
            try {
               if (string.IsNullOrEmpty(txtKt.Text) == false) {
                  kt = Convert.ToSingle(txtKt.Text);
                  kt = Configuration.ConvertKtToImpPerKWHIfDisplayIsImpPerKWH(kt);
                  hasKt = true;
               } // if
            } catch {
               // do nothing - go with defaults
            }
            // A 0 fallback is passed for each numeric field.
            primaryVoltage = ConvertString.ToSingle(txtPrimaryVoltage.Text, 0);
            billingMultiplier = ConvertString.ToSingle(txtBillingMultiplier.Text, 0);
            ConvertString.ToInt16(txtIP1.Text, 0);
            ConvertString.ToInt16(txtIP2.Text, 0);
            ConvertString.ToInt16(txtIP3.Text, 0);
            ConvertString.ToInt16(txtIP4.Text, 0);
            // A fresh row with a newly generated key is built even when editing. The loaded row
            // stays at index 0 of m_siteTable and supplies TestDate below.
            row = m_siteTable.NewSiteDescriptionRow();
            DatabaseKey siteKey = DatabaseKey.Generate();
            row.SiteDescription_Key = siteKey.Value;
            // SiteID is stored untrimmed, the same text ValidateFields checked for duplicates.
            row.SiteID = txtSiteID.Text;
            row.Locator = txtLocator.Text.Trim();
            row.Customer = txtCustomer.Text.Trim();
            row.AccountNumber = txtAccountNo.Text.Trim();
            row.Address1 = txtAddress1.Text.Trim();
            row.Address2 = txtAddress2.Text.Trim();
            row.City = cboCity.Text.Trim();
            row.State = cboState.Text.Trim();
            row.Zip = cboZip.Text.Trim();
            row.Country = cboCountry.Text.Trim();
            row.Telephone = txtPhone.Text.Trim();
            row.Substation = txtSubstation.Text.Trim();
            row.PrimaryVoltage = primaryVoltage;
            row.BillingMultiplier = billingMultiplier;
            row.CustomField1 = txtUserField1.Text.Trim();
            row.CustomField2 = txtUserField2.Text.Trim();
            row.CustomField3 = txtUserField3.Text.Trim();
            row.CustomField4 = txtUserField4.Text.Trim();
            row.CustomField5 = txtUserField5.Text.Trim();
            row.CustomField6 = txtUserField6.Text.Trim();
            row.CustomField7 = txtUserField7.Text.Trim();
            row.CustomField8 = txtUserField8.Text.Trim();
            row.CustomField9 = txtUserField9.Text.Trim();
            row.CustomField10 = txtUserField10.Text.Trim();
            row.CustomField11 = txtUserField11.Text.Trim();
            row.CustomField12 = txtUserField12.Text.Trim();
            row.CustomField13 = txtUserField13.Text.Trim();
            row.CustomField14 = txtUserField14.Text.Trim();
            row.CustomField15 = txtUserField15.Text.Trim();
            row.CustomField16 = txtUserField16.Text.Trim();
            row.CustomField17 = txtUserField17.Text.Trim();
            row.CustomField18 = txtUserField18.Text.Trim();
            row.CustomField19 = txtUserField19.Text.Trim();
            row.CustomField20 = txtUserField20.Text.Trim();
            row.CustomField21 = txtUserField21.Text.Trim();
            row.CustomField22 = txtUserField22.Text.Trim();
            row.CustomField23 = txtUserField23.Text.Trim();
            row.CustomField24 = txtUserField24.Text.Trim();
            row.CustomField25 = txtUserField25.Text.Trim();
            row.CustomField26 = txtUserField26.Text.Trim();
            row.CustomField27 = txtUserField27.Text.Trim();
            row.CustomField28 = txtUserField28.Text.Trim();
            row.CustomField29 = txtUserField29.Text.Trim();
            row.CustomField30 = txtUserField30.Text.Trim();
            row.CustomField31 = txtUserField31.Text.Trim();
            row.CustomField32 = txtUserField32.Text.Trim();
            row.CustomField33 = txtUserField33.Text.Trim();
            row.CustomField34 = txtUserField34.Text.Trim();
            row.CustomField35 = txtUserField35.Text.Trim();
            row.CustomField36 = txtUserField36.Text.Trim();
            row.CustomField37 = txtUserField37.Text.Trim();
            row.CustomField38 = txtUserField38.Text.Trim();
            row.CustomField39 = txtUserField39.Text.Trim();
            row.CustomField40 = txtUserField40.Text.Trim();
            row.CustomField41 = txtUserField41.Text.Trim();
            row.CustomField42 = txtUserField42.Text.Trim();
            row.CustomField43 = txtUserField43.Text.Trim();
            row.CustomField44 = txtUserField44.Text.Trim();
            row.CustomField45 = txtUserField45.Text.Trim();
            row.CustomField46 = txtUserField46.Text.Trim();
            row.CustomField47 = txtUserField47.Text.Trim();
            row.CustomField48 = txtUserField48.Text.Trim();
            row.CustomField49 = txtUserField49.Text.Trim();
            row.CustomField50 = txtUserField50.Text.Trim();
            row.CustomField51 = txtUserField51.Text.Trim();
            row.CustomField52 = txtUserField52.Text.Trim();
            row.CustomField53 = txtUserField53.Text.Trim();
            row.CustomField54 = txtUserField54.Text.Trim();
            row.CustomField55 = txtUserField55.Text.Trim();
            row.CustomField56 = txtUserField56.Text.Trim();
            row.CustomField57 = txtUserField57.Text.Trim();
            row.CustomField58 = txtUserField58.Text.Trim();
            row.CustomField59 = txtUserField59.Text.Trim();
            row.CustomField60 = txtUserField60.Text.Trim();
            row.NextTest = NextTestDate;
            row.MeterSN = txtMfgSN.Text.Trim();
            row.CommunicationID = txtCommID.Text.Trim();
            row.MeterNumber = txtMeterNo.Text.Trim();
            row.MeterNetworkAddress = MeterNetworkAddress;
            row.AMR_SN = txtAmrSn.Text.Trim();
            row.CT_A_SN = txtCtASn.Text.Trim();
            row.CT_B_SN = txtCtBSn.Text.Trim();
            row.CT_C_SN = txtCtCSn.Text.Trim();
            row.PT_A_SN = txtPtASn.Text.Trim();
            row.PT_B_SN = txtPtBSn.Text.Trim();
            row.PT_C_SN = txtPtCSn.Text.Trim();
            row.MeterForm = cboMeterForm.Text;
            row.Service = cboService.Text;
            string instructions = txtInstructions.Text.Trim();
            // Blank or whitespace-only instructions become a database null instead of an empty
            // string.
            if (string.IsNullOrEmpty(instructions)) {
               row.SetInstructionsNull();
            } else {
               row.Instructions = instructions;
            }
            //If there is no connexion with these keys the code will fail. All these 6 column have a forreing key 
            //linked to another table.
            row.Meter_Key = SelectedMeter.Value;
            row.AMR_Key = SelectedAmr.Value;
            row.CT_A_Key = SelectedCtA.Value;
            // When the identical box is checked, B and C take A's key whatever their own combos
            // show.
            if (chkIdenticalCts.Checked) {
               row.CT_B_Key = SelectedCtA.Value;
               row.CT_C_Key = SelectedCtA.Value;
            } else {
               row.CT_B_Key = SelectedCtB.Value;
               row.CT_C_Key = SelectedCtC.Value;
            }
            row.PT_A_Key = SelectedPtA.Value;
            if (chkIdenticalPts.Checked) {
               row.PT_B_Key = SelectedPtA.Value;
               row.PT_C_Key = SelectedPtA.Value;
            } else {
               row.PT_B_Key = SelectedPtB.Value;
               row.PT_C_Key = SelectedPtC.Value;
            }
            row.TestSetupKey = SelectedSiteTestSetup;
            row.ServiceTypeFileName = SelectedServiceType;
            if (hasKt) {
               row.Kt = kt;
            }
            row.LastModified = SystemTime.GetLocalTime();
            // Rows.Count is read before the new row is added, so a row here can only be the one
            // loaded for editing. The typed TestDate getter throws on a null value, and that
            // exception leaves TestDate unset.
            if (m_siteTable.Rows.Count > 0) { // editing, not a new site
               PowerMasterDataSet.SiteDescriptionRow compareRow = (PowerMasterDataSet.SiteDescriptionRow)m_siteTable.Rows[0];
               try {
                  row.TestDate = compareRow.TestDate; // AutoTestDate is not updated, but we want to keep it in case changed
               } catch {
                  // do nothing - nothing to do
               }
            }
            // The row is added before the checks below. If they throw, the outer catch clears the
            // table only for a new site.
            m_siteTable.Rows.Add(row);
            bool hasTableErrors = row.HasErrors;
            bool meterTypeMismatch = SiteInfo.DetectServiceTypeAndMeterTypeMismatch(SelectedServiceType, SelectedMeter);
            if (hasTableErrors || meterTypeMismatch) {
               // Each column error and the mismatch message go on their own line, each preceded by
               // a newline.
               StringBuilder sb = new StringBuilder();
               if (hasTableErrors) {
                  foreach (DataColumn dc in row.GetColumnsInError()) {
                     sb.Append(string.Format("\n{0}", row.GetColumnError(dc)));
                  }
               }
               if (meterTypeMismatch) {
                  sb.Append("\n" + Resources.Strings.SelectedMeterAndServiceTypeAreNotCompatible);
               }
               throw new ApplicationException(sb.ToString());
            }
            // The whole m_siteTable is passed to the adapter's Update, so every pending row in it
            // is written.
            using (var adapter = Program.Database.SiteDescriptionTableAdapter) {
               adapter.AdoTableAdapter.Update(m_siteTable);
            }

            // After the first save of a new site the ID is locked. Because ValidateFields checks
            // for duplicates only while txtSiteID is enabled, later saves skip that check.
            if (m_newSite && txtSiteID.Enabled) {
               txtSiteID.Enabled = false;
            }
            m_savedSite = true;
            // m_savedSite, savedSiteKey and the fresh snapshot are set only after Update returns
            // without throwing.
            savedSiteKey = siteKey;
            SnapshotFieldData();
         } catch (Exception error) {
            const bool askUser = false;
            PromptForm.ExecuteMessagePrompt(Resources.Strings.Problem, string.Format("{0}:\n{1}", Resources.Strings.CouldNotSaveDataPleaseCorrectTheFollowingProblems, error.Message), askUser, Resources.Strings.Continue, DataDll.TORDENIA_IsSmallScreen());
            if (m_newSite) {
               m_siteTable.Clear();
            }
            throw;
         }
      }

      /// <summary>
      /// A failed save returns without setting DialogResult, so the form stays open for correction.
      /// Unchanged data closes with OK without saving.
      /// </summary>
      private void skSaveExit_Press(object sender, EventArgs e) {
         if (this.FieldDataChanged) {
            try {
               SaveSite();
            } catch {
               return;
            }
         } // if
         this.DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Same as save-and-exit, but the form closes with Yes, which tells the caller a site was
      /// also selected.
      /// </summary>
      private void skSaveSelect_Press(object sender, EventArgs e) {
         if (this.FieldDataChanged) {
            try {
               SaveSite();
            } catch {
               return;
            }
         } // if
         this.DialogResult = DialogResult.Yes;
      }

      /// <summary>
      /// The list is refilled before the returned key is applied, so a meter just created in the
      /// editor is present when it is selected.
      /// </summary>
      private void skMeterEditor_Press(object sender, EventArgs e) {
         using (frmMeterEditor meterEditor = new frmMeterEditor(SelectedMeter, true, null)) {
            DialogResult result = meterEditor.ShowDialog();
            if (meterEditor.DatabaseChanged) {
               FillMeterComboBox();
            }
            if (result == DialogResult.OK) {
               SelectedMeter = meterEditor.SelectedKey;
            }
         }
      }

      private void skCtEditor_Press(object sender, EventArgs e) {
         // The editor opens on the CT of whichever combo has focus. With none focused it opens
         // with an empty key, and the returned key is not applied anywhere.
         ComboBox cbo = WhichOfTheseIsTheActiveControl(new Control[] { cboCtA, cboCtB, cboCtC }) as ComboBox;
         DatabaseKey ctKey = cbo == null ? DatabaseKey.Empty : m_ctDbkList.GetSelectedValue(cbo, DatabaseKey.Empty);
         using (frmCtEditor ctEditor = new frmCtEditor(ctKey, true, null)) {
            DialogResult result = ctEditor.ShowDialog();
            if (ctEditor.DatabaseChanged) {
               FillCtComboBoxes();
               // Refilling resets the three combos, so the linked handler is run again to copy A
               // into B and C and disable them.
               if (this.chkIdenticalCts.Checked) {
                  chkIdenticalCts_CheckStateChanged(chkIdenticalCts, e);
               }
            }
            if (result == DialogResult.OK) {
               if (cbo != null) {
                  m_ctDbkList.SetSelectedValue(cbo, ctEditor.SelectedKey);
               }
            }
         }
      }

      private void skPtEditor_Press(object sender, EventArgs e) {
         // Mirrors the CT editor flow for the three PT combos.
         ComboBox cbo = WhichOfTheseIsTheActiveControl(new Control[] { cboPtA, cboPtB, cboPtC }) as ComboBox;

         DatabaseKey ptKey = cbo == null ? DatabaseKey.Empty : m_ptDbkList.GetSelectedValue(cbo, DatabaseKey.Empty);
         using (frmPtEditor ptEditor = new frmPtEditor(ptKey, true, null)) {
            DialogResult result = ptEditor.ShowDialog();
            if (ptEditor.DatabaseChanged) {
               this.FillPtComboBoxes();
               if (this.chkIdenticalPts.Checked) {
                  chkIdenticalPts_CheckStateChanged(chkIdenticalPts, e);
               }
            }
            if (result == DialogResult.OK) {
               if (cbo != null) {
                  m_ptDbkList.SetSelectedValue(cbo, ptEditor.SelectedKey);
               }
            }
         }
      }

      private void skTestEditor_Press(object sender, EventArgs e) {
         // The test setup editor form depends on DataDll.TORDENIA_IsThreeSeries. Both forms take
         // the current setup and report it back the same way.
         if (DataDll.TORDENIA_IsThreeSeries()) {
            using (var frm = new frmIntegratedSiteTestSetup3Series(this.SelectedSiteTestSetup, 0f, 0f, true)) {
               DialogResult result = frm.ShowDialog();
               if (frm.DatabaseChanged) {
                  FillTestSetupComboBox();
               }
               if (result == DialogResult.OK) {
                  SelectedSiteTestSetup = frm.SelectedSiteTestSetup;
               }
            }
         } else {
            using (frmIntegratedSiteTestSetup frm = new frmIntegratedSiteTestSetup(this.SelectedSiteTestSetup, 0f, 0f, true)) {
               DialogResult result = frm.ShowDialog();
               if (frm.DatabaseChanged) {
                  FillTestSetupComboBox();
               }
               if (result == DialogResult.OK) {
                  SelectedSiteTestSetup = frm.SelectedSiteTestSetup;
               }
            }
         }
      }

      private void skAmrEditor_Press(object sender, EventArgs e) {
         // As with meters, the AMR list is refilled before the returned key is selected.
         using (frmAmrEditor amrEditor = new frmAmrEditor(SelectedAmr, true, null)) {
            DialogResult result = amrEditor.ShowDialog();
            bool databaseChanged = amrEditor.DatabaseChanged;
            if (databaseChanged) {
               FillAmrComboBox();
            }
            if (result == DialogResult.OK) {
               SelectedAmr = amrEditor.SelectedKey;
            }
         }
      }

      private void skNextPage_Press(object sender, EventArgs e) {
         ActivateNextPage();
      }

      private void skPreviousPage_Press(object sender, EventArgs e) {
         ActivatePreviousPage();
      }

      private void skTabSection_Press(object sender, EventArgs e) {
         ActivateNextSection();
      }

      /// <summary>
      /// A null items array uses the text as given; otherwise it is passed through string.Format.
      /// Each message is prefixed with a newline, so two problems give "\nA\nB".
      /// </summary>
      private void ValidationError(StringBuilder sb, string format, object[] items) {
         string msg = (items == null) ? format : string.Format(format, items);
         sb.Append("\n" + msg);
      }

      /// <summary>
      /// A field fails only when it is strictly longer than the column's MaxLength. For example, 51
      /// characters against a limit of 50 adds one message.
      /// </summary>
      private void ValidateFieldLength(StringBuilder sb, string fieldName, string fieldData, int maxLength) {
         if (fieldData.Length > maxLength) {
            ValidationError(sb, Resources.Strings.FieldCharacterLimit, new object[] { maxLength, fieldName });
         }
      }

      /// <summary>
      /// Collects every problem before throwing, so the user sees all of them at once. An empty
      /// StringBuilder means the input passed.
      /// </summary>
      private void ValidateFields() {
         string siteId = txtSiteID.Text;
         string serviceType = cboServiceType.Text;
         string enterIdFormat = Product.Resources.Strings.PleaseEnterValueForItem;
         StringBuilder fieldProblems = new StringBuilder();
         if (string.IsNullOrEmpty(siteId)) {
            ValidationError(fieldProblems, enterIdFormat, new object[] { Resources.Strings.SiteId });
         } else if (m_newSite && txtSiteID.Enabled) {
            TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter;
            using (adapter) {
               if (adapter.CountSiteIdInstances(siteId) > 0) {
                  // The message is the site ID followed by the resource text, which is formatted
                  // with the SiteId label and the ID.
                  string format = siteId + " " + Resources.Strings.ItemNameAlreadyExists;
                  ValidationError(fieldProblems, format, new object[] { Resources.Strings.SiteId, siteId });
               }
            }
         }
         if (string.IsNullOrEmpty(serviceType)) {
            ValidationError(fieldProblems, enterIdFormat, new object[] { Resources.Strings.ServiceType });
         }
         ValidateFieldLength(fieldProblems, Resources.Strings.City, cboCity.Text, m_siteTable.CityColumn.MaxLength);
         ValidateFieldLength(fieldProblems, Resources.Strings.StateOrProvince, cboState.Text, m_siteTable.StateColumn.MaxLength);
         ValidateFieldLength(fieldProblems, Resources.Strings.Country, cboCountry.Text, m_siteTable.CountryColumn.MaxLength);
         if (fieldProblems.Length > 0) {
            throw new ApplicationException(fieldProblems.ToString());
         }
      }

      /// <summary>
      /// Keeps a CT or PT chain consistent. Setting SelectedIndex below can raise change events
      /// that lead back here, and the flag makes those nested calls return at once. finally clears
      /// the flag even if a step throws.
      /// </summary>
      private void HandleLinkedControlChanged(object sender, CheckBox checkBox,
         CtPtControlList ctlList, DatabaseKeyList dbkList) {
         if (m_updatingLinkedControls) {
            return;
         }
         try {
            m_updatingLinkedControls = true;
            bool isCheckBox = sender is CheckBox;
            bool linked = checkBox.Checked;
            // Runs for any checkbox event, checked or not, and for other senders only while
            // linked. A combo change while unlinked does nothing.
            if (isCheckBox || linked) {
               // Treat SNs as a special "Empty" value.
               CtPtControlGroup last = null;
               // Walks the chain in consecutive pairs, so the first group is never changed. With
               // A, B and C, B copies A and then C copies the new B. The result is that all three
               // match A.
               foreach (CtPtControlGroup row in ctlList) {
                  if (last != null) {
                     ComboBox prevCombo = last.CboSelector;
                     ComboBox nextCombo = row.CboSelector;
                     if (isCheckBox) {
                        // Only checkbox events change Enabled: checking disables the followers and
                        // unchecking re-enables them.
                        nextCombo.Enabled = !linked;
                     }
                     if ((linked) && (nextCombo.Items.Count > 0)) {
                        // This copies the index, not the key, which relies on all combos in the
                        // group being filled from the same list. A previous index of -1 clears the
                        // follower's selection.
                        nextCombo.SelectedIndex = prevCombo.SelectedIndex;
                     }
                     bool txtSnEnabled = true;
                     if (dbkList != null) { // CT and PT only
                        // A follower whose selected key is Empty, or a chain with no key list,
                        // gets different handling. With an Empty key its serial number box is
                        // disabled; without a key list it stays enabled.
                        if (DatabaseKey.Empty == dbkList.GetSelectedValue(nextCombo, DatabaseKey.Empty)) {
                           txtSnEnabled = false;
                        }
                     }
                     row.TxtSn.Enabled = txtSnEnabled;
                  }
                  last = row;
               }
            }
         } finally {
            m_updatingLinkedControls = false;
         }
      }

      /// <summary>
      /// Focusing a disabled control is skipped, so a linked follower combo never takes focus.
      /// </summary>
      private void MaybeFocus(Control ctrl) {
         if (ctrl.Enabled) {
            ctrl.Focus();
         }
      }

      /// <summary>
      /// skCtEditor_Press also calls this directly after refilling the CT lists.
      /// </summary>
      private void chkIdenticalCts_CheckStateChanged(object sender, EventArgs e) {
         HandleLinkedControlChanged(sender, chkIdenticalCts, m_ctCtlList, m_ctDbkList);
      }
   }
}
