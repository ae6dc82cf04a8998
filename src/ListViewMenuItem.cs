/*
 * Describes one external tool in a menu and keeps it under the current user's registry, where each
 * tool's eight settings are values named by a fixed prefix plus the tool's index. The index
 * constructor reads a tool back, Save writes it, Delete removes its values, and ToolNumber keeps a
 * tool count in the same key. Run starts the tool as a separate process, optionally asking for
 * arguments first.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	public class ListViewMenuItem
	{
		private static string RegPath
		{
			get{
			    // Keyed by the running executable's name without extension, so each executable
			    // keeps its own tool list, e.g. "Foo.exe" uses Software\BelneLia\Foo\Pims Tools.
			    string fileName = 
					Path.GetFileNameWithoutExtension(System.Environment.GetCommandLineArgs()[0]);

				return @"Software\BelneLia\" + fileName + @"\Pims Tools";
			}
		}

		private string displayName;
		public string DisplayName
		{
			get{return displayName;}
			set{displayName = value;}
		}

		/// <summary>
		/// Returns 0 when the key is absent or holds no values, and a set is dropped in that case,
		/// so the count sticks only after Save has written at least one tool.
		/// </summary>
		public static int ToolNumber
		{
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath, true))
                {
                    if (key == null || key.ValueCount == 0) return 0;
                    return (int)key.GetValue("ToolNumber");
                }
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath, true))
                {
                    if (key == null || key.ValueCount == 0) return;
                    key.SetValue("ToolNumber", value);
                }
            }
		}

		private string fileName;
		public string FileName
		{
			get{return fileName;}
			set{fileName = value;}
		}
		private string argumentsName;
		public string ArgumentsName
		{
			get{return argumentsName;}
			set{argumentsName = value;}
		}
		private string initialDirName;
		public string InitialDirName
		{
			get{return initialDirName;}
			set{initialDirName = value;}
		}

		private bool askForArgumentsCheck;
		public bool AskForArgumentsCheck
		{
			get{return askForArgumentsCheck;}
			set{askForArgumentsCheck = value;}
		}

		private bool runMinimizedCheck;
		public bool RunMinimizedCheck
		{
			get{return runMinimizedCheck;}
			set{runMinimizedCheck = value;}
		}

		private bool runAtStartupCheck;
		public bool RunAtStartupCheck
		{
			get{return runAtStartupCheck;}
			set{runAtStartupCheck = value;}
		}

		private bool runAtShutdownCheck;
		public bool RunAtShutdownCheck
		{
			get{return runAtShutdownCheck;}
			set{runAtShutdownCheck = value;}
		}

		/// <summary>
		/// File and working directory come from the properties; with AskForArgumentsCheck the
		/// dialog, built from DisplayName and ArgumentsName, supplies addedArguments instead of the
		/// stored arguments, and Cancel returns before anything starts.
		/// </summary>
		public void Run()
		{
			// Disposing the Process object releases its handles; the started program runs on.
			using (Process p = new Process())
			{
				p.EnableRaisingEvents = false;
				p.StartInfo.FileName = FileName;
				p.StartInfo.WorkingDirectory = InitialDirName;

				if (AskForArgumentsCheck)
				{
					using (FormToolArguments argDlg = new FormToolArguments(DisplayName, ArgumentsName))
					{
						DialogResult result = argDlg.ShowDialog();
						if (result == DialogResult.Cancel) return;
						p.StartInfo.Arguments = argDlg.addedArguments;
					}
				}
				else
				{

					p.StartInfo.Arguments = ArgumentsName;
				}

				if (RunMinimizedCheck) p.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
			
				p.Start();
			}
		}

		public ListViewMenuItem(string Display, string File, 
			string Arguments, string InitialDir, 
			bool AskForArguments, bool RunMinimized, 
			bool RunAtStartup, bool RunAtShutdown)
		{
			displayName = Display;
			fileName = File;
			argumentsName = Arguments;
			initialDirName = InitialDir;

			askForArgumentsCheck = AskForArguments;
			runMinimizedCheck = RunMinimized;
			runAtStartupCheck = RunAtStartup;
			runAtShutdownCheck = RunAtShutdown;
		}

		/// <summary>
		/// Index 2, for example, reads ToolPathName2 and its siblings; if the key is missing or
		/// empty every field keeps its default (null strings, false flags). Flags are stored as
		/// integers, and any nonzero value reads as true.
		/// </summary>
		public ListViewMenuItem(int regItemIdx)
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath);
			if(!(key == null || key.ValueCount==0))
			{
					displayName = (string)key.GetValue(toolMenuTextEntry + regItemIdx);
					fileName = (string)key.GetValue(toolPathName + regItemIdx);
					argumentsName = (string)key.GetValue(toolArguments + regItemIdx);
					initialDirName = (string)key.GetValue(toolInitialDirEntry + regItemIdx);

					askForArgumentsCheck = (int)key.GetValue(toolAskArgumentsEntry + regItemIdx) != 0;
					runMinimizedCheck = (int)key.GetValue(toolToolRunMinimizedEntry + regItemIdx) != 0;
					runAtStartupCheck = (int)key.GetValue(toolRunAtStartupEntry + regItemIdx) != 0;
					runAtShutdownCheck = (int)key.GetValue(toolRunAtShutdownEntry + regItemIdx) != 0;
			}
			if (key != null) key.Close();
		}

		/// <summary>
		/// CreateSubKey makes the path exist and is closed at once, then the key is reopened
		/// writable; saving to an existing index overwrites that tool. Flags go out as 1 or 0 to
		/// match the != 0 read in the index constructor.
		/// </summary>
		public void Save(int regItemIdx)
		{
			Registry.CurrentUser.CreateSubKey(RegPath).Close();
			RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath, true);
			
			key.SetValue(toolMenuTextEntry + regItemIdx, displayName);
			key.SetValue(toolPathName + regItemIdx, fileName);
			key.SetValue(toolArguments + regItemIdx, argumentsName);
			key.SetValue(toolInitialDirEntry + regItemIdx, initialDirName);

			key.SetValue(toolAskArgumentsEntry + regItemIdx, askForArgumentsCheck==true?1:0);
			key.SetValue(toolToolRunMinimizedEntry + regItemIdx, runMinimizedCheck==true?1:0);
			key.SetValue(toolRunAtStartupEntry + regItemIdx, runAtStartupCheck==true?1:0);
			key.SetValue(toolRunAtShutdownEntry + regItemIdx, runAtShutdownCheck==true?1:0);
			key.Close();
		}

		/// <summary>
		/// DeleteValue with one argument throws when a value is absent, so all eight values must
		/// exist under regItemIdx; ToolNumber is left unchanged.
		/// </summary>
		public void Delete(int regItemIdx)
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath, true);
			
			key.DeleteValue(toolMenuTextEntry + regItemIdx);
			key.DeleteValue(toolPathName + regItemIdx);
			key.DeleteValue(toolArguments + regItemIdx);
			key.DeleteValue(toolInitialDirEntry + regItemIdx);
			
			key.DeleteValue(toolAskArgumentsEntry + regItemIdx);
			key.DeleteValue(toolToolRunMinimizedEntry + regItemIdx);
			key.DeleteValue(toolRunAtStartupEntry + regItemIdx);
			key.DeleteValue(toolRunAtShutdownEntry + regItemIdx);
			key.Close();
		}

		/// <summary>
		/// Prefixes joined with a tool index to form value names; the index constructor, Save and
		/// Delete share them, so renaming one strands values already stored.
		/// </summary>
		private static string toolPathName = "ToolPathName";
		private static string toolMenuTextEntry = "ToolMenuTextEntry";
		private static string toolArguments = "ToolArguments";
		private static string toolInitialDirEntry = "ToolInitialDirEntry";

		private static string toolAskArgumentsEntry = "ToolAskArgumentsEntry";
		private static string toolToolRunMinimizedEntry = "ToolToolRunMinimizedEntry";
		private static string toolRunAtStartupEntry = "ToolRunAtStartupEntry";
		private static string toolRunAtShutdownEntry = "ToolRunAtShutdownEntry";
	}
}
