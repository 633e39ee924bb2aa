/*
 * Implements a scrollable, editable grid control that renders its cells into an off-screen bitmap
 * and copies that bitmap to the screen on each paint. Rows come either from a DataConnector, read
 * about one screenful at a time when DelayLoad is set, or from a bound IList/IListSource through a
 * CurrencyManager. Columns, styles and grid properties can also be read from XML. Changes funnel
 * through a small draw-state machine: setters and collection callbacks call UpdateLayout or
 * SetChangeLocal, scroll bars call SetChangeScroll, and OnPaint then runs Validate and
 * RedrawBackBuffer to rebuild cells, adjust scroll bars and shift or redraw the buffer. Selection
 * changes made through the Active* properties, keys, mouse and the bound list pass through
 * ActivateCell, which ends any open editor first, while BeginInit/EndInit bracket bulk changes so
 * layout work waits until EndInit.
 */
namespace Renvaren.Controls.SmartGrid
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Hosts its own child controls: the lazily created editing TextBox, each column's custom
    /// editor control, and lazily created horizontal and vertical scroll bars.
    /// </summary>
    public class SmartGrid : UserControl
    {
        public const int DefaultScrollWidth = 12;
        public const int DefaultColumnHeaderHeight = 20;
        public const int DefaultRowHeaderWidth = 12;
        /// <summary>
        /// Static switches shared by every grid instance; BindTo reads them to decide whether to
        /// replace the columns with one per bound property and whether to size each of those
        /// columns from its header text.
        /// </summary>
        public static bool AutoColumns;
        public static bool AutoColumnWidth;
        public static Font DefaultHeaderFont;
        public static Font DefaultFont;
        public static Color DefaultForeColor;
        public static Color DefaultBackColor;
        /// <summary>
        /// Holds the last factor passed to ScaleControl by any grid; DefaultColumnWidth and
        /// DefaultRowHeight multiply their stored unit-scale values by it, so one grid's scaling
        /// changes the defaults seen by all.
        /// </summary>
        internal static SizeF ScaleFactor;
        /// <summary>
        /// Stored at unit scale; read them through DefaultRowHeight and DefaultColumnWidth so the
        /// current ScaleFactor is applied.
        /// </summary>
        private static int s_defaultRowHeight;
        private static int s_defaultColumnWidth;
        /// <summary>
        /// A single brush and a single pen shared by all grids, handed out and recoloured by
        /// GetBrush and GetPen.
        /// </summary>
        private static SolidBrush s_Brush;
        private static Pen s_Pen;
        private System.Windows.Forms.Timer m_Timer;
        /// <summary>
        /// Back buffer holding the fully rendered grid; OnPaint copies it to the screen. m_bmpTmp
        /// is a same-sized scratch bitmap that FastScroll copies the buffer into before shifting
        /// it, so source and destination never overlap.
        /// </summary>
        private Bitmap m_bmpBuffer;
        private Graphics m_grBuffer;
        private Bitmap m_bmpTmp;
        private Graphics m_grTmp;
        /// <summary>
        /// Tells OnPaint how much of the back buffer is stale; SetChangeScroll, SetChangeLocal,
        /// UpdateLayout, Validate and RedrawBackBuffer move it between the DrawState values.
        /// </summary>
        private DrawState m_drawState;
        /// <summary>
        /// Net scroll-bar movement accumulated by SetChangeScroll since the last Validate; Validate
        /// resets both to zero after rebuilding the cells.
        /// </summary>
        private int m_scrollDifV;
        private int m_scrollDifH;
        private DataConnector m_dbConnector;
        private System.Windows.Forms.HScrollBar m_hScrollBar;
        private System.Windows.Forms.VScrollBar m_vScrollBar;
        /// <summary>
        /// Thickness in pixels of the vertical bar (width) and horizontal bar (height); both start
        /// at 12 and ScaleControl multiplies them by the scaling factor.
        /// </summary>
        private int m_iScrollWidth;
        private int m_iScrollHeight;
        /// <summary>
        /// Number of leading columns and rows that stay fixed while the rest scroll; the scroll
        /// ranges in ScrollHUpdate and ScrollVUpdate exclude them.
        /// </summary>
        private int m_cDockedCols;
        private int m_cDockedRows;
        private ColumnCollection m_colColumns;
        private RowCollection m_colRows;
        private CellCollection m_colCells;
        /// <summary>
        /// Extra pixels beyond the last column; ComputeScrollVisibility adds them to the grid width
        /// and ScrollHUpdate adds them to the horizontal maximum.
        /// </summary>
        private int m_cxFreeSpaceWidth;
        private int m_nRowHeight;
        private StyleCollection m_colStyles;
        private bool m_bGridLines;
        private bool m_bAllowResize;
        private bool m_bFullRowSelect;
        private Style m_DefaultStyle;
        private Style m_DefaultHeaderStyle;
        private bool m_bColumnHeadersVisible;
        private bool m_bRowHeadersVisible;
        internal Image imgChecked;
        internal Image imgUnchecked;
        internal Hashtable m_htCheckBoxesChecked;
        internal Hashtable m_htCheckBoxesUnchecked;
        private System.Windows.Forms.TextBox m_tb;
        /// <summary>
        /// Set by the editing TextBox's TextChanged handler and cleared by EndEdit; EndEdit writes
        /// the text back to the cell only while it is set.
        /// </summary>
        private bool m_bTBValueChanged;
        /// <summary>
        /// Set when keyboard navigation lands on a cell whose X is negative; RedrawBackBuffer
        /// clears it and opens the editor once the cell has been laid out.
        /// </summary>
        private bool m_bEditCellAfterRepaint;
        /// <summary>
        /// Mark that a bar's range must be recomputed in the next Validate; column resizes, docking
        /// changes, row or column collection changes and EndInit set them, and
        /// ScrollHUpdate/ScrollVUpdate clear them.
        /// </summary>
        private bool m_bHScrollBarNeedsUpdating;
        private bool m_bVScrollBarNeedsUpdating;
        private bool m_bKeyNavigation;
        /// <summary>
        /// Field mapping captured from the connector when LoadData opens it; every later chunk,
        /// including delay-loaded ones, builds rows with this same mapping.
        /// </summary>
        private Mapping m_mapLast;
        private bool m_bDelayLoad;
        private ColumnResizeHandler m_columnResize;
        private RowResizeHandler m_rowResize;
        private EventHandler m_scroll;
        private CustomizeCellHandler m_customizeCell;
        private CellClickHandler m_cellClick;
        private CellClickHandler m_headerClick;
        private TextBoxEditHandler m_textBoxEdit;
        private CheckBoxEditHandler m_checkBoxEdit;
        private CustomEditHandler m_beforeCustomEdit;
        private CustomEditHandler m_afterCustomEdit;
        /// <summary>
        /// Palette behind the colour properties: 0 BackColor, 1 AlternatingBackColor, 2
        /// SelectionBackColor, 3 HeaderBackColor, 4 ForeColor, 5 AlternatingForeColor, 6
        /// SelectionForeColor, 7 HeaderForeColor, 8 BackgroundColor, 9 GridLineColor. Cells read it
        /// through GetColor by index.
        /// </summary>
        private Color[] m_Colors;
        private EventHandler m_selectionChanged;
        private SelectionChangingHandler m_selectionChanging;
        /// <summary>
        /// Non-null only while a border drag started by OnMouseDown is in progress; OnMouseMove
        /// updates it, OnPaint draws its feedback, OnMouseUp finishes it, and OnClick suppresses
        /// header clicks while it exists.
        /// </summary>
        private clsDragDrop m_dragDrop;
        private ContextMenu m_ContextMenu;
        /// <summary>
        /// Client point of the last mouse press; OnTimerTick shows the context menu there.
        /// </summary>
        private Point m_contextMenuDisplayPosition;
        /// <summary>
        /// Last values seen from the horizontal and vertical scroll bars, used to turn each new
        /// value into a difference; despite the prefix they are per-instance fields.
        /// </summary>
        private int s_scrollLastH;
        private int s_scrollLastV;
        /// <summary>
        /// The bound list and its CurrencyManager; m_listManager stays null until a BindingContext
        /// is available, and while set ActivateCell keeps its Position in step with the selected
        /// row.
        /// </summary>
        private object m_dataSource;
        private CurrencyManager m_listManager;
        /// <summary>
        /// True between BeginInit and EndInit; Validate, ScrollHUpdate, ScrollVUpdate, OnPaint's
        /// redraw and the column/row change callbacks skip their work while it is set.
        /// </summary>
        private bool m_bIsInit;
        private Conversion m_conversion;
        private DesignTimeCallback _designTimeCallback;
        /// <summary>
        /// Used only in LoadData's delay condition; LoadData sets it to -1 first, and -1 is never
        /// greater than a row count, so the condition reduces to DelayLoad.
        /// </summary>
        private int m_iInsertIndex = -1;
        /// <summary>
        /// Selected row and column indices, -1 when nothing is selected; ActivateCell, the
        /// collection change callbacks and EndInit are the only writers.
        /// </summary>
        private int m_activeRowIndex = -1;
        private int m_activeColumnIndex = -1;
        /// <summary>
        /// One event-args object reused by OnClick for every click, so its cell is overwritten on
        /// the next click and handlers should not keep a reference to it.
        /// </summary>
        private CellEventArgs CellArgs = new CellEventArgs();

        /// <summary>
        /// Initialises the defaults shared by all grids; the row height and column width are stored
        /// at unit scale with ScaleFactor starting at 1.
        /// </summary>
        static SmartGrid()
        {
            AutoColumns = false;
            AutoColumnWidth = false;
            DefaultHeaderFont = new Font("Tahoma", 8f, FontStyle.Bold);
            DefaultFont = new Font("Tahoma", 8f, FontStyle.Regular);
            DefaultForeColor = SystemColors.WindowText;
            DefaultBackColor = SystemColors.Window;
            ScaleFactor = new SizeF(1f, 1f);
            s_defaultRowHeight = 0x10;
            s_defaultColumnWidth = 0x4b;
        }

        /// <summary>
        /// Sets up the collections, palette, default styles and timer; the editing TextBox and both
        /// scroll bars are created later, on first use.
        /// </summary>
        public SmartGrid()
        {
            this.m_bmpBuffer = null;
            this.m_grBuffer = null;
            this.m_bmpTmp = null;
            this.m_grTmp = null;
            this.m_drawState = DrawState.Empty;
            this.m_scrollDifV = 0;
            this.m_scrollDifH = 0;
            this.m_hScrollBar = null;
            this.m_vScrollBar = null;
            this.m_iScrollWidth = 12;
            this.m_iScrollHeight = 12;
            this.m_cDockedCols = 0;
            this.m_cDockedRows = 0;
            this.m_cxFreeSpaceWidth = 0;
            this.m_colColumns = new ColumnCollection(this);
            this.m_colRows = new RowCollection(this);
            this.m_colCells = new CellCollection(this);
            this.m_colStyles = new StyleCollection(this);
            this.m_bGridLines = true;
            this.m_bAllowResize = true;
            this.m_bFullRowSelect = false;
            this.BorderStyle = BorderStyle.FixedSingle;
            // Read through DefaultRowHeight, so the initial row height already includes the
            // ScaleFactor in effect when this grid is constructed.
            this.m_nRowHeight = DefaultRowHeight;
            this.m_dbConnector = new DataConnector();
            this.m_Colors = new Color[10];
            this.m_Colors[0] = SystemColors.Window;
            this.m_Colors[1] = SystemColors.Window;
            this.m_Colors[2] = SystemColors.Highlight;
            this.m_Colors[3] = SystemColors.Control;
            this.m_Colors[4] = SystemColors.WindowText;
            this.m_Colors[5] = SystemColors.WindowText;
            this.m_Colors[7] = SystemColors.ControlText;
            this.m_Colors[6] = SystemColors.HighlightText;
            this.m_Colors[9] = Color.Gray;
            this.m_Colors[8] = SystemColors.AppWorkspace;
            this.m_DefaultStyle = new Style();
            this.m_DefaultHeaderStyle = new Style();
            this.m_DefaultHeaderStyle.Font = DefaultHeaderFont;
            // Any change to either default style raises Changed, which OnStyleChanged turns into a
            // full relayout.
            this.m_DefaultStyle.Changed += new EventHandler(this.OnStyleChanged);
            this.m_DefaultHeaderStyle.Changed += new EventHandler(this.OnStyleChanged);
            this.m_bColumnHeadersVisible = true;
            this.m_bRowHeadersVisible = false;
            // The checked and unchecked images come from resources embedded in this assembly; if a
            // resource name is not found, GetManifestResourceStream returns null and the Bitmap
            // constructor throws.
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            this.imgChecked = new Bitmap(executingAssembly.GetManifestResourceStream("Renvaren.Controls.SmartGrid.Bitmaps.cb_check.bmp"));
            this.imgUnchecked = new Bitmap(executingAssembly.GetManifestResourceStream("Renvaren.Controls.SmartGrid.Bitmaps.cb_uncheck.bmp"));
            this.m_htCheckBoxesChecked = new Hashtable();
            this.m_htCheckBoxesUnchecked = new Hashtable();
            this.m_tb = null;
            this.m_bTBValueChanged = false;
            // One-shot timer for the context menu: OnMouseDown arms it, OnMouseUp disarms it, so
            // the menu appears only when the button is still held after 500 ms.
            this.m_Timer = new System.Windows.Forms.Timer();
            this.m_Timer.Interval = 500;
            this.m_Timer.Tick += new EventHandler(this.OnTimerTick);
            // Both scroll ranges must be computed on the first Validate, since no bar has been
            // sized yet.
            this.m_bHScrollBarNeedsUpdating = true;
            this.m_bVScrollBarNeedsUpdating = true;
        }

        /// <summary>
        /// Stored unscaled and multiplied by ScaleFactor.Width on read, with truncation both ways:
        /// at factor 1.5 a stored 75 reads as 112, and setting 100 stores 66, which then reads back
        /// as 99.
        /// </summary>
        public static int DefaultColumnWidth
        {
            get
            {
                return (int) (s_defaultColumnWidth * ScaleFactor.Width);
            }
            set
            {
                s_defaultColumnWidth = (int) (((float) value) / ScaleFactor.Width);
            }
        }

        /// <summary>
        /// Same scaling as DefaultColumnWidth, using ScaleFactor.Height.
        /// </summary>
        public static int DefaultRowHeight
        {
            get
            {
                return (int) (s_defaultRowHeight * ScaleFactor.Height);
            }
            set
            {
                s_defaultRowHeight = (int) (((float) value) / ScaleFactor.Height);
            }
        }

        /// <summary>
        /// Returns the one static SolidBrush after recolouring it, so a caller must finish drawing
        /// with it before the next GetBrush call from any grid changes its colour; GetPen below
        /// works the same way with the shared Pen.
        /// </summary>
        internal static System.Drawing.Brush GetBrush(Color c)
        {
            if (s_Brush == null)
            {
                s_Brush = new SolidBrush(c);
            }
            s_Brush.Color = c;
            return s_Brush;
        }

        internal static System.Drawing.Pen GetPen(Color c)
        {
            if (s_Pen == null)
            {
                s_Pen = new Pen(c);
            }
            s_Pen.Color = c;
            return s_Pen;
        }

        /// <summary>
        /// Releases the connector, the timer and both bitmap/Graphics pairs whether or not
        /// disposing is true, nulling each field so a repeated call skips what is already gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m_dbConnector != null)
            {
                this.m_dbConnector.Dispose();
                this.m_dbConnector = null;
            }
            if (this.m_Timer != null)
            {
                this.m_Timer.Dispose();
                this.m_Timer = null;
            }
            if (this.m_bmpBuffer != null)
            {
                this.m_bmpBuffer.Dispose();
                this.m_bmpBuffer = null;
            }
            if (this.m_grBuffer != null)
            {
                this.m_grBuffer.Dispose();
                this.m_grBuffer = null;
            }
            if (this.m_bmpTmp != null)
            {
                this.m_bmpTmp.Dispose();
                this.m_bmpTmp = null;
            }
            if (this.m_grTmp != null)
            {
                this.m_grTmp.Dispose();
                this.m_grTmp = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting it stores the value and hands it to Rows.SetHeight; no relayout is requested
        /// here.
        /// </summary>
        public int RowHeight
        {
            get
            {
                return this.m_nRowHeight;
            }
            set
            {
                this.m_nRowHeight = value;
                this.Rows.SetHeight(this.m_nRowHeight);
            }
        }

        /// <summary>
        /// Setting it also wires arrow-key handling into the editing TextBox; reading
        /// EditingTextBox here creates that box if it does not exist yet.
        /// </summary>
        public bool KeyNavigation
        {
            get
            {
                return this.m_bKeyNavigation;
            }
            set
            {
                this.m_bKeyNavigation = value;
                if (this.m_bKeyNavigation)
                {
                    // Removing before adding keeps at most one subscription when true is assigned
                    // repeatedly; removing a handler that is not subscribed does nothing.
                    this.EditingTextBox.KeyDown -= new KeyEventHandler(this.m_tb_KeyDown);
                    this.EditingTextBox.KeyDown += new KeyEventHandler(this.m_tb_KeyDown);
                    return;
                }
                this.EditingTextBox.KeyDown -= new KeyEventHandler(this.m_tb_KeyDown);
            }
        }

        /// <summary>
        /// Created on first access with its own font, added to Controls and hidden;
        /// DeleteEditingTextBox disposes it so the next access builds a fresh one.
        /// </summary>
        public System.Windows.Forms.TextBox EditingTextBox
        {
            get
            {
                if (this.m_tb != null)
                {
                    return this.m_tb;
                }
                this.m_tb = new System.Windows.Forms.TextBox();
                this.m_tb.Font = new Font("Tahoma", 8f, FontStyle.Regular);
                this.m_tb.TextChanged += new EventHandler(this.m_tb_TextChanged);
                this.Controls.Add(this.m_tb);
                this.m_tb.Hide();
                return this.m_tb;
            }
        }

        /// <summary>
        /// Moves the selection with arrow keys while the editing TextBox has focus. Row and column
        /// changes go through ActiveRowIndex and ActiveColumnIndex, whose ActivateCell call runs
        /// EndEdit, so the current text is committed before the move.
        /// </summary>
        private void m_tb_KeyDown(object sender, KeyEventArgs e)
        {
            Cell selectedCell = this.SelectedCell;
            if (selectedCell.Column.EditMode != EditMode.None)
            {
                bool moved = false;
                switch (e.KeyData)
                {
                    case Keys.Up:
                        if (this.ActiveRowIndex > 0)
                        {
                            this.ActiveRowIndex--;
                            moved = true;
                        }
                        break;

                    case Keys.Down:
                        // While the connector is still open, moving below the last loaded row is
                        // allowed; the ActiveRowIndex setter loads more chunks before it checks
                        // the range.
                        if ((this.ActiveRowIndex < (this.m_colRows.Count - 1)) || this.m_dbConnector.IsOpen)
                        {
                            this.ActiveRowIndex++;
                            moved = true;
                        }
                        break;

                    case Keys.Left:
                        // Leaves the box only when nothing is selected and the caret sits at
                        // position 0: with text "abc" and the caret after "a", Left just moves the
                        // caret inside the box.
                        if (((this.m_tb.SelectionStart + this.m_tb.SelectionLength) == 0) && (this.ActiveColumnIndex > 0))
                        {
                            this.ActiveColumnIndex--;
                            moved = true;
                        }
                        break;

                    case Keys.Right:
                        // Mirror of Left: leaves only when the end of the selection is at the end
                        // of the text and a column exists to the right.
                        if (((this.m_tb.SelectionStart + this.m_tb.SelectionLength) == this.m_tb.Text.Length) && (this.ActiveColumnIndex < (this.Columns.Count - 1)))
                        {
                            this.ActiveColumnIndex++;
                            moved = true;
                        }
                        break;
                }
                if (moved)
                {
                    selectedCell = this.SelectedCell;
                    // A negative X means the new cell has no on-screen position yet, so opening
                    // the editor is deferred to RedrawBackBuffer after the next paint.
                    if (selectedCell.X < 0)
                    {
                        this.m_bEditCellAfterRepaint = true;
                    }
                    else if (((selectedCell.Column.CellEdit == CellEditType.TextBox) || (selectedCell.Column.CellEdit == CellEditType.Custom)) && (selectedCell.Column.EditMode == EditMode.Auto))
                    {
                        // Marks the arrow key handled once the editor has been opened on the new
                        // cell.
                        e.Handled = true;
                        this.EditSelectedCell();
                    }
                }
            }
            // In OnEnter mode, Return commits the edit through EndEdit; this is checked whether or
            // not an arrow key moved the selection.
            if ((selectedCell.Column.EditMode == EditMode.OnEnter) && (e.KeyData == Keys.Return))
            {
                this.EndEdit();
            }
        }

        /// <summary>
        /// The row header width lives on the column collection's header column, and
        /// ColumnHeaderHeight below lives on the row collection's header row.
        /// </summary>
        public int RowHeaderWidth
        {
            get
            {
                return this.m_colColumns.HeaderColumn.Width;
            }
            set
            {
                this.m_colColumns.HeaderColumn.Width = value;
            }
        }

        public int ColumnHeaderHeight
        {
            get
            {
                return this.m_colRows.HeaderRow.Height;
            }
            set
            {
                this.m_colRows.HeaderRow.Height = value;
                this.UpdateLayout();
            }
        }

        public DataConnector DbConnector
        {
            get
            {
                return this.m_dbConnector;
            }
        }

        /// <summary>
        /// Negative values are clamped to 0 and an unchanged value does nothing; a change alters
        /// the horizontal range, which ScrollHUpdate measures from the first non-docked column.
        /// </summary>
        public int DockedColumns
        {
            get
            {
                return this.m_cDockedCols;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                if (this.m_cDockedCols != value)
                {
                    this.m_cDockedCols = value;
                    this.m_bHScrollBarNeedsUpdating = true;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Clamped like DockedColumns; ScrollVUpdate counts only non-docked rows, so a change flags
        /// the vertical bar.
        /// </summary>
        public int DockedRows
        {
            get
            {
                return this.m_cDockedRows;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                if (this.m_cDockedRows != value)
                {
                    this.m_cDockedRows = value;
                    this.m_bVScrollBarNeedsUpdating = true;
                    this.UpdateLayout();
                }
            }
        }

        public StyleCollection Styles
        {
            get
            {
                return this.m_colStyles;
            }
        }

        public ColumnCollection Columns
        {
            get
            {
                return this.m_colColumns;
            }
        }

        public RowCollection Rows
        {
            get
            {
                return this.m_colRows;
            }
        }

        public CellCollection Cells
        {
            get
            {
                return this.m_colCells;
            }
        }

        public bool ColumnHeadersVisible
        {
            get
            {
                return this.m_bColumnHeadersVisible;
            }
            set
            {
                if (this.m_bColumnHeadersVisible != value)
                {
                    this.m_bColumnHeadersVisible = value;
                    this.UpdateLayout();
                }
            }
        }

        public bool GridLines
        {
            get
            {
                return this.m_bGridLines;
            }
            set
            {
                if (this.m_bGridLines != value)
                {
                    this.m_bGridLines = value;
                    this.UpdateLayout();
                }
            }
        }

        public bool AllowResize
        {
            get
            {
                return this.m_bAllowResize;
            }
            set
            {
                this.m_bAllowResize = value;
            }
        }

        /// <summary>
        /// Backed by the default cell style rather than Control's font; null resets it to the
        /// static DefaultFont, and an equal font causes no relayout.
        /// </summary>
        public override Font Font
        {
            get
            {
                return this.m_DefaultStyle.Font;
            }
            set
            {
                if (value == null)
                {
                    value = DefaultFont;
                }
                if (!this.m_DefaultStyle.Font.Equals(value))
                {
                    this.m_DefaultStyle.Font = value;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Backed by the default header style; null resets it to DefaultHeaderFont.
        /// </summary>
        public Font HeaderFont
        {
            get
            {
                return this.m_DefaultHeaderStyle.Font;
            }
            set
            {
                if (value == null)
                {
                    value = DefaultHeaderFont;
                }
                if (!this.m_DefaultHeaderStyle.Font.Equals(value))
                {
                    this.m_DefaultHeaderStyle.Font = value;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Column distances are recomputed before the relayout, and the horizontal range is flagged
        /// because ScrollHUpdate reads those distances.
        /// </summary>
        public bool RowHeadersVisible
        {
            get
            {
                return this.m_bRowHeadersVisible;
            }
            set
            {
                if (this.m_bRowHeadersVisible != value)
                {
                    this.m_bRowHeadersVisible = value;
                    this.Columns.UpdateColumnDistances();
                    this.m_bHScrollBarNeedsUpdating = true;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// True maps to FixedSingle and false to None; a Fixed3D style also reads as true.
        /// </summary>
        public bool Border
        {
            get
            {
                return this.BorderStyle != BorderStyle.None;
            }
            set
            {
                this.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
            }
        }

        public bool FullRowSelect
        {
            get
            {
                return this.m_bFullRowSelect;
            }
            set
            {
                if (value != this.m_bFullRowSelect)
                {
                    this.m_bFullRowSelect = value;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Negative values become 0. Scroll-bar visibility is recomputed at once, while the
        /// horizontal range waits for the next Validate.
        /// </summary>
        public int FreeSpaceWidth
        {
            get
            {
                return this.m_cxFreeSpaceWidth;
            }
            set
            {
                if (value < 0)
                {
                    this.m_cxFreeSpaceWidth = 0;
                }
                else
                {
                    this.m_cxFreeSpaceWidth = value;
                }
                this.m_bHScrollBarNeedsUpdating = true;
                this.ComputeScrollVisibility();
            }
        }

        /// <summary>
        /// Each colour property reads and writes one m_Colors slot and relayouts only when the
        /// value actually changes.
        /// </summary>
        public Color AlternatingBackColor
        {
            get
            {
                return this.m_Colors[1];
            }
            set
            {
                if (this.m_Colors[1] != value)
                {
                    this.m_Colors[1] = value;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Declared without override, so it hides Control.BackColor: code reading BackColor through
        /// a Control-typed reference gets the base property, not m_Colors[0]. ForeColor below
        /// behaves the same way.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return this.m_Colors[0];
            }
            set
            {
                if (this.m_Colors[0] != value)
                {
                    this.m_Colors[0] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color HeaderBackColor
        {
            get
            {
                return this.m_Colors[3];
            }
            set
            {
                if (this.m_Colors[3] != value)
                {
                    this.m_Colors[3] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color SelectionBackColor
        {
            get
            {
                return this.m_Colors[2];
            }
            set
            {
                if (this.m_Colors[2] != value)
                {
                    this.m_Colors[2] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color AlternatingForeColor
        {
            get
            {
                return this.m_Colors[5];
            }
            set
            {
                if (this.m_Colors[5] != value)
                {
                    this.m_Colors[5] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color ForeColor
        {
            get
            {
                return this.m_Colors[4];
            }
            set
            {
                if (this.m_Colors[4] != value)
                {
                    this.m_Colors[4] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color HeaderForeColor
        {
            get
            {
                return this.m_Colors[7];
            }
            set
            {
                if (this.m_Colors[7] != value)
                {
                    this.m_Colors[7] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color SelectionForeColor
        {
            get
            {
                return this.m_Colors[6];
            }
            set
            {
                if (this.m_Colors[6] != value)
                {
                    this.m_Colors[6] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return this.m_Colors[8];
            }
            set
            {
                if (this.m_Colors[8] != value)
                {
                    this.m_Colors[8] = value;
                    this.UpdateLayout();
                }
            }
        }

        public Color GridLineColor
        {
            get
            {
                return this.m_Colors[9];
            }
            set
            {
                if (this.m_Colors[9] != value)
                {
                    this.m_Colors[9] = value;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Reloads rows from the connector without rebuilding columns.
        /// </summary>
        public void Reload()
        {
            this.LoadData(false);
        }

        /// <summary>
        /// Reads rows from the DataConnector, up to two chunks at once. When the whole source is
        /// consumed the connector is closed; otherwise it stays open and DoDelayLoad or the
        /// ActiveRowIndex setter fetch further chunks later.
        /// </summary>
        public void LoadData(bool bCreateColumns)
        {
            // Rows are cleared before Open, so a failed Open leaves the grid empty.
            this.m_colRows.Clear();
            try
            {
                // Closes a connector left open by an earlier delayed load before opening it again.
                this.CloseConnector();
                if (!this.m_dbConnector.Open())
                {
                    return;
                }
                // Saved so rows added by later chunks use the same field mapping as this first
                // one.
                this.m_mapLast = this.m_dbConnector.Mapping;
                this.m_iInsertIndex = -1;
                // LoadDataChunk returns true only when MoveNext ran out of records; with DelayLoad
                // off it reads everything and returns true.
                if (this.LoadDataChunk(this.DelayLoad && (this.m_iInsertIndex <= this.m_colRows.Count)))
                {
                    this.CloseConnector();
                }
                else if (this.LoadDataChunk(this.DelayLoad && (this.m_iInsertIndex <= this.m_colRows.Count)))
                {
                    this.CloseConnector();
                }
            }
            catch (Exception exception)
            {
                // Any failure closes the connector and the exception is thrown again.
                this.CloseConnector();
                throw exception;
            }
            // Columns are built after the rows, one per mapped name with DefaultColumnWidth and
            // the name as both header text and field name; a failed Open returns before this
            // point.
            if (bCreateColumns)
            {
                foreach (string str in this.m_mapLast.Names)
                {
                    this.m_colColumns.Add(new Column(DefaultColumnWidth, str, str));
                }
            }
        }

        public void CloseConnector()
        {
            if (this.m_dbConnector.IsOpen)
            {
                this.m_dbConnector.Close();
            }
        }

        /// <summary>
        /// Turning delayed loading off while the connector is still open reads every remaining
        /// record at once; errors from that read are ignored, and the connector is closed either
        /// way.
        /// </summary>
        public bool DelayLoad
        {
            get
            {
                return this.m_bDelayLoad;
            }
            set
            {
                if (this.m_bDelayLoad != value)
                {
                    this.m_bDelayLoad = value;
                    if (!this.m_bDelayLoad && this.m_dbConnector.IsOpen)
                    {
                        try
                        {
                            this.LoadDataChunk(false);
                        }
                        catch
                        {
                        }
                        finally
                        {
                            this.CloseConnector();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one Row per record, all sharing m_mapLast. With bDelay it stops once the added
        /// heights exceed the control height and returns false: height 100 and rows of 16 stop
        /// after 7 rows, as 100 − 112 is below zero. Returns true only when the connector has no
        /// more records.
        /// </summary>
        private bool LoadDataChunk(bool bDelay)
        {
            int remainingHeight = base.Height;
            while (this.m_dbConnector.MoveNext())
            {
                Row row = new Row(this.RowHeight, this.m_dbConnector.Current, this.m_mapLast);
                this.m_colRows.Add(row);
                remainingHeight -= row.Height;
                if (bDelay && (remainingHeight < 0))
                {
                    // More rows may follow, so the vertical range must be recomputed.
                    this.m_bVScrollBarNeedsUpdating = true;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A named style wins when the collection has it; a null name or an unknown one falls back
        /// to the default header style for header cells and the default style for all others.
        /// </summary>
        internal Style GetStyle(string name, Cell cell)
        {
            Style style = null;
            if (name != null)
            {
                style = this.m_colStyles[name];
            }
            if (style == null)
            {
                if (cell.Header)
                {
                    style = this.m_DefaultHeaderStyle;
                }
                else
                {
                    style = this.m_DefaultStyle;
                }
            }
            return style;
        }

        /// <summary>
        /// Each event keeps its handlers in a private multicast delegate, combined and removed by
        /// hand; the matching On method invokes it only when it is non-null.
        /// </summary>
        public event ColumnResizeHandler ColumnResize
        {
            add
            {
                this.m_columnResize = (ColumnResizeHandler) Delegate.Combine(this.m_columnResize, value);
            }
            remove
            {
                this.m_columnResize = (ColumnResizeHandler) Delegate.Remove(this.m_columnResize, value);
            }
        }

        /// <summary>
        /// Column distances are recomputed before handlers run, so they see the new layout; both
        /// ranges are flagged because column widths also feed the visibility decision.
        /// </summary>
        protected internal virtual void OnColumnResize(ColumnResizeEventArgs e)
        {
            this.Columns.UpdateColumnDistances();
            this.m_bHScrollBarNeedsUpdating = this.m_bVScrollBarNeedsUpdating = true;
            if (this.m_columnResize != null)
            {
                this.m_columnResize(this, e);
            }
        }

        public event RowResizeHandler RowResize
        {
            add
            {
                this.m_rowResize = (RowResizeHandler) Delegate.Combine(this.m_rowResize, value);
            }
            remove
            {
                this.m_rowResize = (RowResizeHandler) Delegate.Remove(this.m_rowResize, value);
            }
        }

        /// <summary>
        /// A row resize only changes the vertical range.
        /// </summary>
        protected internal virtual void OnRowResize(RowResizeEventArgs e)
        {
            this.m_bVScrollBarNeedsUpdating = true;
            if (this.m_rowResize != null)
            {
                this.m_rowResize(this, e);
            }
        }

        public event EventHandler Scroll
        {
            add
            {
                this.m_scroll = (EventHandler) Delegate.Combine(this.m_scroll, value);
            }
            remove
            {
                this.m_scroll = (EventHandler) Delegate.Remove(this.m_scroll, value);
            }
        }

        protected virtual void OnScroll(EventArgs e)
        {
            if (this.m_scroll != null)
            {
                this.m_scroll(this, e);
            }
        }

        public event CustomizeCellHandler CustomizeCell
        {
            add
            {
                this.m_customizeCell = (CustomizeCellHandler) Delegate.Combine(this.m_customizeCell, value);
            }
            remove
            {
                this.m_customizeCell = (CustomizeCellHandler) Delegate.Remove(this.m_customizeCell, value);
            }
        }

        protected internal virtual void OnCustomizeCell(CustomizeCellEventArgs e)
        {
            if (this.m_customizeCell != null)
            {
                this.m_customizeCell(this, e);
            }
        }

        public event CellClickHandler CellClick
        {
            add
            {
                this.m_cellClick = (CellClickHandler) Delegate.Combine(this.m_cellClick, value);
            }
            remove
            {
                this.m_cellClick = (CellClickHandler) Delegate.Remove(this.m_cellClick, value);
            }
        }

        public event CellClickHandler HeaderClick
        {
            add
            {
                this.m_headerClick = (CellClickHandler) Delegate.Combine(this.m_headerClick, value);
            }
            remove
            {
                this.m_headerClick = (CellClickHandler) Delegate.Remove(this.m_headerClick, value);
            }
        }

        public event TextBoxEditHandler TextBoxEdit
        {
            add
            {
                this.m_textBoxEdit = (TextBoxEditHandler) Delegate.Combine(this.m_textBoxEdit, value);
            }
            remove
            {
                this.m_textBoxEdit = (TextBoxEditHandler) Delegate.Remove(this.m_textBoxEdit, value);
            }
        }

        protected virtual void OnTextBoxEdit(TextBoxEditEventArgs e)
        {
            if (this.m_textBoxEdit != null)
            {
                this.m_textBoxEdit(this, e);
            }
        }

        public event CheckBoxEditHandler CheckBoxEdit
        {
            add
            {
                this.m_checkBoxEdit = (CheckBoxEditHandler) Delegate.Combine(this.m_checkBoxEdit, value);
            }
            remove
            {
                this.m_checkBoxEdit = (CheckBoxEditHandler) Delegate.Remove(this.m_checkBoxEdit, value);
            }
        }

        protected virtual void OnCheckBoxEdit(CheckBoxEditEventArgs e)
        {
            if (this.m_checkBoxEdit != null)
            {
                this.m_checkBoxEdit(this, e);
            }
        }

        public event CustomEditHandler BeforeCustomEdit
        {
            add
            {
                this.m_beforeCustomEdit = (CustomEditHandler) Delegate.Combine(this.m_beforeCustomEdit, value);
            }
            remove
            {
                this.m_beforeCustomEdit = (CustomEditHandler) Delegate.Remove(this.m_beforeCustomEdit, value);
            }
        }

        protected virtual void OnBeforeCustomEdit(CustomEditEventArgs e)
        {
            if (this.m_beforeCustomEdit != null)
            {
                this.m_beforeCustomEdit(this, e);
            }
        }

        public event CustomEditHandler AfterCustomEdit
        {
            add
            {
                this.m_afterCustomEdit = (CustomEditHandler) Delegate.Combine(this.m_afterCustomEdit, value);
            }
            remove
            {
                this.m_afterCustomEdit = (CustomEditHandler) Delegate.Remove(this.m_afterCustomEdit, value);
            }
        }

        protected virtual void OnAfterCustomEdit(CustomEditEventArgs e)
        {
            if (this.m_afterCustomEdit != null)
            {
                this.m_afterCustomEdit(this, e);
            }
        }

        /// <summary>
        /// colorIndex must be 0 to 9; see m_Colors for what each slot holds.
        /// </summary>
        internal Color GetColor(int colorIndex)
        {
            return this.m_Colors[colorIndex];
        }

        /// <summary>
        /// Looks up the cell at the active indices, which may be -1 when nothing is selected.
        /// </summary>
        public Cell SelectedCell
        {
            get
            {
                return this.m_colCells[this.m_activeRowIndex, this.m_activeColumnIndex];
            }
        }

        /// <summary>
        /// With DelayLoad, chunks are loaded until the requested row exists or the connector
        /// closes; an index still beyond the row count throws ArgumentOutOfRangeException. Negative
        /// values are not checked here and go straight to ActivateCell.
        /// </summary>
        public int ActiveRowIndex
        {
            get
            {
                return this.m_activeRowIndex;
            }
            set
            {
                if (value != this.m_activeRowIndex)
                {
                    if (this.DelayLoad)
                    {
                        while (this.m_dbConnector.IsOpen && (value >= this.m_colRows.Count))
                        {
                            this.DoDelayLoad();
                        }
                    }
                    if (value >= this.m_colRows.Count)
                    {
                        throw new ArgumentOutOfRangeException("value", "There are not so many rows in the collection.");
                    }
                    this.ActivateCell(value, this.m_activeColumnIndex);
                }
            }
        }

        /// <summary>
        /// No range check here; the value goes straight to ActivateCell with the current row.
        /// </summary>
        public int ActiveColumnIndex
        {
            get
            {
                return this.m_activeColumnIndex;
            }
            set
            {
                this.ActivateCell(this.m_activeRowIndex, value);
            }
        }

        public event EventHandler SelectionChanged
        {
            add
            {
                this.m_selectionChanged = (EventHandler) Delegate.Combine(this.m_selectionChanged, value);
            }
            remove
            {
                this.m_selectionChanged = (EventHandler) Delegate.Remove(this.m_selectionChanged, value);
            }
        }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (this.m_selectionChanged != null)
            {
                this.m_selectionChanged(this, e);
            }
        }

        public event SelectionChangingHandler SelectionChanging
        {
            add
            {
                this.m_selectionChanging = (SelectionChangingHandler) Delegate.Combine(this.m_selectionChanging, value);
            }
            remove
            {
                this.m_selectionChanging = (SelectionChangingHandler) Delegate.Remove(this.m_selectionChanging, value);
            }
        }

        protected virtual void OnSelectionChanging(SelectionChangingEventArgs e)
        {
            if (this.m_selectionChanging != null)
            {
                this.m_selectionChanging(this, e);
            }
        }

        /// <summary>
        /// A null cell clears the selection by activating (-1, -1).
        /// </summary>
        private void ActivateCell(Cell cell)
        {
            if (cell != null)
            {
                this.ActivateCell(cell.RowIndex, cell.ColumnIndex);
            }
            else
            {
                this.ActivateCell(-1, -1);
            }
        }

        private void m_tb_TextChanged(object sender, EventArgs e)
        {
            this.m_bTBValueChanged = true;
        }

        /// <summary>
        /// Opens the editor that the selected cell's column asks for: the shared TextBox, an
        /// immediate checkbox toggle, or the column's custom control. Header cells and cells whose
        /// column has no edit type are left alone.
        /// </summary>
        public void EditSelectedCell()
        {
            Cell selectedCell = this.SelectedCell;
            // A negative Y means the cell is not laid out on screen, so no editor is opened.
            if (selectedCell.Y >= 0)
            {
                Column column = selectedCell.Column;
                if (column.CellEdit != CellEditType.None)
                {
                    if (!selectedCell.Header)
                    {
                        switch (column.CellEdit)
                        {
                            case CellEditType.TextBox:
                            {
                                // Offset up and left by one pixel to cover the cell's grid line;
                                // EndEdit adds that pixel back to find which cell the box belongs
                                // to.
                                this.EditingTextBox.Bounds = new Rectangle(selectedCell.X - 1, selectedCell.Y - 1, selectedCell.Width, selectedCell.Height);
                                this.EditingTextBox.Show();
                                // The box is shown before its text is filled in, then all text is
                                // selected so typing replaces it.
                                this.EditingTextBox.Text = Convert.ToString(selectedCell.Data);
                                this.EditingTextBox.SelectAll();
                                this.EditingTextBox.Focus();
                                break;
                            }
                            case CellEditType.CheckBox:
                            {
                                // Empty data reads as false; otherwise an integer parse is tried
                                // first and a boolean parse second, so "1" gives true, "0" false,
                                // and "True" fails the integer parse and then gives true.
                                bool state = false;
                                string s = Convert.ToString(selectedCell.Data);
                                try
                                {
                                    if (s != string.Empty)
                                    {
                                        state = Convert.ToInt32(s) != 0;
                                    }
                                }
                                catch
                                {
                                    try
                                    {
                                        state = Convert.ToBoolean(s);
                                    }
                                    catch
                                    {
                                        state = Convert.ToBoolean(int.Parse(s));
                                    }
                                }
                                // Handlers receive the current state and may cancel; unless
                                // cancelled, the toggle is written at once, with no separate
                                // commit step.
                                CheckBoxEditEventArgs e = new CheckBoxEditEventArgs(state);
                                this.OnCheckBoxEdit(e);
                                if (!e.Cancel)
                                {
                                    // Stores a bool, so a cell that held the string "1" now holds
                                    // false.
                                    selectedCell.Data = !e.OldState;
                                }
                                break;
                            }
                            case CellEditType.Custom:
                            {
                                // The custom control gets one extra pixel each way beyond the
                                // TextBox bounds; BeforeCustomEdit is raised after it is shown and
                                // focused.
                                column.CellEditCustomControl.Bounds = new Rectangle(selectedCell.X - 1, selectedCell.Y - 1, selectedCell.Width + 1, selectedCell.Height + 1);
                                column.CellEditCustomControl.Show();
                                column.CellEditCustomControl.Focus();
                                CustomEditEventArgs e2 = new CustomEditEventArgs(selectedCell, column.CellEditCustomControl);
                                this.OnBeforeCustomEdit(e2);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits and closes whichever editor is open. For the TextBox, handlers may cancel, which
        /// leaves the box open and skips the custom-control part; otherwise the text is written
        /// only if it changed. Then the first visible custom control is closed after
        /// AfterCustomEdit.
        /// </summary>
        public void EndEdit()
        {
            Cell cell = null;
            if (this.EditingTextBox.Visible)
            {
                // The box sits one pixel up and left of its cell, so moving one pixel back lands
                // inside the edited cell.
                Point pt = this.EditingTextBox.Location;
                pt.Offset(1, 1);
                cell = this.GetCellAtPoint(pt);
                // Handlers get the old cell text, the typed text and the cell; the value written
                // back is e.NewText, so a handler can alter what is stored.
                TextBoxEditEventArgs e = new TextBoxEditEventArgs(Convert.ToString(cell.Data), this.EditingTextBox.Text, cell);
                this.OnTextBoxEdit(e);
                if (e.Cancel)
                {
                    return;
                }
                if (this.m_bTBValueChanged)
                {
                    cell.Data = e.NewText;
                }
                this.EditingTextBox.Hide();
                // Focus returns to the grid so its own key handling resumes.
                this.Focus();
                this.m_bTBValueChanged = false;
            }
            // Only the first column with a visible custom editor is handled, found with the same
            // one-pixel offset as the TextBox.
            System.Windows.Forms.Control control = null;
            foreach (Column column in this.Columns)
            {
                if (((column.CellEdit == CellEditType.Custom) && (column.CellEditCustomControl != null)) && column.CellEditCustomControl.Visible)
                {
                    control = column.CellEditCustomControl;
                    break;
                }
            }
            if (control != null)
            {
                Point point2 = control.Location;
                point2.Offset(1, 1);
                cell = this.GetCellAtPoint(point2);
                CustomEditEventArgs e2 = new CustomEditEventArgs(cell, control);
                this.OnAfterCustomEdit(e2);
                control.Hide();
                this.Focus();
            }
        }

        /// <summary>
        /// Does nothing when the target equals the current selection. Otherwise SelectionChanging
        /// may cancel; if not, the open editor is ended, the cells are told about the move, the
        /// target is scrolled into view, the fields are updated and SelectionChanged is raised.
        /// </summary>
        public void ActivateCell(int rowIndex, int columnIndex)
        {
            int num = this.m_activeRowIndex;
            int num2 = this.m_activeColumnIndex;
            if ((columnIndex != num2) || (rowIndex != num))
            {
                SelectionChangingEventArgs changing = new SelectionChangingEventArgs(num, num2, rowIndex, columnIndex);
                this.OnSelectionChanging(changing);
                if (!changing.Cancel)
                {
                    // Ending the edit first commits the text to the old cell before the active
                    // cell changes.
                    this.EndEdit();
                    this.m_colCells.ChangeActiveCell(num, num2, rowIndex, columnIndex);
                    this.EnsureVisible(rowIndex, columnIndex);
                    this.m_activeRowIndex = rowIndex;
                    this.m_activeColumnIndex = columnIndex;
                    // The fields are assigned before Position, so the CurrentChanged callback this
                    // may raise finds the indices equal and does not activate again.
                    if ((this.m_listManager != null) && (this.m_activeRowIndex != -1))
                    {
                        this.m_listManager.Position = this.m_activeRowIndex;
                    }
                    this.OnSelectionChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Scrolls so the given cell is on screen. Vertically it finds the smallest first row that
        /// still shows the target; horizontally it moves the offset so the column's left or right
        /// edge is visible beside the docked columns.
        /// </summary>
        public void EnsureVisible(int rowIndex, int columnIndex)
        {
            // Position among the scrollable rows; docked rows give a negative index and are never
            // scrolled to.
            int index = rowIndex - this.DockedRows;
            if (this.ScrollVVisible && (index >= 0))
            {
                int firstRow = this.ScrollVPos;
                // Target above or at the current top: make it the first visible row.
                if (index <= firstRow)
                {
                    this.ScrollVPos = index;
                }
                else
                {
                    // Available height excludes the horizontal bar when shown; the header row and
                    // docked rows take their share before scrollable rows are counted.
                    int clientHeight = this.ScrollHVisible ? (base.Height - this.m_iScrollHeight) : base.Height;
                    int dockedHeight = this.ColumnHeadersVisible ? this.ColumnHeaderHeight : 0;
                    for (int i = 0; i < this.DockedRows; i++)
                    {
                        dockedHeight += this.m_colRows[i].Height;
                    }
                    int height = dockedHeight;
                    int row = firstRow;
                    int lastRow = this.m_colRows.Count - 1;
                    // Adds rows from the current top; whenever the total overflows, rows are
                    // dropped from the top. Client 200, header 20, rows of 20, top 0, target 12:
                    // rows 0–8 fill exactly, each later row pushes one off the top, and at row 12
                    // the top is 4.
                    do
                    {
                        height += this.m_colRows[row + this.DockedRows].Height;
                        while (height > clientHeight)
                        {
                            height -= this.m_colRows[firstRow + this.DockedRows].Height;
                            firstRow++;
                            if (firstRow > row)
                            {
                                // Stops dropping once the top passes the row just added, so a
                                // single row taller than the client area still ends as the top
                                // row.
                                break;
                            }
                        }
                        if (row == index)
                        {
                            this.ScrollVPos = firstRow;
                            break;
                        }
                        row++;
                    }
                    while (row <= lastRow);
                }
            }
            // Docked columns are always visible, so only scrollable columns are handled.
            if (columnIndex >= this.DockedColumns)
            {
                int scrollWidth = ((this.m_vScrollBar != null) && this.m_vScrollBar.Visible) ? this.m_vScrollBar.Width : 0;
                // Left and right edges are measured from the first scrollable column, matching the
                // horizontal scroll offset.
                int left = 0;
                for (int i = this.DockedColumns; i < columnIndex; i++)
                {
                    left += this.Columns[i].Width;
                }
                int right = left + this.Columns[columnIndex].Width;
                int dockedWidth = this.RowHeadersVisible ? this.Columns.HeaderColumn.Width : 0;
                for (int i = 0; i < this.DockedColumns; i++)
                {
                    dockedWidth += this.Columns[i].Width;
                }
                // Column left of the current offset, or wider than the control: align its left
                // edge. Otherwise align the right edge: width 300, docked 50, bar 12, column
                // spanning 400–500 at offset 0 overflows 238, so the offset becomes 500 − 300 + 12
                // + 50 = 262.
                if (((this.m_hScrollBar != null) && (left <= this.ScrollHPos)) || ((right - left) > base.Width))
                {
                    this.ScrollHPos = left;
                }
                else if ((this.m_hScrollBar != null) && (right > (((this.ScrollHPos + base.Width) - scrollWidth) - dockedWidth)))
                {
                    this.ScrollHPos = ((right - base.Width) + scrollWidth) + dockedWidth;
                }
            }
        }

        /// <summary>
        /// Click events carry no coordinates, so the current mouse position is converted to client
        /// space. Body cells raise CellClick; header cells raise HeaderClick only when no border
        /// drag is active.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Point pt = this.PointToClient(System.Windows.Forms.Control.MousePosition);
            Cell cellAtPoint = this.m_colCells.GetCellAtPoint(pt.X, pt.Y);
            if (cellAtPoint != null)
            {
                this.CellArgs.m_Cell = cellAtPoint;
                if (!cellAtPoint.Header)
                {
                    this.OnCellClick(this.CellArgs);
                }
                else if (this.m_dragDrop == null)
                {
                    this.OnHeaderClick(this.CellArgs);
                }
            }
            base.OnClick(e);
        }

        protected virtual void OnCellClick(CellEventArgs e)
        {
            if (this.m_cellClick != null)
            {
                this.m_cellClick(this, e);
            }
        }

        protected virtual void OnHeaderClick(CellEventArgs e)
        {
            if (this.m_headerClick != null)
            {
                this.m_headerClick(this, e);
            }
        }

        /// <summary>
        /// Handles arrow keys and Return when KeyNavigation is on. The base call runs first so
        /// KeyDown subscribers can set Handled and suppress navigation. Horizontal moves skip
        /// zero-width columns; vertical moves stay within the loaded rows.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (this.KeyNavigation && !e.Handled)
            {
                int num = 0;
                int num2 = 0;
                int activeColumnIndex = this.m_activeColumnIndex;
                int count = this.m_colColumns.Count;
                switch (e.KeyData)
                {
                    case Keys.Left:
                        num = -1;
                        // Steps left past zero-width columns. Widths 50, 0, 60 with column 2
                        // active: column 1 is skipped and column 0 is chosen. Passing the first
                        // column clamps to 0.
                        while (true)
                        {
                            activeColumnIndex--;
                            if (activeColumnIndex >= 0)
                            {
                                if (this.m_colColumns[activeColumnIndex].Width == 0)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                activeColumnIndex = 0;
                            }
                            break;
                        }
                        break;

                    case Keys.Right:
                        num = 1;
                        // Steps right past zero-width columns; running off the end keeps the
                        // current column.
                        while (true)
                        {
                            activeColumnIndex++;
                            if (activeColumnIndex >= count)
                            {
                                break;
                            }
                            if (this.m_colColumns[activeColumnIndex].Width > 0)
                            {
                                break;
                            }
                        }
                        if (activeColumnIndex == count)
                        {
                            activeColumnIndex = this.m_activeColumnIndex;
                        }
                        break;

                    // No delayed loading here, unlike the text box's Down key, so Down stops at
                    // the last loaded row.
                    case Keys.Up:
                        if (this.m_activeRowIndex > 0)
                        {
                            num2 = -1;
                        }
                        break;

                    case Keys.Down:
                        if (this.m_activeRowIndex < (this.m_colRows.Count - 1))
                        {
                            num2 = 1;
                        }
                        break;

                    case Keys.Return:
                    {
                        // Return raises CellClick for the selected cell and opens its editor in
                        // OnEnter mode.
                        Cell selectedCell = this.SelectedCell;
                        if (selectedCell != null)
                        {
                            this.OnCellClick(new CellEventArgs(this.SelectedCell));
                            if (selectedCell.Column.EditMode == EditMode.OnEnter)
                            {
                                this.EditSelectedCell();
                            }
                        }
                        break;
                    }
                }
                // Activates the new cell and, for TextBox or Custom columns in Auto mode, opens
                // the editor right away.
                if ((num != 0) || (num2 != 0))
                {
                    Cell cell2 = this.Cells[this.m_activeRowIndex + num2, activeColumnIndex];
                    this.ActivateCell(cell2);
                    if ((cell2.Column.CellEdit == CellEditType.Custom) || (cell2.Column.CellEdit == CellEditType.TextBox))
                    {
                        if (cell2.Column.EditMode == EditMode.Auto)
                        {
                            this.EditSelectedCell();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits any open edit first. A press on a resizable border starts a drag; any other
        /// press selects the hit cell, edits it unless it is a header, and arms the context-menu
        /// timer.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.EndEdit();
            if (this.AllowResize && this.m_colCells.BeginResize(e.X, e.Y))
            {
                this.m_dragDrop = new clsDragDrop(e.X, e.Y);
                base.Invalidate();
            }
            else
            {
                Cell cellAtPoint = this.m_colCells.GetCellAtPoint(e.X, e.Y);
                this.ActivateCell(cellAtPoint);
                if ((cellAtPoint != null) && !cellAtPoint.Header)
                {
                    this.EditSelectedCell();
                }
                // The timer shows the menu only if the button is still held when it fires;
                // OnMouseUp disables it.
                if (this.m_ContextMenu != null)
                {
                    this.m_contextMenuDisplayPosition = new Point(e.X, e.Y);
                    this.m_Timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// During a border drag the deltas are refreshed and the control repainted so OnPaint can
        /// draw the drag feedback.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.m_dragDrop != null)
            {
                this.m_dragDrop.Update(e.X, e.Y);
                base.Invalidate();
            }
        }

        /// <summary>
        /// Finishing the drag applies the deltas through FinishResize and relayouts only when it
        /// reports a change; the drag state is cleared either way.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.m_Timer != null)
            {
                this.m_Timer.Enabled = false;
            }
            if (this.m_dragDrop != null)
            {
                this.m_dragDrop.Update(e.X, e.Y);
                if (this.m_colCells.FinishResize(this.m_dragDrop.dx, this.m_dragDrop.dy))
                {
                    this.UpdateLayout();
                    this.m_bHScrollBarNeedsUpdating = true;
                }
                this.m_dragDrop = null;
            }
        }

        public ContextMenu ContextMenu
        {
            get
            {
                return this.m_ContextMenu;
            }
            set
            {
                this.m_ContextMenu = value;
            }
        }

        /// <summary>
        /// Fires once per press: it disables itself before showing the menu, and a menu disposed in
        /// the meantime is ignored.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            try
            {
                this.m_Timer.Enabled = false;
                if (this.ContextMenu != null)
                {
                    this.ContextMenu.Show(this, this.m_contextMenuDisplayPosition);
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Left empty because OnPaint covers the whole client area with the back buffer.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Reads one more screenful of rows under a wait cursor; the connector is closed when
        /// records run out or when the read throws, and the exception itself is swallowed.
        /// </summary>
        private void DoDelayLoad()
        {
            if (this.m_dbConnector.IsOpen)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    if (this.LoadDataChunk(true))
                    {
                        this.CloseConnector();
                    }
                }
                catch
                {
                    this.CloseConnector();
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Repaints from the back buffer, rebuilding it first when it is stale.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing is rebuilt during BeginInit/EndInit or when the buffer is already Valid.
            // When RedrawBackBuffer reports false while rows are still being delay-loaded, one
            // more chunk is read.
            if ((!this.m_bIsInit && (this.m_drawState != DrawState.Valid)) && ((!this.RedrawBackBuffer() && this.DelayLoad) && this.m_dbConnector.IsOpen))
            {
                this.DoDelayLoad();
            }
            // The buffer is drawn in full at the origin, which is why OnPaintBackground can stay
            // empty.
            e.Graphics.DrawImage(this.m_bmpBuffer, 0, 0);
            if (this.m_dragDrop != null)
            {
                // Drag feedback is drawn on the screen Graphics, not the buffer, so it is gone at
                // the next paint.
                this.m_colCells.DrawDragDrop(e.Graphics, this.m_dragDrop.dx, this.m_dragDrop.dy);
            }
        }

        /// <summary>
        /// Buffers are recreated only once they exist, since they are created lazily on first
        /// paint; visible bars are repositioned and their ranges flagged.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.m_grBuffer != null)
            {
                this.UpdateDoubleBuffering();
            }
            if (this.ScrollVVisible)
            {
                this.ScrollVSetBounds();
                this.m_bVScrollBarNeedsUpdating = true;
            }
            if (this.ScrollHVisible)
            {
                this.ScrollHSetBounds();
                this.m_bHScrollBarNeedsUpdating = true;
            }
            base.Invalidate();
        }

        public Cell GetCellAtPoint(Point clientCoords)
        {
            return this.m_colCells.GetCellAtPoint(clientCoords.X, clientCoords.Y);
        }

        /// <summary>
        /// The next EditingTextBox access creates a new box.
        /// </summary>
        internal void DeleteEditingTextBox()
        {
            this.EditingTextBox.Dispose();
            this.m_tb = null;
        }

        /// <summary>
        /// Forces a full rebuild of cells and buffer on the repaint that follows.
        /// </summary>
        public override void Refresh()
        {
            this.m_drawState = DrawState.Empty;
            base.Refresh();
        }

        /// <summary>
        /// True when Validate would rebuild the cells.
        /// </summary>
        protected internal bool Dirty
        {
            get
            {
                return (this.m_drawState == DrawState.Scrolled) || (this.m_drawState == DrawState.Empty);
            }
        }

        /// <summary>
        /// Decides whether each bar should be shown; each bar is only re-evaluated while the other
        /// bar sits at position 0.
        /// </summary>
        private void ComputeScrollVisibility()
        {
            int height = base.Height;
            int width = base.Width;
            int clientHeight = height - this.ScrollHeight;
            int clientWidth = width - this.ScrollWidth;
            int wide = this.m_colCells.GridWidth + this.m_cxFreeSpaceWidth;
            // The Wanted flags are true when the grid fits even beside the other bar: width 300,
            // bar 12 and grid 250 wide gives 288 > 250, true.
            bool ScrollHWanted = clientWidth > wide;
            bool ScrollVWanted = clientHeight > this.m_colCells.GridHeight;
            // The Necessary flags are true when the grid fits using the full dimension, without
            // room for the other bar.
            bool ScrollHNecessary = (this.ScrollVPos == 0) ? (width > wide) : ScrollHWanted;
            bool ScrollVNecessary = (this.ScrollHPos == 0) ? (height > this.m_colCells.GridHeight) : ScrollVWanted;
            if (this.ScrollVPos == 0)
            {
                // A bar shows only if the grid does not fit beside the other bar and also not in
                // the full size while the other dimension overflows. Control 300x200, bar 12, grid
                // 295x150: nothing shows. Grid 295x250: both show, since the vertical bar leaves
                // 288 < 295.
                bool showV = !ScrollVWanted && (!ScrollVNecessary || !ScrollHNecessary);
                this.ShowScrollV(showV);
            }
            if (this.ScrollHPos == 0)
            {
                bool showH = !ScrollHWanted && (!ScrollHNecessary || !ScrollVNecessary);
                this.ShowScrollH(showH);
            }
        }

        /// <summary>
        /// Rebuilds cell layout when the state is Empty or Scrolled: the cells are recreated, bar
        /// visibility recomputed, flagged ranges updated, scroll differences cleared and the state
        /// set to Changed. Returns the result of m_colCells.Create, or true if nothing was rebuilt
        /// or an init is in progress.
        /// </summary>
        internal bool Validate()
        {
            if (this.m_bIsInit)
            {
                return true;
            }
            bool flag = true;
            if ((this.m_drawState == DrawState.Empty) || (this.m_drawState == DrawState.Scrolled))
            {
                flag = this.m_colCells.Create();
                this.ComputeScrollVisibility();
                if (this.m_bVScrollBarNeedsUpdating)
                {
                    this.ScrollVUpdate(this.ScrollVPos);
                }
                if (this.m_bHScrollBarNeedsUpdating)
                {
                    this.ScrollHUpdate(this.ScrollHPos);
                }
                this.m_scrollDifH = 0;
                this.m_scrollDifV = 0;
                this.m_drawState = DrawState.Changed;
            }
            return flag;
        }

        /// <summary>
        /// Replaces the back buffer and its scratch copy with new ones sized to the control, then
        /// forces a full rebuild.
        /// </summary>
        private void UpdateDoubleBuffering()
        {
            int width = base.Width;
            int height = base.Height;
            // A zero-size control still gets 1x1 bitmaps, since Bitmap rejects zero dimensions.
            if (width < 1)
            {
                width = 1;
            }
            if (height < 1)
            {
                height = 1;
            }
            if (this.m_grBuffer != null)
            {
                this.m_grBuffer.Dispose();
            }
            if (this.m_bmpBuffer != null)
            {
                this.m_bmpBuffer.Dispose();
            }
            if (this.m_grTmp != null)
            {
                this.m_grTmp.Dispose();
            }
            if (this.m_bmpTmp != null)
            {
                this.m_bmpTmp.Dispose();
            }
            this.m_bmpBuffer = new Bitmap(width, height);
            this.m_grBuffer = Graphics.FromImage(this.m_bmpBuffer);
            this.m_bmpTmp = new Bitmap(width, height);
            this.m_grTmp = Graphics.FromImage(this.m_bmpTmp);
            this.m_drawState = DrawState.Empty;
        }

        /// <summary>
        /// Keeps the visible editing TextBox aligned with the selected cell after a repaint, hides
        /// it when the cell has no on-screen Y, and trims it so it does not cover docked columns or
        /// the row header.
        /// </summary>
        private void DrawTextBox()
        {
            Cell selectedCell = this.SelectedCell;
            int dockedCols = this.DockedColumns;
            if (((selectedCell.ColumnIndex >= 0) && (selectedCell.RowIndex >= 0)) && (selectedCell.Column.CellEdit == CellEditType.TextBox))
            {
                if (selectedCell.Y == -1)
                {
                    if (this.EditingTextBox.Visible)
                    {
                        this.EditingTextBox.Hide();
                    }
                }
                else
                {
                    Rectangle bounds = new Rectangle(selectedCell.X - 1, selectedCell.Y - 1, selectedCell.Width, selectedCell.Height);
                    // If the last docked column's right edge passes the cell's X, the box starts
                    // there: edge at 150, box at X 119 width 80 becomes X 150 width 49.
                    if ((dockedCols > 0) && (selectedCell.ColumnIndex >= dockedCols))
                    {
                        Cell cell2 = this.Cells[selectedCell.RowIndex, dockedCols - 1];
                        if ((cell2.X + cell2.Width) > selectedCell.X)
                        {
                            bounds.Width -= (cell2.X + cell2.Width) - bounds.X;
                            bounds.X = cell2.X + cell2.Width;
                        }
                    }
                    else if (this.RowHeadersVisible)
                    {
                        Cell cell3 = this.Cells[selectedCell.RowIndex, -1];
                        if ((cell3.X + cell3.Width) > selectedCell.X)
                        {
                            bounds.Width -= (cell3.X + cell3.Width) - bounds.X;
                            bounds.X = cell3.X + cell3.Width;
                        }
                    }
                    // Bounds are reassigned only when position or width changed; a box hidden at
                    // that point is shown, selected and focused.
                    if (((this.EditingTextBox.Bounds.X != bounds.X) || (this.EditingTextBox.Bounds.Y != bounds.Y)) || (this.EditingTextBox.Width != bounds.Width))
                    {
                        this.EditingTextBox.Bounds = bounds;
                        if (!this.EditingTextBox.Visible)
                        {
                            this.EditingTextBox.Show();
                            this.EditingTextBox.SelectAll();
                            this.EditingTextBox.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same placement and clipping as DrawTextBox for a column's custom editor, with one extra
        /// pixel each way.
        /// </summary>
        private void DrawControl(System.Windows.Forms.Control control)
        {
            Cell selectedCell = this.SelectedCell;
            int dockedCols = this.DockedColumns;
            if (((selectedCell.ColumnIndex >= 0) && (selectedCell.RowIndex >= 0)) && (selectedCell.Column.CellEdit == CellEditType.Custom))
            {
                if (selectedCell.Y == -1)
                {
                    if (control.Visible)
                    {
                        control.Hide();
                    }
                }
                else
                {
                    Rectangle bounds = new Rectangle(selectedCell.X - 1, selectedCell.Y - 1, selectedCell.Width + 1, selectedCell.Height + 1);
                    if ((dockedCols > 0) && (selectedCell.ColumnIndex >= dockedCols))
                    {
                        Cell cell2 = this.m_colCells[selectedCell.RowIndex, dockedCols - 1];
                        if ((cell2.X + cell2.Width) > selectedCell.X)
                        {
                            bounds.Width -= (cell2.X + cell2.Width) - bounds.X;
                            bounds.X = cell2.X + cell2.Width;
                        }
                    }
                    else if (this.RowHeadersVisible)
                    {
                        Cell cell3 = this.m_colCells[selectedCell.RowIndex, -1];
                        if ((cell3.X + cell3.Width) > selectedCell.X)
                        {
                            bounds.Width -= (cell3.X + cell3.Width) - bounds.X;
                            bounds.X = cell3.X + cell3.Width;
                        }
                    }
                    control.Bounds = bounds;
                    if (!control.Visible)
                    {
                        control.Show();
                        control.Focus();
                    }
                }
            }
            else if ((selectedCell.Column.CellEdit == CellEditType.Custom) && (selectedCell.Column.CellEditCustomControl != null))
            {
                // The selection has no valid row or column, so the column's custom editor is
                // hidden.
                selectedCell.Column.CellEditCustomControl.Hide();
            }
        }

        /// <summary>
        /// Shifts the back buffer vertically by the rows scrolled instead of redrawing everything.
        /// It applies only when the previous visible span is at least the scroll distance;
        /// otherwise it returns 0. Horizontal movement is not handled here.
        /// </summary>
        private int FastScroll(int iScrollDifV, int iPrevFirstVisibleRowIndex, int iPrevLastVisibleRowIndex)
        {
            if ((iScrollDifV != 0) && (this.m_colCells != null))
            {
                int dockedRows = this.DockedRows;
                int firstVisibleRowIndex = this.m_colCells.FirstVisibleRowIndex;
                // FirstVisibleRowIndex is read at call time; in RedrawBackBuffer that is after
                // Validate has rebuilt the cells for the new position.
                if ((iPrevLastVisibleRowIndex - iPrevFirstVisibleRowIndex) >= Math.Abs(iScrollDifV))
                {
                    int width = this.m_bmpBuffer.Width;
                    // The header and docked rows stay put, so shifting starts below them.
                    int y = this.ColumnHeadersVisible ? this.ColumnHeaderHeight : 0;
                    int shift = 0;
                    for (int i = 0; i < dockedRows; i++)
                    {
                        y += this.m_colCells[i, 0].Height;
                    }
                    // Copy to the scratch bitmap first so the shift reads from an unmodified
                    // image.
                    this.m_grTmp.DrawImage(this.m_bmpBuffer, 0, 0);
                    if (iScrollDifV > 0)
                    {
                        // Scrolling down: heights of the rows that left the top are summed; with
                        // new first row 13 and a scroll of 3, rows 12, 11 and 10. The area below
                        // them moves up by that sum.
                        for (int j = 0; j < iScrollDifV; j++)
                        {
                            shift += this.m_colCells[(firstVisibleRowIndex - j) - 1, 0].Height;
                        }
                        Rectangle rectDest = new Rectangle(0, y, width, (base.Height - y) - shift);
                        Rectangle rectSrc = new Rectangle(0, y + shift, width, (base.Height - y) - shift);
                        this.m_grBuffer.DrawImage(this.m_bmpTmp, rectDest, rectSrc, GraphicsUnit.Pixel);
                        // Previous visible span 10 to 30, headers shown, one docked row, scroll of
                        // 3: 20 + 1 + 1 − 3 = 19.
                        return ((((iPrevLastVisibleRowIndex - iPrevFirstVisibleRowIndex) + (this.ColumnHeadersVisible ? 1 : 0)) + dockedRows) - iScrollDifV);
                    }
                    // Scrolling up: heights of the newly exposed top rows are summed and the area
                    // below the fixed rows moves down by that sum.
                    Rectangle rectangle3 = new Rectangle(0, y, width, base.Height - y);
                    for (int k = 0; k < -iScrollDifV; k++)
                    {
                        shift += this.m_colCells[firstVisibleRowIndex + k, 0].Height;
                    }
                    Rectangle rectangle4 = new Rectangle(0, y + shift, width, rectangle3.Height);
                    this.m_grBuffer.DrawImage(this.m_bmpTmp, rectangle4, rectangle3, GraphicsUnit.Pixel);
                    // Same case scrolled up by 3: −3 − 1 − 1 = −5.
                    return ((iScrollDifV - dockedRows) - (this.ColumnHeadersVisible ? 1 : 0));
                }
            }
            return 0;
        }

        /// <summary>
        /// Brings the back buffer up to date: validates layout, shifts the buffer for a vertical
        /// scroll, draws the cells and re-places any open editor. Returns Validate's result, which
        /// OnPaint uses to decide on delayed loading.
        /// </summary>
        private bool RedrawBackBuffer()
        {
            if (this.m_grBuffer == null)
            {
                this.UpdateDoubleBuffering();
            }
            // The old visible range and pending scroll are captured before Validate, which
            // rebuilds the range and zeroes m_scrollDifV.
            int firstVisibleRowIndex = this.m_colCells.FirstVisibleRowIndex;
            int lastVisibleRowIndex = this.m_colCells.LastVisibleRowIndex;
            int scrollDifV = this.m_scrollDifV;
            bool flag = this.Validate();
            int scrolledRows = this.FastScroll(scrollDifV, firstVisibleRowIndex, lastVisibleRowIndex);
            // Draw receives the FastScroll count only when Validate succeeded, otherwise 0.
            this.m_colCells.Draw(this.m_grBuffer, flag ? scrolledRows : 0);
            // Deferred edit from keyboard navigation, now that the target cell has a position.
            if (this.m_bEditCellAfterRepaint)
            {
                this.m_bEditCellAfterRepaint = false;
                this.EditSelectedCell();
            }
            if (this.EditingTextBox.Visible)
            {
                this.DrawTextBox();
                this.m_bEditCellAfterRepaint = false;
            }
            Column column = this.SelectedCell.Column;
            if ((column.CellEditCustomControl != null) && column.CellEditCustomControl.Visible)
            {
                this.DrawControl(column.CellEditCustomControl);
            }
            // The buffer now matches the grid; the next paint only copies it.
            this.m_drawState = DrawState.Valid;
            return flag;
        }

        /// <summary>
        /// Records a scroll. An Empty state already means a full rebuild, and a pending local
        /// change upgrades to Empty; neither invalidates here. Otherwise the movement accumulates
        /// and nets out: scrolling down 2 then up 2 returns the state to Valid.
        /// </summary>
        private void SetChangeScroll(int difH, int difV)
        {
            if (this.m_drawState != DrawState.Empty)
            {
                if (this.m_drawState == DrawState.Changed)
                {
                    this.m_drawState = DrawState.Empty;
                }
                else
                {
                    this.m_scrollDifH += difH;
                    this.m_scrollDifV += difV;
                    if ((this.m_scrollDifH == 0) && (this.m_scrollDifV == 0))
                    {
                        this.m_drawState = DrawState.Valid;
                    }
                    else
                    {
                        this.m_drawState = DrawState.Scrolled;
                    }
                    base.Invalidate();
                }
            }
        }

        /// <summary>
        /// Records a local change: Empty stays Empty, a pending scroll escalates to Empty, and any
        /// other state becomes Changed and invalidates.
        /// </summary>
        internal void SetChangeLocal(Cell cell)
        {
            if (this.m_drawState != DrawState.Empty)
            {
                if (this.m_drawState == DrawState.Scrolled)
                {
                    this.m_drawState = DrawState.Empty;
                }
                else
                {
                    this.m_drawState = DrawState.Changed;
                    base.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves any open editor to the selected cell's current bounds (hiding the TextBox if
        /// nothing is selected), then marks the whole buffer for a rebuild and invalidates.
        /// </summary>
        public void UpdateLayout()
        {
            if ((this.EditingTextBox != null) && this.EditingTextBox.Visible)
            {
                Cell selectedCell = this.SelectedCell;
                if ((selectedCell.RowIndex >= 0) && (selectedCell.ColumnIndex >= 0))
                {
                    this.EditingTextBox.Bounds = new Rectangle(selectedCell.X, selectedCell.Y, selectedCell.Width, selectedCell.Height);
                }
                else
                {
                    this.EditingTextBox.Hide();
                }
            }
            if (this.Columns.Count > 0)
            {
                Column column = this.Columns[this.m_activeColumnIndex];
                if ((column.CellEditCustomControl != null) && column.CellEditCustomControl.Visible)
                {
                    this.DrawControl(column.CellEditCustomControl);
                }
            }
            this.m_drawState = DrawState.Empty;
            base.Invalidate();
        }

        /// <summary>
        /// Changing the thickness repositions the vertical bar when it is visible; ScrollHeight
        /// below does the same for the horizontal bar.
        /// </summary>
        public int ScrollWidth
        {
            get
            {
                return this.m_iScrollWidth;
            }
            set
            {
                if (this.m_iScrollWidth != value)
                {
                    this.m_iScrollWidth = value;
                    if (this.ScrollVVisible)
                    {
                        this.ScrollVSetBounds();
                    }
                }
            }
        }

        public int ScrollHeight
        {
            get
            {
                return this.m_iScrollHeight;
            }
            set
            {
                if (this.m_iScrollHeight != value)
                {
                    this.m_iScrollHeight = value;
                    if (this.ScrollHVisible)
                    {
                        this.ScrollHSetBounds();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the active column pointing at the same column after an insert or removal. Active
        /// 5: insert at 2 gives 6, remove at 2 gives 4, remove at 5 keeps 5 unless that is now past
        /// the end, which gives -1.
        /// </summary>
        internal void OnColumnsChanged(int index, ChangeType change)
        {
            if (!this.m_bIsInit)
            {
                if ((change != ChangeType.Other) && (index <= this.m_activeColumnIndex))
                {
                    if (change == ChangeType.Insert)
                    {
                        this.m_activeColumnIndex++;
                    }
                    else
                    {
                        if (index < this.m_activeColumnIndex)
                        {
                            this.m_activeColumnIndex--;
                        }
                        if (this.m_activeColumnIndex >= this.m_colColumns.Count)
                        {
                            this.m_activeColumnIndex = -1;
                        }
                    }
                }
                this.UpdateLayout();
                this.m_bHScrollBarNeedsUpdating = true;
            }
        }

        public bool ScrollHVisible
        {
            get
            {
                return ((this.m_hScrollBar != null) && this.m_hScrollBar.Visible);
            }
        }

        /// <summary>
        /// Places the horizontal bar inside the border: 0, 1 or 2 pixels for None, FixedSingle or
        /// Fixed3D. A 200x100 FixedSingle control with height 12 gets (1, 86, 196, 12).
        /// </summary>
        private void ScrollHSetBounds()
        {
            int num;
            if (this.BorderStyle == BorderStyle.None)
            {
                num = 0;
            }
            else if (this.BorderStyle == BorderStyle.FixedSingle)
            {
                num = 1;
            }
            else
            {
                num = 2;
            }
            this.m_hScrollBar.Bounds = new Rectangle(num, (base.Height - this.m_iScrollHeight) - (2 * num), base.Width - (4 * num), this.m_iScrollHeight);
        }

        /// <summary>
        /// Sets the horizontal range from column widths, docking, vertical-bar width and free
        /// space, then clamps value to it. LargeChange is the scrollable viewport minus 10 pixels,
        /// at least 1.
        /// </summary>
        private void ScrollHUpdate(int value)
        {
            if (!this.m_bIsInit && (this.m_hScrollBar != null))
            {
                // Distances are read as running offsets: entry Count gives the total column width
                // and entry DockedColumns the docked width.
                int totalWidth = this.Columns.m_ColumnDistances[this.Columns.Count];
                int dockedWidth = this.Columns.m_ColumnDistances[this.DockedColumns];
                int scrollWidth = this.ScrollVVisible ? this.ScrollWidth : 0;
                int largeChange = ((base.Width - dockedWidth) - scrollWidth) - 10;
                if (largeChange < 1)
                {
                    largeChange = 1;
                }
                this.m_hScrollBar.Minimum = 0;
                // Total 800, width 300, docked 100, bar 12: large change 178 and Maximum 800 − 300
                // + 178 + 12 = 690.
                this.m_hScrollBar.Maximum = (totalWidth - base.Width) + largeChange + scrollWidth + this.m_cxFreeSpaceWidth;
                this.m_hScrollBar.LargeChange = largeChange;
                if (value > this.m_hScrollBar.Maximum)
                {
                    value = this.m_hScrollBar.Maximum;
                }
                if (value < this.m_hScrollBar.Minimum)
                {
                    value = this.m_hScrollBar.Minimum;
                }
                this.m_hScrollBar.Value = value;
                this.m_bHScrollBarNeedsUpdating = false;
            }
        }

        /// <summary>
        /// Shows or hides the horizontal bar; either change resizes a visible vertical bar, whose
        /// height depends on it. The bar is created on first show.
        /// </summary>
        private void ShowScrollH(bool bShow)
        {
            if (!bShow && this.ScrollHVisible)
            {
                this.m_hScrollBar.Visible = false;
                if (this.ScrollVVisible)
                {
                    this.ScrollVSetBounds();
                }
            }
            else if (bShow && !this.ScrollHVisible)
            {
                if (this.m_hScrollBar == null)
                {
                    this.m_hScrollBar = new HScrollBar();
                    this.m_hScrollBar.TabStop = false;
                    this.ScrollHSetBounds();
                    this.m_hScrollBar.SmallChange = 1;
                    // Range and value are set before the ValueChanged subscription, so the initial
                    // setup raises no scroll.
                    this.ScrollHUpdate(0);
                    this.Controls.Add(this.m_hScrollBar);
                    this.m_hScrollBar.ValueChanged += new EventHandler(this.ScrollHandler);
                }
                else
                {
                    this.ScrollHSetBounds();
                }
                this.m_hScrollBar.Visible = true;
                if (this.ScrollVVisible)
                {
                    this.ScrollVSetBounds();
                }
            }
        }

        /// <summary>
        /// Turns the bar's new value into a difference from the last one, for example 5 to 8 gives
        /// +3 columns-worth of pixels to SetChangeScroll.
        /// </summary>
        private void OnScrollHorizontal()
        {
            int scrollDifH = this.m_hScrollBar.Value;
            this.SetChangeScroll(scrollDifH - this.s_scrollLastH, 0);
            this.s_scrollLastH = scrollDifH;
        }

        /// <summary>
        /// Reads 0 when no bar exists, and setting it then does nothing; a value outside the bar's
        /// Minimum–Maximum makes the bar throw ArgumentOutOfRangeException.
        /// </summary>
        public int ScrollHPos
        {
            get
            {
                return ((this.m_hScrollBar != null) ? this.m_hScrollBar.Value : 0);
            }
            set
            {
                if (this.m_hScrollBar != null)
                {
                    this.m_hScrollBar.Value = value;
                }
            }
        }

        /// <summary>
        /// Same index bookkeeping as OnColumnsChanged for rows.
        /// </summary>
        internal void OnRowsChanged(int index, ChangeType change)
        {
            if (!this.m_bIsInit)
            {
                if ((change != ChangeType.Other) && (index <= this.m_activeRowIndex))
                {
                    if (change == ChangeType.Insert)
                    {
                        this.m_activeRowIndex++;
                    }
                    else
                    {
                        if (index < this.m_activeRowIndex)
                        {
                            this.m_activeRowIndex--;
                        }
                        // An index of -1 on a removal-type change also clears the selection.
                        if ((this.m_activeRowIndex >= this.m_colRows.Count) || (index == -1))
                        {
                            this.m_activeRowIndex = -1;
                        }
                    }
                }
                this.UpdateLayout();
                this.m_bVScrollBarNeedsUpdating = true;
            }
        }

        public bool ScrollVVisible
        {
            get
            {
                return ((this.m_vScrollBar != null) && this.m_vScrollBar.Visible);
            }
        }

        /// <summary>
        /// Places the vertical bar inside the border on the right edge, shortened by the horizontal
        /// bar when that is visible.
        /// </summary>
        private void ScrollVSetBounds()
        {
            int height = base.Height;
            if ((this.m_hScrollBar != null) && this.m_hScrollBar.Visible)
            {
                height -= this.m_iScrollHeight;
            }
            int num2;
            if (this.BorderStyle == BorderStyle.None)
            {
                num2 = 0;
            }
            else if (this.BorderStyle == BorderStyle.FixedSingle)
            {
                num2 = 1;
            }
            else
            {
                num2 = 2;
            }
            this.m_vScrollBar.Bounds = new Rectangle((base.Width - this.m_iScrollWidth) - (2 * num2), num2, this.m_iScrollWidth, height - (2 * num2));
        }

        /// <summary>
        /// Sets the vertical range in rows. LargeChange is the visible row count, at least 1, and
        /// Maximum is chosen so the highest reachable value is the last scrollable row: 100 rows, 2
        /// docked, 20 visible gives last 97, Maximum 116, and 116 − 20 + 1 = 97.
        /// </summary>
        private void ScrollVUpdate(int value)
        {
            if (!this.m_bIsInit && (this.m_vScrollBar != null))
            {
                this.m_vScrollBar.Minimum = 0;
                int largeChange = this.m_colCells.LastVisibleRowIndex - this.m_colCells.FirstVisibleRowIndex;
                if (largeChange < 1)
                {
                    largeChange = 1;
                }
                this.m_vScrollBar.LargeChange = largeChange;
                int lastValue = (this.m_colRows.Count - this.m_cDockedRows) - 1;
                int maximum = (lastValue + largeChange) - 1;
                if (maximum < 0)
                {
                    maximum = 0;
                }
                this.m_vScrollBar.Maximum = maximum;
                if (value > lastValue)
                {
                    value = lastValue;
                }
                if (value < 0)
                {
                    value = 0;
                }
                this.m_vScrollBar.Value = value;
                this.m_bVScrollBarNeedsUpdating = false;
            }
        }

        /// <summary>
        /// Shows or hides the vertical bar, creating it on first show; the horizontal range is
        /// flagged because ScrollHUpdate subtracts the vertical bar's width.
        /// </summary>
        private void ShowScrollV(bool bShow)
        {
            if (!bShow && this.ScrollVVisible)
            {
                this.m_vScrollBar.Visible = false;
                if ((this.m_hScrollBar != null) && this.m_hScrollBar.Visible)
                {
                    this.m_bHScrollBarNeedsUpdating = true;
                }
            }
            else if (bShow && !this.ScrollVVisible)
            {
                if (this.m_vScrollBar == null)
                {
                    this.m_vScrollBar = new VScrollBar();
                    this.m_vScrollBar.TabStop = false;
                    this.ScrollVSetBounds();
                    this.m_vScrollBar.SmallChange = 1;
                    // A new bar's range waits for the next Validate instead of being set here.
                    this.m_bVScrollBarNeedsUpdating = true;
                    this.Controls.Add(this.m_vScrollBar);
                    this.m_vScrollBar.ValueChanged += new EventHandler(this.ScrollHandler);
                }
                else
                {
                    this.ScrollVSetBounds();
                }
                this.m_vScrollBar.Visible = true;
                if ((this.m_hScrollBar != null) && this.m_hScrollBar.Visible)
                {
                    this.m_bHScrollBarNeedsUpdating = true;
                }
            }
        }

        private void OnScrollVertical()
        {
            int scrollDifV = this.m_vScrollBar.Value;
            this.SetChangeScroll(0, scrollDifV - this.s_scrollLastV);
            this.s_scrollLastV = scrollDifV;
        }

        public int ScrollVPos
        {
            get
            {
                return ((this.m_vScrollBar != null) ? this.m_vScrollBar.Value : 0);
            }
            set
            {
                if (this.m_vScrollBar != null)
                {
                    this.m_vScrollBar.Value = value;
                }
            }
        }

        /// <summary>
        /// Setting it rebinds at once through BindTo.
        /// </summary>
        public object DataSource
        {
            get
            {
                return this.m_dataSource;
            }
            set
            {
                this.BindTo(value);
            }
        }

        /// <summary>
        /// Detaches from the current list before another one is bound, so the old list stops
        /// driving this grid.
        /// </summary>
        private void RemoveActiveHandlers()
        {
            if (this.m_listManager != null)
            {
                if (this.m_listManager.List is IBindingList)
                {
                    ((IBindingList) this.m_listManager.List).ListChanged -= new ListChangedEventHandler(this.OnListChanged);
                }
                this.m_listManager.CurrentChanged -= new EventHandler(this.OnListCurrentChanged);
            }
        }

        private void SetActiveHandlers()
        {
            if (this.m_listManager != null)
            {
                if (this.m_listManager.List is IBindingList)
                {
                    ((IBindingList) this.m_listManager.List).ListChanged += new ListChangedEventHandler(this.OnListChanged);
                }
                this.m_listManager.CurrentChanged += new EventHandler(this.OnListCurrentChanged);
            }
        }

        /// <summary>
        /// Binds to a list inside BeginInit/EndInit. A null source detaches and clears rows; other
        /// values must be IList or IListSource. Without a BindingContext the source is only stored,
        /// and OnBindingContextChanged binds it later.
        /// </summary>
        private void BindTo(object dataSource)
        {
            try
            {
                this.BeginInit();
                // AutoColumns clears the selection and all columns before rebinding.
                if (AutoColumns)
                {
                    this.ActivateCell(-1, -1);
                    this.m_colColumns.Clear();
                }
                if (base.BindingContext != null)
                {
                    if (dataSource == null)
                    {
                        this.RemoveActiveHandlers();
                        this.m_listManager = null;
                        this.m_dataSource = null;
                        this.ReloadDataSource();
                        // EndInit still runs through the finally block.
                        return;
                    }
                    if (!((dataSource is IList) || (dataSource is IListSource)))
                    {
                        throw new ArgumentException("Not an IList or IListSource");
                    }
                    this.RemoveActiveHandlers();
                    this.m_dataSource = dataSource;
                    // The CurrencyManager comes from the control's BindingContext; Refresh runs
                    // before the rows are rebuilt.
                    this.m_listManager = (CurrencyManager) base.BindingContext[dataSource];
                    this.m_listManager.Refresh();
                    this.ReloadDataSource();
                    this.SetActiveHandlers();
                }
                else
                {
                    this.m_dataSource = dataSource;
                }
                // With AutoColumns, one column is added per item property, using its display name
                // as header and its name as the field.
                if (AutoColumns && (this.m_listManager != null))
                {
                    PropertyDescriptorCollection itemProperties = this.m_listManager.GetItemProperties();
                    for (int i = 0; i < itemProperties.Count; i++)
                    {
                        string headerText = itemProperties[i].DisplayName;
                        int width = DefaultColumnWidth;
                        if (AutoColumnWidth)
                        {
                            if (this.m_grBuffer == null)
                            {
                                this.UpdateDoubleBuffering();
                            }
                            // Width from the measured header text plus 8 pixels, for example 52.6
                            // measures as 52 and gives 60; the back buffer is created if needed
                            // just to obtain a Graphics.
                            width = ((int) this.m_grBuffer.MeasureString(headerText, this.HeaderFont).Width) + 8;
                        }
                        this.m_colColumns.Add(new Column(width, itemProperties[i].DisplayName, itemProperties[i].Name));
                    }
                }
            }
            finally
            {
                this.EndInit();
            }
        }

        /// <summary>
        /// Rebuilds every row from the list using one Mapping built from the item properties.
        /// </summary>
        private void ReloadDataSource()
        {
            this.m_colRows.Clear();
            if (this.m_listManager != null)
            {
                Mapping mapping = new Mapping(this.m_listManager.GetItemProperties());
                for (int i = 0; i < this.m_listManager.List.Count; i++)
                {
                    Row row = new Row(this.RowHeight, this.m_listManager.List[i], mapping);
                    this.m_colRows.Add(row);
                }
            }
        }

        /// <summary>
        /// Structural list changes rebuild all rows inside BeginInit/EndInit, an item edit only
        /// repaints, and schema changes rebind completely, which with AutoColumns recreates the
        /// columns.
        /// </summary>
        internal void OnListChanged(object sender, ListChangedEventArgs args)
        {
            switch (args.ListChangedType)
            {
                case ListChangedType.Reset:
                case ListChangedType.ItemAdded:
                case ListChangedType.ItemDeleted:
                case ListChangedType.ItemMoved:
                    try
                    {
                        this.BeginInit();
                        this.ReloadDataSource();
                    }
                    finally
                    {
                        this.EndInit();
                    }
                    break;

                case ListChangedType.ItemChanged:
                    this.SetChangeLocal(null);
                    break;

                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    this.BindTo(this.m_dataSource);
                    break;

                default:
                    break;
            }
        }

        public void BeginInit()
        {
            this.m_bIsInit = true;
        }

        /// <summary>
        /// Ends a bulk change: active indices beyond the current counts become -1, then a full
        /// relayout is requested and both ranges flagged.
        /// </summary>
        public void EndInit()
        {
            this.m_bIsInit = false;
            if (this.m_activeColumnIndex >= this.m_colColumns.Count)
            {
                this.m_activeColumnIndex = -1;
            }
            if (this.m_activeRowIndex >= this.m_colRows.Count)
            {
                this.m_activeRowIndex = -1;
            }
            this.UpdateLayout();
            this.m_bHScrollBarNeedsUpdating = this.m_bVScrollBarNeedsUpdating = true;
        }

        /// <summary>
        /// Binds a source stored while no BindingContext existed, or rebinds to the new context.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (this.m_dataSource != null)
            {
                this.BindTo(this.m_dataSource);
            }
            base.OnBindingContextChanged(e);
        }

        /// <summary>
        /// The connector is flagged as design-time when this control is sited.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.m_dbConnector != null)
            {
                this.m_dbConnector.IsDesignTime = this.Site != null;
            }
        }

        /// <summary>
        /// Both bars share this handler; the sender picks the direction, then the public Scroll
        /// event follows.
        /// </summary>
        private void ScrollHandler(object sender, EventArgs e)
        {
            if (sender == this.m_vScrollBar)
            {
                this.OnScrollVertical();
            }
            else if (sender == this.m_hScrollBar)
            {
                this.OnScrollHorizontal();
            }
            this.OnScroll(e);
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            this.UpdateLayout();
        }

        /// <summary>
        /// Reads grid settings from an XML file or URL. External resources are not resolved and
        /// whitespace nodes are dropped; the reader is closed even when loading fails.
        /// </summary>
        public void LoadXml(string location)
        {
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(location);
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;
                this.LoadXml(reader);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                reader = null;
            }
        }

        /// <summary>
        /// Same as the single-argument overload, but the callback is available to every read step
        /// during this call and cleared afterwards.
        /// </summary>
        public void LoadXml(string location, DesignTimeCallback dtc)
        {
            XmlTextReader reader = null;
            this._designTimeCallback = dtc;
            try
            {
                reader = new XmlTextReader(location);
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;
                this.LoadXml(reader);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                reader = null;
                this._designTimeCallback = null;
            }
        }

        /// <summary>
        /// Scans every node and hands ImageList and SmartGrid elements to their readers. The
        /// expected shape is SmartGrid containing Property elements with Name and Value attributes,
        /// plus Style and Column elements holding their own Property elements.
        /// </summary>
        public void LoadXml(XmlReader reader)
        {
            try
            {
                this.BeginInit();
                this.m_conversion = new Conversion(this.Site);
                // The callback is stored in a static Conversion member, so concurrent loads would
                // share it.
                Conversion.DesignTimeCallback = this._designTimeCallback;
                while (reader.Read())
                {
                    switch (reader.Name)
                    {
                        case "ImageList":
                            this.ReadImageList(reader);
                            break;

                        case "SmartGrid":
                            this.ReadSmartGrid(reader);
                            break;
                    }
                }
                this.m_conversion = null;
            }
            finally
            {
                this.EndInit();
            }
        }

        /// <summary>
        /// Fills the named image list from base64 Data elements after clearing it. An unknown name
        /// skips the element, an unreadable ImageSize falls back to 16x16, and any failure simply
        /// ends the read.
        /// </summary>
        private void ReadImageList(XmlReader reader)
        {
            try
            {
                string name = reader["Name"];
                string imageSize = reader["ImageSize"];
                ImageList imageList = this.m_conversion.GetImageList(name);
                if (imageList == null)
                {
                    return;
                }
                try
                {
                    imageList.ImageSize = Conversion.SizeFromString(imageSize);
                }
                catch
                {
                    imageList.ImageSize = new Size(16, 16);
                }
                // Clearing goes through the Images property descriptor when images already exist.
                if (imageList.Images.Count > 0)
                {
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(imageList)["Images"];
                    if (descriptor != null)
                    {
                        IList images = (IList) descriptor.GetValue(imageList);
                        images.Clear();
                    }
                }
                if (reader.IsEmptyElement)
                {
                    return;
                }
                // An XmlTextReader decodes base64 in 1000-byte pieces into a stream; other readers
                // decode the whole text at once.
                byte[] buffer = new byte[1000];
                while (reader.Read())
                {
                    if (reader.Name == "Data")
                    {
                        try
                        {
                            MemoryStream stream;
                            if (reader is XmlTextReader)
                            {
                                stream = new MemoryStream();
                                int count;
                                while ((count = ((XmlTextReader) reader).ReadBase64(buffer, 0, 1000)) > 0)
                                {
                                    stream.Write(buffer, 0, count);
                                }
                                stream.Position = 0L;
                            }
                            else
                            {
                                stream = new MemoryStream(Convert.FromBase64String(reader.ReadString()));
                            }
                            Bitmap bitmap = new Bitmap(stream);
                            // With a callback the bitmap goes to it instead of being added
                            // directly.
                            if (this._designTimeCallback != null)
                            {
                                this._designTimeCallback(bitmap, imageList);
                            }
                            else
                            {
                                imageList.Images.Add(bitmap);
                            }
                        }
                        catch
                        {
                        }
                        // A Data element that fails to decode is skipped, and reading continues
                        // after its end tag.
                        reader.ReadEndElement();
                    }
                    // Stops at the ImageList end tag.
                    if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == "ImageList"))
                    {
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces all styles and columns with those in the element, and sets grid properties by
        /// name; a failure on one node is ignored and reading goes on.
        /// </summary>
        private void ReadSmartGrid(XmlReader reader)
        {
            this.Styles.Clear();
            this.Columns.Clear();
            if (reader.IsEmptyElement)
            {
                return;
            }
            while (reader.Read())
            {
                try
                {
                    switch (reader.Name)
                    {
                        case "Style":
                        {
                            Style style = this.ReadStyle(reader);
                            if (style != null)
                            {
                                this.Styles.Add(style);
                            }
                            break;
                        }
                        // Any node named SmartGrid, in practice the end tag, stops the read.
                        case "SmartGrid":
                            return;

                        case "Column":
                        {
                            Column column = this.ReadColumn(reader);
                            if (column != null)
                            {
                                this.Columns.Add(column);
                            }
                            break;
                        }
                        case "Property":
                            this.m_conversion.SetProperty(this, reader["Name"], reader["Value"]);
                            break;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds a style from its Name attribute and nested Property elements; an empty element
        /// yields null, which ReadSmartGrid ignores.
        /// </summary>
        private Style ReadStyle(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                return null;
            }
            // Attributes are readable only on the start element, so the name is taken before the
            // reader moves on.
            string name = reader["Name"];
            Style style = new Style();
            if (this._designTimeCallback != null)
            {
                this._designTimeCallback(style, null);
            }
            style.Name = name;
            while (reader.Read())
            {
                try
                {
                    switch (reader.Name)
                    {
                        case "Style":
                            return style;

                        case "Property":
                            this.m_conversion.SetProperty(style, reader["Name"], reader["Value"]);
                            break;
                    }
                }
                catch
                {
                }
            }
            return style;
        }

        /// <summary>
        /// Same as ReadStyle for columns, without a name attribute.
        /// </summary>
        private Column ReadColumn(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                return null;
            }
            Column column = new Column();
            if (this._designTimeCallback != null)
            {
                this._designTimeCallback(column, null);
            }
            while (reader.Read())
            {
                try
                {
                    switch (reader.Name)
                    {
                        case "Column":
                            return column;

                        case "Property":
                            this.m_conversion.SetProperty(column, reader["Name"], reader["Value"]);
                            break;
                    }
                }
                catch
                {
                }
            }
            return column;
        }

        /// <summary>
        /// Follows Position changes from the bound list, keeping the current column.
        /// </summary>
        private void OnListCurrentChanged(object sender, EventArgs e)
        {
            if (this.m_activeRowIndex != this.m_listManager.Position)
            {
                this.ActivateCell(this.m_listManager.Position, this.m_activeColumnIndex);
            }
        }

        /// <summary>
        /// Returns a new 24-bit copy scaled by the factors with truncation: a 20x10 image at 1.5
        /// becomes 30x15.
        /// </summary>
        private Image ScaleImage(Image imgPhoto, float factorx, float factory)
        {
            int width = imgPhoto.Width;
            int height = imgPhoto.Height;
            int x = 0;
            int y = 0;
            int destX = 0;
            int destY = 0;
            int wide = (int) (width * factorx);
            int high = (int) (height * factory);
            Bitmap bitmap = new Bitmap(wide, high, PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawImage(imgPhoto, new Rectangle(destX, destY, wide, high), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            graphics.Dispose();
            return bitmap;
        }

        /// <summary>
        /// Applies a scaling factor: scroll-bar sizes, columns, rows and checkbox images are scaled
        /// along the axes that differ from 1.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Assigned, not multiplied, so the static factor reflects only the latest call from
            // any grid.
            ScaleFactor = factor;
            float width = factor.Width;
            float height = factor.Height;
            if (width != 1.0)
            {
                this.ScrollWidth = (int) (this.ScrollWidth * width);
                this.Columns.Scale(width);
            }
            if (height != 1.0)
            {
                this.ScrollHeight = (int) (this.ScrollHeight * height);
                this.Rows.Scale(height);
            }
            if ((width != 1.0) || (height != 1.0))
            {
                this.imgChecked = this.ScaleImage(this.imgChecked, width, height);
                this.imgUnchecked = this.ScaleImage(this.imgUnchecked, width, height);
            }
            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Mouse position at the start of a border drag and the offset since then.
        /// </summary>
        internal class clsDragDrop
        {
            public int xs;
            public int ys;
            public int dx;
            public int dy;

            public clsDragDrop(int x, int y)
            {
                this.xs = x;
                this.ys = y;
            }

            /// <summary>
            /// Offsets are start minus current, so dragging from 100 to 130 gives dx of −30.
            /// </summary>
            public void Update(int x, int y)
            {
                this.dx = this.xs - x;
                this.dy = this.ys - y;
            }
        }

        /// <summary>
        /// Receives a loaded bitmap with its image list, or a new style or column with null as the
        /// second argument.
        /// </summary>
        public delegate void DesignTimeCallback(object o, object o2);

        /// <summary>
        /// Empty forces a full rebuild, Valid means the buffer is current, Scrolled means only
        /// scroll movement is pending, and Changed means the cells are current but the buffer must
        /// be redrawn.
        /// </summary>
        private enum DrawState
        {
            Empty = -1,
            Valid = 0,
            Scrolled = 1,
            Changed = 2
        }
    }
}
