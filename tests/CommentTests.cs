/*
 * Tests for FormCellComment, which keeps every cell comment of a row as XML in one string column
 * and tags attribute columns when a comment changes. The static helpers are checked on a bare
 * DataTable. The last test drives the floating comment window over a real DataGrid in a shown
 * form, because placement and saving need window handles.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets;
using Xunit;

namespace WinFormWidgets.Tests
{
	public class CommentTests
	{
		const int Updated = (int)DataAttribute.State.Updated, Override = (int)DataAttribute.State.Override,
			HasComment = (int)DataAttribute.State.HasComment;

		/// <summary>
		/// The table has a value column Qty with its attribute column and a Comments column. When
		/// attributes is true it also gets Comments__Attrib, the column that SetCellComment tags on
		/// the comments side.
		/// </summary>
		static DataTable Table(bool attributes)
		{
			DataTable table = new DataTable("T");
			table.Columns.Add("Qty", typeof(double));
			table.Columns.Add("Qty__Attrib", typeof(int));
			table.Columns.Add("Comments", typeof(string));
			if (attributes)
				table.Columns.Add("Comments__Attrib", typeof(int));
			table.Rows.Add(attributes ? new object[] { 1.0, 0, DBNull.Value, 0 } : new object[] { 1.0, 0, DBNull.Value });
			return table;
		}

		[Fact]
		public void AddChangeAndClearAComment()
		{
			DataRow row = Table(true).Rows[0];
			Assert.True(FormCellComment.IsEmpty(row["Comments"]));

			Assert.True(FormCellComment.SetCellComment(row, "Qty", "late", "Comments"));
			Assert.Equal("late", FormCellComment.GetCellComment(row, "Qty", "Comments"));
			// The value's attribute gains Updated and HasComment; the comments column's attribute
			// is marked Updated and Override.
			Assert.Equal(Updated | HasComment, row["Qty__Attrib"]);
			Assert.Equal(Updated | Override, row["Comments__Attrib"]);
			Assert.False(FormCellComment.IsEmpty(row["Comments"]));

			Assert.True(FormCellComment.SetCellComment(row, "Qty", "later", "Comments"));
			Assert.Equal("later", FormCellComment.GetCellComment(row, "Qty", "Comments"));
			// A column with no comment reads as an empty string, not null.
			Assert.Equal("", FormCellComment.GetCellComment(row, "Other", "Comments"));

			// Clearing with "" drops HasComment but keeps Updated. When the last comment goes, the
			// comments cell becomes empty.
			Assert.True(FormCellComment.SetCellComment(row, "Qty", "", "Comments"));
			Assert.Equal("", FormCellComment.GetCellComment(row, "Qty", "Comments"));
			Assert.Equal(Updated, row["Qty__Attrib"]);
			Assert.True(FormCellComment.IsEmpty(row["Comments"]));
		}

		[Fact]
		public void CommentRulesWithoutTaggingOrWithBadData()
		{
			// Without the comments column's attribute column only the XML is written.
			DataRow row = Table(false).Rows[0];
			Assert.True(FormCellComment.SetCellComment(row, "Qty", "late", "Comments"));
			Assert.Equal(0, row["Qty__Attrib"]);
			Assert.Equal("<CCs><CC n=\"Qty\" c=\"late\" /></CCs>", row["Comments"]);

			// With tagging turned off the attribute columns stay as they are.
			row = Table(true).Rows[0];
			Assert.True(FormCellComment.SetCellComment(row, "Qty", "late", "Comments", false));
			Assert.Equal(0, row["Qty__Attrib"]);
			Assert.Equal(0, row["Comments__Attrib"]);

			// An explicit attribute column is tagged in place of the default one.
			row.Table.Columns.Add("Other", typeof(int));
			row["Other"] = 0;
			// The extra argument names the attribute column to tag, so Other gets Updated and
			// HasComment and Qty__Attrib is left alone.
			Assert.True(FormCellComment.SetCellComment(row, "Qty", "Other", "x", "Comments", true));
			Assert.Equal(Updated | HasComment, row["Other"]);
			Assert.Equal(0, row["Qty__Attrib"]);

			// Clearing a comment that is not there changes nothing.
			Assert.False(FormCellComment.SetCellComment(row, "Price", "", "Comments"));
			Assert.Equal("x", FormCellComment.GetCellComment(row, "Qty", "Comments"));

			// Unparsable XML reads as no comment and is replaced on the next write.
			row["Comments"] = "<CCs><CC";
			Assert.Equal("", FormCellComment.GetCellComment(row, "Qty", "Comments"));
			Assert.True(FormCellComment.SetCellComment(row, "Qty", "new", "Comments"));
			Assert.Equal("new", FormCellComment.GetCellComment(row, "Qty", "Comments"));
			// A comments column that does not exist reads as no comment.
			Assert.Equal("", FormCellComment.GetCellComment(row, "Qty", "NoSuchColumn"));
		}

		[Fact]
		public void CommentWindowShowsAndSavesAnEdit()
		{
			DataTable table = Table(true);
			FormCellComment.SetCellComment(table.Rows[0], "Qty", "late", "Comments");
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = "T";
			DataGridTextBoxColumn qty = new DataGridTextBoxColumn();
			qty.MappingName = "Qty";
			ts.GridColumnStyles.Add(qty);
			using (Form owner = new Form())
			{
				DataGrid grid = new DataGrid();
				grid.TableStyles.Add(ts);
				grid.DataSource = table;
				grid.Dock = DockStyle.Fill;
				owner.Controls.Add(grid);
				owner.Show();
				FormCellComment comment = new FormCellComment(grid, "Comments");
				comment.Owner = owner;
				int dirty = 0;
				comment.SetViewDirty += delegate { dirty++; };
				// The test relies on the comment text box being the window's first child control.
				TextBox box = (TextBox)comment.Controls[0];

				DataGridCell cell = new DataGridCell(0, 0);
				comment.SetRowColumn(cell, false);
				Assert.True(comment.Visible);
				Assert.False(comment.Edit);
				Assert.Equal("late", box.Text);
				Rectangle cellOnScreen = grid.RectangleToScreen(grid.GetCellBounds(cell));
				// The window is placed above the cell, with its bottom edge 8 pixels over the
				// cell's top on screen.
				Assert.Equal(cellOnScreen.Top - comment.Height - 8, comment.Top);

				comment.ShowCommentForm(cell, table.Rows[0], "Qty", true, true);
				Assert.True(comment.Edit);
				comment.Activate();
				box.Focus();
				box.Text = "typed";
				// Setting Text from code leaves Modified false, so it is set here as typing would
				// set it.
				box.Modified = true;
				owner.Activate();
				grid.Focus();
				// Pumping messages lets the comment window lose activation. That saves the text,
				// raises SetViewDirty once and hides the window.
				Application.DoEvents();

				Assert.Equal("typed", FormCellComment.GetCellComment(table.Rows[0], "Qty", "Comments"));
				Assert.Equal(1, dirty);
				Assert.False(comment.Visible);
				Assert.False(comment.Edit);
			}
		}
	}
}
