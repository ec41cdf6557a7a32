/*
 * Supplies Form2 with a cryptographic random password generator and the handlers behind its option
 * pages. Generate builds a password by drawing from four character groups in turn, and NextRandom
 * supplies unbiased indices. CreateConfiguration runs when the configuration is finished: it
 * settles the licensing value, asks for confirmation, calls CheckForProfwizExe, writes the config
 * file and, if chosen, the script, then sets the closing page's labels. The CheckedChanged
 * handlers keep dependent controls in step with each other and with shared fields such as
 * useSYSTEM, isAzure, showSIDHistoryWarning and the usingConfigData flags, and several of them
 * trigger one another by setting Checked.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using ActiproSoftware.Wizard.WinForms;

namespace Wizard1
{
	public partial class Form2 : ActiproSoftware.Wizard.WizardDialogForm
	{
#region Random password generator
        private static int DEFAULT_MIN_PASSWORD_LENGTH = 8;
        private static int DEFAULT_MAX_PASSWORD_LENGTH = 10;
        /// <summary>
        /// Each group string is turned into a new array on every Generate call, so the swaps
        /// Generate makes never alter these strings.
        /// </summary>
        private static string PASSWORD_CHARS_LCASE = "abcdefgijkmnopqrstwxyz";
        private static string PASSWORD_CHARS_UCASE = "ABCDEFGHJKLMNPQRSTWXYZ";
        private static string PASSWORD_CHARS_NUMERIC = "23456789";
        private static string PASSWORD_CHARS_SPECIAL = "*$-+?_=!%{}/";

        /// <summary>
        /// Returns a uniform int in [minValue, maxValue), upper bound excluded, or minValue when
        /// the range is empty. Raw 32-bit values at or above limit are drawn again so every
        /// remainder is equally likely: for range 10, uint.MaxValue % 10 is 5, limit is 4294967290,
        /// and the 4294967290 accepted values split into ten equal sets.
        /// </summary>
        private static int NextRandom(System.Security.Cryptography.RNGCryptoServiceProvider rng, int minValue, int maxValue)
        {
            if (maxValue <= minValue)
            {
                return minValue;
            }
            byte[] buffer = new byte[4];
            uint range = (uint)(maxValue - minValue);
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            uint value;
            do
            {
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            }
            while (value >= limit);
            return (int)(minValue + (value % range));
        }

        /// <summary>
        /// Returns null for non-positive or inverted bounds. Each character picks a group from a
        /// shrinking pool of unused groups, then a character from that group's shrinking pool of
        /// unused characters. Groups therefore repeat only after all four have been used, and
        /// characters repeat only after their group is used up.
        /// </summary>
        public static string Generate(int minLength, int maxLength)
        {
            if (minLength <= 0 || maxLength <= 0 || minLength > maxLength)
            {
                return null;
            }
            char[][] charGroups = new char[][] 
                    {
                        PASSWORD_CHARS_LCASE.ToCharArray(),
                        PASSWORD_CHARS_UCASE.ToCharArray(),
                        PASSWORD_CHARS_NUMERIC.ToCharArray(),
                        PASSWORD_CHARS_SPECIAL.ToCharArray()
                    };
            // For each group, how many characters at the front of its array are still unused; used
            // characters are swapped to the back.
            int[] charsLeftInGroup = new int[charGroups.Length];
            for (int i=0; i<charsLeftInGroup.Length; i++)
            {
                charsLeftInGroup[i] = charGroups[i].Length;
            }
            // Pool of group indices; positions 0..lastLeftGroup hold the groups not yet used in
            // the current round.
            int[] leftGroupsOrder = new int[charGroups.Length];
            for (int i=0; i<leftGroupsOrder.Length; i++)
            {
                leftGroupsOrder[i] = i;
            }
            System.Security.Cryptography.RNGCryptoServiceProvider rng = 
                new System.Security.Cryptography.RNGCryptoServiceProvider();
            char[] chars = null;
            // The upper bound is passed as maxLength+1 because NextRandom excludes it: bounds 8
            // and 10 give a length of 8, 9 or 10.
            if (minLength < maxLength)
            {
                chars = new char[NextRandom(rng, minLength, maxLength+1)];
            }
            else
            {
                chars = new char[minLength];
            }
            int nextRandom, nextRandom2, rightGroup, lastLeftGroup, lastCharIdx;
            lastLeftGroup = leftGroupsOrder.Length - 1;
            for (int i=0; i<chars.Length; i++)
            {
                // With one group left, it is taken directly. Otherwise the draw covers positions
                // 0..lastLeftGroup-1, and the swap below moves each chosen group out of the pool.
                // From four groups, positions 0-2 are drawn, then 0-1, then 0, then the one left.
                // Each run of four characters therefore holds every group once, and passwords of
                // four or more characters contain one of each.
                if (lastLeftGroup == 0)
                {
                    nextRandom = 0;
                }
                else
                {
                    nextRandom = NextRandom(rng, 0, lastLeftGroup);
                }
                rightGroup = leftGroupsOrder[nextRandom];
                // Index of the last unused character of the chosen group; unlike the group draw,
                // the character draw includes it, covering 0..lastCharIdx.
                lastCharIdx = charsLeftInGroup[rightGroup] - 1;
                if (lastCharIdx == 0)
                {
                    nextRandom2 = 0;
                }
                else
                {
                    nextRandom2 = NextRandom(rng, 0, lastCharIdx+1);
                }
                chars[i] = charGroups[rightGroup][nextRandom2];
                // When the last unused character has just been taken, the group's pool refills to
                // its full length. Otherwise the taken character is swapped past the unused part,
                // so it is not drawn again until the refill.
                if (lastCharIdx == 0)
                {
                    charsLeftInGroup[rightGroup] = charGroups[rightGroup].Length;
                }
                else
                {
                    if (lastCharIdx != nextRandom2)
                    {
                        char tmp = charGroups[rightGroup][lastCharIdx];
                        charGroups[rightGroup][lastCharIdx] = charGroups[rightGroup][nextRandom2];
                        charGroups[rightGroup][nextRandom2] = tmp;
                    }
                    charsLeftInGroup[rightGroup]--;
                }
                // After the final group of a round the pool resets to all four. The order array
                // stays permuted, which does not matter, since any order holds every group.
                if (lastLeftGroup == 0)
                {
                    lastLeftGroup = leftGroupsOrder.Length - 1;
                }
                else
                {
                    if (lastLeftGroup != nextRandom)
                    {
                        int tmp = leftGroupsOrder[lastLeftGroup];
                        leftGroupsOrder[lastLeftGroup] = leftGroupsOrder[nextRandom];
                        leftGroupsOrder[nextRandom] = tmp;
                    }
                    lastLeftGroup--;
                }
            }
            rng.Dispose();
            return new string(chars);
        }
#endregion

#region Configuration and option handlers

        /// <summary>
        /// Returns false only when the user answers No or CheckForProfwizExe fails, which keeps the
        /// wizard from moving on. A failed config or script write still returns true and shows the
        /// error on the closing page's labels instead.
        /// </summary>
        private bool CreateConfiguration()
        {
            bool bContinue = true;

            // A blank licensing value in the loaded data (null or empty) is loaded through
            // GetLicenseStringFromConfigFile; otherwise the loaded value is carried into the
            // output data.
            if (m_ConfigData.Licensing == null || m_ConfigData.Licensing == "")
            {
                GetLicenseStringFromConfigFile();
            }
            else
            {
                m_OutputConfigData.Licensing = m_ConfigData.Licensing;
            }

            string sConfirmText = "";

            if (UseScript.Checked)
                sConfirmText = "The migration script will now be created.\n\nAre you ready to continue?";
            else
                sConfirmText = "The Profwiz.config file will now be written.\n\nAre you ready to continue?";

            if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show(sConfirmText, sAppTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
            {
                bContinue = false;
            }
            else
            {
                IntPtr ptr = IntPtr.Zero;
                // On success the out pointer holds unmanaged memory, which is released at once
                // with FreeHGlobal; on failure nothing is freed here.
                if (!CheckForProfwizExe(Wizard.Handle, out ptr))
                {
                    bContinue = false;
                }
                else
                {
                    Marshal.FreeHGlobal(ptr);
                    bool bRes = WriteConfig(0);
                    if (!bRes)
                    {
                        label4.Text = "An error occured while the config file was being written.";
                    }
                    else
                    {
                        // The script is written only after the config file succeeded, so a config
                        // failure never produces a script.
                        if(UseScript.Checked)
                            bRes = WriteScript();
                        
                        if (!bRes)
                            label4.Text = "An error occured while the script was being created.";
                    }

                    // Any failure hides the follow-up links and the create-exe button, so the
                    // closing page offers nothing for output that was not written.
                    if (bRes == false)
                    {
                        label5.Text = "";
                        labelOpenScript.Visible = false;
                        label16.Visible = false;
                        buttonCreateExe.Visible = false;
                    }
                    else
                    {
                        // save a successful write to the registry as the "last config file" preference
                        Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\RendaTor\\DK",
                                                          "LastConfig",
                                                          m_sConfigFile);

                        // The stored last-config path is updated only in this branch, after the
                        // writes succeeded.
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
                }
            }

            return bContinue;
        }

        /// <summary>
        /// The warning appears at most once per form instance, because accepting it clears
        /// showSIDHistoryWarning. Declining sets Checked back to false, which raises this handler
        /// again with bChecked false and so disables the old-domain fields before the outer call
        /// returns.
        /// </summary>
        private void checkBoxsIDHistory_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bChecked = checkBoxsIDHistory.Checked;

            if (bChecked && showSIDHistoryWarning)
            {
                string warningMessage = "Please confirm that the old domain will be accessible during your migration.\r\n\r\n" +
                                        "Setting the sIDHistory attribute requires additional configuration of both the source and target domains. Please see the User Guide for details.\r\n\r\n" +
                                        "Maintaining SID history has important security implications and you should be satisfied that you know what these are before proceeding.\r\n\r\n" +
                                        "Do you want to continue?";

                if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(warningMessage, sAppTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation))
                {
                    checkBoxsIDHistory.Checked = false;

                    return;
                }
                else
                {
                    // Prefills an account from the existing domain, so OLDDOM gives
                    // OLDDOM\Administrator, but only when the field is still empty.
                    if (textBoxOldDomainAdmin.Text == "")
                    {
                        textBoxOldDomainAdmin.Text = ExistingDomain.Text + "\\Administrator";
                    }
                }

                showSIDHistoryWarning = false;
            }

            // While usingConfigDataOldDomainPassword is set, the hide box stays disabled, because
            // textBoxOldDomainPwd_Enter uses the disabled state to know it must clear the field on
            // first entry.
            if (!usingConfigDataOldDomainPassword)
            {
                checkBoxHideOldDomainAdmin.Enabled = bChecked;
            }

            labelOldDomainAdmin.Enabled = bChecked;
            textBoxOldDomainAdmin.Enabled = bChecked;
            labelOldDomainPwd.Enabled = bChecked;
            textBoxOldDomainPwd.Enabled = bChecked;
        }

        /// <summary>
        /// Either way Yes ends up selected and No cleared; the argument only decides whether the
        /// user may change that choice afterward.
        /// </summary>
        private void EnableLocalOnly(bool enable)
        {
            if (enable)
            {
                ExistingDomainradioButtonNo.Checked = false;
                ExistingDomainradioButtonYes.Checked = true;
                ExistingDomainradioButtonNo.Enabled = false;
                ExistingDomainradioButtonYes.Enabled = false;
            }
            else
            {
                ExistingDomainradioButtonNo.Checked = false;
                ExistingDomainradioButtonYes.Checked = true;
                ExistingDomainradioButtonNo.Enabled = true;
                ExistingDomainradioButtonYes.Enabled = true;
            }
        }

        private void JoinWorkgroup_CheckedChanged(object sender, EventArgs e)
        {
            // When Azure is checked this does nothing and leaves the domain controls as
            // checkBoxIsAzure_CheckedChanged set them; otherwise checking workgroup disables the
            // domain name and join options.
            if (!checkBoxIsAzure.Checked)
            {
                Domainlabel3.Enabled = !JoinWorkgroup.Checked;
                if (!checkBoxIsAzure.Checked)
                    DomainName.Enabled = !JoinWorkgroup.Checked;
                JoinDomain.Enabled = !JoinWorkgroup.Checked;
                checkBoxForceJoin.Enabled = !JoinWorkgroup.Checked;
            }
        }

        /// <summary>
        /// Flips masking on every change instead of reading Checked, so which box state shows the
        /// text depends on how the box and the field start out; the three handlers below work the
        /// same way.
        /// </summary>
        private void checkBoxHideDomainAdmin_CheckedChanged(object sender, EventArgs e)
        {
            DomainPassword.UseSystemPasswordChar = !DomainPassword.UseSystemPasswordChar;
        }

        private void checkBoxHideLocalAdmin_CheckedChanged(object sender, EventArgs e)
        {
            LocalAdminPassword.UseSystemPasswordChar = !LocalAdminPassword.UseSystemPasswordChar;
        }

        private void checkBoxHideDefaultVPN_CheckedChanged(object sender, EventArgs e)
        {
            DefaultVPNPassword.UseSystemPasswordChar = !DefaultVPNPassword.UseSystemPasswordChar;
        }

        private void checkBoxHideOldDomainAdmin_CheckedChanged(object sender, EventArgs e)
        {
            textBoxOldDomainPwd.UseSystemPasswordChar = !textBoxOldDomainPwd.UseSystemPasswordChar;
        }

        /// <summary>
        /// While the hide box is disabled, the first focus clears the field and enables the box, so
        /// this runs only once and later entries keep what the user types.
        /// </summary>
        private void DomainPassword_Enter(object sender, EventArgs e)
        {
            if (!checkBoxHideDomainAdmin.Enabled)
            {
                DomainPassword.Text = "";
                checkBoxHideDomainAdmin.Enabled = true;
            }
        }

        private void textBoxOldDomainPwd_Enter(object sender, EventArgs e)
        {
            if (!checkBoxHideOldDomainAdmin.Enabled)
            {
                textBoxOldDomainPwd.Text = "";
                checkBoxHideOldDomainAdmin.Enabled = true;
                // Clearing this flag lets checkBoxsIDHistory_CheckedChanged enable and disable the
                // hide box again.
                usingConfigDataOldDomainPassword = false;
            }
        }

        private void DefaultVPNPassword_Enter(object sender, EventArgs e)
        {
            if (!checkBoxHideDefaultVPN.Enabled)
            {
                DefaultVPNPassword.Text = "";
                checkBoxHideDefaultVPN.Enabled = true;
                usingConfigDataVPNPassword = false;
            }
        }

        private void LocalAdminPassword_Enter(object sender, EventArgs e)
        {
            if (!checkBoxHideLocalAdmin.Enabled)
            {
                LocalAdminPassword.Text = "";
                checkBoxHideLocalAdmin.Enabled = true;
            }
        }

        private void checkBoxExchange_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void labelZCE_Click(object sender, EventArgs e)
        {

        }

        private void linkOpenCommandPrompt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a command line in the folder of projectScriptPath; a nonzero result is shown
            // to the user as an error code.
            uint result = OpenCommandLine(Path.GetDirectoryName(projectScriptPath));
            if (result != 0)
                MessageBox.Show("Cannot open Command Line. Error " + result.ToString() + "."
                , sAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Driven by useSYSTEM. When it is on, the local admin controls are disabled and UseScript
        /// is forced on, which raises CreateScript_CheckedChanged_1 if that changes it and enables
        /// the script controls. Turning it off re-enables the local admin controls but leaves
        /// UseScript as it is.
        /// </summary>
        private void SetUseSystemOptions()
        {
            sccmWarning.Visible = useSYSTEM;
            label18.Enabled = !useSYSTEM;
            LocalAdmin.Enabled = !useSYSTEM;
            label19.Enabled = !useSYSTEM;
            LocalAdminPassword.Enabled = !useSYSTEM;
            checkBoxHideLocalAdmin.Enabled = !useSYSTEM;
            if (useSYSTEM)
                UseScript.Checked = true;
        }

        /// <summary>
        /// Syncs isAzure and the Azure ID, join and provisioning package controls with this box.
        /// The package controls need both Azure and the package box to be checked, the workgroup
        /// option is blocked while a package is chosen, and AccountLookup simply follows this box.
        /// </summary>
        private void checkBoxIsAzure_CheckedChanged(object sender, EventArgs e)
        {
            labelAzureID.Enabled = checkBoxIsAzure.Checked;
            textBoxAzureIDFile.Enabled = checkBoxIsAzure.Checked;
            buttonAzureID.Enabled = checkBoxIsAzure.Checked;
            isAzure = checkBoxIsAzure.Checked;

            JoinDomain.Enabled = !checkBoxIsAzure.Checked;
            checkBoxForceJoin.Enabled = !checkBoxIsAzure.Checked;

            if (gccRID)
                label365RID.Visible = checkBoxIsAzure.Checked;
            checkBoxPP.Enabled = checkBoxIsAzure.Checked;
            if (checkBoxPP.Enabled)
            {
                textBoxPP.Enabled = checkBoxPP.Checked;
                PPLabel.Enabled = checkBoxPP.Checked;
                buttonPPBrowse.Enabled = checkBoxPP.Checked;
                JoinWorkgroup.Enabled = !checkBoxPP.Checked;
            }
            else
            {
                textBoxPP.Enabled = false;
                PPLabel.Enabled = false;
                buttonPPBrowse.Enabled = false;
                JoinWorkgroup.Enabled = true;
            }
            
            AccountLookup.Checked = checkBoxIsAzure.Checked;
            // Unchecking Azure clears JoinWorkgroup; if that changes it,
            // JoinWorkgroup_CheckedChanged runs with Azure now off and re-enables the domain name
            // and join controls.
            if (checkBoxIsAzure.Checked)
            {
                DomainName.Enabled = true;
            }
            else
            {
                JoinWorkgroup.Checked = false;
            }
        }

        /// <summary>
        /// openFileDialog1 is shared with buttonPPBrowse_Click, so filter, title and file name are
        /// reset each time. The initial folder is set only for a new configuration and otherwise
        /// keeps whatever it last held. The text box changes only when the user confirms.
        /// </summary>
        private void buttonAzureID_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            openFileDialog1.Title = "Select Azure ID File";
            openFileDialog1.ValidateNames = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.FileName = "";
            if (radioButtonNewConfigFile.Checked)
            {
                string sDefaultPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\RendaTor\\" + sEditionPath + "\\Deployment Files\\";
                openFileDialog1.InitialDirectory = sDefaultPath;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxAzureIDFile.Text = openFileDialog1.FileName;
            }
        }

        private void wizardPage11_Load(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
            
        }

        private void ConfigPath_TextChanged(object sender, EventArgs e)
        {

        }

        private void label22_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged on a switch, so each handler acts only for the
        /// button becoming checked and swaps between the existing-file and new-project inputs.
        /// </summary>
        private void radioButtonNewConfigFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNewConfigFile.Checked)
            {
                existingConfigLabel.Enabled = false;
                ConfigPath.Enabled = false;
                BrowseConfigPath.Enabled = false;
                newProjectLabel.Enabled = true;
                newProjectName.Enabled = true;
            }
        }

        private void radioButtonEditConfigFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonEditConfigFile.Checked)
            {
                existingConfigLabel.Enabled = true;
                ConfigPath.Enabled = true;
                BrowseConfigPath.Enabled = true;
                newProjectLabel.Enabled = false;
                newProjectName.Enabled = false;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Toggles useSYSTEM rather than reading Checked, so the two stay matched only if they
        /// start matched.
        /// </summary>
        private void configureForSCCM_CheckedChanged_1(object sender, EventArgs e)
        {
            useSYSTEM = !useSYSTEM;
            SetUseSystemOptions();
        }

        /// <summary>
        /// The script options, including configureForSCCM, are usable only while UseScript is
        /// checked.
        /// </summary>
        private void CreateScript_CheckedChanged_1(object sender, EventArgs e)
        {
            configureForSCCM.Enabled = UseScript.Checked;
            scriptPathLabel.Enabled = UseScript.Checked;
            Script.Enabled = UseScript.Checked;
            scriptButton.Enabled = UseScript.Checked;
            rebootDelayLabel.Enabled = UseScript.Checked;
            rebootDelay.Enabled = UseScript.Checked;
        }

        /// <summary>
        /// Applies the same package rules as the enabled branch of checkBoxIsAzure_CheckedChanged,
        /// where this box is enabled only while Azure is checked.
        /// </summary>
        private void checkBoxPP_CheckedChanged(object sender, EventArgs e)
        {
            textBoxPP.Enabled = checkBoxPP.Checked;
            PPLabel.Enabled = checkBoxPP.Checked;
            buttonPPBrowse.Enabled = checkBoxPP.Checked;
            JoinWorkgroup.Enabled = !checkBoxPP.Checked;
        }

        /// <summary>
        /// Uses the same dialog setup as buttonAzureID_Click, with a package filter and the result
        /// going to textBoxPP.
        /// </summary>
        private void buttonPPBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "ppkg files (*.ppkg)|*.ppkg|All files (*.*)|*.*";
            openFileDialog1.Title = "Select Provisioning Package File";
            openFileDialog1.ValidateNames = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.FileName = "";
            if (radioButtonNewConfigFile.Checked)
            {
                string sDefaultPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\RendaTor\\" + sEditionPath + "\\Deployment Files\\";
                openFileDialog1.InitialDirectory = sDefaultPath;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxPP.Text = openFileDialog1.FileName;
            }
        }

        private void checkExistingTenant_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the domain box switches to lowercase and gets a default name, but only
            // if it is empty. When unchecked, it switches back to uppercase and is cleared even if
            // the user had typed a name.
            if (checkExistingTenant.Checked == true)
            {
                ExistingDomain.CharacterCasing = CharacterCasing.Lower;
                if (ExistingDomain.Text == "")
                    ExistingDomain.Text = "azuread";
            }
            else
            {
                ExistingDomain.CharacterCasing = CharacterCasing.Upper;
                ExistingDomain.Text = "";
            }
        }
        #endregion
    }
}
