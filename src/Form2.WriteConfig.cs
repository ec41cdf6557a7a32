using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;
using ActiproSoftware.Wizard;

namespace Wizard1
{
    public partial class Form2 : WizardDialogForm
    {
 
        private bool WriteConfig(uint uEmbed)
        {
            string deploymentPath;
            string projectPath;
            string projectName;

            string configFile = "";

            deploymentPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\RendaTor\\" + sEditionPath + "\\Deployment Files";

            if (radioButtonNewConfigFile.Checked)
            {
                configFile = m_sConfigFile;
                projectPath = deploymentPath + "\\" + newProjectName.Text;

                if (!Directory.Exists(projectPath))
                {
                    Directory.CreateDirectory(projectPath);
                }

                projectName = newProjectName.Text.Replace(" ", string.Empty);
                projectScriptPath = projectPath + "\\Migrate-" + projectName + ".ps1";
            }
            else
            {
                configFile = ConfigPath.Text;

                projectName = System.IO.Directory.GetParent(configFile).Name;
                projectPath = deploymentPath + "\\" + projectName;

                string projectNameNoSpaces = projectName.Replace(" ", string.Empty);

                projectScriptPath = projectPath + "\\Migrate-" + projectNameNoSpaces + ".ps1";
            }

            if (uEmbed != 0)
            {
                if (m_sConfigFile == "")
                {
                    m_sConfigFile = ConfigPath.Text;
                }
                LoadConfig();
                m_OutputConfigData = m_ConfigData;
            }
            else
            {

                InitializeConfigData(projectPath);
            }

            string runAsData = m_OutputConfigData.RunAs;
            string userData = m_OutputConfigData.UserLookupFile;
            string machineData = m_OutputConfigData.MachineLookupFile;
            string azureData = m_OutputConfigData.AzureObjectIDFile;
            string ppData = m_OutputConfigData.ProvisioningPackage;

            if (uEmbed != 0)
            {
                configFile = m_sConfigFile + ".embed";
                if ((uEmbed & DeployIncludeScript) == DeployIncludeScript)
                {
                    string exePath = "";
                    string eqsign = "";
                    int pos = m_OutputConfigData.RunAs.IndexOf('"');
                    if (pos != -1)
                    {
                        pos++;
                        int pos2 = m_OutputConfigData.RunAs.IndexOf('"', pos);
                        if (pos2 != -1)
                        {
                            exePath = m_OutputConfigData.RunAs.Substring(pos, pos2 - pos);
                            eqsign = m_OutputConfigData.RunAs.Substring(0, pos - 1);
                        }
                    }
                    if (exePath == "")
                    {
                        exePath = m_OutputConfigData.RunAs;
                    }
                    runAsData = Path.GetFileName(exePath);
                    if (eqsign != "")
                    {
                        runAsData = eqsign + '"' + runAsData + '"';
                    }
                }
                if ((uEmbed & DeployIncludeUserLookup) == DeployIncludeUserLookup)
                {
                    userData = Path.GetFileName(m_OutputConfigData.UserLookupFile);
                }
                if ((uEmbed & DeployIncludeComputerLookup) == DeployIncludeComputerLookup)
                {
                    machineData = Path.GetFileName(m_OutputConfigData.MachineLookupFile);
                }
                azureData = Path.GetFileName(m_OutputConfigData.AzureObjectIDFile);
                ppData = Path.GetFileName(m_OutputConfigData.ProvisioningPackage);
            }
            else
            {
                if (File.Exists(m_sConfigFile))
                {
                    File.Delete(m_sConfigFile);
                }
            }

            StreamWriter SW;
            SW = new StreamWriter(configFile);

            string buffer;
            buffer = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" +
                        "<RendaTorUserProfileWizard xmlns=\"http://www.RendaTor.com/schemas\">\r\n" +
                        "  <Parameters>\r\n" +
                        "    <!-- RendaTor User Profile Wizard run options -->\r\n" +
                        "    <!-- Note: options set here are overridden by parameters passed on the command line -->\r\n" +
                        "\r\n" +
                        "    <!-- Domain -->\r\n" +
                        "    <Domain>" + ToValidXMLString(m_OutputConfigData.Domain) + "</Domain>\r\n" +
                        "    <AdsPath>" + ToValidXMLString(m_OutputConfigData.AdsPath) + "</AdsPath>\r\n" +
                        "\r\n" +
                        "    <!-- Azure AD -->\r\n" +
                        "    <Azure>" + ToValidXMLString(m_OutputConfigData.Azure) + "</Azure>\r\n" +
                        "    <AzureObjectIDFile>" + ToValidXMLString(azureData) + "</AzureObjectIDFile>\r\n" +
                        "    <ProvisioningPackage>" + ToValidXMLString(ppData) + "</ProvisioningPackage>\r\n" +
                        "    <GCC>" + ToValidXMLString(m_OutputConfigData.GCC) + "</GCC>\r\n" +
                        "\r\n" +
                        "    <!-- Options -->\r\n" +
                        "    <ForceJoin>" + ToValidXMLString(m_OutputConfigData.ForceJoin) + "</ForceJoin>\r\n" +
                        "    <NoJoin>" + ToValidXMLString(m_OutputConfigData.NoJoin) + "</NoJoin>\r\n" +
                        "    <NoDefault>" + ToValidXMLString(m_OutputConfigData.NoDefault) + "</NoDefault>\r\n" +
                        "    <Delete>" + ToValidXMLString(m_OutputConfigData.Delete) + "</Delete>\r\n" +
                        "    <Disable>" + ToValidXMLString(m_OutputConfigData.Disable) + "</Disable>\r\n" +
                        "    <UnJoin>" + ToValidXMLString(m_OutputConfigData.Unjoin) + "</UnJoin>\r\n" +
                        "    <Workgroup>" + ToValidXMLString(m_OutputConfigData.Workgroup) + "</Workgroup>\r\n";

            if (!String.IsNullOrEmpty(m_OutputConfigData.ForceRoamingOption))
            {
                buffer = buffer + "    <ForceRoamingOption>" + ToValidXMLString(m_OutputConfigData.ForceRoamingOption) + "</ForceRoamingOption>\r\n\r\n";
            }
            else
            {
                buffer = buffer + "\r\n";
            }

            buffer = buffer + "    <!-- Credentials -->\r\n" +
                        "    <DomainAdmin>" + ToValidXMLString(m_OutputConfigData.DomainAdmin) + "</DomainAdmin>\r\n" +
                        "    <DomainPwd>" + ToValidXMLString(m_OutputConfigData.DomainPwd) + "</DomainPwd>\r\n" +
                        "    <LocalAdmin>" + ToValidXMLString(m_OutputConfigData.LocalAdmin) + "</LocalAdmin>\r\n" +
                        "    <LocalPwd>" + ToValidXMLString(m_OutputConfigData.LocalPwd) + "</LocalPwd>\r\n" +
                        "    <SetsIDHistory>" + ToValidXMLString(m_OutputConfigData.SetsIDHistory) + "</SetsIDHistory>\r\n" +
                        "    <OldDomainAdmin>" + ToValidXMLString(m_OutputConfigData.OldDomainAdmin) + "</OldDomainAdmin>\r\n" +
                        "    <OldDomainPwd>" + ToValidXMLString(m_OutputConfigData.OldDomainPwd) + "</OldDomainPwd>\r\n" +
                        "    <Key>" + ToValidXMLString(m_OutputConfigData.Key) + "</Key>\r\n" +
                        "\r\n" +
                        "    <!-- Corporate Edition Settings -->\r\n" +
                        "    <Silent>" + ToValidXMLString(m_OutputConfigData.Silent) + "</Silent>\r\n" +
                        "    <NoMigrate>" + ToValidXMLString(m_OutputConfigData.NoMigrate) + "</NoMigrate>\r\n" +
                        "    <NoReboot>" + ToValidXMLString(m_OutputConfigData.NoReboot) + "</NoReboot>\r\n" +
                        "    <RemoveAdmins>" + ToValidXMLString(m_OutputConfigData.RemoveAdmins) + "</RemoveAdmins>\r\n" +
                        "    <MachineLookupFile>" + ToValidXMLString(machineData) + "</MachineLookupFile>\r\n" +
                        "    <Log>" + ToValidXMLString(m_OutputConfigData.Log) + "</Log>\r\n" +
                        "\r\n" +
                        "    <!-- Script Settings -->\r\n" +
                        "    <RunAs>" + ToValidXMLString(runAsData) + "</RunAs>\r\n" +
                        "    <Hash>" + ToValidXMLString(m_OutputConfigData.Hash) + "</Hash>\r\n" +
                        "    <RunScriptPerUser>" + ToValidXMLString(m_OutputConfigData.RunScriptPerUser) + "</RunScriptPerUser>\r\n" +
                        "    <RunAsSystem>" + ToValidXMLString(m_OutputConfigData.RunAsSystem) + "</RunAsSystem>\r\n" +
                        "\r\n" +
                        "    <!-- Settings for migrating all profiles -->\r\n" +
                        "    <All>" + ToValidXMLString(m_OutputConfigData.All) + "</All>\r\n" +
                        "    <OldDomain>" + ToValidXMLString(m_OutputConfigData.OldDomain) + "</OldDomain>\r\n" +
                        "    <UserLookupFile>" + ToValidXMLString(userData) + "</UserLookupFile>\r\n" +
                        "    <Exclude>" + ToValidXMLString(m_OutputConfigData.Exclude) + "</Exclude>\r\n" +
                        "\r\n" +
                        "    <!-- Advanced Settings -->\r\n";

            if (m_OutputConfigData.Persist.CompareTo("") != 0)
            { buffer = buffer + "    <Persist>" + ToValidXMLString(m_OutputConfigData.Persist) + "</Persist>\r\n"; }

            buffer = buffer + "    <NoGUI>" + ToValidXMLString(m_OutputConfigData.NoGUI) + "</NoGUI>\r\n" +
                        "    <SkipOnExistingProfile>" + ToValidXMLString(m_OutputConfigData.SkipOnExistingProfile) + "</SkipOnExistingProfile>\r\n" +
                        "    <SkipOnDisabledAccount>" + ToValidXMLString(m_OutputConfigData.SkipOnDisabledAccount) + "</SkipOnDisabledAccount>\r\n" +
                        "    <SkipOnNoUserLookup>" + ToValidXMLString(m_OutputConfigData.SkipOnNoUserLookup) + "</SkipOnNoUserLookup>\r\n" +
                        "    <FailOnMachineNameNotFound>" + ToValidXMLString(m_OutputConfigData.FailOnMachineNameNotFound) + "</FailOnMachineNameNotFound>\r\n" +
                        "    <UseExistingComputerAccount>" + ToValidXMLString(m_OutputConfigData.UseExistingComputerAccount) + "</UseExistingComputerAccount>\r\n";

            if (m_OutputConfigData.ServicePath.CompareTo("") != 0)
            {
              { buffer = buffer + "    <ServicePath>" + ToValidXMLString(m_OutputConfigData.ServicePath) + "</ServicePath>\r\n"; }
            }
   
            buffer = buffer + "    <RenameProfileFolder>" + ToValidXMLString(m_OutputConfigData.RenameProfileFolder) + "</RenameProfileFolder>\r\n" +
                        "    <ProtocolPriority>" + ToValidXMLString(m_OutputConfigData.ProtocolPriority) + "</ProtocolPriority>\r\n" +
                        "    <DC>" + ToValidXMLString(m_OutputConfigData.DC) + "</DC>\r\n" +
                        "    <CopyProfile>" + ToValidXMLString(m_OutputConfigData.CopyProfile) + "</CopyProfile>\r\n";

            if (m_OutputConfigData.DeepScan.CompareTo("") != 0)
            { buffer = buffer + "    <DeepScan>" + ToValidXMLString(m_OutputConfigData.DeepScan) + "</DeepScan>\r\n"; }

            if (m_OutputConfigData.AppxUpdateAsync.CompareTo("") != 0)
            { buffer = buffer + "    <AppxUpdateAsync>" + ToValidXMLString(m_OutputConfigData.AppxUpdateAsync) + "</AppxUpdateAsync>\r\n\r\n"; }
            else
            { buffer = buffer + "\r\n"; }

            buffer = buffer + "    <!-- Outlook Settings -->\r\n" +
                        "    <ZeroConfigExchange>" + ToValidXMLString(m_OutputConfigData.ZeroConfigExchange) + "</ZeroConfigExchange>\r\n" +
                        "\r\n" +
                        "    <!-- VPN Settings -->\r\n" +
                        "    <VPN>" + ToValidXMLString(m_OutputConfigData.VPN) + "</VPN>\r\n" +
                        "    <DefaultUserPwd>" + ToValidXMLString(m_OutputConfigData.DefaultUserPwd) + "</DefaultUserPwd>\r\n" +
                        "  </Parameters>\r\n" +
                        "\r\n";

            if (UseScript.Checked)
            {
                buffer = buffer + "  <!-- Script Settings - do not edit -->\r\n" +
                    "  <ScriptLocation>" + ToValidXMLString(projectScriptPath) + "</ScriptLocation>\r\n";

                if (checkExistingTenant.Checked)
                {
                    buffer = buffer + "  <ExistingTenant>" + ToValidXMLString("True") + "</ExistingTenant>\r\n";
                }

                buffer = buffer + "  <System>" + ToValidXMLString(m_OutputConfigData.System) + "</System>\r\n" +
                    "\r\n";
            }

            buffer = buffer +
                "  <!-- Licensing Information -->\r\n" +
                "  <licensing>" + m_OutputConfigData.Licensing + "</licensing>\r\n" +
                "</RendaTorUserProfileWizard>\r\n";

            SW.Write(buffer);
            SW.Close();

            if (uEmbed == 0)
            {
                File.Copy(deploymentPath + "\\Profwiz.exe", projectPath + "\\Profwiz.exe", true);
            }

            if (UseScript.Checked && (String.Compare(Script.Text, projectScriptPath, true) != 0))
            {
                File.Copy(Script.Text, projectScriptPath, true);
            }

            return true;
        }

