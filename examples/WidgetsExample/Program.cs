// Example caller of the widget library: one window that joins its parts as a program would.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets;

namespace WidgetsExample
{
	/// <summary>
	/// A text column that paints each cell in the colours and markers of its attribute column.
	/// </summary>
	class AttributeTextColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// For each cell this reads the row's int attribute column (for Qty that is Qty__Attrib)
		/// into a DataAttribute. It swaps the brushes before the base class draws the text, and
		/// paints the markers afterwards so they sit on top of it. Every row needs an int in that
		/// column, and the sample rows supply one.
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
			Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			DataRowView row = (DataRowView)source.List[rowNum];
			// The cast to int needs a value in the attribute column; DBNull there would throw
			// while painting.
			DataAttribute attr = new DataAttribute((int)row[AttributeColumns.AttribColumnName(MappingName)]);
			AttributeBrushes.SetBrushes(ref backBrush, ref foreBrush, attr);
			base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
			AttributeBrushes.PaintAttributes(g, bounds, attr);
		}
	}

	/// <summary>
	/// The main window. The grid, the comment window, the side panel and the user-tool menus all
	/// draw on the same table and on the static colour and marker settings. The layout is read from
	/// disk on Load and written back on Closing.
	/// </summary>
	class MainForm : Form
	{
		/// <summary>
		/// The layout is kept in the user's application-data folder. Save writes it on close and
		/// Restore reads it on load.
		/// </summary>
		static readonly string LayoutFile = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WidgetsExample.layout.xml");
		static readonly string HelpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WidgetsExample.chm");
		/// <summary>
		/// These names are both the legend labels and the keys passed to ColorChooser. That lookup
		/// goes by name, so the order here only sets the order of the legend rows.
		/// </summary>
		static readonly string[] States = { "Base", "Inherited", "Overridden", "Update", "Error", "Warning" };

		/// <summary>
		/// These three menu items are handed to each FormUserTool, which fills the User Tools entry
		/// from them.
		/// </summary>
		readonly MenuItem menuTools = new MenuItem("&Tools");
		readonly MenuItem menuEditTools = new MenuItem("&Edit Tools...");
		readonly MenuItem menuUserTools = new MenuItem("User Tools");
		readonly DataTable table = new DataTable("Movements");
		readonly DataGridWithCallback grid = new DataGridWithCallback();
		readonly DataGridTableStyle style = new DataGridTableStyle();
		/// <summary>
		/// One legend row for each state name, indexed like States.
		/// </summary>
		readonly LegendItem[] legend = new LegendItem[States.Length];
		readonly StatusBar status = new StatusBar();
		readonly FormCellComment comment;
		readonly FormUserTool tools;

		MainForm()
		{
			Name = "MainForm";
			Text = "Widgets example";
			StartPosition = FormStartPosition.Manual;
			Location = new Point(60, 120);
			Size = new Size(760, 480);
			menuEditTools.Click += delegate { EditTools(); };
			menuTools.MenuItems.AddRange(new[] { menuEditTools, new MenuItem("-"), menuUserTools });
			Menu = new MainMenu(new[] {
				new MenuItem("&File", new[] { new MenuItem("E&xit", delegate { Close(); }) }),
				new MenuItem("&Cell", new[] { new MenuItem("&Edit Comment", delegate { ShowComment(true); }, Shortcut.CtrlM) }),
				menuTools });
			// This is built only after the menus exist, because it is given the menu items it
			// works on.
			tools = new FormUserTool(menuUserTools, menuEditTools, menuTools, HelpFile);

			// The grid: value columns, their attribute columns and the comments column.
			int inherited = (int)DataAttribute.State.Inherited, over = (int)DataAttribute.State.Override,
				readOnly = (int)DataAttribute.State.Readonly, updated = (int)DataAttribute.State.Updated;
			// Each value column gets an int attribute column beside it. Only the value columns get
			// a column style, so the grid shows them and hides the attribute columns.
			foreach (string name in new[] { "Product", "Qty", "Price" })
			{
				table.Columns.Add(name, name == "Product" ? typeof(string) : typeof(double));
				table.Columns.Add(AttributeColumns.AttribColumnName(name), typeof(int));
				AttributeTextColumn column = new AttributeTextColumn();
				column.MappingName = column.HeaderText = name;
				column.Width = 110;
				style.GridColumnStyles.Add(column);
			}
			// Comments holds the XML of every cell comment in the row. Its own attribute column is
			// the one that SetCellComment tags when a comment changes.
			table.Columns.Add("Comments", typeof(string));
			table.Columns.Add("Comments__Attrib", typeof(int));
			// The values run Product, Product__Attrib, Qty, Qty__Attrib, Price, Price__Attrib,
			// Comments, Comments__Attrib. For "Crude A", Product is read-only, Qty is inherited,
			// and Price is overridden and read-only.
			table.Rows.Add("Crude A", readOnly, 100.0, inherited, 55.5, over | readOnly, DBNull.Value, 0);
			table.Rows.Add("Naphtha", 0, 20.0, updated, 61.0, (int)DataAttribute.State.Error, DBNull.Value, 0);
			table.Rows.Add("Diesel", 0, 35.0, inherited | readOnly | (int)DataAttribute.State.Warning, 70.0, (int)DataAttribute.StateAudit.Inserted, DBNull.Value, 0);
			table.Rows.Add("Jet fuel", 0, 12.0, (int)DataAttribute.State.Messages, 80.0, over, DBNull.Value, 0);
			// Setting the comment also tags the attribute columns, so this Qty cell is drawn with
			// a comment marker.
			FormCellComment.SetCellComment(table.Rows[0], "Qty", "Late delivery", "Comments");
			// With no new-row line, every grid row number maps to a real row of DefaultView, which
			// ShowComment depends on.
			table.DefaultView.AllowNew = false;
			// The style applies only while its MappingName matches the table name, "Movements".
			style.MappingName = table.TableName;
			grid.TableStyles.Add(style);
			// The grid is bound to DefaultView so that grid row numbers index the same view
			// ShowComment reads, even after the grid is sorted.
			grid.DataSource = table.DefaultView;
			grid.Dock = DockStyle.Fill;
			// Answering No keeps the row.
			grid.ConfirmDeleteRow += delegate {
				return MessageBox.Show(this, "Delete this row?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes;
			};
			// The comment window follows the current cell, opened read-only.
			grid.CurrentCellChanged += delegate { ShowComment(false); };
			comment = new FormCellComment(grid, "Comments");
			comment.Owner = this;
			// Redrawn when the comment window shows or hides, so that a saved edit's new marker
			// appears.
			comment.VisibleChanged += delegate { grid.Invalidate(); };

			// The side panel: palette, legend, pick list, image combo and a marker switch.
			Panel side = new Panel();
			side.Dock = DockStyle.Left;
			side.Width = 210;
			ComboBox palette = new ComboBox();
			palette.DropDownStyle = ComboBoxStyle.DropDownList;
			palette.Items.AddRange(new object[] { "Default", "Laptop", "Projector", "High Contrast", "Custom" });
			// The list order matches ColorSchemeIndex 0 to 4, with Custom last.
			palette.SelectedIndexChanged += delegate {
				AttributeColors.ColorSchemeIndex = palette.SelectedIndex;
				ShowLegend();
				grid.Invalidate();
			};
			AddTo(side, palette, 8);
			// The legend rows are 22 pixels apart from top 36, so the six rows run from 36 to 146
			// and leave room for the switch at 172.
			for (int i = 0; i < States.Length; i++)
			{
				legend[i] = new LegendItem();
				legend[i].LegendText = States[i];
				AddTo(side, legend[i], 36 + 22 * i);
			}
			DropperX hideMarkers = new DropperX();
			hideMarkers.Text = "Hide markers";
			hideMarkers.CheckedChanged += delegate {
				// One switch sets all three static hide flags. They are shared by every painter of
				// attributes, so the grid must be redrawn.
				AttributeBrushes.HideErrors = AttributeBrushes.HideWarnings = AttributeBrushes.HideMessages = hideMarkers.Checked;
				grid.Invalidate();
			};
			AddTo(side, hideMarkers, 172);
			ImageTextCombo kinds = new ImageTextCombo();
			// Two solid 16-by-16 images at indexes 0 and 1; the "Utilities" item uses neither.
			foreach (Color c in new[] { Color.DarkRed, Color.SteelBlue })
			{
				Bitmap box = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(box)) g.Clear(c);
				kinds.ImageList.Images.Add(box);
			}
			ImageTextItem crude = new ImageTextItem("Crudes", 0);
			crude.Bold = true;
			ImageTextItem products = new ImageTextItem("Products", 1);
			products.ForeColor = Color.SteelBlue;
			kinds.Items.AddRange(new object[] { crude, products, new ImageTextItem("Utilities") });
			kinds.SelectedIndex = 0;
			AddTo(side, kinds, 200);
			ListViewItem[] units = new ListViewItem[5];
			string[] unitNames = { "bbl", "m3", "t", "klb", "gal" };
			for (int i = 0; i < units.Length; i++)
			{
				units[i] = new ListViewItem(unitNames[i]);
				// The tag is the unit name. The dropper's button text lists the checked tags, such
				// as "bbl, t (2 of 5)".
				units[i].Tag = unitNames[i];
			}
			PickemDropper pick = new PickemDropper("Units", units);
			pick.OnSelectionChange += delegate(object sender, PickemDropperSelectionChangeEventArgs args) {
				status.Text = "Units picked: " + args.listViewItems.CheckedItems.Count;
			};
			AddTo(side, pick, 230);
			// Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, which sets scheme 0
			// and redraws the legend and the grid again.
			ShowLegend();
			palette.SelectedIndex = 0;

			Splitter splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			// Docking is laid out from the last control to the first. The status bar takes the
			// bottom, the side panel the left, the splitter sits next to it, and the grid fills
			// what is left.
			Controls.AddRange(new Control[] { grid, splitter, side, status });
			// The layout is restored first. Then the user tools are put on the menu, and only then
			// are the startup tools run.
			Load += delegate { Restore(); tools.AddToolsOnMenu(); FormUserTool.RunAtStartup(); };
			// The layout is saved before the shutdown tools run.
			Closing += delegate { Save(); FormUserTool.RunAtShutdown(); };
		}

		/// <summary>
		/// The control is placed with an 8-pixel margin on each side, keeps its own height, and
		/// widens with the panel through its anchors.
		/// </summary>
		static void AddTo(Panel side, Control control, int top)
		{
			control.SetBounds(8, top, side.Width - 16, control.Height);
			control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			side.Controls.Add(control);
		}

		void ShowLegend()
		{
			for (int i = 0; i < States.Length; i++)
				legend[i].BoxColor = AttributeColors.ColorChooser(States[i]);
		}

		/// <summary>
		/// When edit is true (Ctrl+M) the comment opens for editing; cell changes pass false to
		/// show it read-only.
		/// </summary>
		void ShowComment(bool edit)
		{
			DataGridCell cell = grid.CurrentCell;
			DataRow row = table.DefaultView[cell.RowNumber].Row;
			comment.ShowCommentForm(cell, row, style.GridColumnStyles[cell.ColumnNumber].MappingName, edit, false);
		}

		/// <summary>
		/// A second FormUserTool serves as the dialog over the same menus. Only OK rebuilds the
		/// main tools' menu entries, and the using block disposes the dialog either way.
		/// </summary>
		void EditTools()
		{
			using (FormUserTool dialog = new FormUserTool(menuUserTools, menuEditTools, menuTools, HelpFile))
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					tools.AddToolsOnMenu();
			}
		}

		void Restore()
		{
			new FormLayout();
			// With no saved file, as on a first run, the form keeps the position and size set in
			// the constructor.
			if (!File.Exists(LayoutFile)) return;
			using (Stream stream = File.OpenRead(LayoutFile))
				FormLayout.layoutInfo = (LayoutInfo)new XmlSerializer(typeof(LayoutInfo)).Deserialize(stream);
			FormLayout.RestoreFormLayout(this);
		}

		/// <summary>
		/// SaveFormLayout fills FormLayout.layoutInfo, which is then serialized. File.Create
		/// overwrites the previous file.
		/// </summary>
		void Save()
		{
			FormLayout.SaveFormLayout(this);
			using (Stream stream = File.Create(LayoutFile))
				new XmlSerializer(typeof(LayoutInfo)).Serialize(stream, FormLayout.layoutInfo);
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for the clipboard, drag and drop and
		/// common dialogs.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
