/*
 * Runs and steers a multi-page deployment wizard form that builds a migration configuration file
 * and, optionally, a PowerShell migration script. OnNextButtonClick switches on the current page
 * index and validates that page's inputs. A failure shows a message box and sets e.Cancel, so the
 * user stays on the page. Some cases reassign SelectedIndex so that local-account and Azure
 * projects bypass pages that do not apply to them, and OnBackButtonClick applies the same skips in
 * reverse. Page 1 must load an existing config or fix the new project's config path before the
 * later pages write it. The last pages write the config, then the script, and record the config
 * path in the registry. The remaining handlers fill text boxes from browse dialogs, enable
 * controls that belong to a check box, and build a single deployment file.
 */
namespace Wizard1
{
    using System;
    using System.ComponentModel;                       // CancelEventArgs
    using System.IO;                                   // File
    using System.Runtime.InteropServices;              // Marshal
    using System.Text.RegularExpressions;              // Regex
    using System.Windows.Forms;                        // MessageBox
    using Microsoft.Win32;                             // Registry
    using ActiproSoftware.Wizard;

    public partial class Form2 : ActiproSoftware.Wizard.WizardDialogForm
    {
        /// <summary>
        /// Entry point. Windows Forms dialogs such as the open-file dialog need a single-threaded
        /// apartment, so the attribute is required here.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Form2());
        }

        /// <summary>
        /// Copies a native string returned by a browse helper into a managed string. The finally
        /// block frees the native buffer even when the conversion throws, so callers must not use
        /// the pointer afterwards, and it must have come from the HGlobal allocator. A zero pointer
        /// gives null, and freeing a zero pointer does nothing.
        /// </summary>
        private string UnMarshalPtrString(IntPtr ptrString)
        {
            String path = "";
            try
            {
                path = Marshal.PtrToStringAuto(ptrString);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrString);
            }

