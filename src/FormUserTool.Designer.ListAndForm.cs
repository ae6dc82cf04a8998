#pragma warning disable 1591

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	public partial class FormUserTool
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormUserTool));
			this.listViewMenucontents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.columnHeaderMenuContents});
			this.listViewMenucontents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listViewMenucontents.Dock")));
			this.listViewMenucontents.Enabled = ((bool)(resources.GetObject("listViewMenucontents.Enabled")));
			this.listViewMenucontents.Font = ((System.Drawing.Font)(resources.GetObject("listViewMenucontents.Font")));
			this.listViewMenucontents.FullRowSelect = true;
			this.helpProviderAdd.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword"));
			this.helpProviderMenucontents.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword1"));
			this.helpProviderHelp.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword2"));
			this.helpProviderRunstart.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword3"));
			this.helpProviderTest.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword4"));
			this.helpProviderRunminimized.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword5"));
			this.helpProviderMoveup.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword6"));
			this.helpProviderCommandline.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword7"));
			this.helpProviderInitialdirectory.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword8"));
			this.helpProviderDelete.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword9"));
			this.helpProviderArgument.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword10"));
			this.helpProviderMenutext.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword11"));
			this.helpProviderMovedown.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword12"));
			this.helpProviderAskarguments.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword13"));
			this.helpProviderRunshutdown.SetHelpKeyword(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpKeyword14"));
			this.helpProviderAdd.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator"))));
			this.helpProviderMenutext.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator1"))));
			this.helpProviderCommandline.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator2"))));
			this.helpProviderDelete.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator3"))));
			this.helpProviderRunminimized.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator4"))));
			this.helpProviderMovedown.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator5"))));
			this.helpProviderArgument.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator6"))));
			this.helpProviderHelp.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator7"))));
			this.helpProviderMenucontents.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator8"))));
			this.helpProviderInitialdirectory.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator9"))));
			this.helpProviderMoveup.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator10"))));
			this.helpProviderAskarguments.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator11"))));
			this.helpProviderRunshutdown.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator12"))));
			this.helpProviderRunstart.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator13"))));
			this.helpProviderTest.SetHelpNavigator(this.listViewMenucontents, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewMenucontents.HelpNavigator14"))));
			this.helpProviderRunstart.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString"));
			this.helpProviderMenutext.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString1"));
			this.helpProviderAdd.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString2"));
			this.helpProviderAskarguments.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString3"));
			this.helpProviderCommandline.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString4"));
			this.helpProviderArgument.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString5"));
			this.helpProviderMovedown.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString6"));
			this.helpProviderHelp.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString7"));
			this.helpProviderDelete.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString8"));
			this.helpProviderInitialdirectory.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString9"));
			this.helpProviderRunshutdown.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString10"));
			this.helpProviderMoveup.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString11"));
			this.helpProviderTest.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString12"));
			this.helpProviderRunminimized.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString13"));
			this.helpProviderMenucontents.SetHelpString(this.listViewMenucontents, resources.GetString("listViewMenucontents.HelpString14"));
			this.listViewMenucontents.HideSelection = false;
			this.listViewMenucontents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listViewMenucontents.ImeMode")));
			this.listViewMenucontents.LabelWrap = ((bool)(resources.GetObject("listViewMenucontents.LabelWrap")));
			this.listViewMenucontents.Location = ((System.Drawing.Point)(resources.GetObject("listViewMenucontents.Location")));
			this.listViewMenucontents.MultiSelect = false;
			this.listViewMenucontents.Name = "listViewMenucontents";
			this.listViewMenucontents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listViewMenucontents.RightToLeft")));
			this.helpProviderHelp.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp"))));
			this.helpProviderAdd.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp1"))));
			this.helpProviderMoveup.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp2"))));
			this.helpProviderInitialdirectory.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp3"))));
			this.helpProviderDelete.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp4"))));
			this.helpProviderTest.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp5"))));
			this.helpProviderArgument.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp6"))));
			this.helpProviderMenucontents.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp7"))));
			this.helpProviderAskarguments.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp8"))));
			this.helpProviderRunstart.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp9"))));
			this.helpProviderMenutext.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp10"))));
			this.helpProviderCommandline.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp11"))));
			this.helpProviderMovedown.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp12"))));
			this.helpProviderRunshutdown.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp13"))));
			this.helpProviderRunminimized.SetShowHelp(this.listViewMenucontents, ((bool)(resources.GetObject("listViewMenucontents.ShowHelp14"))));
			this.listViewMenucontents.Size = ((System.Drawing.Size)(resources.GetObject("listViewMenucontents.Size")));
			this.listViewMenucontents.TabIndex = ((int)(resources.GetObject("listViewMenucontents.TabIndex")));
			this.listViewMenucontents.Text = resources.GetString("listViewMenucontents.Text");
			this.listViewMenucontents.View = System.Windows.Forms.View.List;
			this.listViewMenucontents.Visible = ((bool)(resources.GetObject("listViewMenucontents.Visible")));
			this.listViewMenucontents.SelectedIndexChanged += new System.EventHandler(this.listViewMenucontents_SelectedIndexChanged);
			// 
			// columnHeaderMenuContents
			// 
			this.columnHeaderMenuContents.Text = resources.GetString("columnHeaderMenuContents.Text");
			this.columnHeaderMenuContents.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderMenuContents.TextAlign")));
			this.columnHeaderMenuContents.Width = ((int)(resources.GetObject("columnHeaderMenuContents.Width")));
			// 
			// helpProviderAdd
			// 
			this.helpProviderAdd.HelpNamespace = resources.GetString("helpProviderAdd.HelpNamespace");
			// 
			// helpProviderDelete
			// 
			this.helpProviderDelete.HelpNamespace = resources.GetString("helpProviderDelete.HelpNamespace");
			// 
			// helpProviderMoveup
			// 
			this.helpProviderMoveup.HelpNamespace = resources.GetString("helpProviderMoveup.HelpNamespace");
			// 
			// helpProviderMovedown
			// 
			this.helpProviderMovedown.HelpNamespace = resources.GetString("helpProviderMovedown.HelpNamespace");
			// 
			// helpProviderHelp
			// 
			this.helpProviderHelp.HelpNamespace = resources.GetString("helpProviderHelp.HelpNamespace");
			// 
			// helpProviderTest
			// 
			this.helpProviderTest.HelpNamespace = resources.GetString("helpProviderTest.HelpNamespace");
			// 
			// helpProviderMenucontents
			// 
			this.helpProviderMenucontents.HelpNamespace = resources.GetString("helpProviderMenucontents.HelpNamespace");
			// 
			// helpProviderCommandline
			// 
			this.helpProviderCommandline.HelpNamespace = resources.GetString("helpProviderCommandline.HelpNamespace");
			// 
			// helpProviderMenutext
			// 
			this.helpProviderMenutext.HelpNamespace = resources.GetString("helpProviderMenutext.HelpNamespace");
			// 
			// helpProviderArgument
			// 
			this.helpProviderArgument.HelpNamespace = resources.GetString("helpProviderArgument.HelpNamespace");
			// 
			// helpProviderInitialdirectory
			// 
			this.helpProviderInitialdirectory.HelpNamespace = resources.GetString("helpProviderInitialdirectory.HelpNamespace");
			// 
			// helpProviderAskarguments
			// 
			this.helpProviderAskarguments.HelpNamespace = resources.GetString("helpProviderAskarguments.HelpNamespace");
			// 
			// helpProviderRunstart
			// 
			this.helpProviderRunstart.HelpNamespace = resources.GetString("helpProviderRunstart.HelpNamespace");
			// 
			// helpProviderRunminimized
			// 
			this.helpProviderRunminimized.HelpNamespace = resources.GetString("helpProviderRunminimized.HelpNamespace");
			// 
			// helpProviderRunshutdown
			// 
			this.helpProviderRunshutdown.HelpNamespace = resources.GetString("helpProviderRunshutdown.HelpNamespace");
			// 
			// FormUserTool
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.listViewMenucontents);
			this.Controls.Add(this.checkBoxRunshutdown);
			this.Controls.Add(this.checkBoxRunstartup);
			this.Controls.Add(this.checkBoxRunminimized);
			this.Controls.Add(this.checkBoxAskarguments);
			this.Controls.Add(this.textBoxInitialdirectory);
			this.Controls.Add(this.textBoxArguments);
			this.Controls.Add(this.textBoxMenutext);
			this.Controls.Add(this.textBoxCommandline);
			this.Controls.Add(this.labelInitialdirectory);
			this.Controls.Add(this.labelArguments);
			this.Controls.Add(this.labelMenutext);
			this.Controls.Add(this.labelCommandline);
			this.Controls.Add(this.labelMenucontents);
			this.Controls.Add(this.buttonMoveup);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonTest);
			this.Controls.Add(this.buttonMovedown);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonAdd);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.helpProviderInitialdirectory.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProviderCommandline.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword1"));
			this.helpProviderHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword2"));
			this.helpProviderTest.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword3"));
			this.helpProviderRunstart.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword4"));
			this.helpProviderMovedown.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword5"));
			this.helpProviderMenutext.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword6"));
			this.helpProviderRunminimized.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword7"));
			this.helpProviderMenucontents.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword8"));
			this.helpProviderArgument.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword9"));
			this.helpProviderDelete.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword10"));
			this.helpProviderMoveup.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword11"));
			this.helpProviderAskarguments.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword12"));
			this.helpProviderRunshutdown.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword13"));
			this.helpProviderAdd.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword14"));
			this.helpProviderTest.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProviderInitialdirectory.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator1"))));
			this.helpProviderMovedown.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator2"))));
			this.helpProviderDelete.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator3"))));
			this.helpProviderMenutext.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator4"))));
			this.helpProviderRunshutdown.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator5"))));
			this.helpProviderRunminimized.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator6"))));
			this.helpProviderCommandline.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator7"))));
			this.helpProviderAskarguments.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator8"))));
			this.helpProviderAdd.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator9"))));
			this.helpProviderArgument.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator10"))));
			this.helpProviderMenucontents.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator11"))));
			this.helpProviderRunstart.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator12"))));
			this.helpProviderMoveup.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator13"))));
			this.helpProviderHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator14"))));
			this.helpProviderRunminimized.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.helpProviderTest.SetHelpString(this, resources.GetString("$this.HelpString1"));
			this.helpProviderMovedown.SetHelpString(this, resources.GetString("$this.HelpString2"));
			this.helpProviderCommandline.SetHelpString(this, resources.GetString("$this.HelpString3"));
			this.helpProviderInitialdirectory.SetHelpString(this, resources.GetString("$this.HelpString4"));
			this.helpProviderMoveup.SetHelpString(this, resources.GetString("$this.HelpString5"));
			this.helpProviderMenutext.SetHelpString(this, resources.GetString("$this.HelpString6"));
			this.helpProviderDelete.SetHelpString(this, resources.GetString("$this.HelpString7"));
			this.helpProviderRunstart.SetHelpString(this, resources.GetString("$this.HelpString8"));
			this.helpProviderAdd.SetHelpString(this, resources.GetString("$this.HelpString9"));
			this.helpProviderRunshutdown.SetHelpString(this, resources.GetString("$this.HelpString10"));
			this.helpProviderHelp.SetHelpString(this, resources.GetString("$this.HelpString11"));
			this.helpProviderArgument.SetHelpString(this, resources.GetString("$this.HelpString12"));
			this.helpProviderMenucontents.SetHelpString(this, resources.GetString("$this.HelpString13"));
			this.helpProviderAskarguments.SetHelpString(this, resources.GetString("$this.HelpString14"));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormUserTool";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.helpProviderTest.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.helpProviderMenutext.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp1"))));
			this.helpProviderMenucontents.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp2"))));
			this.helpProviderRunshutdown.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp3"))));
			this.helpProviderAskarguments.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp4"))));
			this.helpProviderHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp5"))));
			this.helpProviderDelete.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp6"))));
			this.helpProviderInitialdirectory.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp7"))));
			this.helpProviderRunstart.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp8"))));
			this.helpProviderMovedown.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp9"))));
			this.helpProviderCommandline.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp10"))));
			this.helpProviderArgument.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp11"))));
			this.helpProviderAdd.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp12"))));
			this.helpProviderMoveup.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp13"))));
			this.helpProviderRunminimized.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp14"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormUserTool_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
