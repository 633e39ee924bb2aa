/*
 * Shows the load type codes table as an editable grid on a preferences page and writes edits back
 * to the database. The constructor fills an in-memory table through the adapter, defines a code
 * column and a description column through a grid manager, and binds the grid to the table. AddRow
 * inserts a placeholder row coded "(NEW)" and opens it for editing, and RemoveRow marks the
 * selected code's row deleted. ValidateFields drops a placeholder that has no description and
 * rejects one that has a description, or an empty table. UpdateConfigurationInMemory sends the
 * table's pending changes through the adapter.
 */
#region Using declarations

using System;
using System.Data;
using System.Windows.Forms;

#endregion Using declarations

namespace Product.CustomControls
{
    /// <summary>
    /// Custom control as a page in the notebook for preferences.
    /// </summary>
    public class PreferencePage6 : PreferencePage, PreferencePage.IPreferencePanel, Ui.Grid.IGridEditAdapter
    {
        #region Data Members

        /// <summary>
        /// Placeholder code for rows made by AddRow. At most one such row exists because AddRow
        /// checks for it first, and CleanGrid looks it up to drop or reject it.
        /// </summary>
        private const string NEW_CODE = "(NEW)";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLoadBoxCodes;
        private Renvaren.Controls.SmartGrid.SmartGrid grdLoadTypes;

        /// <summary>
        /// Guard so resources are released only by the first Dispose call.
        /// </summary>
        private bool m_disposed = false;
        private Ui.Grid.GridManager m_loadTypeCodesGridManager;
        /// <summary>
        /// Backing data for the grid: filled in the constructor, changed by grid edits, AddRow and
        /// RemoveRow, and written back in UpdateConfigurationInMemory.
        /// </summary>
        private PowerMasterDataSet.LoadTypeCodesDataTable m_loadTypeCodesTable;

        #endregion Data Members

        #region Methods

        /// <summary>
        /// Upon Dispose we have to release a number of resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                // The finally block runs base.Dispose even if releasing a member throws.
                try
                {
                    // Managed members are released only on explicit disposal, not from a
                    // finalizer.
                    if (disposing)
                    {
                        // Release everything that supports an IDisposable interface.
                        if (components != null)
                        {
                            components.Dispose();
                        }
                        if (m_loadTypeCodesGridManager != null)
                        {
                            m_loadTypeCodesGridManager.Dispose();
                            m_loadTypeCodesGridManager = null;
                        }
                        if (m_loadTypeCodesTable != null)
                        {
                            m_loadTypeCodesTable.Dispose();
                            m_loadTypeCodesTable = null;
                        }
                        // The grid and label were added to Controls in InitializeComponent, so the
                        // base Control disposal releases them and only the references are cleared
                        // here.
                        grdLoadTypes = null;
                        lblLoadBoxCodes = null;
                    }

                    m_disposed = true;
                }
                finally
                {
                    // Call parent dispose.
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            grdLoadTypes = new Renvaren.Controls.SmartGrid.SmartGrid();
            lblLoadBoxCodes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // grdLoadTypes
            //
            this.Controls.Add(grdLoadTypes);
            grdLoadTypes.Bounds = new System.Drawing.Rectangle(3, 27, 620, 380);
            grdLoadTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            grdLoadTypes.Name = "grdLoadTypes";
            grdLoadTypes.TabIndex = 1;
            grdLoadTypes.Resize += new System.EventHandler(this.grdLoadTypes_Resize);
            grdLoadTypes.TabIndex = 0;
            //
            // lblLoadBoxCodes
            //
            this.Controls.Add(lblLoadBoxCodes);
            lblLoadBoxCodes.Bounds = new System.Drawing.Rectangle(3, 0, 620, 20);
            lblLoadBoxCodes.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lblLoadBoxCodes.Name = "lblLoadBoxCodes";
            lblLoadBoxCodes.Text = "Load Box Codes";
            //
            // PreferencePage5
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "PreferencePage5";
            this.Size = new System.Drawing.Size(628, 412);
            this.ResumeLayout(false);
        }
        #endregion Methods

        #region Properties

        /// <summary>
        /// Controls here are to have their input bounded to numerals only.
        /// </summary>
        public Control[] NumericOnlyTextBoxes
        {
            get
            {
                // An empty array means no control on this page is limited to numeric input.
                return new Control[] { };
            }
        }