            return path;
        }

        /// <summary>
        /// Overrides the default cancel behaviour: the form closes only when the user answers Yes,
        /// and answering No leaves the wizard where it was.
        /// </summary>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Do you want to close the Deployment Kit?", sAppTitle,
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                Close();
        }

        /// <summary>
        /// Mirrors the page skips made in OnNextButtonClick, so Back passes over the same pages
        /// that Next skipped for local-only and Azure projects.
        /// </summary>
        protected override void OnBackButtonClick
                                    (ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
            // The index is the page being left, read before the wizard moves.
            switch (e.Page.Wizard.SelectedIndex)
            {
                case 5:     // Existing Domain page or delete page
                    {
                        // Local-only and Azure projects move past page 4 going forward, so the
                        // navigation index is reset to 3 here to leave that page out again on the
                        // way back.
                        if (bLocalOnly || isAzure)
                            e.Page.Wizard.SelectedIndex = 3;
                    }
                    break;

                case 7:     // Special Options page
                    {
                        // Both conditions set the same index. When no existing domain was chosen,
                        // or the project is local-only or Azure, navigation continues from page 6
                        // instead of the current page.
                        if (!ExistingDomainradioButtonYes.Checked)
                            e.Page.Wizard.SelectedIndex = 6;

                        if (bLocalOnly || isAzure)
                            e.Page.Wizard.SelectedIndex = 6;
                    }
                    break;

                case 9:     // Local Admin page
                    // Page 7 skips the Local Admin page for these projects, so Back from page 9
                    // continues from 8.
                    if (bLocalOnly || isAzure)
                        e.Page.Wizard.SelectedIndex = 8;
                    break;
            }
        }

        /// <summary>
        /// Validates the page being left, selected by its index. A failed check sets e.Cancel and
        /// usually returns at once, so only one message is shown per click. Some cases also
        /// reassign SelectedIndex to route around pages that do not apply to the project.
        /// </summary>
        protected override void OnNextButtonClick
                                    (ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
            switch (e.Page.Wizard.SelectedIndex)
            {
                default: break;

                case 0:  // Welcome page
                    // Once the user leaves the welcome page, the title area switches to the Vista
                    // style for the rest of the wizard.
                    TitleStyle = ActiproSoftware.Wizard.WizardDialogTitleStyle.Vista;
                    break;

                case 1:  // Project Location page 
                    {
                        // Cleared first, so any early return below leaves no config path from an
                        // earlier attempt.
                        m_sConfigFile = "";

                        if (radioButtonEditConfigFile.Checked)
                        {
                            if (ConfigPath.Text == "")
                            {
                                MessageBox.Show("You must enter a Profwiz.config file path.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;

                            }

                            // Builds the shared deployment folder under the common application
                            // data folder. A config file chosen directly in that folder is
                            // refused: the directory comparison ignores case, and the user is sent
                            // to create a named project instead. For example, a file in
                            // "...\Deployment Files" is refused, while one in "...\Deployment
                            // Files\Proj1" passes.
                            String pwd = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                        @"\RendaTor\" + sEditionPath + @"\Deployment Files";
                            String dir = Path.GetDirectoryName(ConfigPath.Text);

                            if (String.Compare(Path.GetFullPath(pwd), dir, true) == 0)
                            {
                                MessageBox.Show("Start by giving your migration project a name.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                ConfigPath.Text = "";
                                radioButtonNewConfigFile.Select();
                                e.Cancel = true;
                                return;
                            }

                            if (!File.Exists(ConfigPath.Text))
                            {
                                MessageBox.Show("Could not find file " + ConfigPath.Text, sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }

                            // The path is assigned before LoadConfig runs and cleared again in the
                            // catch block, so a failed load leaves no config file selected.
                            m_sConfigFile = ConfigPath.Text;

                            try
                            {
                                // Any exception from loading is shown to the user and cancels
                                // navigation instead of ending the program.
                                this.LoadConfig();
                            }
                            catch(Exception ex)
                            {
                                MessageBox.Show(ex.Message, sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                m_sConfigFile = "";
                                e.Cancel = true;
                            }

                            // The wizard is initialised from the loaded data only after a
                            // successful load. The extra SYSTEM-account options are applied on top
                            // of that only when useSYSTEM is set.
                            if (e.Cancel == false)
                            {
                                this.InitializeWizard();
                                if (useSYSTEM)
                                    this.SetUseSystemOptions();
                            }
                        }
                        else    // New Config File, i.e. a new project
                        {
                            if (newProjectName.Text.Length == 0)
                            {
                                MessageBox.Show("Start by giving your migration project a name.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                e.Cancel = true;
                                return;
                            }

                            // Characters refused in a project name because the name becomes a
                            // folder name. For example, "Proj:A" or "A/B" is rejected here, before
                            // any path is built.
                            char[] invChars = new char[] { '/', '\\', '[', ']', ':', '|', '<', '>', '+', '=', ';', ',', '?', '*' };
                            if (-1 != newProjectName.Text.IndexOfAny(invChars))
                            {
                                MessageBox.Show("Your new project name includes invalid characters.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }

                            // Each project lives in its own folder named after the project. If the
                            // folder already exists, the default button is No, and only Yes lets
                            // the wizard continue; nothing is deleted at this point.
                            String proj_dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                         @"\RendaTor\" + sEditionPath + @"\Deployment Files\" + newProjectName.Text;
                            if (Directory.Exists(proj_dir))
                            {
                                if (DialogResult.Yes != MessageBox.Show("The project folder '" + newProjectName.Text + "' already exists.\n\nDo you want to delete the existing configuration files?",
                                                                        sAppTitle,
                                                                        MessageBoxButtons.YesNo,
                                                                        MessageBoxIcon.Warning,
                                                                        MessageBoxDefaultButton.Button2))
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }

                            // By only doing this when this is a new project, we don't show the
                            // warning if the user tries to edit an existing Profwiz.config file
                            showSIDHistoryWarning = true;

                            // A new project's config file always sits directly inside its project
                            // folder.
                            m_sConfigFile = proj_dir + "\\Profwiz.config";

                            // Use the standard migration script when it is present
                            String sStandardMigrateScriptPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                         @"\RendaTor\" + sEditionPath + @"\Deployment Files\Scripts\Migrate-All.ps1";

                            // The standard script is only filled in when the file exists;
                            // otherwise the script box keeps its current value.
                            if (File.Exists(sStandardMigrateScriptPath))
                            {
                                Script.Text = sStandardMigrateScriptPath;
                            }
                        }

                        // Runs for both the edit and the new-project branches. It is skipped after
                        // a failed config load because e.Cancel is already true.
                        if (e.Cancel == false)
                        {
                            this.ShowHideScriptOptions(UseScript.Checked);
                        }
                    }
                    break;

                case 2:  // Domain page
                    {
                        // An Azure project needs a directory name and an ID file, plus a
                        // provisioning package path when that option is enabled and checked. When
                        // all are present, navigation continues from page 4 and the method
                        // returns, so the workgroup and local-only handling below never runs for
                        // Azure.
                        if (checkBoxIsAzure.Checked)
                        {
                            if (DomainName.Text == "")
                            {
                                MessageBox.Show("Enter the name of your Azure Active Directory.", sAppTitle,
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                e.Cancel = true;
                                return;
                            }
                            if (textBoxAzureIDFile.Text == "")
                            {
                                MessageBox.Show("You must enter the path to your Azure ID file.", sAppTitle,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }
                            if (checkBoxPP.Enabled && checkBoxPP.Checked && textBoxPP.Text == "")
                            {
                                MessageBox.Show("You must enter the path to your Provisioning Package.", sAppTitle,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                e.Page.Wizard.SelectedIndex = 4;
                                return;
                            }
                        }
                        // Joining a workgroup always means migrating to local accounts, so the
                        // local-only options are switched on and the domain-only pages are
                        // bypassed.
                        if (JoinWorkgroup.Checked)
                        {
                            bLocalOnly = true;
                            e.Page.Wizard.SelectedIndex = 4;
                            EnableLocalOnly(true);
                        }
                        else if (DomainName.Text == "")
                        {
                            // An empty domain name is taken as a request for local accounts. Once
                            // the user has said Yes, localOnlyWarning short-circuits the test, so
                            // coming back to this page does not ask again.
                            if (localOnlyWarning == false && DialogResult.Yes != MessageBox.Show(
                                        "You have not entered a domain name.\r\n\r\nDo you want the profiles to be migrated to local accounts?",
                                       sAppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                // Confirm that we do want to migrate to local accounts
                                localOnlyWarning = true;
                                bLocalOnly = true;
                                e.Page.Wizard.SelectedIndex = 4;
                                EnableLocalOnly(true);
                            }
                        }
                        else
                        {
                            // Remove any Local Only options
                            if (bLocalOnly == true)
                            {
                                bLocalOnly = false;
                                EnableLocalOnly(false);
                                this.browseADButton.Enabled = true;
                            }
                        }
                    }
                    break;

                case 3: // Authentication page
                    {
                        if ((DomainAdmin.Text != "") && (DomainPassword.Text == ""))
                        {
                            MessageBox.Show("You must enter a password.", sAppTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        else if ((DomainAdmin.Text == "") && (DomainPassword.Text != ""))
                        {
                            MessageBox.Show("You must enter an account name.", sAppTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        else if (-1 == DomainAdmin.Text.IndexOfAny(new char[] { '\\', '@' }))
                        {
                            MessageBox.Show("The account name should be a NT account name such as RENDATOR\\Administrator,\r\nor a UPN name such as Administrator@RendaTor.com.", sAppTitle,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }
                    }
                    break;

                case 4: // Computer lookup page
                    {
                        // The lookup file path is required only while computer name lookup is
                        // checked. Focus moves to the empty box so the user can fill it in.
                        if (ComputerNameLookupcheckBox.Checked)
                        {
                            if (ComputerLookupFilePathtextBox.Text == "")
                            {
                                MessageBox.Show("You must enter a lookup file name.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                this.ComputerLookupFilePathtextBox.Focus();
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    break;

                case 5: // existing domain or delete page 
                    {
                        // The existing domain must be given as a flat name: any dot or space is
                        // refused. For example, "DOMAIN" passes and "domain.local" fails. The
                        // missing-name message differs for local-only projects.
                        if (ExistingDomainradioButtonYes.Checked)
                        {
                            if (ExistingDomain.Text == "")
                            {
                                String missingDomainMessage = "";
                                if (bLocalOnly)
                                    missingDomainMessage = "As you are migrating to local user accounts you must enter an existing domain name.";
                                else
                                    missingDomainMessage = "If you are migrating from an existing domain, you must enter the existing domain name.";
                                
                                MessageBox.Show(missingDomainMessage,
                                                sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }

                            if ((-1 != ExistingDomain.Text.IndexOf(".")) ||
                                (-1 != ExistingDomain.Text.IndexOf(" ")))
                            {
                                MessageBox.Show("The existing domain name should be flat name, e.g. DOMAIN." +
                                                "\n\nNot sure what it should be? Run whoami when signed in with a Source domain/tenant user account.",
                                                sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                e.Cancel = true;
                                return;
                            }

                            // Routing after a valid existing domain: local-only or Azure projects
                            // continue from 5 in the Professional edition and from 6 otherwise.
                            // When no existing domain is chosen, editions other than Professional
                            // continue from 6.
                            if ((bLocalOnly || isAzure) && bIsProfessionalEdition)
                                e.Page.Wizard.SelectedIndex = 5;  // Show Delete Account Page
                            else if (bLocalOnly || isAzure)
                                e.Page.Wizard.SelectedIndex = 6;  // Skip Delete Account page
                        }
                        else if (!bIsProfessionalEdition)
                            e.Page.Wizard.SelectedIndex = 6;  // Skip Delete Account page

                    }
                    break;

                case 6: // Options page
                    {
                        // These checks set Cancel and fall through. The Professional block below
                        // then does not write the configuration, so this page stays open.
                        if (checkBoxsIDHistory.Checked)
                        {
                            // The old-domain credentials follow the same rules as the
                            // Authentication page: name and password together, and a name
                            // containing '\' or '@'. Empty credentials therefore fail the third
                            // test.
                            if ((textBoxOldDomainAdmin.Text != "") && (textBoxOldDomainPwd.Text == ""))
                            {
                                MessageBox.Show("You must enter a password.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }
                            else if ((textBoxOldDomainAdmin.Text == "") && (textBoxOldDomainPwd.Text != ""))
                            {
                                MessageBox.Show("You must enter an account name.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }
                            else if (-1 == textBoxOldDomainAdmin.Text.IndexOfAny(new char[] { '\\', '@' }))
                            {
                                MessageBox.Show(@"The account name should be a NT account name such as RENDATOR\Administrator.", sAppTitle,
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                e.Cancel = true;
                            }
                        }

                        // In the Professional edition the configuration is produced on this page
                        // through CreateConfiguration. The lookup file check comes first, and
                        // success prevents CreateConfiguration from running when that check has
                        // already failed.
                        if (bIsProfessionalEdition && !e.Cancel)
                        {
                            bool success = true;

                            if (AccountLookup.Checked)
                            {
                                if (AccountLookupFile.Text == "")
                                {
                                    success = false;
                                    MessageBox.Show("You must enter a lookup file name.", sAppTitle,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    this.AccountLookupFile.Focus();
                                    e.Cancel = true;
                                }
                            }

                            // A false result cancels navigation, so the user stays on the Options
                            // page.
                            if (success && !CreateConfiguration())  // returns false when script is canceled
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    break;

                case 7: // Special options page
                    {
                        // The same lookup file check as page 6, applied again on the Special
                        // Options page.
                        if (AccountLookup.Checked)
                        {
                            if (AccountLookupFile.Text == "")
                            {
                                MessageBox.Show("You must enter a lookup file name.", sAppTitle,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                this.AccountLookupFile.Focus();
                                e.Cancel = true;
                                return;
                            }
                        }

                        // Local-only and Azure projects continue from page 8, leaving out the
                        // Local Admin page. OnBackButtonClick's case 9 undoes this skip.
                        if (bLocalOnly || isAzure)
                            e.Page.Wizard.SelectedIndex = 8;  // skip Local Admin page
                    }
                    break;

                case 8: // VPN special page
                    {
                        // A default VPN password is required only when that option is both enabled
                        // and checked.
                        if (VPNUseDefaultPassword.Enabled && VPNUseDefaultPassword.Checked && DefaultVPNPassword.Text == "")
                        {
                            MessageBox.Show("You must enter a default password.", sAppTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                    }
                    break;

                case 9: // Local Admin page
                    {
                        // The local admin name and password must be given together, but unlike the
                        // Authentication page both may be left empty, and no format check is made.
                        if ((LocalAdmin.Text != "") && (LocalAdminPassword.Text == ""))
                        {
                            MessageBox.Show("You must enter a password.", sAppTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        else if ((LocalAdmin.Text == "") && (LocalAdminPassword.Text != ""))
                        {
                            MessageBox.Show("You must enter an account name.", sAppTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                    }
                    break;

                case 10:  // Scripts Page or Post Migration Page
                case 11:  // Finish 
                    {
                        // Cases 10 and 11 share the licensing, confirmation and writing code
                        // below. Each index first runs its own checks here.
                        if (e.Page.Wizard.SelectedIndex == 10)
                        {
                            // When a script is used, its path must be non-empty and point to an
                            // existing file.
                            if (UseScript.Checked)
                            {
                                if (Script.Text == "")
                                {
                                    MessageBox.Show("You must enter a script file name!", sAppTitle,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    this.Script.Focus();
                                    e.Cancel = true;
                                    return;
                                }
                                else if (!File.Exists(Script.Text))
                                {
                                    MessageBox.Show("The script does not exist.", sAppTitle,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                                    this.Script.Focus();
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                // Asks before replacing when the script path was changed through
                                // the browse button and differs, ignoring case, from a non-empty
                                // originalScript. A No answer cancels. Otherwise scriptChanged is
                                // reset, so the question is not asked twice.
                                if (scriptChanged && 
                                    (string.Compare(originalScript, "") != 0) &&
                                    (string.Compare(originalScript, Script.Text, true) != 0) &&
                                    (DialogResult.Yes != MessageBox.Show("Replace existing script?",
                                                                sAppTitle,
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question)))

                                {
                                    e.Cancel = true;
                                    return;
                                }
                                scriptChanged = false;
                            }

                            // With a local admin password set, break leaves the switch here, so
                            // nothing below runs on this page and the config is not written.
                            if (LocalAdminPassword.Text != "")
                                break;

                            // A domain password likewise returns before writing, except for Azure
                            // projects. Only when neither password is set does page 10 go on to
                            // write the configuration.
                            if (DomainPassword.Text != "" && !isAzure)  // Azure migrations can be done without a domain password
                                return;
                        }
                        else if (e.Page.Wizard.SelectedIndex == 11)
                        {
                            // Only runs when editing an existing config and a follow-on entry is
                            // given. A password box whose text equals the first eight characters
                            // of the stored password counts as not re-entered, so the real
                            // password is prompted for. The local admin password is used unless
                            // the project is configured for SCCM or that password is empty; in
                            // those cases the domain password is used.
                            if (textBoxFollowOn.Text != "")
                            {
                                if (radioButtonEditConfigFile.Checked)
                                {
                                    bool bConfigUpdate = false;
                                    bool bGettingDomainPassword = false;

                                    if (!configureForSCCM.Checked && LocalAdminPassword.Text != "")
                                    {
                                        if (m_ConfigData.LocalPwd != "" &&
                                            LocalAdminPassword.Text.CompareTo(m_ConfigData.LocalPwd.Substring(0, 8)) == 0)
                                        {
                                            // For example, if the stored local password begins
                                            // "abcdefgh" and the box shows "abcdefgh",
                                            // bConfigUpdate becomes true and the prompt below asks
                                            // for the local admin password.
                                            bConfigUpdate = true;
                                        }
                                    }
                                    else
                                    {
                                        if (m_ConfigData.DomainPwd != "" &&
                                            DomainPassword.Text.CompareTo(m_ConfigData.DomainPwd.Substring(0, 8)) == 0)
                                        {
                                            bGettingDomainPassword = bConfigUpdate = true;
                                        }
                                    }

                                    if (bConfigUpdate)
                                    {
                                        AdminPwdPrompt appDlg;

                                        appDlg = new AdminPwdPrompt();
                                        if (bGettingDomainPassword)
                                        {
                                            appDlg.SetUserName(DomainAdmin.Text);
                                            appDlg.IsDomainAccount(true);
                                        }
                                        else
                                        {
                                            appDlg.SetUserName(LocalAdmin.Text);
                                        }

                                        // The prompted password replaces the matching box, and
                                        // cancelling the prompt cancels navigation, so nothing is
                                        // written with an incomplete password.
                                        if (appDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            if (bGettingDomainPassword)
                                                DomainPassword.Text = appDlg.GetPassword();
                                            else
                                                LocalAdminPassword.Text = appDlg.GetPassword();
                                        }
                                        else
                                        {
                                            e.Cancel = true;
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // Licensing taken from the loaded config is copied to the output data. If
                        // the loaded value is null or empty, GetLicenseStringFromConfigFile is
                        // called instead.
                        if (m_ConfigData.Licensing == null || m_ConfigData.Licensing == "")
                        {
                            GetLicenseStringFromConfigFile();
                        }
                        else
                            m_OutputConfigData.Licensing = m_ConfigData.Licensing;


                        // Make sure the user really is ready to go.
                        String cAction = "";

                        // The confirmation wording depends on whether a script or only a config
                        // file is about to be produced, and answering No cancels before anything
                        // is written.
                        if (UseScript.Checked)
                            cAction = "The migration script will now be created.\n\nAre you ready to continue?";
                        else
                            cAction = "The Profwiz.config file will now be written.\n\nAre you ready to continue?";

                        if (DialogResult.No == MessageBox.Show(cAction, sAppTitle, MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Question))
                        {
                            e.Cancel = true;
                            return;
                        }

                        // We need the profwiz.exe path to create the command line
                        IntPtr ptrProfwizExePath = System.IntPtr.Zero;
                        // The executable check must succeed before any file is written; a false
                        // result cancels navigation.
                        if (!CheckForProfwizExe(Wizard.Handle, out ptrProfwizExePath))
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Zero passes none of the deploy-include flags used by
                        // buttonCreateExe_Click. The script is written only after the config
                        // succeeds, and label4 reports which of the two steps failed.
                        bool bConfigWritten = this.WriteConfig(0);
                        if (!bConfigWritten)
                        {
                            label4.Text = "An error occured while the config file was being written.";
                        }
                        else
                        {
                            if (UseScript.Checked)
                            {
                                bConfigWritten = this.WriteScript();
                            }

                            if (!bConfigWritten)
                                label4.Text = "An error occured while the script was being created.";
                        }

                        // On failure, the follow-up controls on the final page are hidden. On
                        // success, the config path is stored under the current user's key as
                        // LastConfig, and the create-file button is shown only when a script was
                        // produced.
                        if (!bConfigWritten)
                        {
                            label5.Text = "";
                            labelOpenScript.Visible = false;
                            label16.Visible = false;
                            buttonCreateExe.Visible = false;
                        }
                        else
                        {
                            Registry.SetValue(@"HKEY_CURRENT_USER\Software\RendaTor\DK", "LastConfig", m_sConfigFile);

                            label4.Text = "Congratulations!";
                            labelOpenScript.Visible = true;
                            label16.Visible = true;

                            if (UseScript.Checked)
                            {
                                label5.Text = "Your migration script has been created.";
                                buttonCreateExe.Visible = true;
                            }
                            else
                            {
                                label5.Text = "Your config file has been created.";
                                buttonCreateExe.Visible = false;
                            }
                        }

                        // Navigation always continues from the final page, whether writing
                        // succeeded or not. The labels set above tell the user which outcome
                        // occurred.
                        e.Page.Wizard.SelectedIndex = 11;
                    }
                    break;
            }
        }

        // This is the event for when the Finish button is clicked
        protected override void OnFinishButtonClick(EventArgs e)
        {
            Close();
        }

        // This is the event for when the wizard's selected page is changing
        protected override void OnSelectionChanging(ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
            // Switches on the page's TabIndex, not the wizard's SelectedIndex.
            switch (e.Page.TabIndex)
            {
                case 2:   // Domain page
                    {
                        // When we're new to a page the admin account field is blank
                        if (DomainAdmin.Text == "" && DomainName.Text != "")
                        {
                            int index = DomainName.Text.IndexOf(".");
                            if (index != -1)
                                DomainAdmin.Text = DomainName.Text.Substring(0, index).ToUpper() +
                                                    @"\Administrator";
                            else
                                DomainAdmin.Text = DomainName.Text.ToUpper() + @"\Administrator";
                        }
                    }
                    break;
            }
        }

        protected override void OnHelpButtonClick(EventArgs e)
        {
            // The help page is chosen by step number, which is the selected page's TabIndex plus
            // one. For example, TabIndex 2 opens the page for step 3.
            int PageNumber = Wizard.SelectedPage.TabIndex + 1;
            String LinkURL = "https://www.RendaTor.com/Profwiz/Deploy/Kit/Step" + PageNumber + ".htm";
            OpenLink(LinkURL);
        }

        private void radioButtonDomainYes_CheckedChanged(object sender, EventArgs e)
        {
            // bChecked is fixed at true, so the domain controls are always enabled and the
            // force-join box simply follows JoinDomain.
            bool bChecked = true;
            DomainName.Enabled = bChecked;
            JoinDomain.Enabled = bChecked;
            Domainlabel3.Enabled = bChecked;
            if (bChecked && JoinDomain.Checked)
                checkBoxForceJoin.Enabled = true;
            else
                checkBoxForceJoin.Enabled = false;
        }

        private void browseADButton_Click_1(object sender, EventArgs e)
        {
            // If this is an edit and the credentials came from the config file, we need the real credentials
            if (radioButtonEditConfigFile.Checked &&
                (m_ConfigData.DomainPwd != "") &&
                (DomainPassword.Text.CompareTo(m_ConfigData.DomainPwd.Substring(0, 8)) == 0))
            {
                AdminPwdPrompt appDlg;

                appDlg = new AdminPwdPrompt();
                appDlg.SetUserName(DomainAdmin.Text);
                appDlg.SetPrompt("Please confirm your domain administrator account password.");
                if (appDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DomainPassword.Text = appDlg.GetPassword();
                    checkBoxHideDomainAdmin.Enabled = true;
                }
                else
                    return;
            }

            IntPtr ptrADsPath = System.IntPtr.Zero;
            // The native browse returns a path string through ptrADsPath, and UnMarshalPtrString
            // copies it and frees the buffer.
            ShowBrowseForContainer2(Wizard.Handle, DomainName.Text, DomainAdmin.Text, DomainPassword.Text, out ptrADsPath);
            ADsPath.Text = UnMarshalPtrString(ptrADsPath);

            // Escaped slashes are unescaped, and useLDAP is set only when at least one was found.
            // For example, "OU=A\/B" becomes "OU=A/B" and sets useLDAP, while a path without "\/"
            // leaves it unchanged.
            String adsp = ADsPath.Text.Replace(@"\/", "/");
            if (adsp.CompareTo(ADsPath.Text) != 0)
            {
                ADsPath.Text = adsp;
                useLDAP = true;
            }
        }

        private bool IsValidFilename(string testName)
        {
            // Builds a regex character class from the platform's invalid path characters, escaped,
            // and returns false if testName contains any one of them.
            Regex containsABadCharacter = new Regex("["
                  + Regex.Escape(new string(Path.GetInvalidPathChars())) + "]");
            if (containsABadCharacter.IsMatch(testName))
            {
                return false;
            };
            return true;
        }

        private void ComputerNameLookupcheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            // Enables the label, path box and browse button together with the check box, so they
            // can only be edited while computer lookup is on.
            bool bEnable = ComputerNameLookupcheckBox.Checked;

            ComputerContainerlabel3.Enabled = bEnable;
            ComputerLookupFilePathtextBox.Enabled = bEnable;
            computerNameLookupButton.Enabled = bEnable;
        }

        private void computerNameLookupButton_Click_1(object sender, EventArgs e)
        {
            // openFileDialog1 is shared by several handlers, so each one resets its title, filter,
            // validation flags and file name before showing it. CheckFileExists is false, so a
            // lookup file that does not exist yet can be named.
            this.openFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Open Computer Name Lookup File";
            this.openFileDialog1.ValidateNames = true;
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.FileName = "";

            // Only new projects start the dialog in the shared deployment folder; edits keep the
            // dialog's current starting folder.
            if (radioButtonNewConfigFile.Checked)
            {
                String pwd = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                        @"\RendaTor\" + sEditionPath + @"\Deployment Files\";
                openFileDialog1.InitialDirectory = pwd;
            }

            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Moves the caret to the end and scrolls so that the file name part of a long path
                // is visible.
                ComputerLookupFilePathtextBox.Text = this.openFileDialog1.FileName;
                ComputerLookupFilePathtextBox.SelectionStart = ComputerLookupFilePathtextBox.Text.Length;
                ComputerLookupFilePathtextBox.ScrollToCaret();
            }
        }

        private void ExistingDomainradioButtonYes_CheckedChanged_1(object sender, EventArgs e)
        {
            // The existing domain name and tenant check are only editable while the
            // existing-domain option is selected.
            bool bEnabled = ExistingDomainradioButtonYes.Checked;

            ExistingDomainlabel.Enabled = bEnabled;
            ExistingDomain.Enabled = bEnabled;
            checkExistingTenant.Enabled = bEnabled;
        }

        private void AccountLookup_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the account lookup controls, including the skip-on-missing-user option,
            // together with the check box.
            bool bEnable = AccountLookup.Checked;
            label12.Enabled = bEnable;
            AccountLookupFile.Enabled = bEnable;
            AccountLookupbutton.Enabled = bEnable;
            checkSkipOnNoUserLookup.Enabled = bEnable;
        }

        private void AccountLookupbutton_Click(object sender, EventArgs e)
        {
            // The same dialog setup as the computer lookup browse, with a different title;
            // FileName is cleared so the previous selection is not offered.
            openFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            openFileDialog1.Title = "Open Account Name Lookup File";
            openFileDialog1.ValidateNames = true;
            openFileDialog1.CheckFileExists = false;
            if (radioButtonNewConfigFile.Checked)
            {
                String pwd = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                        @"\RendaTor\" + sEditionPath + @"\Deployment Files\";
                openFileDialog1.InitialDirectory = pwd;
            }
            openFileDialog1.FileName = "";
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AccountLookupFile.Text = this.openFileDialog1.FileName;
                AccountLookupFile.SelectionStart = AccountLookupFile.Text.Length;
                AccountLookupFile.ScrollToCaret();
            }
        }

        private void DisableAccount_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void DeleteAccount_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Log_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the log path controls only while logging is checked.
            bool bEnable = Log.Checked;
            label13.Enabled = bEnable;
            LogFilePath.Enabled = bEnable;
            logFileButton.Enabled = bEnable;
        }

        private void logFileButton_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = "Specify log file name";
            this.openFileDialog1.Filter = "log files (*.log)|*.log|All files (*.*)|*.*";
            this.openFileDialog1.ValidateNames = true;
            this.openFileDialog1.CheckFileExists = false;
            // Starts the dialog on the current log path, and CheckFileExists is false so a log
            // file that does not exist yet can be named.
            this.openFileDialog1.FileName = LogFilePath.Text;

            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LogFilePath.Text = this.openFileDialog1.FileName;
                LogFilePath.SelectionStart = LogFilePath.Text.Length;
                LogFilePath.ScrollToCaret();
            }
        }

        private void scriptButton_Click(object sender, EventArgs e)
        {
            String sPath = "";

            // Starts in the current script's folder, or in the shared deployment folder when no
            // script is set. InitialDirectory is assigned only when that folder exists.
            if (Script.Text == "")
            {
                sPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                        @"\RendaTor\" + sEditionPath + @"\Deployment Files";
            }
            else
            {
                sPath = Path.GetDirectoryName(Script.Text);
                openFileDialog1.FileName = Path.GetFileName(Script.Text);
            }

            // Make sure the folder exists so the folder browser works properly
            if (Directory.Exists(sPath))
                openFileDialog1.InitialDirectory = sPath;

            this.openFileDialog1.Title = "Specify script file name";
            this.openFileDialog1.Filter = "PowerShell Files (*.ps1)|*.ps1";
            this.openFileDialog1.ValidateNames = true;
            // Unlike the lookup and log browses, the script must already exist.
            this.openFileDialog1.CheckFileExists = true;

            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int nLength = this.openFileDialog1.FileName.Length;
                // Adds ".ps1" when the chosen name does not end with it. For example,
                // "C:\s\run.ps1" has length 12 and ".ps1" at index 8, so it is kept as it is,
                // while "C:\s\run" becomes "C:\s\run.ps1".
                if (this.openFileDialog1.FileName.LastIndexOf(".ps1") == nLength - 4)
                    Script.Text = this.openFileDialog1.FileName;
                else
                    Script.Text = this.openFileDialog1.FileName + ".ps1";

                Script.SelectionStart = Script.Text.Length;
                Script.ScrollToCaret();

                // Marks the script as changed by the user, which the page 10 replace prompt
                // depends on.
                scriptChanged = true;
            }
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            OpenScriptFile(sScriptPath);
        }

        private void NetworkShareButton_Click(object sender, EventArgs e)
        {
            // The prompt names the existing domain when one is selected. The returned native
            // buffer is freed through UnMarshalPtrString.
            String Msg = "Select the Network share.";
            if (ExistingDomainradioButtonYes.Checked)
                Msg += " The network share should be on the " + ExistingDomain.Text + " domain.";
            IntPtr ptrPath = System.IntPtr.Zero;
            ShowBrowseForFolder(Wizard.Handle, Msg, out ptrPath);
            UnMarshalPtrString(ptrPath);
        }

        private void buttonCreateExe_Click(object sender, EventArgs e)
        {
            try
            {
                // The config is rewritten with the script and both lookup files included, combined
                // as bitwise flags, before the single deployment file is built from
                // projectScriptPath. Any failure is shown to the user.
                WriteConfig(DeployIncludeScript | DeployIncludeUserLookup | DeployIncludeComputerLookup);
                MakeExeFromScript(projectScriptPath);
            }
            catch (Exception x)
            {
                MessageBox.Show("Create Single Deployment File Failed.\r\n\r\n" + x.Message,
                                sAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Removes the ".embed" file next to the config in every case, whether the build
                // succeeded or failed.
                File.Delete(m_sConfigFile + ".embed");
            }
        }
    }
}
