using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	/// <summary>
	/// CheckBox with custom image list for its arrow.
	/// </summary>
	public class DropperX : System.Windows.Forms.CheckBox
	{
		private System.Windows.Forms.ImageList imageListDropper;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Captured after InitializeComponent, so it holds the designer's ControlLightLight and is
		/// put back when the control is re-enabled.
		/// </summary>
		private System.Drawing.Color originalBackColor;


		/// <summary>
		/// Constructor.
		/// </summary>
		public DropperX()
		{
			// This call is required by Win Form Designer.
			InitializeComponent();

			// Save original standard back color.
			this.originalBackColor = this.BackColor;
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DropperX));
			this.imageListDropper = new System.Windows.Forms.ImageList(this.components);
			// 
			// imageListDropper
			// 
			this.imageListDropper.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListDropper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDropper.ImageStream")));
			this.imageListDropper.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// this
			// 
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ImageIndex = 0;
			this.ImageList = this.imageListDropper;
			this.Size = new System.Drawing.Size(104, 21);
			this.CheckedChanged += new System.EventHandler(this.Dropper_CheckedChanged);
		}
		#endregion


		/// <summary>
		/// Checked changed event handler.
		/// </summary>
		private void Dropper_CheckedChanged(object sender, System.EventArgs e)
		{
			// Index 0 is the arrow shown when unchecked and index 1 the arrow shown when checked.
			this.ImageList = this.imageListDropper;

			if (this.Checked == true)
			{
				this.ImageIndex = 1;
			}
			else
			{
				this.ImageIndex = 0;
			}	
		}


		#region "Properties"

		/// <summary>
		/// Wrappers Enabled property so that background color changes in Popup Style can be controled. 
		/// Background mistakenly shows beige
		/// without this change. This change sets gray for disabled, default color for enabled.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set 
			{
				// Because this hides the base property with new, the colour switch only happens
				// when Enabled is set through a DropperX reference. Setting it through
				// Control.Enabled skips it.
				base.Enabled = value;

				if (base.Enabled == true)
				{
					this.BackColor = originalBackColor;
				}
				else
				{
				    this.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
				}
			}
		}


		/// <summary>
		/// Shows focus cues when the base class does, or when the control is enabled,
		/// focused and has a parent.
		/// </summary>
		protected override bool ShowFocusCues
		{
			get
			{
				// Draws the focus cue even when keyboard cues are off, provided the control is
				// enabled, focused and parented.
				return (base.ShowFocusCues || (this.Enabled && this.Focused && (this.Parent != null)));
			}
		}
		#endregion


		/// <summary>
		/// Keybord event that toggles status, doing what an auto-dropout should do.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (e.KeyCode == Keys.Return)
			{
				// Toggling Checked raises CheckedChanged, which swaps the arrow image.
				this.Checked = !this.Checked;
			}
		}
	}
}
