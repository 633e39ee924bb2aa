/*
 * Lets the user edit a table of load type codes, each made of a code and a description, in a grid.
 * The constructor loads every stored row into a typed table and binds it to the grid through a
 * GridManager. That manager defines the two columns and calls back into this class as its
 * IGridEditAdapter. AddRow inserts a single placeholder row and RemoveRow marks the active row
 * deleted. ValidateFields tidies the placeholder and requires at least one code, and
 * UpdateConfigurationInMemory writes the table's pending changes back through the table adapter.
 */
using System.Windows.Forms;
using Product.Forms;
using Product.Resources;
using Ui.Grid;
using Utility;
using Renvaren.Controls.SmartGrid;

namespace Product.CustomControls
{
    /// <summary>
    /// A page for editing load box codes.
    /// </summary>
    public class SmallPreferencePage6 : SmallPreferencePage, SmallPreferencePage.IPreferencePanel, IGridEditAdapter
    {
        /// <summary>
        /// The code given to a freshly added row; the table holds at most one such row at a time
        /// because AddRow checks for it first.
        /// </summary>
        private const string NEW_CODE = "(NEW)";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLoadBoxCodes;
        private Renvaren.Controls.SmartGrid.SmartGrid grdLoadTypes;
        private bool m_disposed;
        /// <summary>
        /// Defines the grid's columns and editors; the constructor creates it only after
        /// InitializeComponent has run.
        /// </summary>
        private GridManager m_loadTypeCodesGridManager;
        /// <summary>
        /// Typed table bound as the grid's data source; additions, edits and deletions accumulate
        /// here until UpdateConfigurationInMemory.
        /// </summary>
        private PowerMasterDataSet.LoadTypeCodesDataTable m_loadTypeCodesTable;

