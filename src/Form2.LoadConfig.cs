/*
 * Loads a settings XML file into m_ConfigData, pushes those values into the wizard's controls, and
 * packs a generated script with the files it references into one executable built by an external
 * tool. LoadConfig reads m_sConfigFile into m_ConfigData, and InitializeWizard only shows loaded
 * values if LoadConfig has filled m_ConfigData before it runs. wizardWelcomePage1_Load sets
 * sInstallPath, which MakeExeFromScript needs to find bin\sdf.exe. The same handler can set
 * sEditionPath, which GetLicenseStringFromConfigFile uses to find the default config.
 * MakeExeFromScript and GetLicenseStringFromConfigFile read and write m_OutputConfigData, and the
 * remaining handlers adjust button styling, drag-and-drop acceptance, page captions and default
 * paths.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.Wizard;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;

namespace Wizard1
{
	public partial class Form2 : ActiproSoftware.Wizard.WizardDialogForm
	{
		/// <summary>
		/// Stages a copy of the script's folder plus each referenced lookup, follow-on, object ID
		/// and provisioning file into a temp folder named after the script, then renames the embed
		/// config. It runs sdf.exe on that folder, copies the produced .exe beside the script and
		/// deletes the temp folder. Outcomes are reported only through message boxes, and nothing
		/// is returned.
		/// </summary>
		private void MakeExeFromScript(string script)
		{
			string fileName = "";
			string destPath = "";
			string sScriptDir = Path.GetDirectoryName(script);
			string sTempDir;
			string sResFile;
			string sSourceFile;

			// Drop the extension first so the temp folder gets the bare script name, e.g.
			// C:\Deploy\Migrate.cmd gives Migrate.
			sTempDir = Path.ChangeExtension(script, null);
			// Path.GetTempPath ends with a separator, so plain concatenation yields e.g.
			// %TEMP%\Migrate.
			sTempDir = Path.GetTempPath() + Path.GetFileName(sTempDir);

			// A folder left from an earlier run is removed so its files are not packed again.
			if (Directory.Exists(sTempDir))
				Directory.Delete(sTempDir, true);

			Directory.CreateDirectory(sTempDir);

			// Only top-level files are copied, overwriting same-named files; subfolders of the
			// script directory are not staged.
			foreach (var file in Directory.GetFiles(sScriptDir))
			{
				fileName = Path.GetFileName(file);
				destPath = Path.Combine(sTempDir, fileName);
				File.Copy(file, destPath, true);
			}

			// get res file path
			sResFile = Path.Combine(sTempDir, Path.GetFileName(script));
			// The expected output is the script name with an .exe extension inside the staging
			// folder, e.g. Migrate.exe.
			sResFile = Path.ChangeExtension(sResFile, "exe");

			// The folder copy above may have brought in an older Migrate.exe from beside the
			// script, so it is removed before the packer runs.
			if (File.Exists(sResFile))
				File.Delete(sResFile);

			sSourceFile = m_OutputConfigData.UserLookupFile;
			if (sSourceFile != "")
			{
				string sFileName = Path.GetFileName(sSourceFile);
				if (0 != String.Compare(sSourceFile, sFileName))
				{
					destPath = Path.Combine(sTempDir, sFileName);
					File.Copy(sSourceFile, destPath, true);
				}
			}

			// The machine lookup file is staged by the same rule as the user lookup file.
			sSourceFile = m_OutputConfigData.MachineLookupFile;
			if (sSourceFile != "")
			{
				string sFileName = Path.GetFileName(sSourceFile);
				if (0 != String.Compare(sSourceFile, sFileName))
				{
					destPath = Path.Combine(sTempDir, sFileName);
					File.Copy(sSourceFile, destPath, true);
				}
			}

			// RunAs holds the follow-on program's path and is staged like the lookup files.
			sSourceFile = m_OutputConfigData.RunAs;
			if (sSourceFile != "")
			{
				string sFileName = Path.GetFileName(sSourceFile);
				if (0 != String.Compare(sSourceFile, sFileName))
				{
					destPath = Path.Combine(sTempDir, sFileName);
					File.Copy(sSourceFile, destPath, true);
				}
			}

			sSourceFile = m_OutputConfigData.AzureObjectIDFile;
			if (sSourceFile != "")
			{
				string sFileName = Path.GetFileName(sSourceFile);
				if (0 != String.Compare(sSourceFile, sFileName))
				{
					destPath = Path.Combine(sTempDir, sFileName);
					File.Copy(sSourceFile, destPath, true);
				}
			}

			// The provisioning package is staged by the same rule.
			sSourceFile = m_OutputConfigData.ProvisioningPackage;
			if (sSourceFile != "")
			{
				string sFileName = Path.GetFileName(sSourceFile);
				if (0 != String.Compare(sSourceFile, sFileName))
				{
					destPath = Path.Combine(sTempDir, sFileName);
					File.Copy(sSourceFile, destPath, true);
				}
			}

			// The packed config must be named Profwiz.config, so the .embed variant copied from
			// the script folder replaces any plain copy. File.Delete does nothing when the file is
			// absent.
			destPath = Path.Combine(sTempDir, "Profwiz.config");
			File.Delete(destPath);
			sSourceFile = Path.Combine(sTempDir, "Profwiz.config.embed");
			// This runs before the try block, so a missing Profwiz.config.embed throws out of the
			// method before the packer is started.
			File.Move(sSourceFile, destPath);

			try
			{
				Process p = new Process();
				// The packer is located relative to the install folder worked out in
				// wizardWelcomePage1_Load.
				p.StartInfo.FileName = sInstallPath + "\\bin\\sdf.exe";
				// Quotes keep paths with spaces intact, e.g. -path
				// "C:\Users\me\AppData\Local\Temp\Migrate" -run "Migrate.cmd".
				p.StartInfo.Arguments = "-path \"" + sTempDir + "\" -run \"" + Path.GetFileName(script) + "\"";
				p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				// WaitForExit blocks the UI thread until packing finishes, so the dialog does not
				// respond meanwhile.
				p.Start();
				p.WaitForExit();

				// Exit code 0 means success; any other value is treated as a Win32 error code and
				// turned into system message text by Win32Exception.
				if (0 == p.ExitCode)
				{
					MessageBox.Show("The Deployment file was successfully created.", sAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					string errorMessage = new System.ComponentModel.Win32Exception(p.ExitCode).Message;
					MessageBox.Show("An error occured creating the deployment file.\r\n\r\n" + errorMessage + ".", sAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				// copy the res file to the same directory as the script file
				destPath = Path.Combine(sScriptDir, Path.GetFileName(sResFile));
				// The copy runs after either outcome and overwrites an older exe beside the
				// script. If no exe was produced, File.Copy throws and the catch shows a second
				// message.
				File.Copy(sResFile, destPath, true);
			}
			catch (System.Exception eX)
			{
				MessageBox.Show("Creating the Single Deployment File failed.\r\n\r\n " + eX.Message, sAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Cleanup runs whether packing worked or not; an exception here, such as a locked
			// file, escapes to the caller.
			Directory.Delete(sTempDir, true);
		}

		/// <summary>
		/// Walks every descendant depth-first and sets system flat style on each control whose
		/// immediate base type is ButtonBase, such as Button, CheckBox or RadioButton. A class that
		/// derives from one of those is not matched, because only BaseType is compared. A control
		/// with no children ends the recursion, since the loop body never runs.
		/// </summary>
		private void RecursivelyFormatForWinXP(Control control)
		{
			for (int i = 0; i < control.Controls.Count; i++)
			{
				if (control.Controls[i].GetType().BaseType == typeof(ButtonBase))
				{
					((ButtonBase)control.Controls[i]).FlatStyle = System.Windows.Forms.FlatStyle.System;
				}

				if (control.Controls.Count > 0)
				{
					RecursivelyFormatForWinXP(control.Controls[i]);
				}
			}
		}
		private void Form2_Load_1(object sender, EventArgs e)
		{
			// Themed drawing is applied only on OS version 5.1 or later with a .manifest beside
			// the executable.
			if (System.Environment.OSVersion.Version >= new Version(5, 1) && File.Exists(Application.ExecutablePath + ".manifest"))
			{
				// The wizard's own navigation buttons take a separate style property, so they are
				// set here apart from the control tree.
				Wizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;

				// Top-level controls are checked directly, and the helper then handles their
				// children at every depth.
				for (int i = 0; i < Controls.Count; i++)
				{
					if (Controls[i].GetType().BaseType == typeof(ButtonBase))
					{
						((ButtonBase)Controls[i]).FlatStyle = System.Windows.Forms.FlatStyle.System;
					}

					RecursivelyFormatForWinXP(Controls[i]);
				}
			}

			// The tooltip is attached at load time because the create-exe button shows only an
			// icon or short caption.
			ToolTip tipCreateExe = new ToolTip();
			tipCreateExe.SetToolTip(buttonCreateExe, "Create exe file from script");
		}

		/// <summary>
		/// Copies the text of the first element with each tag name into m_ConfigData, setting ""
		/// when the element is absent, except for Exclude. GetElementsByTagName searches the whole
		/// tree and matches names case-sensitively. Indexing an empty XmlNodeList at 0 returns
		/// null, which is what each branch tests. A missing or malformed file makes Load throw to
		/// the caller.
		/// </summary>
		private void LoadConfig()
		{
			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver stops DTDs and external entities referenced by the file from being
			// fetched while loading.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(m_sConfigFile);

			XmlNode tempNode = xmlDoc.GetElementsByTagName("Domain")[0];
			if (tempNode != null)
			{
				m_ConfigData.Domain = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Domain = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("AdsPath")[0];
			if (tempNode != null)
			{
				m_ConfigData.AdsPath = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.AdsPath = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Azure")[0];
			if (tempNode != null)
			{
				m_ConfigData.Azure = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Azure = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("GCC")[0];
			if (tempNode != null)
			{
				m_ConfigData.GCC = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.GCC = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ProvisioningPackage")[0];
			if (tempNode != null)
			{
				m_ConfigData.ProvisioningPackage = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ProvisioningPackage = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("AzureObjectIDFile")[0];
			if (tempNode != null)
			{
				m_ConfigData.AzureObjectIDFile = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.AzureObjectIDFile = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("System")[0];
			if (tempNode != null)
			{
				m_ConfigData.System = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.System = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ForceJoin")[0];
			if (tempNode != null)
			{
				m_ConfigData.ForceJoin = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ForceJoin = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("NoJoin")[0];
			if (tempNode != null)
			{
				m_ConfigData.NoJoin = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.NoJoin = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("NoDefault")[0];
			if (tempNode != null)
			{
				m_ConfigData.NoDefault = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.NoDefault = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Delete")[0];
			if (tempNode != null)
			{
				m_ConfigData.Delete = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Delete = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Disable")[0];
			if (tempNode != null)
			{
				m_ConfigData.Disable = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Disable = "";
			}



			// The XML tag is spelled UnJoin while the property is Unjoin; the tag must match
			// exactly.
			tempNode = xmlDoc.GetElementsByTagName("UnJoin")[0];
			if (tempNode != null)
			{
				m_ConfigData.Unjoin = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Unjoin = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Workgroup")[0];
			if (tempNode != null)
			{
				m_ConfigData.Workgroup = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Workgroup = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("DomainAdmin")[0];
			if (tempNode != null)
			{
				m_ConfigData.DomainAdmin = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.DomainAdmin = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("DomainPwd")[0];
			if (tempNode != null)
			{
				m_ConfigData.DomainPwd = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.DomainPwd = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("LocalAdmin")[0];
			if (tempNode != null)
			{
				m_ConfigData.LocalAdmin = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.LocalAdmin = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("LocalPwd")[0];
			if (tempNode != null)
			{
				m_ConfigData.LocalPwd = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.LocalPwd = "";
			}


			tempNode = xmlDoc.GetElementsByTagName("Key")[0];
			if (tempNode != null)
			{
				m_ConfigData.Key = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Key = "";
			}


			tempNode = xmlDoc.GetElementsByTagName("Silent")[0];
			if (tempNode != null)
			{
				m_ConfigData.Silent = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Silent = "";
			}


			tempNode = xmlDoc.GetElementsByTagName("NoMigrate")[0];
			if (tempNode != null)
			{
				m_ConfigData.NoMigrate = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.NoMigrate = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("NoReboot")[0];
			if (tempNode != null)
			{
				m_ConfigData.NoReboot = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.NoReboot = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("MachineLookupFile")[0];
			if (tempNode != null)
			{
				m_ConfigData.MachineLookupFile = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.MachineLookupFile = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Log")[0];
			if (tempNode != null)
			{
				m_ConfigData.Log = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Log = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("RunAs")[0];
			if (tempNode != null)
			{
				m_ConfigData.RunAs = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.RunAs = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Hash")[0];
			if (tempNode != null)
			{
				m_ConfigData.Hash = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Hash = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("All")[0];
			if (tempNode != null)
			{
				m_ConfigData.All = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.All = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("OldDomain")[0];
			if (tempNode != null)
			{
				m_ConfigData.OldDomain = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.OldDomain = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("UserLookupFile")[0];
			if (tempNode != null)
			{
				m_ConfigData.UserLookupFile = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.UserLookupFile = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Persist")[0];
			if (tempNode != null)
			{
				m_ConfigData.Persist = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Persist = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("NoGUI")[0];
			if (tempNode != null)
			{
				m_ConfigData.NoGUI = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.NoGUI = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ServicePath")[0];
			if (tempNode != null)
			{
				m_ConfigData.ServicePath = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ServicePath = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("RenameProfileFolder")[0];
			if (tempNode != null)
			{
				m_ConfigData.RenameProfileFolder = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.RenameProfileFolder = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("RemoveAdmins")[0];
			if (tempNode != null)
			{
				m_ConfigData.RemoveAdmins = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.RemoveAdmins = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("Exclude")[0];
			if (tempNode != null)
			{
				m_ConfigData.Exclude = tempNode.InnerText;
			}
			else
			{
				// Without an Exclude element, three built-in account names are excluded by
				// default. An empty Exclude element still yields "", so nothing is excluded.
				m_ConfigData.Exclude = "ASPNET,Administrator,defaultuser0";
			}


			tempNode = xmlDoc.GetElementsByTagName("ProtocolPriority")[0];
			if (tempNode != null)
			{
				m_ConfigData.ProtocolPriority = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ProtocolPriority = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("CopyProfile")[0];
			if (tempNode != null)
			{
				m_ConfigData.CopyProfile = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.CopyProfile = "";
			}
			tempNode = xmlDoc.GetElementsByTagName("DeepScan")[0];
			if (tempNode != null)
			{
				m_ConfigData.DeepScan = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.DeepScan = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("SkipOnExistingProfile")[0];
			if (tempNode != null)
			{
				m_ConfigData.SkipOnExistingProfile = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.SkipOnExistingProfile = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("SkipOnDisabledAccount")[0];
			if (tempNode != null)
			{
				m_ConfigData.SkipOnDisabledAccount = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.SkipOnDisabledAccount = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("DC")[0];
			if (tempNode != null)
			{
				m_ConfigData.DC = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.DC = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("VPN")[0];
			if (tempNode != null)
			{
				m_ConfigData.VPN = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.VPN = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("DefaultUserPwd")[0];
			if (tempNode != null)
			{
				m_ConfigData.DefaultUserPwd = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.DefaultUserPwd = "";
			}

			// The licensing tag is lowercase, unlike the other tags, and must appear that way in
			// the file.
			tempNode = xmlDoc.GetElementsByTagName("licensing")[0];
			if (tempNode != null)
			{
				m_ConfigData.Licensing = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Licensing = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("RenameProfileFolder")[0];
			if (tempNode != null)
			{
				m_ConfigData.RenameProfileFolder = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.Licensing = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("FailOnMachineNameNotFound")[0];
			if (tempNode != null)
			{
				m_ConfigData.FailOnMachineNameNotFound = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.FailOnMachineNameNotFound = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("SetsIDHistory")[0];
			if (tempNode != null)
			{
				m_ConfigData.SetsIDHistory = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.SetsIDHistory = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("OldDomainAdmin")[0];
			if (tempNode != null)
			{
				m_ConfigData.OldDomainAdmin = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.OldDomainAdmin = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("OldDomainPwd")[0];
			if (tempNode != null)
			{
				m_ConfigData.OldDomainPwd = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.OldDomainPwd = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ZeroConfigExchange")[0];
			if (tempNode != null)
			{
				m_ConfigData.ZeroConfigExchange = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ZeroConfigExchange = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("RunScriptPerUser")[0];
			if (tempNode != null)
			{
				m_ConfigData.RunScriptPerUser = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.RunScriptPerUser = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("RunAsSystem")[0];
			if (tempNode != null)
			{
				m_ConfigData.RunAsSystem = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.RunAsSystem = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ExchPRF")[0];
			if (tempNode != null)
			{
				m_ConfigData.ExchPRF = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ExchPRF = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ExchServerName")[0];
			if (tempNode != null)
			{
				m_ConfigData.ExchServerName = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ExchServerName = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ForceRoamingOption")[0];
			if (tempNode != null)
			{
				m_ConfigData.ForceRoamingOption = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ForceRoamingOption = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("SkipOnNoUserLookup")[0];
			if (tempNode != null)
			{
				m_ConfigData.SkipOnNoUserLookup = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.SkipOnNoUserLookup = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("UseExistingComputerAccount")[0];
			if (tempNode != null)
			{
				m_ConfigData.UseExistingComputerAccount = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.UseExistingComputerAccount = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("NoDefault")[0];
			if (tempNode != null)
			{
				m_ConfigData.NoDefault = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.NoDefault = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("AppxUpdateAsync")[0];
			if (tempNode != null)
			{
				m_ConfigData.AppxUpdateAsync = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.AppxUpdateAsync = "";
			}

			tempNode = xmlDoc.GetElementsByTagName("ScriptLocation")[0];
			if (tempNode != null)
			{
				// Any extension other than .vbs, compared case-insensitively, fills the script box
				// and originalScript. For example Migrate.cmd or a name without an extension is
				// loaded, while Migrate.VBS is ignored and the box keeps its current text.
				string ext = System.IO.Path.GetExtension(tempNode.InnerText);
				if (0 != String.Compare(ext, ".vbs", true))
				{
					Script.Text = tempNode.InnerText;
					originalScript = tempNode.InnerText;
				}
			}
			else
			{
				// An absent ScriptLocation element turns off the script option; a .vbs value
				// leaves it as it is.
				UseScript.Checked = false;
			}

			tempNode = xmlDoc.GetElementsByTagName("ExistingTenant")[0];
			if (tempNode != null)
			{
				m_ConfigData.ExistingTenant = tempNode.InnerText;
			}
			else
			{
				m_ConfigData.ExistingTenant = "";
			}
		}

		/// <summary>
		/// Resolves sScriptPath from the script box. Text without any backslash is taken relative
		/// to the application folder, e.g. Migrate.cmd becomes &lt;startup&gt;\Migrate.cmd, and any
		/// text with a backslash is used as is. The method always returns true.
		/// </summary>
		private bool WriteScript()
		{
			bool isSuccess = true;
			sScriptPath = Script.Text;

			if (-1 == Script.Text.IndexOf(@"\"))
				sScriptPath = Application.StartupPath + @"\" + Script.Text;

			return isSuccess;
		}


		/// <summary>
		/// Offers a copy drop only if every dropped path, lowercased, ends with an entry of
		/// sSupportedExts, so those entries must be lowercase to match. One unsupported file
		/// rejects the whole set, and an empty list is accepted. Data that is not a file list
		/// leaves Effect unchanged.
		/// </summary>
		private void Form2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
			{
				// check that all the dragged items are acceptable files 
				bool bAccept = true;
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				foreach (string fi in files)
				{
					bool bSupported = false;
					string sLowerName = fi.ToLower();
					foreach (string sExt in sSupportedExts)
					{
						if (sLowerName.EndsWith(sExt))
						{
							bSupported = true;
							break;
						}
					}

					if (bSupported == false)
					{
						bAccept = false;
						break;
					}
				}

				if (bAccept)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
			}
		}

		private void Form2_DragDrop_1(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		/// <summary>
		/// Clicking the logo passes a fixed web address to OpenLink.
		/// </summary>
		private void RendaTorLogo_Click(object sender, System.EventArgs e)
		{
			OpenLink("https://www.RendaTor.com/");
		}

		/// <summary>
		/// Shows the running assembly's file version and records its folder as sInstallPath for
		/// MakeExeFromScript.
		/// </summary>
		private void wizardWelcomePage1_Load(object sender, System.EventArgs e)
		{
			labelBuild.Text = "Version " + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

			// Get the location of the running process to see if we are Professional or Enterprise
			sInstallPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			// An install folder whose path contains Professional, matched case-sensitively,
			// switches to the reduced edition: script options are hidden, five wizard pages are
			// removed, and two options are hidden.
			if (sInstallPath != null && sInstallPath.Contains("Professional"))
			{
				bIsProfessionalEdition = true;
				UseScript.Checked = false;
				UseScript.Visible = false;
				linkOpenCommandPrompt.Visible = false;
				// sEditionPath names the edition's folder under common application data, which
				// GetLicenseStringFromConfigFile reads.
				sEditionPath = "User Profile Wizard Professional";

				Wizard.Pages.Remove(wizardPage7);
				Wizard.Pages.Remove(wizardPage6);
				Wizard.Pages.Remove(wizardPage8);
				Wizard.Pages.Remove(wizardPage10);
				Wizard.Pages.Remove(wizardPage11);
				configureForSCCM.Visible = false;
				checkSkipOnNoUserLookup.Visible = false;
				
			}

			// GetValue returns null when the key or value is absent, so lastConfig may be null
			// afterwards.
			lastConfig = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\RendaTor\\DK", "LastConfig", null);
		}

		private void wizardCompletePage_Load(object sender, System.EventArgs e)
		{
			labelCopyright.Text = "Copyright © RendaTor Limited 2006-2021. All rights reserved." + "\r\n"
				+ "This software was built in England.";
		}

		private void wizardPage6_Load(object sender, System.EventArgs e)
		{
			// Putting the caret at the end keeps the tail of a long path visible in the box.
			if (Script.Text != "")
				Script.SelectionStart = Script.TextLength;

			// The log path is reset to the public documents folder unless a config file is being
			// edited with a custom path. For example, editing a config that logs to
			// D:\Logs\run.log keeps it, while C:\Migrate.log, matched exactly and
			// case-sensitively, is replaced with e.g. C:\Users\Public\Documents\Migrate.Log.
			if (radioButtonEditConfigFile.Checked == false || LogFilePath.Text == "C:\\Migrate.log")
			{
				string commondocs = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

				// GetFolderPath returns "" when the folder is not available, and then the current
				// path is kept.
				if (commondocs != "")
				{
					LogFilePath.Text = commondocs + "\\Migrate.Log";
					LogFilePath.SelectionStart = LogFilePath.TextLength;
				}
			}
		}

		private void buttonFollowOnBrowse_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Title = "Specify the Follow On file name";
			openFileDialog1.Filter = "All Files (*.*)|*.*";
			openFileDialog1.ValidateNames = true;
			// Only an existing file can be picked here.
			openFileDialog1.CheckFileExists = true;
			// doesn't work if we don't set a default file name
			openFileDialog1.FileName = "";

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				textBoxFollowOn.Text = openFileDialog1.FileName;
				textBoxFollowOn.SelectionStart = textBoxFollowOn.TextLength;
				// The box becomes editable once a file has been chosen, so the user can add to or
				// adjust the path.
				textBoxFollowOn.ReadOnly = false;
			}
		}

		/// <summary>
		/// Opens the folder that holds the config file, taking the text before the last backslash,
		/// e.g. C:\Deploy\Profwiz.config opens C:\Deploy. A name with no backslash opens the
		/// current directory.
		/// </summary>
		private void labelOpenScript_Click(object sender, System.EventArgs e)
		{
			string path = ".";

			int index = m_sConfigFile.LastIndexOf(@"\");

			if (index != -1)
				path = m_sConfigFile.Substring(0, index);

			OpenLink(path);
		}

		private void wizardPage4_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Only the caption and description of page 6 change; the flag picks between script wording
		/// and general migration wording.
		/// </summary>
		private void ShowHideScriptOptions(bool bShow)
		{
			if (bShow)
			{
				wizardPage6.PageCaption = "Script Options";
				wizardPage6.PageDescription = "Select options for running the migration script.";
			}
			else
			{
				wizardPage6.PageCaption = "Migration Options";
				wizardPage6.PageDescription = "Select additional migration options.";
			}
		}

		/// <summary>
		/// Copies m_ConfigData into the wizard's controls, only when a config file name is set.
		/// Most settings change a control only when non-empty, so empty values leave the designer
		/// defaults. Flags compared with CompareTo must be exactly "True", while those compared
		/// with string.Compare and true also accept "true" or "TRUE".
		/// </summary>
		private void InitializeWizard()
		{
			if (m_sConfigFile != "")
			{
				if (m_ConfigData.DomainAdmin != "")
				{
					DomainAdmin.Text = m_ConfigData.DomainAdmin;
				}

				if (m_ConfigData.DomainPwd != "")
				{
					// The box shows at most the first 8 characters, e.g. a 12-character password
					// shows its first 8; m_ConfigData keeps the full value. The hide option is
					// locked while a stored password is in use.
					if (m_ConfigData.DomainPwd.Length < 8)
						DomainPassword.Text = m_ConfigData.DomainPwd;
					else
						DomainPassword.Text = m_ConfigData.DomainPwd.Substring(0, 8);

					checkBoxHideDomainAdmin.Enabled = false;
				}

				// Issue 366
				if (m_ConfigData.Domain != "")
				{
					DomainName.Text = m_ConfigData.Domain;
				}

				// NoJoin takes precedence: when both NoJoin and ForceJoin are "True", only the
				// join box is cleared and ForceJoin is ignored.
				if (m_ConfigData.NoJoin.CompareTo("True") == 0)
				{
					JoinDomain.Checked = false;
				}
				else if (m_ConfigData.ForceJoin.CompareTo("True") == 0)
				{
					checkBoxForceJoin.Checked = true;
				}

				if (m_ConfigData.Azure.CompareTo("True") == 0)
				{
					checkBoxIsAzure.Checked = true;

					if (m_ConfigData.AzureObjectIDFile != "")
					{
						textBoxAzureIDFile.Text = m_ConfigData.AzureObjectIDFile;
					}

					// Issue 413
					int val;
					// GCC counts only under Azure, and only when it parses as an integer above 0.
					// For example "2" shows "GCC: 2" and sets gccRID, while "0" or "abc" is
					// ignored.
					if (m_ConfigData.GCC.CompareTo("") != 0 && Int32.TryParse(m_ConfigData.GCC, out val))
					{
						if(val > 0)
						{
							label365RID.Text = "GCC: " + m_ConfigData.GCC;
							label365RID.Visible = true;
							gccRID = true;
						}
					}
				}

				// The provisioning option is enabled only for Azure configs, but the next lines
				// set its checked state from the stored value either way.
				checkBoxPP.Enabled = checkBoxIsAzure.Checked;

				if (m_ConfigData.ProvisioningPackage != "")
				{
					checkBoxPP.Checked = true;
					textBoxPP.Text = m_ConfigData.ProvisioningPackage;
				}
				else
				{
					checkBoxPP.Checked = false;
				}

				if (m_ConfigData.SkipOnNoUserLookup.CompareTo("True") == 0)
				{
					checkSkipOnNoUserLookup.Checked = true;
				}

				// Unjoin disables the domain join controls and selects workgroup mode; the domain
				// name box stays enabled when Azure is checked.
				if (m_ConfigData.Unjoin.CompareTo("True") == 0)
				{
					Domainlabel3.Enabled = false;

					if (!checkBoxIsAzure.Checked)
						DomainName.Enabled = false;

					JoinDomain.Enabled = false;
					checkBoxForceJoin.Enabled = false;

					JoinWorkgroup.Checked = true;
				}

				if (m_ConfigData.AdsPath != "")
				{
					ADsPath.Text = m_ConfigData.AdsPath;
				}

				// check the machine file lookup
				if (m_ConfigData.MachineLookupFile != "")
				{
					ComputerNameLookupcheckBox.Checked = true;
					ComputerLookupFilePathtextBox.Text = m_ConfigData.MachineLookupFile;
				}

				if (string.Compare(m_ConfigData.ExistingTenant, "True", true) == 0)
				{
					checkExistingTenant.Checked = true;
				}

				// Set the existing domain mode only if it exists in the config
				if (m_ConfigData.OldDomain != "")
				{
					ExistingDomain.Text = m_ConfigData.OldDomain;
					checkExistingTenant.Enabled = true;
				}
				else
				{
					ExistingDomainradioButtonNo.Checked = true;
				}

				if (m_ConfigData.UserLookupFile != "")
				{
					AccountLookup.Checked = true;
					AccountLookupFile.Text = m_ConfigData.UserLookupFile;
				}

				if (string.Compare(m_ConfigData.RenameProfileFolder, "True", true) == 0)
				{
					RenameProfile.Checked = true;
				}
				else
				{
					RenameProfile.Checked = false;
				}

				if (string.Compare(m_ConfigData.ZeroConfigExchange, "True", true) == 0)
				{
					checkBoxExchange.Checked = true;
				}

				if (string.Compare(m_ConfigData.RunScriptPerUser, "True", true) == 0)
				{
					checkBoxRunScriptPerUser.Checked = true;
				}

				// Local Admin
				if (m_ConfigData.LocalAdmin != "")
				{
					LocalAdmin.Text = m_ConfigData.LocalAdmin;
				}

				if (m_ConfigData.LocalPwd != "")
				{
					if (m_ConfigData.LocalPwd.Length < 8)
						LocalAdminPassword.Text = m_ConfigData.LocalPwd;
					else
						LocalAdminPassword.Text = m_ConfigData.LocalPwd.Substring(0, 8);

					checkBoxHideLocalAdmin.Enabled = false;
				}

				// Log options
				if (m_ConfigData.Log != "")
				{
					// An empty log setting means logging was off, so the Log box is cleared
					// instead of filling the path.
					LogFilePath.Text = m_ConfigData.Log;
				}
				else
				{
					Log.Checked = false;
				}

				if (m_ConfigData.RunAs != "")
				{
					textBoxFollowOn.Text = m_ConfigData.RunAs;
					// The box is made editable as it would be after browsing, so the stored
					// follow-on path can be changed.
					textBoxFollowOn.ReadOnly = false;
				}

				if (string.Compare(m_ConfigData.VPN, "True", true) == 0)
				{
					EnableVPN.Checked = true;
					VPNPromptUser.Enabled = true;
					VPNUseDefaultPassword.Enabled = true;
				}

				// A stored default password selects the default-password choice, shows at most its
				// first 8 characters, and sets usingConfigDataVPNPassword to mark that the value
				// came from the config.
				if (m_ConfigData.DefaultUserPwd != "")
				{
					if (m_ConfigData.DefaultUserPwd.Length < 8)
						DefaultVPNPassword.Text = m_ConfigData.DefaultUserPwd;
					else
						DefaultVPNPassword.Text = m_ConfigData.DefaultUserPwd.Substring(0, 8);

					VPNUseDefaultPassword.Checked = true;
					VPNDefaultPasswordLabel.Enabled = true;
					DefaultVPNPassword.Enabled = true;
					checkBoxHideDefaultVPN.Enabled = false;
					usingConfigDataVPNPassword = true;

				}

				// With SID history on, the warning flag is cleared. The old domain admin fields
				// are filled only when a password is stored; the admin name is copied even if
				// empty.
				if (string.Compare(m_ConfigData.SetsIDHistory, "True", true) == 0)
				{
					checkBoxsIDHistory.Checked = true;
					showSIDHistoryWarning = false;

					// check if old domain admin account and password are present and autofill.
					if (m_ConfigData.OldDomainPwd != "")
					{
						textBoxOldDomainAdmin.Text = m_ConfigData.OldDomainAdmin;
						if (m_ConfigData.OldDomainPwd.Length < 8)
							textBoxOldDomainPwd.Text = m_ConfigData.OldDomainPwd;
						else
							textBoxOldDomainPwd.Text = m_ConfigData.OldDomainPwd.Substring(0, 8);
						checkBoxHideOldDomainAdmin.Enabled = false;
						usingConfigDataOldDomainPassword = true;
					}
				}
				else
				{
					showSIDHistoryWarning = true;
				}

				if (string.Compare(m_ConfigData.ExistingTenant, "True", true) == 0)
				{
					checkExistingTenant.Checked = true;
				}

				// The System flag both checks the option box and sets useSYSTEM directly.
				if (string.Compare(m_ConfigData.System, "True", true) == 0)
				{
					configureForSCCM.Checked = true;
					useSYSTEM = true;
				}
			}
		}

		private void JoinDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			// Force join is available only while domain join is selected.
			checkBoxForceJoin.Enabled = JoinDomain.Checked;
		}

		/// <summary>
		/// Sets m_OutputConfigData.Licensing from the licensing element of the edition's deployment
		/// config; any error reading that file is swallowed, leaving "". If nothing was found, the
		/// user may pick another config, whose read errors are shown. Answering No, cancelling the
		/// dialog, or picking a file without a licensing element leaves Licensing as "".
		/// </summary>
		private void GetLicenseStringFromConfigFile()
		{
			// Issue 108 - retain the existing licence string in the config file during build and edit
			m_OutputConfigData.Licensing = "";

			// The path combines common application data, a fixed vendor folder, sEditionPath from
			// the welcome page, and Deployment Files\Profwiz.config.
			string configPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\RendaTor\\" + sEditionPath + "\\Deployment Files\\Profwiz.config";

			if (File.Exists(configPath))
			{
				// read in the license string
				try
				{
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(configPath);

					XmlNode tempNode = xmlDoc.GetElementsByTagName("licensing")[0];
					if (tempNode != null)
					{
						m_OutputConfigData.Licensing = tempNode.InnerText;
					}
				}
				catch (System.Exception)
				{
				}
			}

			// Issue 198
			if (m_OutputConfigData.Licensing == "")
			{
				DialogResult response = MessageBox.Show("Would you like to import license information from another .config file?", sAppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (response == DialogResult.Yes)
				{
					openFileDialog1.Filter = "config files (*.config)|*.config|All files (*.*)|*.*";
					openFileDialog1.Title = "Open Profwiz.config File";
					openFileDialog1.ValidateNames = false;
					openFileDialog1.CheckFileExists = true;
					openFileDialog1.FileName = "";
					// The dialog opens in the default deployment folder, so a config kept there
					// can be picked quickly.
					openFileDialog1.InitialDirectory = Path.GetDirectoryName(configPath);

					if (openFileDialog1.ShowDialog() == DialogResult.OK)
					{
						configPath = openFileDialog1.FileName;
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}

				// read in the license string
				try
				{
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.XmlResolver = null;
					// A file that is not valid XML throws here and is reported by the catch below,
					// leaving Licensing as "".
					xmlDoc.Load(configPath);

					XmlNode tempNode = xmlDoc.GetElementsByTagName("licensing")[0];
					if (tempNode != null)
					{
						m_OutputConfigData.Licensing = tempNode.InnerText;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, sAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