        private string ToValidXMLString(string value)
        {
            if (value == null)
            {
                return value;
            }

            string ret = "";
            int pos = 0;
            int next = -1;
            do
            {
                next = value.IndexOf('&', pos);
                if (-1 != next)
                {
                    ret = ret + value.Substring(pos, next - pos) + "&amp;";
                    if (value.IndexOf("&amp;", pos) != next) { pos = next + 1; } else { pos = next + 5; }
                }
                else
                { ret = ret + value.Substring(pos, value.Length - pos); }
            } while (next != -1);

            return ret.Replace("<", "&lt;").Replace(">", "&gt;");
        }
        
        private void BrowseConfigPath_Click(object sender, System.EventArgs e)
        {
            string path;

            path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                "\\RendaTor\\" + sEditionPath + "\\Deployment Files\\";

            openFileDialog1.InitialDirectory = path;
            openFileDialog1.Filter = "config files (*.config)|*.config";
            openFileDialog1.Title = "Open Profwiz.config File";
            openFileDialog1.ValidateNames = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ConfigPath.Text = openFileDialog1.FileName;
                ConfigPath.SelectionStart = ConfigPath.Text.Length;
                ConfigPath.ScrollToCaret();
            }
        }
        
        private void wizardPage9_Load(object sender, System.EventArgs e)
        {
            // If we have a last config file, restore it
            //
            if (lastConfig != null)
            {
                ConfigPath.Text = lastConfig;
                ConfigPath.SelectionStart = ConfigPath.Text.Length;
                ConfigPath.ScrollToCaret();
            }
        }  

