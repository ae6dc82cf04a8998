/*
 * Tests the user tools end to end: tools saved by number under the host's registry key, edited in
 * FormUserTool, placed on a Tools menu, run from it, at startup and at shutdown, and run with
 * arguments typed into a prompt. Each tool touches a file in a temporary directory, and Ran polls
 * for that file because the program runs apart from the test. Modal dialogs are answered by a
 * Windows Forms timer that is armed before the call that shows them, since that call blocks until
 * the dialog closes.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets;
using Microsoft.Win32;
using Xunit;

namespace WinFormWidgets.Tests
{
	/// <summary>
	/// The user tools, saved under the test host's own registry key (Software\BelneLia\<host>), which each test removes.
	/// A tool is /usr/bin/touch with a file argument, so a file shows that it ran.
	/// </summary>
	public class UserToolTests : IDisposable
	{
		/// <summary>
		/// Only the file name without extension is kept, so a host started as /x/testhost.exe gives
		/// Software\BelneLia\testhost.
		/// </summary>
		static readonly string HostKey = @"Software\BelneLia\"
			+ Path.GetFileNameWithoutExtension(Environment.GetCommandLineArgs()[0]);
		/// <summary>
		/// Each test gets its own directory, so a file left by one test cannot make Ran pass in
		/// another.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "usertools-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The three items stand in for a host's Tools menu; userTools marks where the tool entries
		/// go, as the menu assertions show.
		/// </summary>
		readonly MenuItem tools = new MenuItem("&Tools");
		readonly MenuItem editTools = new MenuItem("&Edit Tools...");
		readonly MenuItem userTools = new MenuItem("User Tools");

		public UserToolTests()
		{
			// With false, no exception is raised when the key is absent, so a clean start and a
			// leftover run both work.
			Registry.CurrentUser.DeleteSubKeyTree(HostKey, false);
			Directory.CreateDirectory(dir);
			tools.MenuItems.AddRange(new[] { new MenuItem("Options"), editTools, new MenuItem("-"), userTools, new MenuItem("Exit") });
		}

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree(HostKey, false);
			Directory.Delete(dir, true);
		}

		ListViewMenuItem Touch(string name, string file)
		{
			return new ListViewMenuItem(name, "/usr/bin/touch", file, dir, false, false, false, false);
		}

		void SaveTools(params ListViewMenuItem[] list)
		{
			// Tools are numbered from 1, and ToolNumber tells readers how many numbers to load;
			// for three tools, Save(1) to Save(3) and ToolNumber 3.
			for (int i = 0; i < list.Length; i++)
				list[i].Save(i + 1);
			ListViewMenuItem.ToolNumber = list.Length;
		}

		bool Ran(string file)
		{
			string path = Path.Combine(dir, file);
			// Waits up to 50 times 100 ms, about five seconds, before deciding the tool did not
			// run.
			for (int i = 0; i < 50 && !File.Exists(path); i++)
				Thread.Sleep(100);
			return File.Exists(path);
		}

		string[] MenuTexts()
		{
			string[] texts = new string[tools.MenuItems.Count];
			for (int i = 0; i < texts.Length; i++)
				texts[i] = tools.MenuItems[i].Text;
			return texts;
		}

		FormUserTool OpenDialog()
		{
			FormUserTool dialog = new FormUserTool(userTools, editTools, tools, "help.chm");
			dialog.Show();
			return dialog;
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			// Only direct children of the form are searched by Name.
			return (T)form.Controls[name];
		}

		static void Type(TextBox box, string text)
		{
			box.Focus();
			box.Text = text;
		}

		static ListView List(Form dialog)
		{
			return Find<ListView>(dialog, "listViewMenucontents");
		}

		[Fact]
		public void DialogEditsAndSavesTheTools()
		{
			SaveTools(Touch("&one", "one"));
			FormUserTool dialog = OpenDialog();
			ListView list = List(dialog);
			Assert.Single(list.Items);
			Assert.Equal("&one", list.Items[0].Text);

			// Add picks a program in the file dialog; then the new tool is edited.
			AnswerFile("/usr/bin/touch");
			Find<Button>(dialog, "buttonAdd").PerformClick();
			Assert.Equal(2, list.Items.Count);
			Assert.True(list.Items[1].Selected);
			// The new tool's menu text comes from the picked program's name with an ampersand in
			// front.
			Assert.Equal("&touch", Find<TextBox>(dialog, "textBoxMenutext").Text);
			Type(Find<TextBox>(dialog, "textBoxMenutext"), "T&wo");
			Type(Find<TextBox>(dialog, "textBoxArguments"), "two");
			Type(Find<TextBox>(dialog, "textBoxInitialdirectory"), dir);
			CheckBox startup = Find<CheckBox>(dialog, "checkBoxRunstartup");
			startup.Focus();
			startup.Checked = true;
			Assert.Equal("T&wo", list.Items[1].Text);

			// A label click focuses its box; Test runs the selected tool.
			ControlTests.Raise(Find<Label>(dialog, "labelCommandline"), "OnClick", EventArgs.Empty);
			Assert.True(Find<TextBox>(dialog, "textBoxCommandline").Focused);
			Find<Button>(dialog, "buttonTest").PerformClick();
			Assert.True(Ran("two"));

			// Move up puts it first; Move down back; Delete removes the selected one.
			Find<Button>(dialog, "buttonMoveup").PerformClick();
			Assert.Equal("T&wo", list.Items[0].Text);
			// With the tool at the top, Move up is disabled.
			Assert.False(Find<Button>(dialog, "buttonMoveup").Enabled);
			Find<Button>(dialog, "buttonMovedown").PerformClick();
			Assert.Equal("T&wo", list.Items[1].Text);
			// T&wo goes back to index 0, so selecting index 1 picks &one and Delete leaves only
			// T&wo.
			Find<Button>(dialog, "buttonMoveup").PerformClick();
			list.Items[1].Selected = true;
			Find<Button>(dialog, "buttonDelete").PerformClick();
			Assert.Single(list.Items);

			Find<Button>(dialog, "buttonOK").PerformClick();
			Assert.Equal(1, ListViewMenuItem.ToolNumber);
			// Loads tool 1 back from the registry to check what OK stored.
			ListViewMenuItem saved = new ListViewMenuItem(1);
			Assert.Equal("T&wo", saved.DisplayName);
			Assert.Equal("two", saved.ArgumentsName);
			Assert.True(saved.RunAtStartupCheck);
			Assert.False(saved.AskForArgumentsCheck);

			// Cancel leaves what was saved.
			dialog = OpenDialog();
			// Delete acts without the test selecting anything, so the dialog's own selection on
			// opening is what gets removed.
			Find<Button>(dialog, "buttonDelete").PerformClick();
			Assert.Empty(List(dialog).Items);
			Find<Button>(dialog, "buttonCancel").PerformClick();
			Assert.Equal(1, ListViewMenuItem.ToolNumber);
			Assert.Equal("T&wo", new ListViewMenuItem(1).DisplayName);
		}

		[Fact]
		public void SavedToolsStandOnTheToolsMenu()
		{
			SaveTools(Touch("&one", "one"), Touch("t&wo", "two"));
			FormUserTool host = new FormUserTool(userTools, editTools, tools, "help.chm");
			host.AddToolsOnMenu();
			Assert.Equal(new[] { "Options", "&Edit Tools...", "-", "&one", "t&wo", "Exit" }, MenuTexts());

			// Index 4 is t&wo: Options, Edit Tools, separator, &one, t&wo.
			tools.MenuItems[4].PerformClick();
			Assert.True(Ran("two"));
			Assert.False(File.Exists(Path.Combine(dir, "one")));

			// OK takes the old entries out so the host can add the new list.
			FormUserTool dialog = OpenDialog();
			Find<Button>(dialog, "buttonOK").PerformClick();
			// After OK the placeholder is back in place of the entries, and AddToolsOnMenu
			// rebuilds them from the registry.
			Assert.Equal(new[] { "Options", "&Edit Tools...", "-", "User Tools", "Exit" }, MenuTexts());
			host.AddToolsOnMenu();
			Assert.Equal(new[] { "Options", "&Edit Tools...", "-", "&one", "t&wo", "Exit" }, MenuTexts());
		}

		[Fact]
		public void StartupAndShutdownRunTheirFlaggedTools()
		{
			ListViewMenuItem atStart = Touch("start", "start"), atEnd = Touch("end", "end");
			atStart.RunAtStartupCheck = true;
			atEnd.RunAtShutdownCheck = true;
			// The unflagged tool is saved first, so running it would show up as a stray file.
			SaveTools(Touch("none", "none"), atStart, atEnd);

			FormUserTool.RunAtStartup();
			Assert.True(Ran("start"));
			FormUserTool.RunAtShutdown();
			Assert.True(Ran("end"));
			Assert.False(File.Exists(Path.Combine(dir, "none")));
		}

		/// <summary>Answers the next modal dialog whose caption is given, once it is shown.</summary>
		static void WhenShown(string caption, Action<Form> answer)
		{
			// This timer ticks on the UI thread, which keeps running inside a modal dialog's
			// message loop; every 100 ms it looks for a visible form with the caption and stops at
			// the first match, so it answers once.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.Visible && form.Text == caption)
					{
						timer.Stop();
						answer(form);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>Types into the arguments dialog, then clicks OK or Cancel.</summary>
		static void AnswerArguments(string typed, bool ok)
		{
			WhenShown("ask", delegate(Form form)
			{
				// The prompt starts with the tool's saved arguments, here "first".
				Assert.Equal("first", form.Controls[0].Text);
				form.Controls[0].Text = typed;
				((Button)(ok ? form.AcceptButton : form.CancelButton)).PerformClick();
			});
		}

		/// <summary>Types a file name into Mono's open file dialog and clicks Open.</summary>
		static void AnswerFile(string path)
		{
			WhenShown("Add Tool", delegate(Form form)
			{
				// The exact-type check skips ComboBox subclasses; the empty one is taken as the
				// file name field.
				foreach (Control c in form.Controls)
					if (c.GetType() == typeof(ComboBox) && c.Text == "")
						c.Text = path;
				foreach (Control c in form.Controls)
					if (c is Button && c.Text == "Open")
						((Button)c).PerformClick();
			});
		}

		[Fact]
		public void RunStartsTheProgramOrAsksForArguments()
		{
			Touch("plain", "plain").Run();
			Assert.True(Ran("plain"));

			ListViewMenuItem ask = new ListViewMenuItem("&ask", "/usr/bin/touch", "first", dir, true, false, false, false);
			// Each answer is armed before the Run it belongs to, since Run waits on the prompt;
			// the cancelled run must start nothing, and the saved "first" must never reach the
			// program.
			AnswerArguments("cancelled", false);
			ask.Run();
			AnswerArguments("typed", true);
			ask.Run();
			Assert.True(Ran("typed"));
			Assert.False(File.Exists(Path.Combine(dir, "cancelled")));
			Assert.False(File.Exists(Path.Combine(dir, "first")));
		}
	}
}
