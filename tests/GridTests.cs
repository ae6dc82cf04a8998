/*
 * Tests for the grid helpers: automatic column widths for a ListView and for a DataGrid's text-box
 * columns, the Delete-key confirmation of DataGridWithCallback, and ListBoxData's display text.
 * The Delete test feeds a raw key-down message to whichever control has the focus, so both the
 * grid and its edit box are covered.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets;
using Xunit;

namespace WinFormWidgets.Tests
{
	public class GridTests
	{
		[Fact]
		public void ListViewColumnsFitTheirTextAndTheLastTakesTheSpareWidth()
		{
			using (Form form = new Form())
			{
				ListView lv = new ListView();
				lv.View = View.Details;
				lv.Width = 400;
				lv.Columns.Add("A", 200);
				lv.Columns.Add("B", 200);
				lv.Items.Add(new ListViewItem(new[] { "x", "a much longer cell text" }));
				form.Controls.Add(lv);

				// With false, each column fits its own text, so the short A column ends up
				// narrower than the longer B column.
				AutoSizeColumnWidths.AutoSize(lv, false);
				int a = lv.Columns[0].Width, b = lv.Columns[1].Width;
				Assert.True(a >= 26 && a < 60, "A: " + a);
				Assert.True(b > a && b < 200, "B: " + b);

				AutoSizeColumnWidths.AutoSize(lv, true);
				Assert.Equal(a, lv.Columns[0].Width);
				// With true, the last column takes the rest of the 400-pixel list less 4 pixels:
				// if A is 40, B becomes 356.
				Assert.Equal(400 - a - 4, lv.Columns[1].Width);
			}
		}

		[Fact]
		public void GridTextBoxColumnsFitHeaderAndFirstRows()
		{
			DataTable table = new DataTable("T");
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Qty", typeof(double));
			table.Rows.Add("a", 1.0);
			table.Rows.Add("a much longer name than the header", 123456789.125);
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = "T";
			DataGridTextBoxColumn name = new DataGridTextBoxColumn();
			name.MappingName = name.HeaderText = "Name";
			DataGridTextBoxColumn qty = new DataGridTextBoxColumn();
			qty.MappingName = qty.HeaderText = "Qty";
			qty.Format = "N0";
			ts.GridColumnStyles.Add(name);
			ts.GridColumnStyles.Add(qty);
			using (Form form = new Form())
			{
				DataGrid grid = new DataGrid();
				grid.TableStyles.Add(ts);
				grid.DataSource = table;
				form.Controls.Add(grid);

				// The second argument is the number of rows measured. With 1, only "a" and 1 are
				// seen; with 5, the long second row is included.
				AutoSizeColumnWidths.AutoSizeTextBoxColumnsOfGrid(grid, 1);
				int nameFromFirstRow = name.Width;
				int qtyFromFirstRow = qty.Width;
				AutoSizeColumnWidths.AutoSizeTextBoxColumnsOfGrid(grid, 5);
				Assert.True(name.Width > nameFromFirstRow + 50, nameFromFirstRow + " -> " + name.Width);
				// Doubles are measured as the column shows them: "123,456,789".
				Assert.True(qty.Width > qtyFromFirstRow && qty.Width < name.Width, qtyFromFirstRow + " -> " + qty.Width);
			}
		}

		/// <summary>A Delete key-down pre-processed by the control that has the focus, as the message loop does.</summary>
		static void PressDelete(DataGridWithCallback grid, Control focused)
		{
			grid.Select(0);
			// 0x0100 is the Windows WM_KEYDOWN message; wParam carries the Delete key code.
			Message msg = Message.Create(focused.Handle, 0x0100, (IntPtr)(int)Keys.Delete, IntPtr.Zero);
			focused.PreProcessMessage(ref msg);
		}

		[Fact]
		public void DeleteKeyAsksTheCallback()
		{
			DataTable table = new DataTable("T");
			table.Columns.Add("Name", typeof(string));
			table.Rows.Add("a");
			table.Rows.Add("b");
			table.Rows.Add("c");
			using (Form form = new Form())
			{
				DataGridWithCallback grid = new DataGridWithCallback();
				grid.DataSource = table.DefaultView;
				form.Controls.Add(grid);
				form.Show();
				int asked = 0;
				bool answer = false;
				ConfirmDeleteCallback callback = delegate { asked++; return answer; };
				grid.ConfirmDeleteRow += callback;

				// Focus on the grid itself, then (as Mono keeps it) on the grid's edit box.
				PressDelete(grid, grid);
				Control editBox = form.ActiveControl;
				Assert.IsType<DataGridTextBox>(editBox);
				PressDelete(grid, editBox);
				// Both presses asked the callback, and its false answer kept all three rows.
				Assert.Equal(2, asked);
				Assert.Equal(3, table.Rows.Count);

				answer = true;
				PressDelete(grid, editBox);
				Assert.Equal(3, asked);
				// A true answer deletes the selected row.
				Assert.Equal(2, table.Rows.Count);

				grid.ConfirmDeleteRow -= callback;
				PressDelete(grid, grid);
				// With no callback left, the row is deleted without asking.
				Assert.Equal(1, table.Rows.Count);

				// Bound to the table itself the callback is asked the same way; with no source the
				// Delete key is passed on.
				answer = false;
				grid.ConfirmDeleteRow += callback;
				grid.DataSource = table;
				PressDelete(grid, grid);
				Assert.Equal(4, asked);
				Assert.Equal(1, table.Rows.Count);
				grid.DataSource = null;
				Message msg = Message.Create(grid.Handle, 0x0100, (IntPtr)(int)Keys.Delete, IntPtr.Zero);
				grid.PreProcessMessage(ref msg);
				// Still 4: with no data source the callback is not asked.
				Assert.Equal(4, asked);
			}
		}

		[Fact]
		public void ListBoxShowsTheDisplayTextAndKeepsTheKey()
		{
			using (ListBox box = new ListBox())
			{
				box.Items.Add(new ListBoxData("First", 7));
				// The list box shows the display text and keeps the key on the same item object.
				Assert.Equal("First", box.GetItemText(box.Items[0]));
				Assert.Equal(7, ((ListBoxData)box.Items[0]).Key);
			}
		}
	}
}
