using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	// Summary description for AutoSizeColumnWidths
	public class AutoSizeColumnWidths
	{

		public AutoSizeColumnWidths()
		{
		}

		/// <summary>
		/// sumSoFar adds up the fitted widths of the other columns, so the last column gets the
		/// width they leave. The 4 pixels allow for the border. An empty ListView throws when
		/// excessWidthInLastColumn is true.
		/// </summary>
		public static void AutoSize(ListView lv, bool excessWidthInLastColumn)
		{
            int sumSoFar = 0;
			foreach (ColumnHeader ch in lv.Columns) {
				AutoSize(ch);
				if (lv.Columns.IndexOf(ch) < lv.Columns.Count - 1) {
					sumSoFar += ch.Width;
				}
			}
			if (excessWidthInLastColumn) {
				// Max means the last column only grows to fill the space and is never shrunk below
				// its auto-sized width.
				lv.Columns[lv.Columns.Count - 1].Width = System.Math.Max(lv.Columns[lv.Columns.Count - 1].Width, lv.Width - sumSoFar - 4);
			}
		}

		private static void AutoSize(ColumnHeader header)
		{
			double maxWidth = 0.0;

			System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(header.ListView.Handle);
			System.Drawing.StringFormat sf = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic);
			System.Drawing.SizeF headerSize = g.MeasureString(header.Text, header.ListView.Font, 500, sf);
			// Text is measured with a 500-pixel wrap width, so very long text is capped near that
			// width. The header gets 16 extra pixels and cells get 12, and the minimum width is
			// 26.
			headerSize.Width += 16;
            System.Drawing.SizeF subSize;

			int i = header.ListView.Columns.IndexOf(header);
			foreach (System.Windows.Forms.ListViewItem lvi in header.ListView.Items) {
				// An item with fewer sub-items than the column index throws here.
				System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = lvi.SubItems[i];
				subSize = g.MeasureString(lvsi.Text, header.ListView.Font, 500, sf);
				if (subSize.Width > maxWidth) {
					maxWidth = subSize.Width;
				}
			}
			g.Dispose();
			maxWidth += 12;
			if (headerSize.Width > maxWidth) {
				maxWidth = headerSize.Width;
			}
			if (maxWidth < 26) {
				maxWidth = 26.0;
			}
			header.Width = (int) maxWidth;
		}

		/// <summary>
		/// Columns are visited from right to left. The first column that is not a text-box column
		/// stops the loop, so the columns to its left keep their widths. Only the first table style
		/// is used, and DataSource must be a DataTable.
		/// </summary>
		public static void AutoSizeTextBoxColumnsOfGrid(System.Windows.Forms.DataGrid grid, int nRowsToLook)
		{
			// assume there is only one table style in this grid
			System.Windows.Forms.DataGridTableStyle ts = grid.TableStyles[0];

			// Get the graphics for measuring width of column header text and sample data rows
			System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(grid.Handle);
			System.Drawing.StringFormat sf = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic);

			// Samples at most nRowsToLook rows, or fewer if the table is shorter. Zero or a
			// negative value sizes the columns from the header text only.
			int lastRowToLookAt = (nRowsToLook <= ((System.Data.DataTable) grid.DataSource).Rows.Count) ? nRowsToLook : ((System.Data.DataTable) grid.DataSource).Rows.Count;
			for (int col = ts.GridColumnStyles.Count - 1; col >= 0; col--) {
				if (ts.GridColumnStyles[col].GetType() != typeof(System.Windows.Forms.DataGridTextBoxColumn)) {
					// Leaves the loop, so the Graphics is still disposed below.
					break;
				}
				System.Windows.Forms.DataGridTextBoxColumn tbc = (System.Windows.Forms.DataGridTextBoxColumn) ts.GridColumnStyles[col];
				double newColWidth = g.MeasureString(tbc.HeaderText, grid.Font, 500, sf).Width;
				for (int row = 0; row < lastRowToLookAt; row++) {
					try {
						object obj = ((System.Data.DataTable) grid.DataSource).Rows[row][tbc.MappingName];
						if (obj == System.DBNull.Value) {
							continue;
						}
                        System.Drawing.SizeF sz;
						if (obj.GetType() == typeof(double)) {
							// Doubles are measured with the column's display format, so the width
							// matches what the grid shows.
							sz = g.MeasureString(((double) obj).ToString(tbc.Format), grid.Font, 500, sf);
						} else {
                            sz = g.MeasureString(obj.ToString(), grid.Font, 500, sf);
						}
						if (sz.Width > newColWidth) {
							newColWidth = sz.Width;
						}
					} catch {
					}
				}
				// Adds 1 pixel for rounding plus 10 pixels of padding, after truncation.
				tbc.Width = (int) newColWidth + 1 + 10;
			}
			g.Dispose();
		}
	}
}
