/*
 * Lets the user browse, add, edit, enable, disable and delete AMR records through a list view and
 * an editor panel, on top of DbListEditor, which handles mode switching and calls the overrides
 * here. The load handler creates the columns, titled with the same strings that
 * UpdateListViewItem, PrepareEditor and EnableListViewItem use to look up sub-items, so columns
 * must exist before any rows are filled. FillListView loads rows through the AMR table adapter.
 * SaveChanges either rewrites the row for SelectedKey or inserts a row with a new key, then copies
 * the saved values into the matching list item.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using WinApi;
using Utility;

namespace Product.Forms
{
	public partial class frmAmrEditor : DbListEditor
	{
		#region Construction etc

		/// <summary>
		/// Pixel widths passed to Columns.Add in the load handler; the enabled column is narrow
		/// because it only shows the yes or no text.
		/// </summary>
		private const int ENABLED_COLUMN_WIDTH = 55;
		private const int STANDARD_COLUMN_WIDTH = 180;
		/// <summary>
		/// These strings are both editor label text and column titles, and sub-item lookups use
		/// them as keys, so they must stay identical to the titles added in the load handler.
		/// </summary>
		private readonly string m_manufacturerString;
		private readonly string m_modelString;
		private readonly string m_catalogNoString;

		/// <summary>
		/// Prepares the editor
		/// </summary>
		/// <param name="initialDbk">Key to initially selected record</param>
		/// <param name="selectValue">Indicates that this form will be used to
		/// select an item from the data set.  Parent uses returned DatabaseKey
		/// and the DatabaseChanged property.</param>
		/// <param name="waitmsg">Message to indicate list is being filled</param>
		public frmAmrEditor(DatabaseKey initialDbk, bool selectValue, string waitmsg)
			: base(waitmsg, selectValue)
		{
			this.InitialSelectedKey = initialDbk;
			InitializeComponent();
			// Hands the list view, editor panel and enabled combo to the base class, along with
			// the captions it uses.
			AttachControls(lv, pnlEditor, cboEnabled, Product.Resources.Strings.AmrAbbrev, Product.Resources.Strings.AmrEditor);

			SpecialLists.AmrManufacturerOptions.ConnectTo(cboManufEditor);

			m_manufacturerString = Product.Resources.Strings.Manufacturer;
			m_modelString = Product.Resources.Strings.Model;
			m_catalogNoString = Product.Resources.Strings.CatalogNoAbbrev;

			lblManufacturer.Text = m_manufacturerString;
			lblModel.Text = m_modelString;
			lblCatNumber.Text = m_catalogNoString;

			// Overwritten further down with Strings.Enabled, so EnabledString only ends up as the
			// list column title.
			lblEnabled.Text = EnabledString;

			//finally, must be the last in a series of override changes

			this.lblEnabled.Text = Product.Resources.Strings.Enabled;
			this.lblCatNumber.Text = Product.Resources.Strings.CatalogNoAbbrev;
			this.lblModel.Text = Product.Resources.Strings.Model;
			this.lblManufacturer.Text = Product.Resources.Strings.Manufacturer;

			this.Text = Product.Resources.Strings.AmrAbbrev;
		}

		/// <summary>
		/// The columns are added before PrepareInitialDisplay so that the first fill can find each
		/// sub-item by its column title.
		/// </summary>
		private void frmAmrEditor_Load(object sender, EventArgs e)
		{
			ListView.ColumnHeaderCollection cols = this.lv.Columns;
			cols.Add(EnabledString, ENABLED_COLUMN_WIDTH, HorizontalAlignment.Right);
			cols.Add(m_manufacturerString, STANDARD_COLUMN_WIDTH, HorizontalAlignment.Left);
			cols.Add(m_modelString, STANDARD_COLUMN_WIDTH, HorizontalAlignment.Left);
			cols.Add(m_catalogNoString, STANDARD_COLUMN_WIDTH, HorizontalAlignment.Left);

			PrepareInitialDisplay();
		}

		#endregion

		/// <summary>
		/// Writes the four values into an existing item in place and returns that same item, so the
		/// call can be nested inside Add or Insert. Enabled is stored as YesString or NoString
		/// text, and PrepareEditor later copies that text back into cboEnabled.
		/// </summary>
		private ListViewItem UpdateListViewItem(string manufacturer, string model, string catalogNo, bool enabled, ListViewItem lvItem)
		{
			ListViewHelper.SubItemDictionary sid = ListViewHelper.GenerateSubItemDictionary(lv, lvItem);
			sid[m_manufacturerString].Text = manufacturer;
			sid[m_modelString].Text = model;
			sid[m_catalogNoString].Text = catalogNo;
			sid[EnabledString].Text = enabled ? YesString : NoString;

			return lvItem;
		}

		protected override void FillListView()
		{
			using (PowerMasterDataSet.AMRDataTable dt = new PowerMasterDataSet.AMRDataTable())
			{
				using (TordeniaAmrTableAdapter adapter = Program.Database.AmrTableAdapter)
				{
					// IncludeDisabledItems decides whether disabled records are loaded at all.
					if (IncludeDisabledItems)
						adapter.FillAll(dt);
					else
						adapter.FillByEnabled(dt);
				}
				UpdateCaption();

				ListView.ListViewItemCollection itemCollection = this.lv.Items;
				// The list is cleared first so that refilling it does not duplicate items.
				itemCollection.Clear();
				foreach (PowerMasterDataSet.AMRRow row in dt.Rows)
				{
					ListViewItem lvItem = UpdateListViewItem(row.Manufacturer,
						row.Model, row.CatalogNumber, row.Enabled,
						CreateListViewItem(new DatabaseKey(row.AMR_Key)));
					itemCollection.Add(lvItem);
				}
			}
		}

		/// <summary>
		/// With no focused item it returns false and leaves the editors alone. Otherwise it sets
		/// SelectedKey, which the Edit branch of SaveChanges reloads by, and fills the editors from
		/// the displayed text.
		/// </summary>
		protected override bool PrepareEditor()
		{
			ListViewItem lvItem = lv.FocusedItem;

			if (lvItem == null) return false;

			this.SelectedKey = GetDatabaseKey(lvItem);

			ListViewHelper.SubItemDictionary sid = ListViewHelper.GenerateSubItemDictionary(this.lv, lvItem);
			this.cboManufEditor.Text = sid[this.m_manufacturerString].Text;
			this.txtModelEditor.Text = sid[this.m_modelString].Text;
			this.txtCatNum.Text = sid[this.m_catalogNoString].Text;
			this.cboEnabled.Text = sid[this.EnabledString].Text;

			return true;
		}

		/// <summary>
		/// Always reports success once the delete call returns.
		/// </summary>
		protected override bool DeleteItem(ListViewItem lvItem)
		{
			DatabaseKey dbk = GetDatabaseKey(lvItem);
			using (TordeniaAmrTableAdapter adapter = Program.Database.AmrTableAdapter)
			{
				adapter.DeleteByAmrKey(dbk);
			}

			return true;
		}

		/// <summary>
		/// The usage count is the number of site description records that reference this AMR key.
		/// </summary>
		protected override int CountRecordUses(DatabaseKey dbk)
		{
			int countReferences = 0;

			using (TordeniaSiteDescriptionTableAdapter adapter = Program.Database.SiteDescriptionTableAdapter)
			{
				countReferences = adapter.CountAmrInstances(dbk);
			}

			return countReferences;
		}

		protected override bool EnableListViewItem(ListViewItem lvItem, bool enable)
		{
			DatabaseKey dbk = GetDatabaseKey(lvItem);

			// Only disabling is refused for records IsRecordModifiable rejects; enabling always
			// goes ahead. On refusal, neither the database nor the item changes.
			if (!enable && !IsRecordModifiable(dbk))
			{
				PromptFormEx.ExecuteMessagePrompt(
					"Cannot Disable Item",
					string.Format(Product.Resources.Strings.CannotDisableItemUsedInSite, Product.Resources.Strings.AmrAbbrev),
					true);
				return false;
			}

			using (TordeniaAmrTableAdapter adapter = Program.Database.AmrTableAdapter)
			{
				adapter.EnableByAmrKey(dbk, enable);
			}

			ListViewHelper.SubItemDictionary sid = ListViewHelper.GenerateSubItemDictionary(this.lv, lvItem);
			// Patches only the enabled cell instead of refilling the whole list.
			sid[this.EnabledString].Text = enable ? YesString : NoString;

			UpdateSoftKeys();

			return true;
		}

		protected override bool SaveChanges(bool returnToListViewAfterSave)
		{
			// List mode has no editor values to save.
			if (this.Mode == ViewMode.List) return false;

			switch (this.Mode)
			{
				case ViewMode.Edit:
					using (PowerMasterDataSet.AMRDataTable dt = new PowerMasterDataSet.AMRDataTable())
					{
						using (TordeniaAmrTableAdapter adapter = Program.Database.AmrTableAdapter)
						{
							// The stored row is fetched again so that Update writes the edited
							// values over the existing record.
							adapter.FillByAmrKey(dt, this.SelectedKey);
						}

						ListViewItem lvItem = this.LastFocusedItem;

						PowerMasterDataSet.AMRRow row = (PowerMasterDataSet.AMRRow)dt.Rows[0];
						row.Manufacturer = this.cboManufEditor.Text;
						row.Model = this.txtModelEditor.Text;
						row.CatalogNumber = this.txtCatNum.Text;
						// cboEnabled's SelectedValue is cast straight to bool.
						row.Enabled = (bool)this.cboEnabled.SelectedValue;
						row.LastModified = SystemTime.GetLocalTime();

						using (TordeniaAmrTableAdapter adapter = Program.Database.AmrTableAdapter)
						{
							adapter.AdoTableAdapter.Update(dt);
						}

						UpdateListViewItem(row.Manufacturer, row.Model, row.CatalogNumber,
							row.Enabled, lvItem);
					}
					break;
				case ViewMode.New:
					using (PowerMasterDataSet.AMRDataTable dt = new PowerMasterDataSet.AMRDataTable())
					{
						// The new key becomes SelectedKey, so later Edit saves and the parent form
						// refer to the inserted record.
						this.SelectedKey = DatabaseKey.Generate();

						ListViewItem lvItem = this.CreateListViewItem(this.SelectedKey);
						PowerMasterDataSet.AMRRow row = (PowerMasterDataSet.AMRRow)dt.NewRow();
						row.AMR_Key = this.SelectedKey.Value;
						row.Manufacturer = this.cboManufEditor.Text;
						row.Model = this.txtModelEditor.Text;
						row.CatalogNumber = this.txtCatNum.Text;
						row.Enabled = (bool)this.cboEnabled.SelectedValue;
						row.LastModified = SystemTime.GetLocalTime();

						dt.Rows.Add(row);
						using (TordeniaAmrTableAdapter adapter = Program.Database.AmrTableAdapter)
						{
							adapter.AdoTableAdapter.Update(dt);
						}

						UpdateListViewItem(row.Manufacturer, row.Model, row.CatalogNumber, row.Enabled, lvItem);
						// Index 0 puts the new record at the top of the list.
						this.lv.Items.Insert(0, lvItem);
					}
					break;
				default:
					throw new ApplicationException("Unkown ViewMode");
			}

			// For example, saving in New mode with returnToListViewAfterSave false switches to
			// Edit, so a second save rewrites the just-inserted row by SelectedKey instead of
			// inserting a second one.
			ViewMode newMode = returnToListViewAfterSave ? ViewMode.List : ViewMode.Edit;
			if (newMode != Mode)
				this.SetViewMode(newMode);

			this.DatabaseChanged = true;

			return true;
		}
	}
}
