/*
 * A checkbox shown as a flat button that swaps between two embedded icons when toggled and calls
 * the open or close callback it was given, so a host can show or hide content; while disabled its
 * background turns grey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{	
	public delegate void OpenDropper();
	public delegate void CloseDropper();

	public class Dropper : CheckBox
	{
		/// <summary>
		/// Both callbacks are stored without a null check and invoked on every toggle, so callers
		/// must pass non-null delegates.
		/// </summary>
		public Dropper(OpenDropper dropOpen, CloseDropper dropClose)
		{
			oDrop = dropOpen;
			cDrop = dropClose;
			// set the list of images displayed by the dropper
			this.ImageList = new ImageList();
			// Icon(Type, name) reads a resource embedded under this type's namespace; image 0
			// (closed) and image 1 (open) are the indices Dropper_CheckedChanged switches between.
			this.ImageList.Images.Add(new System.Drawing.Icon(GetType(), "DropperClosed.ico"));
			this.ImageList.Images.Add(new System.Drawing.Icon(GetType(), "DropperOpen.ico"));
			this.ImageList.ImageSize = new System.Drawing.Size(16,16);
			this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
			// assign the list of images to the checkbox
			this.Appearance = System.Windows.Forms.Appearance.Button;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// Taken after BackColor is set to ControlLightLight, so re-enabling restores it.
			originalBackColor = BackColor;
			this.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ImageIndex = 0;
			this.CheckedChanged += new EventHandler(Dropper_CheckedChanged);
		}

		private OpenDropper oDrop;
		private CloseDropper cDrop;
		
		private System.Drawing.Color originalBackColor;

		private void Dropper_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Checked)
			{
				this.ImageIndex = 1;
				oDrop();
			}
			else
			{
				this.ImageIndex = 0;
				cDrop();
			}
		}

		/// <summary>
		/// Hides rather than overrides Control.Enabled, so the colour swap runs only when set
		/// through a Dropper-typed reference.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				if (base.Enabled)
					BackColor = originalBackColor;
				else
					BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
			}
		}
	}
}