        /// <summary>
        /// Cleans up whatever resources this instance might hold.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The guard makes repeated calls do nothing; the grid manager and table are disposed
            // only when disposing is true, and base.Dispose always runs in the finally block.
            if (!m_disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                            components.Dispose();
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
                        grdLoadTypes = null;
                        lblLoadBoxCodes = null;
                    }
                    m_disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void InitializeComponent()
        {
            this.grdLoadTypes = new Renvaren.Controls.SmartGrid.SmartGrid();
            this.lblLoadBoxCodes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // grdLoadTypes
            // 
            this.grdLoadTypes.BorderStyle = BorderStyle.FixedSingle;
            this.grdLoadTypes.Location = new System.Drawing.Point(3, 17);
            this.grdLoadTypes.Name = "grdLoadTypes";
            this.grdLoadTypes.Size = new System.Drawing.Size(452, 202);
            this.grdLoadTypes.TabIndex = 0;
            this.grdLoadTypes.Resize += new System.EventHandler(this.grdLoadTypes_Resize);
            // 
            // lblLoadBoxCodes
            // 
            this.lblLoadBoxCodes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblLoadBoxCodes.Location = new System.Drawing.Point(3, 0);
            this.lblLoadBoxCodes.Name = "lblLoadBoxCodes";
            this.lblLoadBoxCodes.Size = new System.Drawing.Size(452, 15);
            this.lblLoadBoxCodes.Text = "Load Box Codes";
            // 
            // SmallPreferencePage6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grdLoadTypes);
            this.Controls.Add(this.lblLoadBoxCodes);
            this.Name = "SmallPreferencePage6";
            this.Size = new System.Drawing.Size(462, 272);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The Numeric-only TextBoxes on this page.
        /// </summary>
        public Control[] NumericOnlyTextBoxes { get { return new Control[] { }; } }

        /// <summary>
        /// The controls used to show section heads on this page.
        /// </summary>
        public Control[] SectionHeads { get { return new Control[] { grdLoadTypes }; } }

        public Renvaren.Controls.SmartGrid.SmartGrid Grid { get { return grdLoadTypes; } }

        /// <summary>
        /// True if this instance contains no data.
        /// </summary>
        public bool IsEmpty { get { return this.grdLoadTypes.Rows.Count < 1; } }

        /// <summary>
        /// Initializes a new instance of this page.
        /// </summary>
        public SmallPreferencePage6()
        {
            // Must come first, because the grid has to exist before the manager and data source
            // are attached below.
            InitializeComponent();

            m_loadTypeCodesTable = new PowerMasterDataSet.LoadTypeCodesDataTable();
            using (var adapter = Program.Database.LoadTypeCodesTableAdapter)
            {
                // Fills the table with every stored code; the adapter is disposed as soon as the
                // fill completes.
                adapter.FillAll(m_loadTypeCodesTable);
            }

            var columns = m_loadTypeCodesTable.Columns;

            // Validator for the code column only; the description column gets none.
            var codeValidator = new StringValidator(8);

            // The definitions bind by name to table columns 0 and 1, so the code and description
            // must be the first two columns, in that order.
            GridColumnDefinition[] gcdfs =
                new[]
                    {
                        new GridColumnDefinition(
                            CellEditorType.TextBox, 70, typeof(string).FullName, columns[0].ColumnName,
                            Strings.Code, codeValidator),
                        new GridColumnDefinition(
                            CellEditorType.TextBox, 50, typeof(string).FullName,
                            columns[1].ColumnName, Strings.Description)
                    };

            // Passing this as the adapter routes the manager's editor callbacks to the
            // IGridEditAdapter methods below.
            this.m_loadTypeCodesGridManager = new GridManager(this.grdLoadTypes, this);
            foreach (GridColumnDefinition gcdf in gcdfs)
                m_loadTypeCodesGridManager.AddColumnDefinition(gcdf);
            // Widens the last column to fill the grid; this is repeated on every grid resize.
            m_loadTypeCodesGridManager.StretchFinalColumn();

            this.grdLoadTypes.DataSource = m_loadTypeCodesTable;

            // Replaces the designer's literal caption with the resource string.
            this.lblLoadBoxCodes.Text = Strings.LoadBoxCodes;

            // Don't inadvertently rouse user's curiosity....
            this.Visible = false;
        }

        /// <summary>
        /// Called by the GridManager as part of its GetCellEditorType override implementation.
        /// </summary>
        /// <param name="rowIndex">The editor's row index.</param>
        /// <param name="columnIndex">The editor's column index.</param>
        /// <param name="suggestion"></param>
        /// <returns></returns>
        public CellEditorType GetCellEditorType(int rowIndex, int columnIndex, CellEditorType suggestion)
        {
            // Keeps the grid manager's own choice of editor for every cell.
            return suggestion;
        }

        /// <summary>
        /// Called by the GridManager as part of its ConfigureCellEditor override implementation.
        /// </summary>
        public void ConfigureCellEditor(Control editor, int rowIndex, int columnIndex)
        {
        }

        /// <summary>
        /// Called by the GridManager as part of its CellDataChanged override implementation.
        /// </summary>
        /// <param name="newData"></param>
        public void CellDataChanged(object newData)
        {
            // Applies the new data to the currently selected cell using the manager's standard
            // handling.
            m_loadTypeCodesGridManager.TypicalCellDataChanged(grdLoadTypes.SelectedCell, newData);
        }

        public void AddRow()
        {
            int activeRowIndex = grdLoadTypes.ActiveRowIndex;
            int activeColumnIndex = grdLoadTypes.ActiveColumnIndex;

            // When the code column is active, activation moves to the description cell and back,
            // so the code cell is left and re-entered before any row is added.
            if (activeRowIndex >= 0 && activeColumnIndex == 0)
            {
                grdLoadTypes.ActivateCell(activeRowIndex, 1);
                grdLoadTypes.ActivateCell(activeRowIndex, 0);
            }

            // Only one placeholder may exist; calling again while it is present does nothing.
            if (this.m_loadTypeCodesTable.FindByCode(NEW_CODE) == null)
            {
                this.m_loadTypeCodesTable.AddLoadTypeCodesRow(NEW_CODE, string.Empty);

                // The new row is assumed to be last in the grid, so focus goes to its code cell
                // and edit mode opens there.
                this.grdLoadTypes.ActivateCell(this.grdLoadTypes.Rows.Count - 1, 0);

                OnNeedFunctionKeyUpdate();

                this.m_loadTypeCodesGridManager.OpenEditMode();
            }
        }

        public void RemoveRow()
        {
            int activeRowIndex = grdLoadTypes.ActiveRowIndex;
            if (activeRowIndex >= 0)
            {
                // Rows are matched by the code in column 0; a blank code, or one not found in the
                // table, leaves everything unchanged.
                string code = grdLoadTypes.Cells[activeRowIndex, 0].Data as string;
                if (!string.IsNullOrEmpty(code))
                {
                    PowerMasterDataSet.LoadTypeCodesRow row = m_loadTypeCodesTable.FindByCode(code);

                    if (row != null)
                    {
                        // Delete removes outright a row added since the last save, and marks a
                        // stored row for deletion, which the next table adapter Update sends to
                        // the database.
                        row.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Validates the codes in the grid.
        /// </summary>
        /// <returns>Status of validation</returns>
        public override bool ValidateFields()
        {
            return CleanGrid();
        }

        /// <summary>
        /// Saves the load type codes to the database.
        /// </summary>
        public void UpdateConfigurationInMemory()
        {
            using (var adapter = Program.Database.LoadTypeCodesTableAdapter)
            {
                // Update sends every added, changed and deleted row and then accepts them, so a
                // later call sends only newer changes.
                adapter.AdoTableAdapter.Update(m_loadTypeCodesTable);
            }
        }

        private void grdLoadTypes_Resize(object sender, System.EventArgs e)
        {
            // This handler is wired in InitializeComponent, before the constructor creates the
            // manager, so a resize during that window finds the manager null.
            if (m_loadTypeCodesGridManager != null)
            {
                m_loadTypeCodesGridManager.StretchFinalColumn();
            }
        }

        private bool CleanGrid()
        {
            string message = null;

            ICellEditor activeCellEditor = this.m_loadTypeCodesGridManager.ActiveCellEditor;

            if (activeCellEditor != null)
            {
                // Any open cell editor is closed before the rows are inspected.
                activeCellEditor.CloseEditMode(false);
            }

            PowerMasterDataSet.LoadTypeCodesRow newCodeRow = this.m_loadTypeCodesTable.FindByCode(NEW_CODE);
            bool didRemoveNew = newCodeRow == null;

            if (!didRemoveNew)
            {
                // An untouched placeholder with an empty description is dropped silently; one with
                // a description stays, and the user is asked to rename or delete it.
                if (string.IsNullOrEmpty(newCodeRow.Description))
                {
                    this.m_loadTypeCodesTable.RemoveLoadTypeCodesRow(newCodeRow);
                    didRemoveNew = true;
                }
                else
                {
                    message = string.Format(Strings.PleaseChangeOrDeleteRow, NEW_CODE);
                }
            }

            // Select() returns only current rows, so rows marked deleted do not count; when both
            // problems apply, this message replaces the placeholder message.
            if (this.m_loadTypeCodesTable.Select().Length < 1)
            {
                message = Strings.YouMustDefine;
            }

            // Any message shows a prompt and fails validation, which keeps the page from being
            // accepted.
            if (message != null)
            {
                PromptFormEx.ExecuteMessagePrompt(Strings.Problem, message, true);
                return false;
            }
            return true;
        }
    }
}