        private void InitializeConfigData( string projectPath )
        {
            // For the key we use whatever is given
            // If none given, we get a random one
            //
            if (m_ConfigData.Key == null || m_ConfigData.Key == "")
            {
                m_OutputConfigData.Key = Generate();
            }
            else
            {
                m_OutputConfigData.Key = m_ConfigData.Key;
            }
      
            m_OutputConfigData.DomainAdmin = DomainAdmin.Text;
            if (-1 != m_OutputConfigData.DomainAdmin.IndexOf("."))
            { m_OutputConfigData.DomainAdmin = m_OutputConfigData.DomainAdmin.ToUpper(); }
            
            if ((radioButtonEditConfigFile.Checked) && (m_ConfigData.DomainPwd != ""))
            {
                if (DomainPassword.Text.CompareTo( m_ConfigData.DomainPwd.Substring(0, 8) ) != 0)
                {
                    IntPtr out_pass = IntPtr.Zero;
                    EncryptPassword(DomainPassword.Text, m_OutputConfigData.Key, out out_pass);
                    m_OutputConfigData.DomainPwd = UnMarshalPtrString(out_pass);
                }
                else
                {
                    m_OutputConfigData.DomainPwd = m_ConfigData.DomainPwd;
                }
            }
            else if (DomainPassword.Text != "")
            {
                IntPtr out_pass = IntPtr.Zero;
                EncryptPassword(DomainPassword.Text, m_OutputConfigData.Key, out out_pass);
                m_OutputConfigData.DomainPwd = UnMarshalPtrString(out_pass);
            }

            if (checkBoxIsAzure.Checked)
            {
                m_OutputConfigData.Azure = "True";
                m_OutputConfigData.AzureObjectIDFile = textBoxAzureIDFile.Text;
                if (checkBoxPP.Enabled == true && checkBoxPP.Checked == true)
                {
                    m_OutputConfigData.ProvisioningPackage = textBoxPP.Text;
                }
                if (gccRID == true)
                {
                    m_OutputConfigData.GCC = m_ConfigData.GCC;
                }
                else
                {
                    m_OutputConfigData.GCC = "";
                }
            }

            if (configureForSCCM.Checked == true)
            {
                m_OutputConfigData.System = "True";
            }

            if (checkBoxsIDHistory.Checked)
            {
                m_OutputConfigData.SetsIDHistory = "True";
                m_OutputConfigData.OldDomainAdmin = textBoxOldDomainAdmin.Text;

                if ((radioButtonEditConfigFile.Checked) && (m_ConfigData.OldDomainPwd != ""))
                {
                    if (textBoxOldDomainPwd.Text.CompareTo( m_ConfigData.OldDomainPwd.Substring(0, 8) ) != 0)
                    {
                        IntPtr out_pass = IntPtr.Zero;
                        EncryptPassword(textBoxOldDomainPwd.Text, m_OutputConfigData.Key, out out_pass);
                        m_OutputConfigData.OldDomainPwd = UnMarshalPtrString(out_pass);
                    }
                    else
                    {
                        m_OutputConfigData.OldDomainPwd = m_ConfigData.OldDomainPwd;
                    }
                }
                else if (textBoxOldDomainPwd.Text != "")
                {
                    IntPtr out_pass = IntPtr.Zero;
                    EncryptPassword(textBoxOldDomainPwd.Text, m_OutputConfigData.Key, out out_pass);
                    m_OutputConfigData.OldDomainPwd = UnMarshalPtrString(out_pass);
                }
            }
            else
            {
                m_OutputConfigData.SetsIDHistory = "False";
                m_OutputConfigData.OldDomainAdmin = "";
                m_OutputConfigData.OldDomainPwd = "";
            }
            

            if (JoinWorkgroup.Enabled && JoinWorkgroup.Checked)
            {
                m_OutputConfigData.Unjoin = "True";
                m_OutputConfigData.Domain = "";
                m_OutputConfigData.NoJoin = "True";
                m_OutputConfigData.ForceJoin = "False";
                m_OutputConfigData.Workgroup = m_ConfigData.Workgroup;

                if (checkBoxIsAzure.Checked)
                {
                    m_OutputConfigData.Domain = DomainName.Text;
                }
            }
            else
            {
                m_OutputConfigData.Domain = DomainName.Text;
                if (JoinDomain.Checked || (checkBoxPP.Enabled && checkBoxPP.Checked))
                {
                    m_OutputConfigData.NoJoin = "False";
                }
                else
                {
                    m_OutputConfigData.NoJoin = "True";
                }

                if (checkBoxForceJoin.Enabled && checkBoxForceJoin.Checked)
                {
                    m_OutputConfigData.ForceJoin = "True";
                }
                else
                {
                    m_OutputConfigData.ForceJoin = "False";
                }
                m_OutputConfigData.Unjoin = "False";
                m_OutputConfigData.Workgroup = "";
            }

            if (radioButtonEditConfigFile.Checked == false)
            {
                if (configureForSCCM.Checked)
                {
                    m_OutputConfigData.Silent = "True";
                }
                else
                {
                    m_OutputConfigData.Silent = "False";
                }
      
            }
            else
            {
                m_OutputConfigData.Silent = m_ConfigData.Silent;
            }

            if (radioButtonEditConfigFile.Checked == false)
            {
                m_OutputConfigData.NoMigrate = "False";
            }
            else
            {
                m_OutputConfigData.NoMigrate = m_ConfigData.NoMigrate;
            }

            if (radioButtonEditConfigFile.Checked == false)
            {
                m_OutputConfigData.NoReboot = "False";
            }
            else
            {
                m_OutputConfigData.NoReboot = m_ConfigData.NoReboot;
            }

            if (radioButtonEditConfigFile.Checked == false)
            {
                m_OutputConfigData.Persist = "False";
            }
            else
            {
                m_OutputConfigData.Persist = m_ConfigData.Persist;
            }

            if (UseScript.Checked)
            {
                m_OutputConfigData.NoGUI = "True";
            }
            else
            {
                m_OutputConfigData.NoGUI = "False";
            }

            //Computer Name Lookup
            //
            if (ComputerNameLookupcheckBox.Checked)
            {
                m_OutputConfigData.MachineLookupFile = ComputerLookupFilePathtextBox.Text;

                if (useSYSTEM)
                {
                    string path = m_OutputConfigData.MachineLookupFile;
                    if (path != "")
                    {
                        string file = System.IO.Path.GetFileName(path);

                        if (String.Compare(path, file) != 0)
                        {
                            String dest = System.IO.Path.Combine(projectPath, file);
                            System.IO.File.Copy(path, dest, true);
                            m_OutputConfigData.MachineLookupFile = file;
                        }

                    }
                }
            }
            else
            {
                m_OutputConfigData.MachineLookupFile = "";
            }

            if (RenameProfile.Enabled && RenameProfile.Checked)
            {
                m_OutputConfigData.RenameProfileFolder = "True";
            }
            else
            {
                m_OutputConfigData.RenameProfileFolder = "False";
            }

            if (ADsPath.Text != "Computers")
            {
                m_OutputConfigData.AdsPath = ADsPath.Text;
            }

            if (!ExistingDomainradioButtonNo.Checked)
            {
                m_OutputConfigData.OldDomain = ExistingDomain.Text;
            }
            else
            {
                m_OutputConfigData.OldDomain = "";
            }

            if (UseScript.Checked)
            {
                m_OutputConfigData.All = "True";
            }
            else
            {
                m_OutputConfigData.All = "False";
            }

            if (AccountLookup.Checked)
            {
                m_OutputConfigData.UserLookupFile = AccountLookupFile.Text;

                if (useSYSTEM)
                {
                    string path = m_OutputConfigData.UserLookupFile;
                    if (path != "")
                    {
                        string file = System.IO.Path.GetFileName(path);

                        if (String.Compare(path, file) != 0)
                        {
                            String dest = System.IO.Path.Combine(projectPath, file);
                            System.IO.File.Copy(path, dest, true);
                            m_OutputConfigData.UserLookupFile = file;
                        }

                    }
                }
                if (checkSkipOnNoUserLookup.Checked)
                {
                    m_OutputConfigData.SkipOnNoUserLookup = "True";
                }
                else
                {
                    m_OutputConfigData.SkipOnNoUserLookup = "False";
                }
            }
            else
            {
                m_OutputConfigData.UserLookupFile = "";
                m_OutputConfigData.SkipOnNoUserLookup = "False";
            }

            if (radioButtonEditConfigFile.Checked)
            {
                m_OutputConfigData.ServicePath = m_ConfigData.ServicePath;
            }
            else
            {
                m_OutputConfigData.ServicePath = "";
            }

            if (radioButtonEditConfigFile.Checked)
            {
                m_OutputConfigData.RemoveAdmins = m_ConfigData.RemoveAdmins;
            }
            else
            {
                m_OutputConfigData.RemoveAdmins = "False";
            }

            if (radioButtonEditConfigFile.Checked)
            {
                m_OutputConfigData.Exclude = m_ConfigData.Exclude;
            }
            else
            {                
                m_OutputConfigData.Exclude = "ASPNET,Administrator,defaultuser0";
            }


            if (useLDAP)
            {
                m_OutputConfigData.ProtocolPriority = "LDAP";
            }
            else if (radioButtonEditConfigFile.Checked)
            {
                m_OutputConfigData.ProtocolPriority = m_ConfigData.ProtocolPriority;
            }
            else
            {
                m_OutputConfigData.ProtocolPriority = "";

            }


            // All config file options
            //
            m_OutputConfigData.Disable = m_ConfigData.Disable;
            m_OutputConfigData.Delete = m_ConfigData.Delete;

            // Credentials
            //
            if (!useSYSTEM)
            {
                m_OutputConfigData.LocalAdmin = LocalAdmin.Text;
            }
            else
            {
                m_OutputConfigData.LocalAdmin = "";
            }
                

            if (m_OutputConfigData.LocalAdmin != "")
            {
                if ((radioButtonEditConfigFile.Checked) && (m_ConfigData.LocalPwd != ""))
                {
                    if (LocalAdminPassword.Text.CompareTo( m_ConfigData.LocalPwd.Substring(0, 8)) != 0)
                    {
                        IntPtr out_pass = IntPtr.Zero;
                        EncryptPassword(LocalAdminPassword.Text, m_OutputConfigData.Key, out out_pass);
                        m_OutputConfigData.LocalPwd = UnMarshalPtrString(out_pass);
                    }
                    else
                    {
                        m_OutputConfigData.LocalPwd = m_ConfigData.LocalPwd;
                    }
                }
                else if (LocalAdminPassword.Text != "")
                {
                    IntPtr out_pass = IntPtr.Zero;
                    EncryptPassword(LocalAdminPassword.Text, m_OutputConfigData.Key, out out_pass);
                    m_OutputConfigData.LocalPwd = UnMarshalPtrString(out_pass);
                }

            }
            else
            {
                m_OutputConfigData.LocalPwd = "";
            }


            if (Log.Checked == true)
            {
                m_OutputConfigData.Log = LogFilePath.Text;
            }
            else
            {
                m_OutputConfigData.Log = "";
            }
            
            m_OutputConfigData.RunAs = textBoxFollowOn.Text;

            if (m_OutputConfigData.RunAs != "")
            {
                if (useSYSTEM)
                {
                    String singleString = m_OutputConfigData.RunAs;

                    if (singleString != "")
                    {
                        string file = System.IO.Path.GetFileName(singleString);

                        if (String.Compare(singleString, file) != 0)
                        {
                            String dest = System.IO.Path.Combine(projectPath, file);
                            System.IO.File.Copy(singleString, dest, true);
                            m_OutputConfigData.RunAs = file;
                        }
                    }
                }


                //Compute Hash
                //
                string runAsPath;
                runAsPath = "";

                int pos = m_OutputConfigData.RunAs.IndexOf('"');
                if (pos != -1)
                {
                    pos++;
                    int pos2 = m_OutputConfigData.RunAs.IndexOf('"', pos);
                    if (pos2 != -1)
                    {
                        runAsPath = m_OutputConfigData.RunAs.Substring(pos, pos2 - pos);
                    }
                }
                else
                {
                    runAsPath = Path.Combine(projectPath, m_OutputConfigData.RunAs);
                }

                if (runAsPath == "")
                {
                    runAsPath = m_OutputConfigData.RunAs;
                }

                
                IntPtr out_pass = IntPtr.Zero;
                if (LocalAdminPassword.Text == "")
                {
                    GetFileHash(runAsPath, DomainPassword.Text, out out_pass);
                }
                else
                {
                    GetFileHash(runAsPath, LocalAdminPassword.Text, out out_pass);
                }

                m_OutputConfigData.Hash = UnMarshalPtrString(out_pass);
                
            }
            m_OutputConfigData.RunAsSystem = m_ConfigData.RunAsSystem;            

            if (checkBoxExchange.Checked)
            {
                m_OutputConfigData.ZeroConfigExchange = "True";
            }
            else
            {
                m_OutputConfigData.ZeroConfigExchange = "False";
            }

            if (checkBoxRunScriptPerUser.Checked)
            {
                m_OutputConfigData.RunScriptPerUser = "True";
            }
            else
            {
                m_OutputConfigData.RunScriptPerUser = "False";
            }            

            // VPN
            //
            if (EnableVPN.Checked)
            {
                m_OutputConfigData.VPN = "True";

                if (VPNPromptUser.Checked)
                {
                    m_OutputConfigData.DefaultUserPwd = "";
                }
                else
                {
                    if (radioButtonEditConfigFile.Checked && m_ConfigData.DefaultUserPwd != "") 
                    {                       
                        if (DefaultVPNPassword.Text.CompareTo( m_ConfigData.DefaultUserPwd.Substring(0, 8)) != 0)
                        {
                            IntPtr out_pass = IntPtr.Zero;
                            EncryptPassword(DefaultVPNPassword.Text, m_OutputConfigData.Key, out out_pass);
                            m_OutputConfigData.DefaultUserPwd = UnMarshalPtrString(out_pass);
                        }
                        else
                        {
                            m_OutputConfigData.DefaultUserPwd = m_ConfigData.DefaultUserPwd;
                        }
                    }
                    else
                    {
                        IntPtr out_pass = IntPtr.Zero;
                        EncryptPassword(DefaultVPNPassword.Text, m_OutputConfigData.Key, out out_pass);
                        m_OutputConfigData.DefaultUserPwd = UnMarshalPtrString(out_pass);
                    }
                }
            }
            else
            {
                m_OutputConfigData.VPN = "False";
                m_OutputConfigData.DefaultUserPwd = "";
            }

            if ((m_OutputConfigData.LocalPwd == "") && (m_OutputConfigData.DomainPwd == "")
                && (m_OutputConfigData.DefaultUserPwd == "") && (m_OutputConfigData.OldDomainPwd == ""))
            {
                m_OutputConfigData.Key = "";
            }

            //
            // Advanced options
            //            
            if (radioButtonEditConfigFile.Checked)
            {
                m_OutputConfigData.CopyProfile = m_ConfigData.CopyProfile;
                m_OutputConfigData.DeepScan = m_ConfigData.DeepScan;
                m_OutputConfigData.SkipOnExistingProfile = m_ConfigData.SkipOnExistingProfile;
                m_OutputConfigData.SkipOnDisabledAccount = m_ConfigData.SkipOnDisabledAccount;
                m_OutputConfigData.DC = m_ConfigData.DC;
                m_OutputConfigData.FailOnMachineNameNotFound = m_ConfigData.FailOnMachineNameNotFound;
                m_OutputConfigData.NoDefault = m_ConfigData.NoDefault;
                m_OutputConfigData.AppxUpdateAsync = m_ConfigData.AppxUpdateAsync;
                m_OutputConfigData.UseExistingComputerAccount = m_ConfigData.UseExistingComputerAccount;
            }
            else
            {
                m_OutputConfigData.CopyProfile = "False";
                m_OutputConfigData.DeepScan = "";
                m_OutputConfigData.SkipOnExistingProfile = "False";
                m_OutputConfigData.SkipOnDisabledAccount = "False";
                m_OutputConfigData.DC = "";
                m_OutputConfigData.FailOnMachineNameNotFound = "False";
                m_OutputConfigData.NoDefault = "False";
                m_OutputConfigData.AppxUpdateAsync = "";
                m_OutputConfigData.UseExistingComputerAccount = "False";
            }


            m_OutputConfigData.ExchPRF = m_ConfigData.ExchPRF;
            m_OutputConfigData.ExchServerName = m_ConfigData.ExchServerName;
            m_OutputConfigData.ForceRoamingOption = m_ConfigData.ForceRoamingOption;
        }