        /// <summary>
        /// The control that have section header labels.
        /// </summary>
        public Control[] SectionHeads
        {
            get
            {
                return new Control[] { grdLoadTypes};
            }
        }

        /// <summary>
        /// The control we need to know about to handle Add and Remove buttons.
        /// </summary>
        public Renvaren.Controls.SmartGrid.SmartGrid Grid
        {
            get { return grdLoadTypes; }
        }

        /// <summary>
        /// Gets if anything is in the control
        /// </summary>
        public bool IsEmpty
        {
            // True when the grid has zero rows.
            get { return grdLoadTypes.Rows.Count < 1; }
        }

        #endregion Properties

        #region Constructor

        public PreferencePage6()
        {
            InitializeComponent();
            // The table is filled before the columns are defined because the column definitions
            // take their data names from this table's first two columns.
            m_loadTypeCodesTable = new PowerMasterDataSet.LoadTypeCodesDataTable();
            using (TordeniaLoadTypeCodesTableAdapter adapter = Program.Database.LoadTypeCodesTableAdapter)
            {
                adapter.FillAll(m_loadTypeCodesTable);
            }

            //define the loadtypecodes grid columns
            DataColumnCollection columns = m_loadTypeCodesTable.Columns;
            // Only the code column gets this validator; the description column has none.
            Utility.StringValidator codeValidator = new Utility.StringValidator(8);
            // Column 0 maps to the code at width 70 and column 1 to the description at width 50.
            // StretchFinalColumn then widens the description column to fill the grid.
            Ui.Grid.GridColumnDefinition[] gridColumns =
                new Ui.Grid.GridColumnDefinition[]
                    {
                        new Ui.Grid.GridColumnDefinition(
                            Ui.Grid.CellEditorType.TextBox,
                            70, typeof(string).ToString(),
                            columns[0].ColumnName, Resources.Strings.Code, codeValidator),
                        new Ui.Grid.GridColumnDefinition(
                            Ui.Grid.CellEditorType.TextBox,
                            50, typeof(string).ToString(),
                            columns[1].ColumnName, Resources.Strings.Description) };

            // Passing this as the adapter sends editor choice, editor setup and cell changes to
            // the IGridEditAdapter methods below.
            m_loadTypeCodesGridManager = new Ui.Grid.GridManager(grdLoadTypes, this);
            foreach (Ui.Grid.GridColumnDefinition colDefn in gridColumns)
            {
                m_loadTypeCodesGridManager.AddColumnDefinition(colDefn);
            }
            m_loadTypeCodesGridManager.StretchFinalColumn();
            this.grdLoadTypes.DataSource = this.m_loadTypeCodesTable;

            lblLoadBoxCodes.Text = Resources.Strings.LoadBoxCodes;

            // The page is created hidden.
            this.Visible = false;
        }

        #endregion Constructor

        #region IGridEditAdapter Implementation

        /// <summary>
        /// Every cell uses the editor type the grid manager suggests.
        /// </summary>
        public Ui.Grid.CellEditorType GetCellEditorType(int rowIndex, int columnIndex, Ui.Grid.CellEditorType suggestion)
        {
            return suggestion;
        }

        public void ConfigureCellEditor(Control editor, int rowIndex, int columnIndex)
        {
        }

        public void CellDataChanged(object newData)
        {
            // Each edited value is applied to the currently selected cell through the manager's
            // standard handling.
            m_loadTypeCodesGridManager.TypicalCellDataChanged(grdLoadTypes.SelectedCell, newData);
        }

        #endregion IGridEditAdapter Implementation

        #region Event handlers

        public void AddRow()
        {
            int rowIndex = grdLoadTypes.ActiveRowIndex;
            int colIndex = grdLoadTypes.ActiveColumnIndex;
            // If a code cell is active, the active cell is moved to the description column and
            // back before a row is added.
            if (rowIndex >= 0 && colIndex == 0)
            {
                grdLoadTypes.ActivateCell(rowIndex, 1);
                grdLoadTypes.ActivateCell(rowIndex, 0);
            }

            // If a "(NEW)" row already exists, nothing is added. For example, pressing Add twice
            // without renaming the first placeholder still leaves one placeholder.
            if (m_loadTypeCodesTable.FindByCode(NEW_CODE) == null)
            {
                PowerMasterDataSet.LoadTypeCodesRow newRow = m_loadTypeCodesTable.AddLoadTypeCodesRow(NEW_CODE, string.Empty);
                // The last grid row, where the added row is expected, has its code cell activated,
                // the function keys are refreshed, and edit mode opens so the user can overwrite
                // "(NEW)".
                grdLoadTypes.ActivateCell(grdLoadTypes.Rows.Count - 1, 0);
                OnNeedFunctionKeyUpdate();
                m_loadTypeCodesGridManager.OpenEditMode();
            }

        }

