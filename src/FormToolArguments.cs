/*
 * A fixed-size dialog that shows a tool's saved arguments in one text box for editing, titled with
 * the tool's name. OK, or Enter through AcceptButton, copies the text into addedArguments and
 * closes with DialogResult.OK. Cancel, or Escape through CancelButton, closes with
 * DialogResult.Cancel and leaves addedArguments unset, so callers should read it only after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	/// <summary>
	/// Asks for the arguments of a tool before it runs, starting from its saved arguments.
	/// </summary>
	public class FormToolArguments : System.Windows.Forms.Form
	{
		/// <summary>
		/// The arguments typed into the dialog; set when OK is clicked.
		/// </summary>
		public string addedArguments;

		private System.Windows.Forms.TextBox textBoxArguments;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormToolArguments(string DisplayName, string Arguments)
		{
			InitializeComponent();
			// The caption names the tool without its menu access key.
			this.Text = DisplayName.Replace("&", "");
			textBoxArguments.Text = Arguments;
		}

		private void InitializeComponent()
		{
			this.textBoxArguments = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxArguments
			// 
			this.textBoxArguments.Location = new System.Drawing.Point(8, 8);
			this.textBoxArguments.Name = "textBoxArguments";
			this.textBoxArguments.Size = new System.Drawing.Size(344, 20);
			this.textBoxArguments.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(196, 40);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(277, 40);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormToolArguments
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 72);
			this.Controls.Add(this.textBoxArguments);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormToolArguments";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs before the form closes because the button's DialogResult only closes the form after
		/// Click has been handled.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			addedArguments = textBoxArguments.Text;
		}
	}
}