        private void checkBoxCopyLocal_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void wizardCompletePage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
            if (bIsProfessionalEdition)
            {
                e.Page.Wizard.SelectedIndex = 7;
            }
            else 
            {
                if ( LocalAdmin.Text == "" )
                {
                    e.Page.Wizard.SelectedIndex = 10;
                }
                
            }
        }

        private void EnableVPN_CheckedChanged(object sender, EventArgs e)
        {
            VPNPromptUser.Enabled = EnableVPN.Checked;
            VPNUseDefaultPassword.Enabled = EnableVPN.Checked;

            if (EnableVPN.Checked && VPNUseDefaultPassword.Checked)
            {
                VPNDefaultPasswordLabel.Enabled = true;
                DefaultVPNPassword.Enabled = true;
                if (usingConfigDataVPNPassword == false)
                {
                    checkBoxHideDefaultVPN.Enabled = true;
                }
            }
            else
            {
                VPNDefaultPasswordLabel.Enabled = false;
                DefaultVPNPassword.Enabled = false;
                checkBoxHideDefaultVPN.Enabled = false;
            }
            
        }

        private void VPNUseDefaultPassword_CheckedChanged(object sender, EventArgs e)
        {
            VPNDefaultPasswordLabel.Enabled = VPNUseDefaultPassword.Checked;
            DefaultVPNPassword.Enabled = VPNUseDefaultPassword.Checked;
            if (usingConfigDataVPNPassword == false)
            {
                checkBoxHideDefaultVPN.Enabled = VPNUseDefaultPassword.Checked;
            }

        }

        public static string Generate()
        {
            return Generate(DEFAULT_MIN_PASSWORD_LENGTH, DEFAULT_MAX_PASSWORD_LENGTH);
        }

        public static string Generate(int length)
        {
            return Generate(length, length);
        }

	}
}
