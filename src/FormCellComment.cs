using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Xml;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	/// <summary>
	/// Cell comment floating form for PIMS.NET movement data entry pages.
	/// </summary>
	public class FormCellComment : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised only after a modified comment is saved while showing a cross-view cell.
		/// </summary>
		public event SetViewDirtyDelegate SetViewDirty;

		private TextBox textBoxComment;
		/// <summary>
		/// Private data declarations.
		/// </summary>
		private System.ComponentModel.Container components=null;
		private System.Windows.Forms.DataGrid dataGrid;
		private DataRow row;
		private string columnName;
		private string columnNameCommentCells;
		
		private System.Windows.Forms.DataGridCell cell;
		bool bIsCrossView = false;


		/// <summary>
		/// Constructor with data grid reference.
		/// </summary>
		public FormCellComment(System.Windows.Forms.DataGrid dataGrid, string columnNameCommentCells)
		{
			InitializeComponent();

			this.columnNameCommentCells = columnNameCommentCells;
			this.SetViewDirty = null;

			this.dataGrid = dataGrid;
			// Edits are committed when the text box loses focus, not on each keystroke.
			textBoxComment.LostFocus += new EventHandler(this.textBoxComment_LostFocus);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region "Component Designer generated code"		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( FormCellComment ) );
			this.textBoxComment = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBoxComment
			// 
			this.textBoxComment.AccessibleDescription = resources.GetString( "textBoxComment.AccessibleDescription" );
			this.textBoxComment.AccessibleName = resources.GetString( "textBoxComment.AccessibleName" );
			this.textBoxComment.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "textBoxComment.Anchor" ) ) );
			this.textBoxComment.AutoSize = ( (bool)( resources.GetObject( "textBoxComment.AutoSize" ) ) );
			this.textBoxComment.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "textBoxComment.BackgroundImage" ) ) );
			this.textBoxComment.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "textBoxComment.Dock" ) ) );
			this.textBoxComment.Enabled = ( (bool)( resources.GetObject( "textBoxComment.Enabled" ) ) );
			this.textBoxComment.Font = ( (System.Drawing.Font)( resources.GetObject( "textBoxComment.Font" ) ) );
			this.textBoxComment.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "textBoxComment.ImeMode" ) ) );
			this.textBoxComment.Location = ( (System.Drawing.Point)( resources.GetObject( "textBoxComment.Location" ) ) );
			this.textBoxComment.MaxLength = ( (int)( resources.GetObject( "textBoxComment.MaxLength" ) ) );
			this.textBoxComment.Multiline = ( (bool)( resources.GetObject( "textBoxComment.Multiline" ) ) );
			this.textBoxComment.Name = "textBoxComment";
			this.textBoxComment.PasswordChar = ( (char)( resources.GetObject( "textBoxComment.PasswordChar" ) ) );
			this.textBoxComment.ReadOnly = true;
			this.textBoxComment.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "textBoxComment.RightToLeft" ) ) );
			this.textBoxComment.ScrollBars = ( (System.Windows.Forms.ScrollBars)( resources.GetObject( "textBoxComment.ScrollBars" ) ) );
			this.textBoxComment.Size = ( (System.Drawing.Size)( resources.GetObject( "textBoxComment.Size" ) ) );
			this.textBoxComment.TabIndex = ( (int)( resources.GetObject( "textBoxComment.TabIndex" ) ) );
			this.textBoxComment.Text = resources.GetString( "textBoxComment.Text" );
			this.textBoxComment.TextAlign = ( (System.Windows.Forms.HorizontalAlignment)( resources.GetObject( "textBoxComment.TextAlign" ) ) );
			this.textBoxComment.Visible = ( (bool)( resources.GetObject( "textBoxComment.Visible" ) ) );
			this.textBoxComment.WordWrap = ( (bool)( resources.GetObject( "textBoxComment.WordWrap" ) ) );
			// 
			// FormCellComment
			// 
			this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
			this.AccessibleName = resources.GetString( "$this.AccessibleName" );
			this.AutoScaleBaseSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScaleBaseSize" ) ) );
			this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
			this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
			this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.ClientSize = ( (System.Drawing.Size)( resources.GetObject( "$this.ClientSize" ) ) );
			this.ControlBox = false;
			this.Controls.Add( this.textBoxComment );
			this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
			this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
			this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
			this.MaximizeBox = false;
			this.MaximumSize = ( (System.Drawing.Size)( resources.GetObject( "$this.MaximumSize" ) ) );
			this.MinimizeBox = false;
			this.MinimumSize = ( (System.Drawing.Size)( resources.GetObject( "$this.MinimumSize" ) ) );
			this.Name = "FormCellComment";
			this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
			this.ShowInTaskbar = false;
			this.StartPosition = ( (System.Windows.Forms.FormStartPosition)( resources.GetObject( "$this.StartPosition" ) ) );
			this.Text = resources.GetString( "$this.Text" );
			this.ResumeLayout( false );

		}
		#endregion

		/// <summary>
		/// Sets cell to get comment from.
		/// </summary>
		public void SetRowColumn(DataGridCell cell, bool edit)
		{
			// The column number is mapped through the first table style only. DataSource must be a
			// DataTable, and the row comes from its DefaultView, so RowNumber follows the view's
			// current sort and filter.
			this.columnName = this.dataGrid.TableStyles[0].GridColumnStyles[cell.ColumnNumber].MappingName;
			DataRowView rowView = (DataRowView)((DataTable)this.dataGrid.DataSource).DefaultView[cell.RowNumber];
			this.row = rowView.Row;
			this.ShowCommentForm(cell, row, this.columnName, edit, false);
		}


		/// <summary>
		/// Finds the comment cell element for the specified column name.
		/// </summary>
		private static XmlNode FindCommentCell(XmlDocument xmlDocument, string columnName)
		{
			// Stored format is a CCs root with CC children, where n is the column name and c the
			// comment, e.g. <CCs><CC n="Qty" c="late" /></CCs>. If a name repeats, the first entry
			// wins.
			foreach (XmlNode node in xmlDocument.SelectNodes("CCs/CC"))
			{
				XmlAttribute nameAttribute = node.Attributes["n"];
				if (nameAttribute != null && nameAttribute.Value == columnName)
				{
					return node;
				}
			}
			return null;
		}


		/// <summary>
		/// Finds the comment attribute of the comment cell for the specified column name.
		/// </summary>
		private static XmlNode FindCommentCellAttribute(XmlDocument xmlDocument, string columnName)
		{
			XmlNode commentCell = FindCommentCell(xmlDocument, columnName);
			// Returns the c attribute node itself, so callers can read or overwrite its Value
			// directly.
			return commentCell == null ? null : commentCell.Attributes["c"];
		}


		/// <summary>
		/// Reads cell comment for specified row and column.
		/// </summary>
		public static string GetCellComment(System.Data.DataRow row, string columnName, string columnNameCommentCells)
		{
			// Exit if comments column not in table.
			if (row.Table.Columns.Contains(columnNameCommentCells) == false)
			{
				// A missing column, an empty or DBNull field, unparsable XML and no matching entry
				// all yield an empty string rather than an error.
				return string.Empty;
			}

			// Exit if comment cells are empty.
			string commentCells = row[columnNameCommentCells].ToString();
			if (commentCells == string.Empty)
			{
				return string.Empty;
			}

			// Parse comment cells and extract comment for column.
			XmlDocument xmlDocument= new XmlDocument();
			try
			{
				xmlDocument.LoadXml( commentCells );
			}
			catch
			{
				return string.Empty;
			}

			XmlNode commentCellNode = FindCommentCellAttribute(xmlDocument, columnName);
			if (commentCellNode == null)
			{
				return string.Empty;
			}
			return commentCellNode.Value;
		}


		/// <summary>
		/// Sets cell comment for specified row and column with attribute tagging.
		/// </summary>
		public static bool SetCellComment(System.Data.DataRow row, string columnName, string cellComment, string columnNameCommentCells)
		{
			// This overload always tags the attribute columns (updated is true).
			string attrColumnName = AttributeColumns.AttribColumnName(columnName);
			return SetCellComment(row, columnName, attrColumnName, cellComment, columnNameCommentCells, true);
		}


		/// <summary>
		/// Sets cell comment for specified row and column with possible dependent attribute tagging.
		/// </summary>
		public static bool SetCellComment(DataRow row, string columnName, string cellComment, string columnNameCommentCells, bool updated)
		{
			string attrColumnName = AttributeColumns.AttribColumnName(columnName);
			return SetCellComment(row, columnName, attrColumnName, cellComment, columnNameCommentCells, updated);
		}


		/// <summary>
		/// Sets cell comment for specified row and column with possible dependent attribute tagging.
		/// </summary>
		public static bool SetCellComment(DataRow row, string columnName, string attrColumnName, string cellComment, string columnNameCommentCells, bool updated)
		{
			// Get comment cells field.
			string commentCells = row[columnNameCommentCells].ToString();

			// Initialize string if empty.
			if (commentCells == "")
			{
				commentCells = "<CCs />";
			}

			// Create and load query document.
			XmlDocument xmlDocument = new XmlDocument();
			try
			{
				xmlDocument.LoadXml(commentCells);
			}
			catch
			{
				// Unparsable content is replaced by an empty root and is lost when the result is
				// written back to the row.
				commentCells = "<CCs />";
				xmlDocument.LoadXml(commentCells);
			}

			// Find comment for column name.
			XmlNode commentCellNode = FindCommentCellAttribute(xmlDocument, columnName);

			// Create node if not found in comment cells and not an empty comment.
			if (commentCellNode == null)
			{
				if (cellComment == string.Empty)
				{
					// Clearing a comment that does not exist leaves the row untouched and returns
					// false. Every other path writes the row and returns true.
					return false;
				}

				XmlNode commentCell  = xmlDocument.CreateNode(XmlNodeType.Element, "CC", string.Empty);

				XmlAttribute attribute = xmlDocument.CreateAttribute("n");
				attribute.Value = columnName;
				commentCell.Attributes.Append(attribute);

				attribute = xmlDocument.CreateAttribute("c");
				attribute.Value = cellComment;
				commentCell.Attributes.Append(attribute);

				xmlDocument.SelectSingleNode("CCs").AppendChild(commentCell);
			}
					
			// Update node if non-empty comment.
			else if (cellComment != "")
			{
				// commentCellNode is the c attribute, so setting its Value replaces the comment
				// text in place.
				commentCellNode.Value = cellComment;
			}

			// Delete node if empty comment.
			else
			{
				XmlNode commentCellsRoot = xmlDocument.SelectSingleNode("CCs");
				// Removal needs the CC element rather than its attribute, so the element is looked
				// up again.
				commentCellNode  = FindCommentCell(xmlDocument, columnName);
				commentCellsRoot.RemoveChild(commentCellNode);
			}
			
			// Save results for caller.
			row[columnNameCommentCells] = xmlDocument.InnerXml;

			// Return original results when not dependent attribute tagging.
			if (updated == false)
			{
				// With updated false, only the XML field is written and the attribute columns are
				// left alone.
				return true;
			}

			// Update Cell Comments attribute field only if its attribute field exists.
			if (row.Table.Columns.Contains(AttributeColumns.AttribColumnName(columnNameCommentCells)))
			{
				// Initialize attribute record.
				DataAttribute attributeRecord = new DataAttribute();

				// Read and update Cell Comments attribute record.
				attributeRecord.Attribute = (int)row[AttributeColumns.AttribColumnName(columnNameCommentCells)];
				// The comments column's attribute is marked updated and overriding. The edited
				// column's attribute is marked updated, with HasComment false once the comment is
				// cleared. Both attribute fields must hold ints, or the casts throw.
				attributeRecord.UpdateableState = DataAttribute.StateUpdateable.Updated;
				attributeRecord.InheritedState = DataAttribute.StateInherited.Override;

				// Save Cell Comments attribute field to caller.
				row[AttributeColumns.AttribColumnName(columnNameCommentCells)] = attributeRecord.Attribute;
				
				// Read and update specified column name attribute record.
				attributeRecord.Attribute = (int)row[attrColumnName];
				attributeRecord.UpdateableState = DataAttribute.StateUpdateable.Updated;
				attributeRecord.HasComment = cellComment != "";

				// Save specified column name attribute field to caller.
				row[attrColumnName] = attributeRecord.Attribute;

				// Save attribute data to caller.
				return true;
			}

			// Exit without attribute.
			else
			{
				// Exit without attribute.
				return true;
			}
		}


		/// <summary>
		/// Shows cell comment for specified data row and column with optional editing.
		/// </summary>
		public void ShowCommentForm(DataGridCell cellHit, DataRow row, string columnName, bool edit, bool bIsCrossView)
		{
			// Hidden first so the border change and repositioning happen off-screen.
			this.Hide();
			// Save specified field references.
			this.cell = cellHit;
			this.row = row;
			this.columnName = columnName;
			this.bIsCrossView = bIsCrossView;

			// Save specified field references and display cell comment text.
			try
			{
				// Update text box.
				textBoxComment.ReadOnly = !edit;
				textBoxComment.Text = GetCellComment(row, columnName, this.columnNameCommentCells);
				// Places the caret after the last character.
				textBoxComment.Select(textBoxComment.Text.Length, 0);
			}
			catch (Exception exception)
			{
				throw exception;
			}
			// Display textbox for in-place editing.
			if (this.Edit == true)
			{
				// In edit mode the form is sizable and keeps focus for typing.
				this.FormBorderStyle = FormBorderStyle.Sizable;
				this.Show();
			}
			// Display read-only textbox and toss focus back to caller
			// if cell is not empty; otherwise leave hidden.
			else
			{
				// In read-only mode the form appears only when there is a comment, and focus goes
				// back to Owner, which must be set or this throws.
				if (textBoxComment.Text.Length > 0)
				{
					this.FormBorderStyle = FormBorderStyle.Fixed3D;
					this.Show();
					this.Owner.Focus();
				}
			}
		}


		/// <summary>
		/// Display positioned above the bottom right of the data grid hit cell.
		/// </summary>
		private void Show()
		{
			// Get grid bottom right screen coordinates.
			Point ptDataGridEnd = dataGrid.PointToScreen(new Point(dataGrid.Bounds.Right, dataGrid.Bounds.Bottom));

			// Get cell bounding rectangle.
			Rectangle rectangle = dataGrid.GetCellBounds(cell);

			// Get cell top right screen coordinates, leaving space for form above the cell.
			Point ptCellTopLeft = new Point(dataGrid.PointToScreen(new Point(rectangle.X, rectangle.Y - this.Size.Height - 8)).X, 
				                            dataGrid.PointToScreen(new Point(rectangle.X, rectangle.Y - this.Size.Height - 8)).Y);

			// Ensure inside right grid edge.
			int offset = ptCellTopLeft.X + this.Width - ptDataGridEnd.X;
			// The form sits its own height plus 8 pixels above the cell top. Only the right edge
			// is clamped. Example: form left at 900, width 200, grid right at 1000 gives offset
			// 100, so the form moves to 800.
			if (offset > 0)
			{
				ptCellTopLeft.X -= offset;
			}

			// Set form and display it with no activation.
			this.Location = ptCellTopLeft;
			base.Show();
		}


		/// <summary>
		/// Edit status.
		/// </summary>
		public bool Edit
		{
			get
			{
				// Edit mode is tracked solely through the text box's ReadOnly flag.
				return !this.textBoxComment.ReadOnly;
			}
		}


		/// <summary>
		/// When cell comment is modified on lost focus.
		/// </summary>
		private void textBoxComment_LostFocus(object sender, EventArgs e)
		{
			// Losing focus in edit mode always ends editing: the form hides and returns to
			// read-only whether or not the text changed.
			if (this.Edit == true)
			{
				// Update cell comment if modified.
				if (textBoxComment.Modified == true)
				{
					SetCellComment(row, columnName, textBoxComment.Text, this.columnNameCommentCells);

					// Reset attribute flag on grid view.
					if (this.bIsCrossView == true)
					{
						// Initialize attribute record and load its record.
						DataAttribute attributeRecord = new DataAttribute();
						string attributeColumnName = dataGrid.TableStyles[0].GridColumnStyles[cell.ColumnNumber].MappingName;

						// The attribute column comes from the grid column at the stored cell,
						// looked up through the DataTable's DefaultView as in SetRowColumn.
						DataRowView rowView = (DataRowView)((DataTable)this.dataGrid.DataSource).DefaultView[cell.RowNumber];

						attributeRecord.Attribute = (int)rowView.Row[AttributeColumns.AttribColumnName(attributeColumnName)];

						// Update rec., mark dirty, and save to row.
						attributeRecord.UpdateableState = DataAttribute.StateUpdateable.Updated;
						attributeRecord.HasComment = textBoxComment.Text.Length > 0;
						rowView.Row[AttributeColumns.AttribColumnName(attributeColumnName)] = attributeRecord.Attribute;


						if (this.SetViewDirty != null)
							this.SetViewDirty();
					}
				}

				// Hide window and reset read-only flag.
				this.Hide();
				// Resets so the next display starts read-only unless edit is requested.
				this.textBoxComment.ReadOnly = true;
			}
		}


		/// <summary>
		/// Determines if cell content is blank.
		/// </summary>
		public static bool IsEmpty(object Contents)
		{
			// Exit in case of null object or empty <CCs> node.
			if (Contents == System.DBNull.Value || (string)Contents == "<CCs></CCs>")
			{
				// The comparison is on exact text. Only DBNull or exactly <CCs></CCs> counts as
				// empty, and a self-closing <CCs /> returns false.
				return true;
			}
			return false;
		}
	}
}