        /// <summary>
        /// Remove the selected Load Types row.
        /// </summary>
        public void RemoveRow()
        {
            int row = grdLoadTypes.ActiveRowIndex;
            if (row >= 0)
            {
                // The code in column 0 of the active row is the lookup key; an empty or non-string
                // cell deletes nothing.
                string selected = grdLoadTypes.Cells[row, 0].Data as string;
                if (!string.IsNullOrEmpty(selected))
                {
                    PowerMasterDataSet.LoadTypeCodesRow loadCodeRow = m_loadTypeCodesTable.FindByCode(selected);
                    if (loadCodeRow != null)
                    {
                        // For a saved row, Delete marks it deleted so the later adapter Update
                        // removes it from the database. A row added since the last fill is removed
                        // outright.
                        loadCodeRow.Delete();
                    }
                }
            }

        }

        #endregion Event handlers

        #region PreferencePage Overriden Methods

        public override bool ValidateFields()
        {
            // Validation is entirely CleanGrid, which shows its own prompt when it fails.
            return CleanGrid();
        }

        #endregion PreferencePage Overriden Methods

        #region PreferencePage.IPreferencePanel Overriden Methods

        public void UpdateConfigurationInMemory()
        {
            using (TordeniaLoadTypeCodesTableAdapter adapter = Program.Database.LoadTypeCodesTableAdapter)
            {
                // Update sends the table's pending inserts, edits and deletions to the database
                // through a freshly obtained adapter.
                adapter.AdoTableAdapter.Update(m_loadTypeCodesTable);
            }
        }

        #endregion PreferencePage.IPreferencePanel Overriden Methods

        #region Event Handling

        /// <summary>
        /// Reset column width to full grid width, when user change load types grid width.
        /// </summary>
        private void grdLoadTypes_Resize(object sender, System.EventArgs e)
        {
            // The manager is null until the constructor creates it and again after Dispose, so
            // resizes at those times are ignored.
            if (m_loadTypeCodesGridManager != null)
                m_loadTypeCodesGridManager.StretchFinalColumn();
        }

        #endregion Event Handling

        #region Private methods

        private bool CleanGrid()
        {
            //try to leave any row editor
            string error = null;
            // Any open cell editor is closed before the table is checked.
            Ui.Grid.ICellEditor editor = m_loadTypeCodesGridManager.ActiveCellEditor;
            if (editor != null)
                editor.CloseEditMode(false);

            PowerMasterDataSet.LoadTypeCodesRow newRow = m_loadTypeCodesTable.FindByCode(NEW_CODE);
            // Despite its name, this is true when no placeholder row exists.
            bool IsNotNewRow = (newRow == null);

            if (!IsNotNewRow)
            {
                // A placeholder without a description is treated as abandoned and removed
                // silently. One with a description is an error, because its "(NEW)" code must be
                // changed.
                if (string.IsNullOrEmpty(newRow.Description))
                {
                    m_loadTypeCodesTable.RemoveLoadTypeCodesRow(newRow);
                    IsNotNewRow = true;
                }
                else
                {
                    error = string.Format(Resources.Strings.PleaseChangeOrDeleteRow, NEW_CODE);
                }
            }

            // An unfiltered Select returns only rows that are not deleted, so deleting every code
            // fails here. This message replaces the placeholder message when both apply.
            if (m_loadTypeCodesTable.Select().Length < 1)
            {
                error = Resources.Strings.YouMustDefine;
            }

            if (error != null)
            {
                // Only one message is shown, and returning false makes the page fail validation.
                Forms.PromptFormEx.ExecuteMessagePrompt(Resources.Strings.Problem, error, true);
                return false;
            }

            return true;
        }
        #endregion Private methods





    }
}
