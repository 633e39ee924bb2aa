/*
 * Provides a list-and-editor form for CT records. FillListView loads rows through the CT table
 * adapter into the ListView, PrepareEditor copies the focused row's cells into the editor panel,
 * and SaveChanges writes the editor values back to the database and to the list item. Each cell is
 * found by its column header text, so the strings stored in the constructor and used as headers in
 * the Load handler act as shared keys for UpdateListViewItem, PrepareEditor and
 * EnableListViewItem. When the configured divisor is 1, nameplate ratios are scaled by 20 between
 * stored and shown values. Deleting, enabling and counting site uses go straight to the table
 * adapters by database key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinApi;
using Product.Resources;
using Utility;

namespace Product.Forms
{
	public class frmCtEditor : DbListEditor
	{
		#region Fields
		private System.ComponentModel.IContainer components = null;
		private Label lblTo5;
		private ListView lv;

		#region Editor Controls
		internal TextBox txtCatNum;
		internal Label lblCatNum;
		internal TextBox txtNameplateRatioEditor;
		internal Label lblNPR;
		internal System.Windows.Forms.ComboBox cboBurdenClassEditor;
		internal System.Windows.Forms.Label lblBurdenClass;
		internal System.Windows.Forms.ComboBox cboAccClassEditor;
		internal System.Windows.Forms.Label lblAccClass;
		internal System.Windows.Forms.Label lblRatingFactor;
		internal System.Windows.Forms.TextBox txtModelEditor;
		internal System.Windows.Forms.Label lblModel;
		internal System.Windows.Forms.ComboBox cboManufEditor;
		internal System.Windows.Forms.Label lblManufacturer;
		internal System.Windows.Forms.ComboBox cboEnabled;
		internal System.Windows.Forms.Label lblEnabled;
		internal System.Windows.Forms.ComboBox cboRatingFactor;
		private System.Windows.Forms.Panel pnlEditor;
		#endregion

		/// <summary>
		/// Header texts for the ListView columns. They also serve as the keys into each item's
		/// SubItemDictionary, so a header and its lookup must come from the same field.
		/// </summary>
		private readonly string m_manufacturerString;
		private readonly string m_modelString;
		private readonly string m_catalogNoString;
		private readonly string m_ratingFactorString;
		private readonly string m_accuracyClassString;
		private readonly string m_burdenClassString;
		private readonly string m_nprString;
		#endregion

		#region Constructors
		/// <summary>
		/// InitialSelectedKey is set before the designer code runs, and the base class receives the
		/// wait message and the selection flag.
		/// </summary>
		public frmCtEditor(DatabaseKey initialDbk, bool selectValue, string waitmsg)
			: base(waitmsg, selectValue)
		{
			InitialSelectedKey = initialDbk;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Gather controls
			AttachControls(lv, pnlEditor, cboEnabled,
				Strings.CtSymbol, Strings.CtEditor);

			// Registers the nameplate ratio box with the base class as a numbers-only field.
			base.NumericOnlyTextBoxes = new TextBox[]
			{
				txtNameplateRatioEditor
			};

			#region Populate lists
			// Binds each option combo to its shared option list. SaveChanges later reads the
			// burden class and enabled state from SelectedValue rather than from Text.
			SpecialLists.CtAccuracyClassOptions
				.ConnectTo(cboAccClassEditor);
			SpecialLists.CtBurdenClassOptions
				.ConnectTo(cboBurdenClassEditor);
			SpecialLists.CtManufacturerOptions
				.ConnectTo(cboManufEditor);
			SpecialLists.RatingFactorOptions
				.ConnectTo(cboRatingFactor);
			#endregion
			#region Initialize controls
			String manufacturerString =
				Strings.Manufacturer;
			String modelString =
				Strings.Model;

			lblManufacturer.Text = manufacturerString;
			lblModel.Text = modelString;
			lblCatNum.Text = Strings.CatalogNo;
			lblRatingFactor.Text = Strings.RatingFactor;
			lblAccClass.Text = Strings.AccuracyClass;
			lblBurdenClass.Text = Strings.BurdenClass;
			lblNPR.Text = Strings.NameplateRatio;
			lblEnabled.Text = EnabledString;

			m_manufacturerString = manufacturerString;
			m_modelString = modelString;
			m_catalogNoString = Strings.CatalogNoAbbrev;
			m_ratingFactorString = Strings.RatingFactorAbbrev;
			m_accuracyClassString = Strings.AccuracyClassAbbrev;
			m_burdenClassString = Strings.BurdenClassAbbrev;

			// Any divisor other than 5 takes the :1 suffix, both on the NPR column header and on
			// the label beside the ratio box.
			if(Configuration.NameplateRatioDivisor == 5)
			{
				m_nprString = Strings.NameplateRatioAbbrev + ":5";
				lblTo5.Text = ":5";
			}
			else
			{
				m_nprString = Strings.NameplateRatioAbbrev + ":1";
				lblTo5.Text = ":1";
			}

			// These assignments run last, so they decide the final label texts. lblCatNum ends up
			// with Strings.CatNumber and lblEnabled with Strings.Enabled, not the values set
			// above.
			lblCatNum.Text				= Strings.CatNumber;
			lblNPR.Text					= Strings.NameplateRatio;
			lblBurdenClass.Text			= Strings.BurdenClass;
			lblAccClass.Text			= Strings.AccuracyClass;
			lblRatingFactor.Text		= Strings.RatingFactor;
			lblModel.Text				= Strings.Model;
			lblManufacturer.Text		= Strings.Manufacturer;
			lblEnabled.Text				= Strings.Enabled;
			#endregion
		}
		#endregion

		#region Properties
		/// <summary>
		/// Converts the ratio box text and raises the result to a floor of 1 for IEC metering and 5
		/// otherwise. Any result of 0 or below, such as from "0" or "-3", yields the floor, while
		/// "400" stays 400.
		/// </summary>
		private Int16 NPR
		{
			get
			{
                short minimumNpr = 5;
				if(Configuration.MeteringType == Program.MeteringType.IEC)
				{
					minimumNpr = 1;
				}
                return Math.Max(minimumNpr, ConvertString.ToInt16(txtNameplateRatioEditor.Text, 0));
			}
		}
		#endregion

		#region Methods
		#region Form Load
		/// <summary>
		/// Prepares the form for display.
		/// 
		/// Populates the ListView columns, then prepares the initial display.
		/// </summary>
		private void frmCtEditor_Load(object sender, System.EventArgs e)
		{
			#region Populate ListView Columns
			// Columns are added in display order. The first is keyed by EnabledString and the rest
			// by the header fields, which must match the keys that UpdateListViewItem and
			// PrepareEditor look up.
			ListView.ColumnHeaderCollection columns = lv.Columns;

			HorizontalAlignment center = HorizontalAlignment.Center;
			columns.Add(EnabledString, ENABLED_COLUMN_WIDTH, center);
			columns.Add(m_manufacturerString, WIDE_COLUMN_WIDTH, center);
			columns.Add(m_modelString, WIDE_COLUMN_WIDTH, center);
			columns.Add(m_catalogNoString, WIDE_COLUMN_WIDTH, center);
			columns.Add(m_ratingFactorString, STANDARD_COLUMN_WIDTH, center);
			columns.Add(m_accuracyClassString, STANDARD_COLUMN_WIDTH, center);
			columns.Add(m_burdenClassString, STANDARD_COLUMN_WIDTH, center);
			columns.Add(m_nprString, STANDARD_COLUMN_WIDTH, center);
			#endregion
			PrepareInitialDisplay();
		}

		/// <summary>
		/// Wired to the ratio box's LostFocus event. It rewrites the box with the clamped value
		/// from NPR, so once focus leaves, the field shows a whole number at or above the floor.
		/// </summary>
		private void ValidateNPR(object sender, System.EventArgs e)
		{
			// Forcing txtNameplateRatioEditor.Text to a number
			short val = NPR;
			txtNameplateRatioEditor.Text = val.ToString();
		}
		#endregion
		#region List View Item Processing
		/// <summary>
		/// Updates the ListView item with the given data.
		/// </summary>
		private ListViewItem UpdateListViewItem(
			String manufacturer, String model, String catalogNo,
			Single ratingFactor, String accuracyClass, Single burdenClass, Int16 npr,
			bool enabled, ListViewItem lvItem)
		{
			#region Update ListView item display
			// Builds a header-text-to-cell map for lvItem, so each assignment below targets its
			// column by name rather than by index.
			ListViewHelper.SubItemDictionary subItems =
				ListViewHelper.GenerateSubItemDictionary(lv, lvItem);

			subItems[m_manufacturerString].Text = manufacturer;
			subItems[m_modelString].Text = model;
			subItems[m_catalogNoString].Text = catalogNo;
			subItems[m_ratingFactorString].Text = ratingFactor.ToString();
			subItems[m_accuracyClassString].Text = accuracyClass;
			subItems[m_burdenClassString].Text = burdenClass.ToString();
			// With a :1 divisor the stored ratio is divided by 20 for display, reversing the
			// scaling in SaveChanges. Stored 100 shows as 5, and because integer division drops
			// any remainder, 110 also shows as 5.
			if(Configuration.NameplateRatioDivisor == 1)
			{
				npr = (short)(npr / 20);
			}
			subItems[m_nprString].Text = npr.ToString();
			subItems[EnabledString].Text = enabled ? YesString : NoString;
			#endregion
			return lvItem;
		}

		/// <summary>
		/// Gets the items to display in the ListView, and populates the ListView.
		/// </summary>
		protected override void FillListView()
		{
			// The data table is disposed at the end of this block, so row values are copied into
			// ListView items rather than kept.
			using(PowerMasterDataSet.CTDataTable ctInfo =
				   new PowerMasterDataSet.CTDataTable() )
			{
				#region Fetch available CTs
				using(TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
				{
					// IncludeDisabledItems chooses between loading every CT and loading only the
					// enabled ones.
					if(IncludeDisabledItems)
					{
						adapter.FillAll(ctInfo);
					}
					else
					{
						adapter.FillByEnabled(ctInfo);
					}
				}
				UpdateCaption();
				#endregion

				ListView.ListViewItemCollection items = lv.Items;
				// Each call clears the list and rebuilds it from the fetched rows. Each item is
				// created with its CT_Key, so later actions can recover the key from the item.
				items.Clear();
				foreach(PowerMasterDataSet.CTRow ctRow in ctInfo.Rows)
				{
					ListViewItem newItem = UpdateListViewItem(
						ctRow.Manufacturer, ctRow.Model, ctRow.CatalogNumber,
						ctRow.RatingFactor, ctRow.AccuracyClass, ctRow.BurdenClass,
						ctRow.NameplateRatio,
						ctRow.Enabled, CreateListViewItem(new DatabaseKey(ctRow.CT_Key)));

					items.Add(newItem);
				}
			}
		}
		#endregion
		#region Handle user actions

		#region PrepareEditor()
		/// <summary>
		/// Fills the editing controls with information about the selected
		/// item in the ListView
		/// </summary>
		/// <returns>True if item data was available, False if no item has
		/// been selected.</returns>
		protected override bool PrepareEditor()
		{
			// Works from the focused item, not the selected items. With nothing focused, the
			// editor is left untouched and false is returned.
			ListViewItem selectedItem = lv.FocusedItem;
			if(selectedItem == null)
			{
				return false;
			}

			#region Populate Data to dialog
			// SelectedKey is recorded here because SaveChanges in Edit mode reloads the row by
			// this key.
			SelectedKey = GetDatabaseKey(selectedItem);

			#region Gather information about selected items
			ListViewHelper.SubItemDictionary subItems =
				ListViewHelper.GenerateSubItemDictionary(lv, selectedItem);
			#endregion

			#region Populate Editor
			cboManufEditor.Text = subItems[m_manufacturerString].Text;
			txtModelEditor.Text = subItems[m_modelString].Text;
			txtCatNum.Text = subItems[m_catalogNoString].Text;
			cboAccClassEditor.Text = subItems[m_accuracyClassString].Text;
			cboBurdenClassEditor.Text = subItems[m_burdenClassString].Text;
			// The ratio box receives the displayed value, which is already divided by 20 under a
			// :1 divisor; SaveChanges multiplies it back.
			txtNameplateRatioEditor.Text = subItems[m_nprString].Text;
			cboRatingFactor.Text= subItems[m_ratingFactorString].Text;
			cboEnabled.Text = subItems[EnabledString].Text;
			#endregion

			#endregion
			return true;
		}
		#endregion
		#region DeleteItem()
		/// <summary>
		/// Deletes the current item from the database.
		/// </summary>
		/// <returns>Whether or not the item was successfully deleted</returns>
		protected override bool DeleteItem(ListViewItem lvItem)
		{
			// Removes the row by its key and returns true once the adapter call returns without
			// throwing.
			DatabaseKey dbk = GetDatabaseKey(lvItem);
			using(TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
			{
				adapter.DeleteByCtKey(dbk);
			}
			return true;
		}

		/// <summary>
		/// Returns the number of site descriptions that reference this CT key, as counted by the
		/// site description adapter.
		/// </summary>
		protected override int CountRecordUses(DatabaseKey dbk)
		{
			int count = 0;

			// Count the number of times this CT is used in a site
			using(TordeniaSiteDescriptionTableAdapter adapter =
				Program.Database.SiteDescriptionTableAdapter)
			{
				count = adapter.CountCtInstances(dbk);
			}
			return count;
		}
		#endregion
		#region EnableListViewItem()
		/// <summary>
		/// Enables or disables the given ListViewItem
		/// </summary>
		protected override bool EnableListViewItem(
			ListViewItem lvItem, bool enable)
		{
			DatabaseKey dbk = GetDatabaseKey(lvItem);
			// Check that the enable/disable can happen on this item
			if(!enable && !IsRecordModifiable(dbk))
			{
				PromptFormEx.ExecuteMessagePrompt("Cannot Disable Item",
					String.Format(Strings.CannotDisableItemUsedInSite,
					Strings.CtSymbol), true);
				return false;
			}

			using(TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
			{
				adapter.EnableByCtKey(dbk, enable);
				GC.Collect();
			}

			#region Update ListViewItem SubItem
			ListViewHelper.SubItemDictionary subItems =
				ListViewHelper.GenerateSubItemDictionary(lv, lvItem);
			// The Enabled cell is updated after the database write. The soft keys are then
			// refreshed so they reflect the item's new state.
			subItems[EnabledString].Text = enable ? YesString : NoString;

			UpdateSoftKeys();
			#endregion
			return true;
		}
		#endregion

		#region SaveChanges()
		/// <summary>
		/// Saves the changes made to a row.
		/// </summary>
		protected override bool SaveChanges(bool returnToListViewAfterSave)
		{
			#region Verify current mode
			// Nothing is saved while the list is showing; only Edit and New modes reach the
			// database.
			if(Mode == ViewMode.List)
			{
				return false;
			}
			#endregion

			#region Setup for making changes to database
			bool addToDatabase;
			DatabaseKey selectedKey;
			ListViewItem lvItem;
			using(PowerMasterDataSet.CTDataTable dataTable =
				new PowerMasterDataSet.CTDataTable() )
			{
				PowerMasterDataSet.CTRow ctRow;
				switch(Mode)
				{
					case ViewMode.Edit:
						#region Editing an existing row
						addToDatabase = false;
						selectedKey = SelectedKey;
						lvItem = LastFocusedItem;

						using(TordeniaCtTableAdapter adapter =
							Program.Database.CtTableAdapter)
						{
							adapter.FillByCtKey(dataTable, selectedKey);
						}
						// Edit mode expects the key lookup to return a row; if the table is empty,
						// Rows[0] throws.
						ctRow = (PowerMasterDataSet.CTRow)dataTable.Rows[0];
						break;
						#endregion
					case ViewMode.New:
						#region Adding a new row
						addToDatabase = true;
						// New mode generates a fresh key and stores it in both SelectedKey and the
						// new row before any values are written.
						SelectedKey = selectedKey =
							DatabaseKey.Generate();

						lvItem = CreateListViewItem(selectedKey);
						ctRow = (PowerMasterDataSet.CTRow)dataTable.NewRow();
						ctRow.CT_Key = selectedKey.Value;
						break;
						#endregion
					default:
						throw new ApplicationException("Unkown ViewMode");
				}
				#endregion
				#region Update CT information
				ctRow.Manufacturer = cboManufEditor.Text;
				ctRow.Model = txtModelEditor.Text;
				ctRow.AccuracyClass = cboAccClassEditor.Text;
				// The burden class and enabled state are unboxed from SelectedValue, so a combo
				// with no selected value throws here. The rating factor, by contrast, is converted
				// from text with 0 as the fallback.
				ctRow.BurdenClass = (Single)cboBurdenClassEditor.SelectedValue;
				ctRow.CatalogNumber = txtCatNum.Text;
				Int16 npr = NPR;
				if(Configuration.NameplateRatioDivisor == 1)
				{
					// With a :1 divisor the entered ratio is scaled by 20 before storing, the
					// inverse of the display conversion, so an entry of 5 is stored as 100. An
					// entry whose scaled value does not fit in a short is not saved.
					int scaledNpr = npr * 20;
					if(scaledNpr > Int16.MaxValue)
					{
						PromptFormEx.ExecuteMessagePrompt("Invalid Nameplate Ratio",
							"The nameplate ratio is too large to be stored.", true);
						return false;
					}
					npr = (short)scaledNpr;
				}
				ctRow.NameplateRatio = npr;
				ctRow.RatingFactor = 
					ConvertString.ToSingle(cboRatingFactor.Text, 0);
				ctRow.Enabled = (Boolean)cboEnabled.SelectedValue;
				ctRow.LastModified = SystemTime.GetLocalTime();
				#region Add to database if this is a new item
				// Only a new row is added to the table. An edited row already belongs to it
				// through FillByCtKey, so Update issues an insert or an update accordingly.
				if(addToDatabase)
				{
					dataTable.Rows.Add(ctRow);
				}
				#endregion
				#endregion
				#region Save changes to database
				using(TordeniaCtTableAdapter adapter = Program.Database.CtTableAdapter)
				{
					adapter.AdoTableAdapter.Update(dataTable);
				}
				#endregion
				#region Update display
				// Passes the stored ratio, which may be scaled; UpdateListViewItem divides it back
				// for display.
				UpdateListViewItem(
					ctRow.Manufacturer, ctRow.Model, ctRow.CatalogNumber,
					ctRow.RatingFactor, ctRow.AccuracyClass, ctRow.BurdenClass,
					ctRow.NameplateRatio,
					ctRow.Enabled, lvItem);
				#endregion
			}
			#region Update ListView
			// Mode is read before SetViewMode below, so it still reports New here, and the new
			// item is placed at the top of the list.
			if(Mode == ViewMode.New)
			{
				lv.Items.Insert(0, lvItem);
			}
			#endregion

			#region Update mode if necessary
			// Saving with returnToListViewAfterSave false leaves the form in Edit mode, so a new
			// record goes on being edited under its generated key.
			ViewMode newMode = returnToListViewAfterSave
				? ViewMode.List
				: ViewMode.Edit;
			if(newMode != Mode)
			{
				SetViewMode(newMode);
			}
			#endregion

			// Mark the need to update the product form in case the currently
			// selected CT was modified
			DatabaseChanged = true;
			return true;
		}
		#endregion
		#endregion
		#region Dispose()
		bool m_disposed = false;
		/// <summary>
		/// m_disposed makes repeated calls no-ops, so only the first call reaches base.Dispose. On
		/// that call, base.Dispose runs in the finally block even if releasing the components
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(!m_disposed)
			{
				try
				{
					if(disposing)
					{
						#region Release managed resources
						if(components != null)
						{
							components.Dispose();
						}
						#region Release control references
						// Control fields are cleared so this form no longer holds references to
						// them after disposal.
						lv = null;
						txtCatNum = null;
						lblCatNum = null;
						txtNameplateRatioEditor = null;
						lblNPR = null;
						cboBurdenClassEditor = null;
						lblBurdenClass = null;
						cboAccClassEditor = null;
						lblAccClass = null;
						lblRatingFactor = null;
						txtModelEditor = null;
						lblModel = null;
						cboManufEditor = null;
						lblManufacturer = null;
						cboEnabled = null;
						lblEnabled = null;
						cboRatingFactor = null;
						pnlEditor = null;
						lblTo5 = null;
						#endregion
						#endregion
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
		#endregion

		#region Constants
		/// <summary>Column width for ENABLED column</summary>
		private const int ENABLED_COLUMN_WIDTH = 55;

		/// <summary>Column width for MANUFACTURER, MODEL and CATALOG columns</summary>
		private const int WIDE_COLUMN_WIDTH = 80;

		/// <summary>Column width for all other columns</summary>
		private const int STANDARD_COLUMN_WIDTH = 60;
		#endregion
		#region Designer stuff

		#region InitializeComponent()
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lv = new System.Windows.Forms.ListView();
			this.txtCatNum = new System.Windows.Forms.TextBox();
			this.lblCatNum = new System.Windows.Forms.Label();
			this.txtNameplateRatioEditor = new System.Windows.Forms.TextBox();
			this.lblNPR = new System.Windows.Forms.Label();
			this.cboBurdenClassEditor = new System.Windows.Forms.ComboBox();
			this.lblBurdenClass = new System.Windows.Forms.Label();
			this.cboAccClassEditor = new System.Windows.Forms.ComboBox();
			this.lblAccClass = new System.Windows.Forms.Label();
			this.lblRatingFactor = new System.Windows.Forms.Label();
			this.txtModelEditor = new System.Windows.Forms.TextBox();
			this.lblModel = new System.Windows.Forms.Label();
			this.cboManufEditor = new System.Windows.Forms.ComboBox();
			this.lblManufacturer = new System.Windows.Forms.Label();
			this.cboEnabled = new System.Windows.Forms.ComboBox();
			this.lblEnabled = new System.Windows.Forms.Label();
			this.cboRatingFactor = new System.Windows.Forms.ComboBox();
			this.pnlEditor = new System.Windows.Forms.Panel();
			this.lblTo5 = new System.Windows.Forms.Label();
			this.pnlEditor.SuspendLayout();
			this.SuspendLayout();
			// 
			// lv
			// 
			this.lv.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lv.FullRowSelect = true;
			this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv.Location = new System.Drawing.Point(8, 40);
			this.lv.Name = "lv";
			this.lv.Size = new System.Drawing.Size(620, 220);
			this.lv.TabIndex = 0;
			this.lv.View = System.Windows.Forms.View.Details;
			// 
			// txtCatNum
			// 
			this.txtCatNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.txtCatNum.Location = new System.Drawing.Point(152, 74);
			this.txtCatNum.MaxLength = 16;
			this.txtCatNum.Name = "txtCatNum";
			this.txtCatNum.Size = new System.Drawing.Size(180, 26);
			this.txtCatNum.TabIndex = 2;
			// 
			// lblCatNum
			// 
			this.lblCatNum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblCatNum.Location = new System.Drawing.Point(46, 78);
			this.lblCatNum.Name = "lblCatNum";
			this.lblCatNum.Size = new System.Drawing.Size(100, 23);
			this.lblCatNum.Text = "Cat #";
			this.lblCatNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNameplateRatioEditor
			// 
			this.txtNameplateRatioEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.txtNameplateRatioEditor.Location = new System.Drawing.Point(493, 112);
			this.txtNameplateRatioEditor.Name = "txtNameplateRatioEditor";
			this.txtNameplateRatioEditor.Size = new System.Drawing.Size(87, 26);
			this.txtNameplateRatioEditor.LostFocus += new System.EventHandler(this.ValidateNPR);
			this.txtNameplateRatioEditor.TabIndex = 6;

			// 
			// lblNPR
			// 
			this.lblNPR.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblNPR.Location = new System.Drawing.Point(321, 115);
			this.lblNPR.Name = "lblNPR";
			this.lblNPR.Size = new System.Drawing.Size(166, 23);
			this.lblNPR.Text = "Nameplate Ratio";
			this.lblNPR.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboBurdenClassEditor
            // 
            this.cboBurdenClassEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboBurdenClassEditor.Location = new System.Drawing.Point(189, 106);
            this.cboBurdenClassEditor.Name = "cboBurdenClassEditor";
            this.cboBurdenClassEditor.Size = new System.Drawing.Size(87, 26);
            this.cboBurdenClassEditor.TabIndex = 3;
            // 
            // lblBurdenClass
            // 
            this.lblBurdenClass.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblBurdenClass.Location = new System.Drawing.Point(48, 109);
            this.lblBurdenClass.Name = "lblBurdenClass";
            this.lblBurdenClass.Size = new System.Drawing.Size(135, 23);
            this.lblBurdenClass.Text = "Burden Class";
            this.lblBurdenClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboAccClassEditor
            // 
            this.cboAccClassEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboAccClassEditor.Location = new System.Drawing.Point(493, 73);
            this.cboAccClassEditor.Name = "cboAccClassEditor";
            this.cboAccClassEditor.Size = new System.Drawing.Size(87, 26);
            this.cboAccClassEditor.TabIndex = 5;
            // 
            // lblAccClass
            // 
            this.lblAccClass.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblAccClass.Location = new System.Drawing.Point(348, 77);
            this.lblAccClass.Name = "lblAccClass";
            this.lblAccClass.Size = new System.Drawing.Size(139, 23);
            this.lblAccClass.Text = "Accuracy Class";
            this.lblAccClass.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRatingFactor
            // 
            this.lblRatingFactor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblRatingFactor.Location = new System.Drawing.Point(48, 141);
            this.lblRatingFactor.Name = "lblRatingFactor";
            this.lblRatingFactor.Size = new System.Drawing.Size(135, 23);
            this.lblRatingFactor.Text = "Rating Factor";
            this.lblRatingFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtModelEditor
            // 
            this.txtModelEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtModelEditor.Location = new System.Drawing.Point(152, 41);
            this.txtModelEditor.MaxLength = 16;
            this.txtModelEditor.Name = "txtModelEditor";
            this.txtModelEditor.Size = new System.Drawing.Size(370, 26);
            this.txtModelEditor.TabIndex = 1;
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblModel.Location = new System.Drawing.Point(46, 44);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(100, 23);
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboManufEditor
            // 
            this.cboManufEditor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboManufEditor.Location = new System.Drawing.Point(152, 9);
            this.cboManufEditor.Name = "cboManufEditor";
            this.cboManufEditor.Size = new System.Drawing.Size(370, 26);
            this.cboManufEditor.TabIndex = 0;
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblManufacturer.Location = new System.Drawing.Point(8, 9);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(138, 23);
            this.lblManufacturer.Text = "Manufacturer";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboEnabled
            // 
            this.cboEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboEnabled.Items.Add("Yes");
            this.cboEnabled.Items.Add("No");
            this.cboEnabled.Location = new System.Drawing.Point(493, 146);
            this.cboEnabled.Name = "cboEnabled";
            this.cboEnabled.Size = new System.Drawing.Size(87, 26);
            this.cboEnabled.TabIndex = 7;
            // 
            // lblEnabled
            // 
            this.lblEnabled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblEnabled.Location = new System.Drawing.Point(376, 149);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(111, 23);
            this.lblEnabled.Text = "Enabled";
            this.lblEnabled.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboRatingFactor
            // 
            this.cboRatingFactor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.cboRatingFactor.Location = new System.Drawing.Point(189, 138);
            this.cboRatingFactor.Name = "cboRatingFactor";
            this.cboRatingFactor.Size = new System.Drawing.Size(87, 26);
            this.cboRatingFactor.TabIndex = 4;
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.lblTo5);
            this.pnlEditor.Controls.Add(this.lblManufacturer);
            this.pnlEditor.Controls.Add(this.cboRatingFactor);
            this.pnlEditor.Controls.Add(this.cboManufEditor);
            this.pnlEditor.Controls.Add(this.cboEnabled);
            this.pnlEditor.Controls.Add(this.lblModel);
            this.pnlEditor.Controls.Add(this.lblEnabled);
            this.pnlEditor.Controls.Add(this.txtModelEditor);
            this.pnlEditor.Controls.Add(this.txtCatNum);
            this.pnlEditor.Controls.Add(this.lblRatingFactor);
            this.pnlEditor.Controls.Add(this.lblCatNum);
            this.pnlEditor.Controls.Add(this.lblAccClass);
            this.pnlEditor.Controls.Add(this.cboAccClassEditor);
            this.pnlEditor.Controls.Add(this.lblBurdenClass);
            this.pnlEditor.Controls.Add(this.txtNameplateRatioEditor);
            this.pnlEditor.Controls.Add(this.cboBurdenClassEditor);
            this.pnlEditor.Controls.Add(this.lblNPR);
            this.pnlEditor.Location = new System.Drawing.Point(8, 266);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(620, 175);
            // 
            // lblTo5
            // 
            this.lblTo5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTo5.Location = new System.Drawing.Point(586, 115);
            this.lblTo5.Name = "lblTo5";
            this.lblTo5.Size = new System.Drawing.Size(31, 20);
            this.lblTo5.Text = ":5";
            // 
            // frmCtEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pnlEditor);
            this.Controls.Add(this.lv);
            this.Name = "frmCtEditor";
            this.Text = "frmCtEditor";
            this.Load += new System.EventHandler(this.frmCtEditor_Load);
            this.pnlEditor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
		#endregion
	}
}
