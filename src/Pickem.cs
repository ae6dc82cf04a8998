using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	public class Pickem : System.Windows.Forms.UserControl
	{
		private string mName;
		// Core Windows forms objects.
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListView listViewItems;
		private System.Windows.Forms.ColumnHeader columnHeaderItems;
		private System.Windows.Forms.CheckBox checkBoxShowAll;

		/// <summary>
		/// Stops the two handlers from re-triggering each other. Setting the show-all box raises
		/// CheckedChanged, and setting an item raises ItemCheck.
		/// </summary>
		private bool DoNotInterfere = false;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		private static System.Resources.ResourceManager rm;


		public Pickem(string Name)
		{
			// Must be assigned before InitializeComponent, which reads the "ShowAll" text.
			rm = 
				new ResourceManager("Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets.Strings", 
				System.Reflection.Assembly.GetExecutingAssembly());

			InitializeComponent();
			mName = Name;
			columnHeaderItems = new System.Windows.Forms.ColumnHeader();
			columnHeaderItems.Text = mName;
			listViewItems.Columns.Add(columnHeaderItems);

		}

		
		public ListView ItemListView
		{
			get{return listViewItems;}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.listViewItems = new System.Windows.Forms.ListView();
			this.checkBoxShowAll = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.checkBoxShowAll);
			this.panel1.Controls.Add(this.listViewItems);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(256, 208);
			this.panel1.TabIndex = 0;
			// 
			// listViewItems
			// 
			this.listViewItems.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.listViewItems.CheckBoxes = true;
			this.listViewItems.FullRowSelect = true;
			this.listViewItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewItems.Location = new System.Drawing.Point(0, 28);
			this.listViewItems.Name = "listViewItems";
			this.listViewItems.Size = new System.Drawing.Size(254, 180);
			this.listViewItems.Sorting = System.Windows.Forms.SortOrder.None;
			this.listViewItems.TabIndex = 2;
			this.listViewItems.View = System.Windows.Forms.View.Details;
			this.listViewItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewItems_ItemCheck);
			// 
			// checkBoxShowAll
			// 
			this.checkBoxShowAll.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.checkBoxShowAll.Location = new System.Drawing.Point(8, 8);
			this.checkBoxShowAll.Name = "checkBoxShowAll";
			this.checkBoxShowAll.Size = new System.Drawing.Size(224, 16);
			this.checkBoxShowAll.TabIndex = 3;
			this.checkBoxShowAll.Text = rm.GetString("ShowAll");
			this.checkBoxShowAll.CheckedChanged += new System.EventHandler(this.checkBoxShowAll_CheckedChanged);
			// 
			// Pickem
			// 
			this.Controls.Add(this.panel1);
			this.Name = "PickemItems";
			this.Size = new System.Drawing.Size(256, 208);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	
		public void SetSizes()
		{
			int NumItems = listViewItems.Items.Count;
			int ColAdjuster = -6;
			// At most 8 rows are shown. Above that, the column is narrowed 17 more, e.g. width 192
			// with 10 items gives 169.
			if (NumItems > 8)
			{
				NumItems = 8;
				ColAdjuster -= 17;
			}
			this.listViewItems.Columns[0].Width = this.Width+ColAdjuster;

			int TopAdjuster = checkBoxShowAll.Top+ checkBoxShowAll.Height+28;

			// With the design sizes and a font height of 13, five items give 8+16+28 + 17*5 = 137.
			this.Height = TopAdjuster + ( listViewItems.Font.Height+4)*NumItems;
		}


		private void listViewItems_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Do nothing if the event has been raised due to manual selecting/deselecting of items.
			if (DoNotInterfere == true) return;

			// Set DoNotInterfere to True i.e. any user actins on the interior items till this point
			// are ignored. -- see the code above
			DoNotInterfere = true;

			bool AllChecked = true;
			
			// ItemCheck fires before the change applies, so the changing item is judged by
			// NewValue and the others by Checked.
			foreach (ListViewItem lvi in listViewItems.Items)
			{
				if (lvi == null)
				{
					AllChecked = false;
					break;	
				}
				else
				{
					if (lvi.Index == e.Index)
					{
						if (e.NewValue != CheckState.Checked)
							AllChecked = false;
					}
					else
					{
						if (lvi.Checked == false)
							AllChecked = false;
					}
				}	
			}
			// With an empty list, AllChecked stays true and show-all becomes checked.
			if (AllChecked)
			{
				checkBoxShowAll.Checked = true;
			}
			else
			{
				checkBoxShowAll.Checked = false;
			}

			DoNotInterfere = false;
		}

		private void checkBoxShowAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Do nothing if the event has been raised due to manual selecting/deselecting of items.
			if (DoNotInterfere == true) return;

			// Set DoNotInterfere to True i.e. any user actins on the interior items till this point
			// are ignored. -- see the code above
			DoNotInterfere = true;
			
			foreach (ListViewItem lvi in listViewItems.Items)
			{
				lvi.Checked = checkBoxShowAll.Checked;
			}

			DoNotInterfere = false;
		}

		
		public void SelectItem(object Tag)
		{
			foreach (ListViewItem lvi in listViewItems.Items)
			{
				// Compares by reference, so an equal but different boxed value never matches. Only
				// the first match is checked.
				if (lvi.Tag == Tag)
				{
					lvi.Checked = true;
					return;
				}
			}
		}
		// Selects all items
		public void SelectAll()
		{
			// When the box is already checked, no event fires and the items are left as they are.
			checkBoxShowAll.Checked = true;
		}

		// Resets the control - removes everything
		public void Reset()
		{
			// Items are cleared first, so unchecking show-all below has no items to change.
			listViewItems.Items.Clear();
			checkBoxShowAll.Checked = false;
		}
	}
}
