using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	public class PickemDropperSelectionChangeEventArgs : System.EventArgs
	{
		public ListView listViewItems;
		public PickemDropperSelectionChangeEventArgs (ListView ListViewItems)
		{
			listViewItems = ListViewItems;
		}
	}

	/// <summary>
	/// A Dropper button on top. Opening adds the Pickem list below it and grows the control.
	/// Closing removes the list and raises OnSelectionChange.
	/// </summary>
	public class PickemDropper : System.Windows.Forms.UserControl
	{
		// The handler to the selection changed event. 
		public delegate void SelectionChangeHandler (object sender, PickemDropperSelectionChangeEventArgs args);
		
		//Selection change event.
		public event SelectionChangeHandler OnSelectionChange;

		private string mName;
		/// <summary>
		/// Hides UserControl.Name. The "PickemDropper" assignment in InitializeComponent sets only
		/// mName, and the constructor then overwrites it.
		/// </summary>
		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
			}
		}

		// Core components
		private Dropper dropperControl;
		private Pickem pickemControl;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		public PickemDropper(string Name, ListViewItem [] Items)
		{
			InitializeComponent();
			mName = Name;
			// Must be created before FillPickem, which writes into its list.
			pickemControl = new Pickem(mName);
			FillPickem(Items);
			dropperControl.Text = mName;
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
				// While closed the list is not among the controls, so base.Dispose misses it.
				pickemControl.Dispose();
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
			// Core componets
			this.dropperControl = new Dropper(new OpenDropper(OpenPickem),
				new CloseDropper(ClosePickem));

			this.SuspendLayout();
			// 
			// dropperControl
			// 
			dropperControl.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dropperControl.Location = new System.Drawing.Point(0, 0);
			this.dropperControl.Name = "dropperControl";
			this.dropperControl.Size = new System.Drawing.Size(192, 21);
			this.dropperControl.TabIndex = 0;
			this.dropperControl.Text = "dropperControl";
			this.dropperControl.CheckedChanged +=new EventHandler(dropperControl_CheckedChanged);
			//
			//PickemDropper
			//
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.dropperControl);
			this.Name = "PickemDropper";
			this.Size = new System.Drawing.Size(192, 24);
			this.ResumeLayout(false);

		}
		#endregion
		
		// 
		// This routine fills in the items of the picker list. It assumes, ListViewItem objects.
		// Reset also unchecks Show All, which the old items may have left checked.
		// 
		public void FillPickem(ListViewItem [] Items)
		{
			pickemControl.Reset();
			pickemControl.ItemListView.Items.AddRange(Items);
		}

		// 
		// Add an item to the listview.
		// NOTE: BE CAREFUL WHILE YOU ARE ADDING AN ITEM TO THE LIST. THE TAG SHOULD BE UNIQUE, FOR
		// For THIS ITEM. Although the list allows duplicate items, it can create troubles later.
		// 
		public void AddItem(ListViewItem Item)
		{
			pickemControl.ItemListView.Items.Add(Item);
		}

		// 
		// This routine resets the control to initial state.
		//
		public void Reset()
		{
			pickemControl.Reset();
			UpdateText();
		}


		#region Private Functions
		
		private void OpenPickem()
		{
			// Sizes are set before growing, because the growth uses the list's new height.
			pickemControl.Location = new System.Drawing.Point(0, dropperControl.Height);
			// Before we add this in to the control, we need to modify the width of the control
			// and its grid accordingly.
			SetSizes();
			// ClosePickem subtracts the same height, so the list height must not change while it
			// is open.
			this.Height += 	pickemControl.Height;

			this.SuspendLayout();
			this.Controls.Add(pickemControl);
			this.ResumeLayout();

			// Lets bring this to front. This will let the control stay on top.
			pickemControl.BringToFront();
		}



		private void ClosePickem()
		{
			this.Height -= 	pickemControl.Height;

			this.SuspendLayout();
			this.Controls.Remove(pickemControl);
			this.ResumeLayout();
			
			// Raised on every close, even when nothing changed. The args carry the live ListView,
			// not a snapshot.
			PickemDropperSelectionChangeEventArgs args = new PickemDropperSelectionChangeEventArgs(
				pickemControl.ItemListView);
			if (OnSelectionChange != null)
			{
				OnSelectionChange(this, args);
			}
		}

		// This routine resizes the width, items and the columns:)
		// Also, it adjusts the height accorging to the items in the list. See, Isn't it very
		// versatile :))

		private void SetSizes()
		{
			pickemControl.Width = this.Width;
			pickemControl.SetSizes();
		}
		// Selects all items
		public void SelectAll()
		{
			pickemControl.SelectAll();
		}

		public ListView ItemListView
		{
			get{return pickemControl.ItemListView;}
		}

		private string Description
		{
			// Example: two of five ticked gives "A, B (2 of 5)", and none ticked gives " (0 of
			// 5)". Every ticked item needs a non-null Tag.
			get {
				string desc = "";
				int Num = 0;
				foreach (ListViewItem item in ItemListView.Items)
				{
					if (item.Checked)
					{
						if (desc != "") desc += ", ";
						desc+=item.Tag.ToString();
						Num++;
					}
				}
				desc += " ("+Num.ToString() + " of " + ItemListView.Items.Count.ToString() + ")";
				return desc;
			}
		}

		private void UpdateText()
		{
			dropperControl.Text = Description;
		}
		#endregion Private Functions

		private void dropperControl_CheckedChanged(object sender, EventArgs e)
		{
			// Dropper's own handler runs first, so on close the list is already removed when the
			// text is rebuilt. The caption stays the plain name until the first toggle.
			UpdateText();
		}

	}
}
