using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	/// <summary>
	/// Event handlers of the user tools dialog, and the Tools menu and registry work they do.
	/// </summary>
	public partial class FormUserTool : System.Windows.Forms.Form
	{
        // Return the number of tools, that were already given before opening the Dialog.
        private int FirstItemCount()
        {
            // Called only after GetRegInfo has filled the list, so this is the count of tools
            // stored before the dialog opened.
            return listViewMenucontents.Items.Count;
        }

        private void FormUserTool_Load(object sender, EventArgs e)
        {
            FormUserToolLoad();
        }

        // UserTool - Dialog, load personal settings.
        private void FormUserToolLoad()
        {
            GetRegInfo();
            // Snapshot of the stored count; Cancel restores ToolNumber from it and DeleteUnused
            // and DeleteToolsOnMenu use it to know how many old entries exist.
            savedCount = FirstItemCount();
            // Keeps ToolNumber equal to the loaded count until OK stores the final count of the
            // list.
            ListViewMenuItem.ToolNumber = savedCount;
        }

        // Delete only user-added tools-programs from the Toolsmenu
        private void DeleteToolsOnMenu()
        {
            // Uses the count from when the dialog opened, since these are the entries
            // AddToolsOnMenu put in the menu; the current list may be longer or shorter.
            int k = savedCount;
            if (k > 0)
            {
                // The index after MenuItem_EditTools representing the end of
                // the zone where the ToolMenus from the registry have to be inserted at.
                int IndexOfMenuItemEnd = menuItemTools.MenuItems.IndexOf(menuItemEditTools) + 2;
                // Every RemoveAt uses the same index because each removal shifts the next tool
                // entry into that slot.
                IndexOfItem = IndexOfMenuItemEnd;

                for (int i = 1; i <= k; i++)
                {
                    menuItemTools.MenuItems.RemoveAt(IndexOfItem);
                }
                // Puts the user tools placeholder back where the removed entries began, undoing
                // the Remove done in AddToolsOnMenu.
                menuItemTools.MenuItems.Add(IndexOfMenuItemEnd, menuItemUserTools);
            }
        }

		// Open a dialog for selecting a file.
		private void button_add_Click(object sender, System.EventArgs e)
		{
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                addFile();
            }
		}

        // Add the file to the list and enable the detail box below
		private void addFile()
		{
            string FileName = openFileDialog.FileName;
            // The leading ampersand makes the first letter of the file name the menu access key,
            // for example "&notepad".
            string FileNameForMenu = "&" + System.IO.Path.GetFileNameWithoutExtension(FileName);
            string Empty = "";
            bool NotChecked = false;

            //add the item to the tab
            ListViewItem NewTool = new ListViewItem(FileNameForMenu);
            // Arguments and start folder begin empty and all four flags begin false; the entry
            // stays unsaved until OK.
            NewTool.Tag = new ListViewMenuItem(FileNameForMenu, FileName, Empty,
                Empty, NotChecked, NotChecked, NotChecked, NotChecked);
            listViewMenucontents.Items.Add(NewTool);

            // Click on the newly added item on the listViewMenucontents.
            NewTool.Selected = true;

            // Initialize the texboxes and checkboxes with empty values.
            ListViewMenuItem ToolData = (ListViewMenuItem)NewTool.Tag;
            NewTool.Text = ToolData.DisplayName;
            // Textbox Menu name.
            textBoxMenutext.Text = ToolData.DisplayName;
            // Textbox Command line.
            textBoxCommandline.Text = ToolData.FileName;
            // Textbox arguments.
            textBoxArguments.Text = ToolData.ArgumentsName;
            // Textbox initial directory.
            textBoxInitialdirectory.Text = ToolData.InitialDirName;
            // Checkbox ask for arguments.
            checkBoxAskarguments.Checked = ToolData.AskForArgumentsCheck;
            // Checkbox run minimized.
            checkBoxRunminimized.Checked = ToolData.RunMinimizedCheck;
            // Checkbox run at startup.
            checkBoxRunstartup.Checked = ToolData.RunAtStartupCheck;
            // Checkbox run at shutdown.
            checkBoxRunshutdown.Checked = ToolData.RunAtShutdownCheck;
		}

        // Save the current ListView_MenuContents-data in the registry.
        private void SaveRegInfo()
        {
            // Entries are saved by list position starting at 1, so moving items in the list
            // changes their stored numbers.
            foreach (ListViewItem EachTool in listViewMenucontents.Items)
            {
                ((ListViewMenuItem)EachTool.Tag).Save(EachTool.Index + 1);
            }
        }

        // Load the list ListView_MenuContents-data from the registry.
        private void GetRegInfo()
        {
            // Loads entries 1 to ToolNumber; with zero the list stays empty.
            int CurrentToolNumber = ListViewMenuItem.ToolNumber;

            for (int i = 1; i <= CurrentToolNumber; i++)
            {
                ListViewMenuItem LoadedTool = new ListViewMenuItem(i);
                ListViewItem LeftPanelTool = new ListViewItem(LoadedTool.DisplayName);
                //Put the loaded Tool in the tag part of the ListrMenuItem.
                LeftPanelTool.Tag = LoadedTool;

                listViewMenucontents.Items.Add(LeftPanelTool);

                // Each new item is selected in turn; MultiSelect is off, so each selection replaces
                // the last and only the last entry loaded stays selected.
                LeftPanelTool.Selected = true;
            }
        }

        // Update all infos about a selected tool, when it is clicked or clicked or added.
        private void UpdateDisplay()
        {
            int IndexBegin;
            int IndexEnd;

            // Fills the detail boxes only when the selection is one contiguous range; they then
            // show the first selected item. Otherwise they are cleared.
            if (IsSingleRangeSelected(out IndexBegin, out IndexEnd) && IndexBegin >= 0)
            {
                ListViewItem ToolInListPanel = listViewMenucontents.SelectedItems[0];
                ListViewMenuItem ToolData = (ListViewMenuItem)ToolInListPanel.Tag;

                // Update the List in the Left Panel
                ToolInListPanel.Text = ToolData.DisplayName;

                // Update the right Panel - Texboxes and Checkboxes

                // Textbox Menu name.
                textBoxMenutext.Text = ToolData.DisplayName;
                // Textbox Command line.
                textBoxCommandline.Text = ToolData.FileName;
                // Textbox arguments.
                textBoxArguments.Text = ToolData.ArgumentsName;
                // Textbox initial directory.
                textBoxInitialdirectory.Text = ToolData.InitialDirName;
                // Checkbox ask for arguments.
                checkBoxAskarguments.Checked = ToolData.AskForArgumentsCheck;
                // Checkbox run minimized.
                checkBoxRunminimized.Checked = ToolData.RunMinimizedCheck;
                // Checkbox run at startup.
                checkBoxRunstartup.Checked = ToolData.RunAtStartupCheck;
                // Checkbox run at shutdown.
                checkBoxRunshutdown.Checked = ToolData.RunAtShutdownCheck;
            }
            else 
            {
                textBoxMenutext.Text = "";
                textBoxCommandline.Text = "";
                textBoxArguments.Text = "";
                textBoxInitialdirectory.Text = "";
                checkBoxAskarguments.Checked = false;
                checkBoxRunminimized.Checked = false;
                checkBoxRunstartup.Checked = false;
                checkBoxRunshutdown.Checked = false;
            }
        }

        // Cancel button - close the dialog window without validating the edition of the tools.
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Drops any count change made while the dialog was open, since nothing is saved on
            // Cancel.
            ListViewMenuItem.ToolNumber = savedCount;
            this.Close();
        }

        // "Move up" button - Click, re-position the tool in the Tabs List..
        private void buttonMoveup_Click(object sender, System.EventArgs e)
        {
            int IndexBegin;
            int IndexEnd;

            if (IsSingleRangeSelected(out IndexBegin, out IndexEnd))
            {
                // Takes the item just above the range and puts it back just below it, moving the
                // whole range up by one. Only called when the button is enabled, which means
                // IndexBegin is above 0.
                ListViewItem ToolMovedInList = listViewMenucontents.Items[IndexBegin - 1];
                listViewMenucontents.Items.RemoveAt(IndexBegin - 1);
                // IndexEnd is one past the last selected item, so after the removal IndexEnd - 1
                // is the slot right after the range.
                listViewMenucontents.Items.Insert(IndexEnd - 1, ToolMovedInList);

                EnableControls();
            }
        }

        // "Move down" button - Click, re-position the tool in the Tabs List..
        private void buttonMovedown_Click(object sender, System.EventArgs e)
        {
            int IndexBegin;
            int IndexEnd;

            if (IsSingleRangeSelected(out IndexBegin, out IndexEnd))
            {
                // IndexEnd is the item right below the range; it is moved to just before the
                // range, which shifts the range down by one.
                ListViewItem ToolMovedInList = listViewMenucontents.Items[IndexEnd];
                listViewMenucontents.Items.RemoveAt(IndexEnd);
                listViewMenucontents.Items.Insert(IndexBegin, ToolMovedInList);

                EnableControls();
            }
        }

        // Selection changed, update controls that worked only for
        // selected tools.
        private void listViewMenucontents_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Don't change the current item after the user clicks elsewhere.
            listViewMenucontents.Focus();

            UpdateDisplay();
            EnableControls();
        }

        // Enable or disable all informations controls, depending of the
        // number of tools.
        private void EnableControls()
        {
            int IndexBegin;
            int IndexEnd;

            // For a range, IndexBegin is the first index and IndexEnd is one past the last; with
            // nothing selected both are -1.
            bool UniqueSelected = IsSingleRangeSelected(out IndexBegin, out IndexEnd);

            //button_Move_Up
            buttonMoveup.Enabled = (UniqueSelected && (IndexBegin != 0));
            //button_Move_Down
            buttonMovedown.Enabled = (UniqueSelected && (IndexEnd < listViewMenucontents.Items.Count));
            //button_Move_Delete
            buttonDelete.Enabled = (IndexBegin >= 0);
            //button_Test
			buttonTest.Enabled = (UniqueSelected && (IndexBegin >= 0));
            //textbox_menu_text
            textBoxMenutext.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
            //textbox_command_line
            textBoxCommandline.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
            //textbox_Arguments
            textBoxArguments.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
            //textbox_Initial_Directory
            textBoxInitialdirectory.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
            //checkBox_Ask_for_arguments
            checkBoxAskarguments.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
            //checkBox_Run_Minimized
            checkBoxRunminimized.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
            //checkBox_Run_At_Startup
            checkBoxRunstartup.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
            //checkBox_Run_At_Shutdown
            checkBoxRunshutdown.Enabled = (listViewMenucontents.SelectedItems.Count > 0);
        }

        // Testing, if the selected elements are contiguous or unique, disjoined
        // if yes, beginningIndex and endingIndex are the index of the beginning and
        // the end of the selected range, beginning first element is the range was
        // counted as the element 0, not 1.
        private bool IsSingleRangeSelected(out int beginningIndex, out int endingIndex)
        {
            ListView.SelectedListViewItemCollection selectedItems = listViewMenucontents.SelectedItems;
            int Count = selectedItems.Count;
            switch (Count)
            {
                case 0:
                    endingIndex = beginningIndex = -1;
                    return false;
                case 1:
                    beginningIndex = selectedItems[0].Index;
                    // End is exclusive: item 3 selected gives begin 3 and end 4.
                    endingIndex = beginningIndex + 1;
                    return true;

                default:
                    beginningIndex = selectedItems[0].Index;
                    // Indexes 2, 3 and 4 selected give begin 2 and end 5. The loop below returns
                    // false on the first gap, for example 2, 4.
                    endingIndex = selectedItems[selectedItems.Count - 1].Index + 1;
                    int i = selectedItems[0].Index;
                    
                    for (int j = 1; j < selectedItems.Count; j++)
                    {
                        // i = the values return by selectedItems.Index
                        // i + 1 = the values of the index from 1 to ...
                        if ((++i) != selectedItems[j].Index)
                            return false;
                    }
                    return true;
            }
        }

		// Click on the Delete button.
        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            int IndexBegin;
            int IndexEnd;

            // Only the first selected item is removed, even when several are selected.
            IsSingleRangeSelected(out IndexBegin, out IndexEnd);
            listViewMenucontents.Items.RemoveAt(IndexBegin);

            UpdateDisplay();
        }

        // Startup procedure - Looping thru the registry, find every key/value that match
        // the first 2 patterns and if RunAtStartupCheck == true, run the corresponding 
        // program and close it automatically.
        static public void RunAtStartup()
        {
            // Reads the stored entries directly, so it can run without the dialog being open.
            int k = ListViewMenuItem.ToolNumber;

            for (int i = 1; i <= k; i++)
            {
                ListViewMenuItem TempTool = new ListViewMenuItem(i);
                if (TempTool.RunAtStartupCheck == true)
                {
                    // Run the command.
                    TempTool.Run();
                }
            }
        }

        // Shutdown procedure - Looping thru the registry, find every key/value that match
        // the first 2 patterns and if RunAtShutdownCheck == true, run the corresponding 
        // program and close it automatically.
        static public void RunAtShutdown()
        {
            int k = ListViewMenuItem.ToolNumber;

            for (int i = 1; i <= k; i++)
            {
                ListViewMenuItem TempTool = new ListViewMenuItem(i);
                if (TempTool.RunAtShutdownCheck == true)
                {
                    // Run the command.
                    TempTool.Run();
                }
            }
        }

		// Click on the Test-Button, run the tool without changing the user-settings.
		private void buttonTest_Click(object sender, System.EventArgs e)
		{
            ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).Run();
		}

        private void labelCommandline_Click(object sender, System.EventArgs e)
        {
            textBoxCommandline.Focus();
        }

        private void labelMenutext_Click(object sender, System.EventArgs e)
        {
            textBoxMenutext.Focus();
        }

        private void labelArguments_Click(object sender, System.EventArgs e)
        {
            textBoxArguments.Focus();
        }

        private void labelInitialdirectory_Click(object sender, System.EventArgs e)
        {
            textBoxInitialdirectory.Focus();
        }
        
        //when you hit the ok button, save settings to the registry

        // OK button - close the dialog window and validate the edition of the tools.
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            SaveRegInfo();
            // Runs after SaveRegInfo, so stored entries past the new list length are removed and
            // the count matches the list.
            DeleteUnused();
            // Takes out the menu entries made from the old count, before the dialog closes.
            DeleteToolsOnMenu();
            this.Close();
        }

        // Clean out the rest of the list from the registery.
        private void DeleteUnused()
        {
            int localcount = listViewMenucontents.Items.Count;
            int k = savedCount;
            // There is no need to continue if 
            // the new list is longer than the old one
            if (localcount >= k)
            {
                // No old entries lie past the end of the list, so only the count needs updating.
                ListViewMenuItem.ToolNumber = localcount;
            }
            else
            {
                // Stored entries numbered above the new list length, up to the old count, are
                // removed.
                for (int i = localcount + 1; i <= k; i++)
                {
                    ListViewMenuItem TempTool = new ListViewMenuItem(i);
                    TempTool.Delete(i);
                }
                ListViewMenuItem.ToolNumber = localcount;
            }
        }

        // Every event here is to verify if the user changed something on the controls
        // of the tools dialog, then update the selected tool.
        private void textBoxCommandline_TextChanged(object sender, System.EventArgs e)
        {
            // Only typing by the user changes the tool; when UpdateDisplay fills the box, focus is
            // on the list and the tool is left unchanged.
            if (textBoxCommandline.Focused)
            {
                ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).FileName = textBoxCommandline.Text;
            }
        }

        private void textBoxMenutext_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxMenutext.Focused)
            {
                ListViewItem TempLoadedTool = listViewMenucontents.SelectedItems[0];
                ListViewMenuItem TempToolData = (ListViewMenuItem)TempLoadedTool.Tag;
                // Changes both the stored display name and the visible text in the list together.
                TempLoadedTool.Text = TempToolData.DisplayName = textBoxMenutext.Text;
            }
        }

        private void textBoxArguments_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxArguments.Focused)
            {
                ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).ArgumentsName = textBoxArguments.Text;
            }
        }

        private void textBoxInitialdirectory_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxInitialdirectory.Focused)
            {
                ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).InitialDirName = textBoxInitialdirectory.Text;
            }
        }

        private void checkBoxAskarguments_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxAskarguments.Focused)
            {
                ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).AskForArgumentsCheck = checkBoxAskarguments.Checked;
            }
        }

        private void checkBoxRunminimized_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxRunminimized.Focused)
            {
                ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).RunMinimizedCheck = checkBoxRunminimized.Checked;
            }
        }

        private void checkBoxRunstartup_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxRunstartup.Focused)
            {
                ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).RunAtStartupCheck = checkBoxRunstartup.Checked;
            }
        }

        private void checkBoxRunshutdown_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxRunshutdown.Focused)
            {
                ((ListViewMenuItem)listViewMenucontents.SelectedItems[0].Tag).RunAtShutdownCheck = checkBoxRunshutdown.Checked;
            }
        }

        // Create and Add user-tools subitems to UserTools on the Tools menu.
        public void AddToolsOnMenu()
        {
            // Test to verify, if there is any tool to add, if not, the "Add"
            // menu will not be shown up.
            int k = ListViewMenuItem.ToolNumber;
            // With no tools the placeholder menu item stays in place.
            if (k > 0)
            {
                // Remove the MenuItem_UserTools from its place, since we take it away
                // only when we are sure there is at least one item to add.
                menuItemTools.MenuItems.Remove(menuItemUserTools);

                // Get the field MenuItem_UserTools - beginning the index of the first/only subitem at ...
                IndexOfItem = menuItemTools.MenuItems.IndexOf(menuItemEditTools) + 2;
                for (int i = 1; i <= k; i++)
                {
                    ListViewMenuItem TempTool = new ListViewMenuItem(i);
                    MenuItem NewMenuItem = new MenuItem(TempTool.DisplayName,
                                                        new System.EventHandler(RunToolFromMenu));
                    menuItemTools.MenuItems.Add(IndexOfItem, NewMenuItem);
                    // Each new item goes after the last one added, so the menu keeps the stored
                    // order.
                    IndexOfItem++;
                }
            }
        }

        public void RunToolFromMenu(object sender, System.EventArgs e)
        {
            MenuItem CurrentMenuItem = (MenuItem)sender;
            // The first tool sits at edit tools index + 2, so subtracting edit tools index + 1
            // gives tool number 1, which matches the numbering starting at 1.
            int BeginOfToolLine = menuItemTools.MenuItems.IndexOf(menuItemEditTools) + 1;
            ListViewMenuItem TempTool = new ListViewMenuItem(CurrentMenuItem.Index - BeginOfToolLine);
            TempTool.Run();
        }

        // Help button
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            string helpId = "HIDD_TOOLS";
            Help.ShowHelp(this, m_HelpFile, HelpNavigator.Topic, "html/" + helpId + ".htm");
        }
	}
}
