/*
 * Tests a grid control's binding to a DataTable, its drawing, its writes back to the table, and
 * its loading of settings from an XML file. Two helpers build a two-row table and a grid on a form
 * with three columns that map to table columns through DataMember. Each test makes its own form
 * and table, so tests share no state. The grid is added to the form before DataSource is set, and
 * the selection test reads the list position through that form's BindingContext.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Renvaren.Controls.SmartGrid;
using Xunit;

namespace Product.Tests
{
    public class SmartGridTests
    {
        // The grid sits on a form and gets a DataTable as its DataSource, with columns named by
        // DataMember, the way frmPhantomLoadSetup sets up gridTestRows.
        private static SmartGrid BindTestRows(Form form, DataTable table)
        {
            SmartGrid grid = new SmartGrid();
            grid.Size = new System.Drawing.Size(624, 282);
            form.Controls.Add(grid);
            grid.Columns.Add(new Column(30, "Test", "Order"));
            grid.Columns.Add(new Column(60, "Phase", "Phase"));
            grid.Columns.Add(new Column(60, "Amps", "Current"));
            grid.DataSource = table;
            return grid;
        }

        /// <summary>
        /// Rows (1, "A", 2.5f) and (2, "B", 5.0f) are the values the assertions expect, so changing
        /// them means changing the expected cells too.
        /// </summary>
        private static DataTable TestRowsTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Order", typeof(int));
            table.Columns.Add("Phase", typeof(string));
            table.Columns.Add("Current", typeof(float));
            table.Rows.Add(1, "A", 2.5f);
            table.Rows.Add(2, "B", 5.0f);
            return table;
        }

        [Fact]
        public void BoundTableShowsItsRowsAndFollowsTableChanges()
        {
            using (Form form = new Form())
            {
                DataTable table = TestRowsTable();
                SmartGrid grid = BindTestRows(form, table);

                // Cells is indexed as [row, column], while Rows[i] is indexed by a Column object;
                // the float 5.0f must match the table's float type for Assert.Equal to pass.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(1, grid.Cells[0, 0].Data);
                Assert.Equal("B", grid.Cells[1, 1].Data);
                Assert.Equal(5.0f, grid.Rows[1][grid.Columns[2]]);

                // Rows added to or removed from the table reach the grid through ListChanged.
                table.Rows.Add(3, "C", 7.5f);
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("C", grid.Cells[2, 1].Data);
                // Removing the first table row shifts the former second row, "B", up to grid row
                // 0.
                table.Rows.RemoveAt(0);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("B", grid.Cells[0, 1].Data);

                // Clearing DataSource must leave the grid with no rows.
                grid.DataSource = null;
                Assert.Empty(grid.Rows);
            }
        }

        [Fact]
        public void ShownGridDrawsTheBoundRowsAndNothingBelowThem()
        {
            using (Form form = new Form())
            {
                form.Size = new Size(700, 400);
                DataTable table = TestRowsTable();
                // The extra bool column is added to the table before binding, but its grid column
                // is added only after binding, as a fourth, checkbox-edited column.
                table.Columns.Add("Done", typeof(bool));
                SmartGrid grid = BindTestRows(form, table);
                Column done = new Column(30, "Done", "Done");
                done.CellEdit = CellEditType.CheckBox;
                grid.Columns.Add(done);
                // Showing the form and pumping the message queue lets the grid get a handle and
                // lay itself out before it is drawn to the bitmap.
                form.Show();
                Application.DoEvents();

                using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
                    // Below the 20-pixel header come two 16-pixel rows of dark text.
                    Assert.True(DarkPixels(bmp, 21, 52) > 0);
                    Assert.Equal(0, DarkPixels(bmp, 60, grid.Height - 4));
                }
            }
        }

        /// <summary>
        /// Counts pixels in rows top to bottom - 1 and columns 2 to 179 whose R + G + B is below
        /// 200, so black (0) counts but mid-grey (100, 100, 100 = 300) does not.
        /// </summary>
        private static int DarkPixels(Bitmap bmp, int top, int bottom)
        {
            int count = 0;
            for (int y = top; y < bottom; y++)
            {
                for (int x = 2; x < 180; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.R + c.G + c.B < 200)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void CellWritesReachTheTableAndSelectionMovesTheListPosition()
        {
            using (Form form = new Form())
            {
                DataTable table = TestRowsTable();
                SmartGrid grid = BindTestRows(form, table);

                grid.Cells[0, 1].Data = "C";
                Assert.Equal("C", table.Rows[0]["Phase"]);

                // Activating row 1, column 0 selects the Order cell of the "B" row, whose value is
                // 2, and the binding position must follow to 1.
                grid.ActivateCell(1, 0);
                Assert.Equal(1, grid.SelectedCell.RowIndex);
                Assert.Equal(2, grid.SelectedCell.Data);
                Assert.Equal(1, form.BindingContext[table].Position);
            }
        }

        [Fact]
        public void XmlDescriptionSetsColumnsAndSkipsUnknownProperties()
        {
            // Each setting is a Property element with Name and Value; NoSuchProperty must be
            // skipped without stopping the load, and ImageList is given by name.
            string xml =
                "<SmartGrid>" +
                "<Property Name=\"RowHeight\" Value=\"20\"/>" +
                "<Column>" +
                "<Property Name=\"HeaderText\" Value=\"Phase\"/>" +
                "<Property Name=\"DataMember\" Value=\"Phase\"/>" +
                "<Property Name=\"Width\" Value=\"40\"/>" +
                "<Property Name=\"Alignment\" Value=\"MiddleRight\"/>" +
                "<Property Name=\"NoSuchProperty\" Value=\"1\"/>" +
                "<Property Name=\"ImageList\" Value=\"images\"/>" +
                "</Column>" +
                "</SmartGrid>";
            // LoadXml takes a file path, so the XML goes to a temporary file that the finally
            // block deletes even when an assertion fails.
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, xml);
                using (SmartGrid grid = new SmartGrid())
                {
                    grid.LoadXml(path);

                    Assert.Equal(20, grid.RowHeight);
                    // Assert.Single fails unless there is exactly one column and returns it for
                    // the cast.
                    Column column = (Column)Assert.Single(grid.Columns);
                    Assert.Equal("Phase", column.HeaderText);
                    Assert.Equal("Phase", column.DataMember);
                    Assert.Equal(40, column.Width);
                    Assert.Equal(Alignment.MiddleRight, column.Alignment);
                    // Outside a designer no image list is found by name.
                    Assert.Null(column.ImageList);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
