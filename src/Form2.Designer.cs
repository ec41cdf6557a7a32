using System.Windows.Forms;
using ActiproSoftware.Wizard;

namespace Wizard1
{
	/// <summary>
	/// Summary description for Form2.
	/// </summary>
	public partial class Form2 : WizardDialogForm
	{
		private void InitializeComponent()
        {
            ActiproSoftware.Wizard.WindowsClassicWizardRenderer windowsClassicWizardRenderer1 = new ActiproSoftware.Wizard.WindowsClassicWizardRenderer();
            ActiproSoftware.Drawing.ImageBackgroundFill imageBackgroundFill1 = new ActiproSoftware.Drawing.ImageBackgroundFill();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            ActiproSoftware.Drawing.ImageBackgroundFill imageBackgroundFill2 = new ActiproSoftware.Drawing.ImageBackgroundFill();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.wizardWelcomePage1 = new ActiproSoftware.Wizard.WizardWelcomePage();
            this.labelBuild = new System.Windows.Forms.Label();
            this.RendaTorLogo = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.wizardPage1 = new ActiproSoftware.Wizard.WizardPage();
            this.label365RID = new System.Windows.Forms.Label();
            this.checkBoxPP = new System.Windows.Forms.CheckBox();
            this.buttonPPBrowse = new System.Windows.Forms.Button();
            this.textBoxPP = new System.Windows.Forms.TextBox();
            this.PPLabel = new System.Windows.Forms.Label();
            this.buttonAzureID = new System.Windows.Forms.Button();
            this.labelAzureID = new System.Windows.Forms.Label();
            this.textBoxAzureIDFile = new System.Windows.Forms.TextBox();
            this.checkBoxIsAzure = new System.Windows.Forms.CheckBox();
            this.JoinWorkgroup = new System.Windows.Forms.CheckBox();
            this.checkBoxForceJoin = new System.Windows.Forms.CheckBox();
            this.Domainlabel3 = new System.Windows.Forms.Label();
            this.DomainName = new System.Windows.Forms.TextBox();
            this.JoinDomain = new System.Windows.Forms.CheckBox();
            this.wizardPage2 = new ActiproSoftware.Wizard.WizardPage();
            this.checkBoxHideDomainAdmin = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.AccountAdminLabel = new System.Windows.Forms.Label();
            this.DomainPassword = new System.Windows.Forms.TextBox();
            this.DomainAdmin = new System.Windows.Forms.TextBox();
            this.wizardPage3 = new ActiproSoftware.Wizard.WizardPage();
            this.computerNameLookupButton = new System.Windows.Forms.Button();
            this.ComputerContainerlabel3 = new System.Windows.Forms.Label();
            this.ComputerLookupFilePathtextBox = new System.Windows.Forms.TextBox();
            this.ComputerNameLookupcheckBox = new System.Windows.Forms.CheckBox();
            this.browseADButton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.ADsPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.wizardPage4 = new ActiproSoftware.Wizard.WizardPage();
            this.checkExistingTenant = new System.Windows.Forms.CheckBox();
            this.ExistingDomain = new System.Windows.Forms.TextBox();
            this.ExistingDomainlabel = new System.Windows.Forms.Label();
            this.ExistingDomainradioButtonNo = new System.Windows.Forms.RadioButton();
            this.ExistingDomainradioButtonYes = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.wizardPage5 = new ActiproSoftware.Wizard.WizardPage();
            this.checkSkipOnNoUserLookup = new System.Windows.Forms.CheckBox();
            this.labelZCE = new System.Windows.Forms.Label();
            this.checkBoxExchange = new System.Windows.Forms.CheckBox();
            this.RenameProfile = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.AccountLookupbutton = new System.Windows.Forms.Button();
            this.AccountLookupFile = new System.Windows.Forms.TextBox();
            this.AccountLookup = new System.Windows.Forms.CheckBox();
            this.wizardPage6 = new ActiproSoftware.Wizard.WizardPage();
            this.configureForSCCM = new System.Windows.Forms.CheckBox();
            this.UseScript = new System.Windows.Forms.CheckBox();
            this.rebootDelay = new System.Windows.Forms.NumericUpDown();
            this.rebootDelayLabel = new System.Windows.Forms.Label();
            this.scriptButton = new System.Windows.Forms.Button();
            this.Script = new System.Windows.Forms.TextBox();
            this.scriptPathLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.logFileButton = new System.Windows.Forms.Button();
            this.LogFilePath = new System.Windows.Forms.TextBox();
            this.Log = new System.Windows.Forms.CheckBox();
            this.wizardCompletePage = new ActiproSoftware.Wizard.WizardWelcomePage();
            this.linkOpenCommandPrompt = new System.Windows.Forms.LinkLabel();
            this.labelOpenScript = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.buttonCreateExe = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.wizardPage7 = new ActiproSoftware.Wizard.WizardPage();
            this.sccmWarning = new System.Windows.Forms.Label();
            this.checkBoxHideLocalAdmin = new System.Windows.Forms.CheckBox();
            this.LocalAdminPassword = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.LocalAdmin = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.wizardPage8 = new ActiproSoftware.Wizard.WizardPage();
            this.checkBoxRunScriptPerUser = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.buttonFollowOnBrowse = new System.Windows.Forms.Button();
            this.textBoxFollowOn = new System.Windows.Forms.TextBox();
            this.wizardPage9 = new ActiproSoftware.Wizard.WizardPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.newProjectName = new System.Windows.Forms.TextBox();
            this.newProjectLabel = new System.Windows.Forms.Label();
            this.BrowseConfigPath = new System.Windows.Forms.Button();
            this.existingConfigLabel = new System.Windows.Forms.Label();
            this.radioButtonEditConfigFile = new System.Windows.Forms.RadioButton();
            this.ConfigPath = new System.Windows.Forms.TextBox();
            this.radioButtonNewConfigFile = new System.Windows.Forms.RadioButton();
            this.wizardPage10 = new ActiproSoftware.Wizard.WizardPage();
            this.checkBoxHideDefaultVPN = new System.Windows.Forms.CheckBox();
            this.VPNDefaultPasswordLabel = new System.Windows.Forms.Label();
            this.VPNUseDefaultPassword = new System.Windows.Forms.RadioButton();
            this.VPNPromptUser = new System.Windows.Forms.RadioButton();
            this.DefaultVPNPassword = new System.Windows.Forms.TextBox();
            this.EnableVPN = new System.Windows.Forms.CheckBox();
            this.wizardPage11 = new ActiproSoftware.Wizard.WizardPage();
            this.checkBoxHideOldDomainAdmin = new System.Windows.Forms.CheckBox();
            this.labelSIDHistoryInfo = new System.Windows.Forms.Label();
            this.textBoxOldDomainPwd = new System.Windows.Forms.TextBox();
            this.labelOldDomainPwd = new System.Windows.Forms.Label();
            this.textBoxOldDomainAdmin = new System.Windows.Forms.TextBox();
            this.labelOldDomainAdmin = new System.Windows.Forms.Label();
            this.checkBoxsIDHistory = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.Wizard)).BeginInit();
            this.wizardWelcomePage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RendaTorLogo)).BeginInit();
            this.wizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.wizardPage4.SuspendLayout();
            this.wizardPage5.SuspendLayout();
            this.wizardPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rebootDelay)).BeginInit();
            this.wizardCompletePage.SuspendLayout();
            this.wizardPage7.SuspendLayout();
            this.wizardPage8.SuspendLayout();
            this.wizardPage9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.wizardPage10.SuspendLayout();
            this.wizardPage11.SuspendLayout();
            this.SuspendLayout();
            // 
            // Wizard
            // 
            this.Wizard.CancelButtonCausesValidation = true;
            this.Wizard.HelpButtonTabIndex = 4;
            this.Wizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
            this.wizardWelcomePage1,
            this.wizardPage9,
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.wizardPage11,
            this.wizardPage5,
            this.wizardPage10,
            this.wizardPage7,
            this.wizardPage6,
            this.wizardPage8,
            this.wizardCompletePage});
            this.Wizard.Renderer = windowsClassicWizardRenderer1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // wizardWelcomePage1
            // 
            this.wizardWelcomePage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardWelcomePage1.BackColor = System.Drawing.SystemColors.Window;
            this.wizardWelcomePage1.Controls.Add(this.labelBuild);
            this.wizardWelcomePage1.Controls.Add(this.RendaTorLogo);
            this.wizardWelcomePage1.Controls.Add(this.label3);
            this.wizardWelcomePage1.Controls.Add(this.label2);
            this.wizardWelcomePage1.Controls.Add(this.label1);
            this.wizardWelcomePage1.HelpButtonVisible = false;
            this.wizardWelcomePage1.IsInteriorPage = false;
            this.wizardWelcomePage1.Location = new System.Drawing.Point(0, 0);
            this.wizardWelcomePage1.Name = "wizardWelcomePage1";
            this.wizardWelcomePage1.PageCaption = "";
            this.wizardWelcomePage1.PageDescription = "";
            this.wizardWelcomePage1.Size = new System.Drawing.Size(517, 349);
            this.wizardWelcomePage1.TabIndex = 0;
            imageBackgroundFill1.Image = ((System.Drawing.Image)(resources.GetObject("imageBackgroundFill1.Image")));
            this.wizardWelcomePage1.WatermarkBackgroundFill = imageBackgroundFill1;
            this.wizardWelcomePage1.Load += new System.EventHandler(this.wizardWelcomePage1_Load);
            // 
            // labelBuild
            // 
            this.labelBuild.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelBuild.Location = new System.Drawing.Point(336, 328);
            this.labelBuild.Name = "labelBuild";
            this.labelBuild.Size = new System.Drawing.Size(160, 16);
            this.labelBuild.TabIndex = 4;
            this.labelBuild.Text = "System.CodeDom.CodePropertyReferenceExpression";
            this.labelBuild.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RendaTorLogo
            // 
            this.RendaTorLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RendaTorLogo.Image = ((System.Drawing.Image)(resources.GetObject("RendaTorLogo.Image")));
            this.RendaTorLogo.Location = new System.Drawing.Point(344, 272);
            this.RendaTorLogo.Name = "RendaTorLogo";
            this.RendaTorLogo.Size = new System.Drawing.Size(152, 32);
            this.RendaTorLogo.TabIndex = 3;
            this.RendaTorLogo.TabStop = false;
            this.RendaTorLogo.Click += new System.EventHandler(this.RendaTorLogo_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(178, 296);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "To continue, click Next.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(178, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(326, 251);
            this.label2.TabIndex = 1;
            this.label2.Text = "This Deployment Kit will generate a configuration file and a PowerShell script to" +
    " enable you to automate user profile migrations using RendaTor User Profile Wiza" +
    "rd.";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(176, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(309, 55);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the User Profile Wizard Deployment Kit";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage1.BackButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.True;
            this.wizardPage1.Controls.Add(this.label365RID);
            this.wizardPage1.Controls.Add(this.checkBoxPP);
            this.wizardPage1.Controls.Add(this.buttonPPBrowse);
            this.wizardPage1.Controls.Add(this.textBoxPP);
            this.wizardPage1.Controls.Add(this.PPLabel);
            this.wizardPage1.Controls.Add(this.buttonAzureID);
            this.wizardPage1.Controls.Add(this.labelAzureID);
            this.wizardPage1.Controls.Add(this.textBoxAzureIDFile);
            this.wizardPage1.Controls.Add(this.checkBoxIsAzure);
            this.wizardPage1.Controls.Add(this.JoinWorkgroup);
            this.wizardPage1.Controls.Add(this.checkBoxForceJoin);
            this.wizardPage1.Controls.Add(this.Domainlabel3);
            this.wizardPage1.Controls.Add(this.DomainName);
            this.wizardPage1.Controls.Add(this.JoinDomain);
            this.wizardPage1.HelpButtonVisible = false;
            this.wizardPage1.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage1.InteriorPageHeaderImage")));
            this.wizardPage1.Location = new System.Drawing.Point(16, 76);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.PageCaption = "Domain Information";
            this.wizardPage1.PageDescription = "Enter information about the new domain";
            this.wizardPage1.Size = new System.Drawing.Size(485, 257);
            this.wizardPage1.TabIndex = 1;
            // 
            // label365RID
            // 
            this.label365RID.AutoSize = true;
            this.label365RID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label365RID.Location = new System.Drawing.Point(357, 26);
            this.label365RID.Name = "label365RID";
            this.label365RID.Size = new System.Drawing.Size(34, 15);
            this.label365RID.TabIndex = 18;
            this.label365RID.Text = "GCC:";
            this.label365RID.Visible = false;
            // 
            // checkBoxPP
            // 
            this.checkBoxPP.AutoSize = true;
            this.checkBoxPP.Checked = true;
            this.checkBoxPP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPP.Enabled = false;
            this.checkBoxPP.Location = new System.Drawing.Point(32, 189);
            this.checkBoxPP.Name = "checkBoxPP";
            this.checkBoxPP.Size = new System.Drawing.Size(151, 17);
            this.checkBoxPP.TabIndex = 15;
            this.checkBoxPP.Text = "Use Provisioning Package";
            this.checkBoxPP.UseVisualStyleBackColor = true;
            this.checkBoxPP.CheckedChanged += new System.EventHandler(this.checkBoxPP_CheckedChanged);
            // 
            // buttonPPBrowse
            // 
            this.buttonPPBrowse.Enabled = false;
            this.buttonPPBrowse.Location = new System.Drawing.Point(378, 232);
            this.buttonPPBrowse.Name = "buttonPPBrowse";
            this.buttonPPBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonPPBrowse.TabIndex = 14;
            this.buttonPPBrowse.Text = "Browse...";
            this.buttonPPBrowse.UseVisualStyleBackColor = true;
            this.buttonPPBrowse.Click += new System.EventHandler(this.buttonPPBrowse_Click);
            // 
            // textBoxPP
            // 
            this.textBoxPP.Enabled = false;
            this.textBoxPP.Location = new System.Drawing.Point(32, 234);
            this.textBoxPP.Name = "textBoxPP";
            this.textBoxPP.Size = new System.Drawing.Size(321, 20);
            this.textBoxPP.TabIndex = 13;
            // 
            // PPLabel
            // 
            this.PPLabel.AutoSize = true;
            this.PPLabel.Enabled = false;
            this.PPLabel.Location = new System.Drawing.Point(32, 218);
            this.PPLabel.Name = "PPLabel";
            this.PPLabel.Size = new System.Drawing.Size(113, 13);
            this.PPLabel.TabIndex = 12;
            this.PPLabel.Text = "Provisioning Package:";
            // 
            // buttonAzureID
            // 
            this.buttonAzureID.Enabled = false;
            this.buttonAzureID.Location = new System.Drawing.Point(378, 145);
            this.buttonAzureID.Name = "buttonAzureID";
            this.buttonAzureID.Size = new System.Drawing.Size(75, 23);
            this.buttonAzureID.TabIndex = 11;
            this.buttonAzureID.Text = "Browse...";
            this.buttonAzureID.UseVisualStyleBackColor = true;
            this.buttonAzureID.Click += new System.EventHandler(this.buttonAzureID_Click);
            // 
            // labelAzureID
            // 
            this.labelAzureID.AutoSize = true;
            this.labelAzureID.Enabled = false;
            this.labelAzureID.Location = new System.Drawing.Point(32, 127);
            this.labelAzureID.Name = "labelAzureID";
            this.labelAzureID.Size = new System.Drawing.Size(91, 13);
            this.labelAzureID.TabIndex = 10;
            this.labelAzureID.Text = "Azure ID file path:";
            // 
            // textBoxAzureIDFile
            // 
            this.textBoxAzureIDFile.Enabled = false;
            this.textBoxAzureIDFile.Location = new System.Drawing.Point(32, 146);
            this.textBoxAzureIDFile.Name = "textBoxAzureIDFile";
            this.textBoxAzureIDFile.Size = new System.Drawing.Size(321, 20);
            this.textBoxAzureIDFile.TabIndex = 9;
            this.textBoxAzureIDFile.Text = "RendaTorAzureID.xml";
            // 
            // checkBoxIsAzure
            // 
            this.checkBoxIsAzure.AutoSize = true;
            this.checkBoxIsAzure.Location = new System.Drawing.Point(267, 28);
            this.checkBoxIsAzure.Name = "checkBoxIsAzure";
            this.checkBoxIsAzure.Size = new System.Drawing.Size(71, 17);
            this.checkBoxIsAzure.TabIndex = 8;
            this.checkBoxIsAzure.Text = "Azure AD";
            this.checkBoxIsAzure.UseVisualStyleBackColor = true;
            this.checkBoxIsAzure.CheckedChanged += new System.EventHandler(this.checkBoxIsAzure_CheckedChanged);
            // 
            // JoinWorkgroup
            // 
            this.JoinWorkgroup.AutoSize = true;
            this.JoinWorkgroup.Location = new System.Drawing.Point(147, 60);
            this.JoinWorkgroup.Name = "JoinWorkgroup";
            this.JoinWorkgroup.Size = new System.Drawing.Size(101, 17);
            this.JoinWorkgroup.TabIndex = 7;
            this.JoinWorkgroup.Text = "Join &Workgroup";
            this.JoinWorkgroup.UseVisualStyleBackColor = true;
            this.JoinWorkgroup.CheckedChanged += new System.EventHandler(this.JoinWorkgroup_CheckedChanged);
            // 
            // checkBoxForceJoin
            // 
            this.checkBoxForceJoin.Location = new System.Drawing.Point(32, 80);
            this.checkBoxForceJoin.Name = "checkBoxForceJoin";
            this.checkBoxForceJoin.Size = new System.Drawing.Size(104, 24);
            this.checkBoxForceJoin.TabIndex = 6;
            this.checkBoxForceJoin.Text = "&Force Join";
            // 
            // Domainlabel3
            // 
            this.Domainlabel3.Location = new System.Drawing.Point(32, 8);
            this.Domainlabel3.Name = "Domainlabel3";
            this.Domainlabel3.Size = new System.Drawing.Size(184, 16);
            this.Domainlabel3.TabIndex = 5;
            this.Domainlabel3.Text = "&Enter the name of the new domain:";
            // 
            // DomainName
            // 
            this.DomainName.Location = new System.Drawing.Point(32, 26);
            this.DomainName.Name = "DomainName";
            this.DomainName.Size = new System.Drawing.Size(216, 20);
            this.DomainName.TabIndex = 0;
            // 
            // JoinDomain
            // 
            this.JoinDomain.Checked = true;
            this.JoinDomain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.JoinDomain.Location = new System.Drawing.Point(32, 56);
            this.JoinDomain.Name = "JoinDomain";
            this.JoinDomain.Size = new System.Drawing.Size(104, 24);
            this.JoinDomain.TabIndex = 1;
            this.JoinDomain.Text = "&Join Domain";
            this.JoinDomain.CheckedChanged += new System.EventHandler(this.JoinDomain_CheckedChanged);
            // 
            // wizardPage2
            // 
            this.wizardPage2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage2.Controls.Add(this.checkBoxHideDomainAdmin);
            this.wizardPage2.Controls.Add(this.label9);
            this.wizardPage2.Controls.Add(this.label8);
            this.wizardPage2.Controls.Add(this.AccountAdminLabel);
            this.wizardPage2.Controls.Add(this.DomainPassword);
            this.wizardPage2.Controls.Add(this.DomainAdmin);
            this.wizardPage2.HelpButtonVisible = false;
            this.wizardPage2.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage2.InteriorPageHeaderImage")));
            this.wizardPage2.Location = new System.Drawing.Point(16, 76);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.PageCaption = "Domain Administrator";
            this.wizardPage2.PageDescription = "Enter credentials for accessing the new domain.";
            this.wizardPage2.Size = new System.Drawing.Size(485, 257);
            this.wizardPage2.TabIndex = 2;
            // 
            // checkBoxHideDomainAdmin
            // 
            this.checkBoxHideDomainAdmin.AutoSize = true;
            this.checkBoxHideDomainAdmin.Checked = true;
            this.checkBoxHideDomainAdmin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideDomainAdmin.Location = new System.Drawing.Point(255, 146);
            this.checkBoxHideDomainAdmin.Name = "checkBoxHideDomainAdmin";
            this.checkBoxHideDomainAdmin.Size = new System.Drawing.Size(97, 17);
            this.checkBoxHideDomainAdmin.TabIndex = 7;
            this.checkBoxHideDomainAdmin.Text = "&Hide Password";
            this.checkBoxHideDomainAdmin.UseVisualStyleBackColor = true;
            this.checkBoxHideDomainAdmin.CheckedChanged += new System.EventHandler(this.checkBoxHideDomainAdmin_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(32, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 16);
            this.label9.TabIndex = 3;
            this.label9.Text = "Enter &Password:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(32, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Enter &account name:";
            // 
            // AccountAdminLabel
            // 
            this.AccountAdminLabel.Location = new System.Drawing.Point(32, 0);
            this.AccountAdminLabel.Name = "AccountAdminLabel";
            this.AccountAdminLabel.Size = new System.Drawing.Size(432, 40);
            this.AccountAdminLabel.TabIndex = 6;
            this.AccountAdminLabel.Text = "Enter name of an account with the necessary permissions to access the domain. Thi" +
    "s can be a NT account name such as RENDATOR\\Administrator or a UPN name, such as" +
    " Administrator@RendaTor.com.";
            // 
            // DomainPassword
            // 
            this.DomainPassword.Location = new System.Drawing.Point(32, 144);
            this.DomainPassword.Name = "DomainPassword";
            this.DomainPassword.Size = new System.Drawing.Size(208, 20);
            this.DomainPassword.TabIndex = 4;
            this.DomainPassword.UseSystemPasswordChar = true;
            this.DomainPassword.Enter += new System.EventHandler(this.DomainPassword_Enter);
            // 
            // DomainAdmin
            // 
            this.DomainAdmin.Location = new System.Drawing.Point(32, 88);
            this.DomainAdmin.Name = "DomainAdmin";
            this.DomainAdmin.Size = new System.Drawing.Size(208, 20);
            this.DomainAdmin.TabIndex = 1;
            // 
            // wizardPage3
            // 
            this.wizardPage3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage3.Controls.Add(this.computerNameLookupButton);
            this.wizardPage3.Controls.Add(this.ComputerContainerlabel3);
            this.wizardPage3.Controls.Add(this.ComputerLookupFilePathtextBox);
            this.wizardPage3.Controls.Add(this.ComputerNameLookupcheckBox);
            this.wizardPage3.Controls.Add(this.browseADButton);
            this.wizardPage3.Controls.Add(this.label10);
            this.wizardPage3.Controls.Add(this.ADsPath);
            this.wizardPage3.Controls.Add(this.label7);
            this.wizardPage3.HelpButtonVisible = false;
            this.wizardPage3.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage3.InteriorPageHeaderImage")));
            this.wizardPage3.Location = new System.Drawing.Point(16, 76);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.PageCaption = "Workstation Information";
            this.wizardPage3.PageDescription = "Enter workstation information.";
            this.wizardPage3.Size = new System.Drawing.Size(485, 257);
            this.wizardPage3.TabIndex = 3;
            // 
            // computerNameLookupButton
            // 
            this.computerNameLookupButton.Enabled = false;
            this.computerNameLookupButton.Location = new System.Drawing.Point(376, 191);
            this.computerNameLookupButton.Name = "computerNameLookupButton";
            this.computerNameLookupButton.Size = new System.Drawing.Size(75, 23);
            this.computerNameLookupButton.TabIndex = 6;
            this.computerNameLookupButton.Text = "B&rowse...";
            this.computerNameLookupButton.Click += new System.EventHandler(this.computerNameLookupButton_Click_1);
            // 
            // ComputerContainerlabel3
            // 
            this.ComputerContainerlabel3.Enabled = false;
            this.ComputerContainerlabel3.Location = new System.Drawing.Point(32, 176);
            this.ComputerContainerlabel3.Name = "ComputerContainerlabel3";
            this.ComputerContainerlabel3.Size = new System.Drawing.Size(216, 16);
            this.ComputerContainerlabel3.TabIndex = 4;
            this.ComputerContainerlabel3.Text = "Enter &lookup file path:";
            // 
            // ComputerLookupFilePathtextBox
            // 
            this.ComputerLookupFilePathtextBox.Enabled = false;
            this.ComputerLookupFilePathtextBox.Location = new System.Drawing.Point(32, 192);
            this.ComputerLookupFilePathtextBox.Name = "ComputerLookupFilePathtextBox";
            this.ComputerLookupFilePathtextBox.Size = new System.Drawing.Size(320, 20);
            this.ComputerLookupFilePathtextBox.TabIndex = 5;
            // 
            // ComputerNameLookupcheckBox
            // 
            this.ComputerNameLookupcheckBox.Location = new System.Drawing.Point(32, 144);
            this.ComputerNameLookupcheckBox.Name = "ComputerNameLookupcheckBox";
            this.ComputerNameLookupcheckBox.Size = new System.Drawing.Size(272, 16);
            this.ComputerNameLookupcheckBox.TabIndex = 3;
            this.ComputerNameLookupcheckBox.Text = "&Use lookup file to get new computer names.";
            this.ComputerNameLookupcheckBox.CheckedChanged += new System.EventHandler(this.ComputerNameLookupcheckBox_CheckedChanged_1);
            // 
            // browseADButton
            // 
            this.browseADButton.Location = new System.Drawing.Point(376, 63);
            this.browseADButton.Name = "browseADButton";
            this.browseADButton.Size = new System.Drawing.Size(75, 23);
            this.browseADButton.TabIndex = 2;
            this.browseADButton.Text = "&Browse...";
            this.browseADButton.Click += new System.EventHandler(this.browseADButton_Click_1);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(32, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Enter &ADsPath:";
            // 
            // ADsPath
            // 
            this.ADsPath.Location = new System.Drawing.Point(32, 64);
            this.ADsPath.Name = "ADsPath";
            this.ADsPath.Size = new System.Drawing.Size(320, 20);
            this.ADsPath.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(32, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(440, 48);
            this.label7.TabIndex = 7;
            this.label7.Text = "If you want to add workstations to a specific AD container enter the full ADsPath" +
    " of the container, e.g. OU=Workstations,DC=uk,DC=rendator,DC=com";
            // 
            // wizardPage4
            // 
            this.wizardPage4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage4.Controls.Add(this.checkExistingTenant);
            this.wizardPage4.Controls.Add(this.ExistingDomain);
            this.wizardPage4.Controls.Add(this.ExistingDomainlabel);
            this.wizardPage4.Controls.Add(this.ExistingDomainradioButtonNo);
            this.wizardPage4.Controls.Add(this.ExistingDomainradioButtonYes);
            this.wizardPage4.Controls.Add(this.label11);
            this.wizardPage4.HelpButtonVisible = false;
            this.wizardPage4.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage4.InteriorPageHeaderImage")));
            this.wizardPage4.Location = new System.Drawing.Point(16, 76);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.PageCaption = "Existing Domain";
            this.wizardPage4.PageDescription = "Enter existing domain information.";
            this.wizardPage4.Size = new System.Drawing.Size(485, 257);
            this.wizardPage4.TabIndex = 4;
            this.wizardPage4.Load += new System.EventHandler(this.wizardPage4_Load);
            // 
            // checkExistingTenant
            // 
            this.checkExistingTenant.AutoSize = true;
            this.checkExistingTenant.Location = new System.Drawing.Point(32, 132);
            this.checkExistingTenant.Name = "checkExistingTenant";
            this.checkExistingTenant.Size = new System.Drawing.Size(211, 17);
            this.checkExistingTenant.TabIndex = 5;
            this.checkExistingTenant.Text = "Migrating from existing Azure AD tenant";
            this.checkExistingTenant.UseVisualStyleBackColor = true;
            this.checkExistingTenant.CheckedChanged += new System.EventHandler(this.checkExistingTenant_CheckedChanged);
            // 
            // ExistingDomain
            // 
            this.ExistingDomain.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ExistingDomain.Location = new System.Drawing.Point(32, 96);
            this.ExistingDomain.Name = "ExistingDomain";
            this.ExistingDomain.Size = new System.Drawing.Size(216, 20);
            this.ExistingDomain.TabIndex = 4;
            // 
            // ExistingDomainlabel
            // 
            this.ExistingDomainlabel.Location = new System.Drawing.Point(32, 80);
            this.ExistingDomainlabel.Name = "ExistingDomainlabel";
            this.ExistingDomainlabel.Size = new System.Drawing.Size(200, 16);
            this.ExistingDomainlabel.TabIndex = 3;
            this.ExistingDomainlabel.Text = "&Enter existing domain name:";
            // 
            // ExistingDomainradioButtonNo
            // 
            this.ExistingDomainradioButtonNo.Location = new System.Drawing.Point(32, 48);
            this.ExistingDomainradioButtonNo.Name = "ExistingDomainradioButtonNo";
            this.ExistingDomainradioButtonNo.Size = new System.Drawing.Size(104, 24);
            this.ExistingDomainradioButtonNo.TabIndex = 2;
            this.ExistingDomainradioButtonNo.Text = "No";
            // 
            // ExistingDomainradioButtonYes
            // 
            this.ExistingDomainradioButtonYes.Checked = true;
            this.ExistingDomainradioButtonYes.Location = new System.Drawing.Point(32, 24);
            this.ExistingDomainradioButtonYes.Name = "ExistingDomainradioButtonYes";
            this.ExistingDomainradioButtonYes.Size = new System.Drawing.Size(104, 24);
            this.ExistingDomainradioButtonYes.TabIndex = 1;
            this.ExistingDomainradioButtonYes.TabStop = true;
            this.ExistingDomainradioButtonYes.Text = "Yes";
            this.ExistingDomainradioButtonYes.CheckedChanged += new System.EventHandler(this.ExistingDomainradioButtonYes_CheckedChanged_1);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(32, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(386, 23);
            this.label11.TabIndex = 0;
            this.label11.Text = "&Are you migrating from an existing Windows domain or Azure AD tenant?";
            // 
            // wizardPage5
            // 
            this.wizardPage5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage5.Controls.Add(this.checkSkipOnNoUserLookup);
            this.wizardPage5.Controls.Add(this.labelZCE);
            this.wizardPage5.Controls.Add(this.checkBoxExchange);
            this.wizardPage5.Controls.Add(this.RenameProfile);
            this.wizardPage5.Controls.Add(this.label12);
            this.wizardPage5.Controls.Add(this.AccountLookupbutton);
            this.wizardPage5.Controls.Add(this.AccountLookupFile);
            this.wizardPage5.Controls.Add(this.AccountLookup);
            this.wizardPage5.HelpButtonVisible = false;
            this.wizardPage5.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage5.InteriorPageHeaderImage")));
            this.wizardPage5.Location = new System.Drawing.Point(16, 76);
            this.wizardPage5.Name = "wizardPage5";
            this.wizardPage5.PageCaption = "User Account Options";
            this.wizardPage5.PageDescription = "Choose user account migration options";
            this.wizardPage5.Size = new System.Drawing.Size(485, 257);
            this.wizardPage5.TabIndex = 5;
            // 
            // checkSkipOnNoUserLookup
            // 
            this.checkSkipOnNoUserLookup.AutoSize = true;
            this.checkSkipOnNoUserLookup.Enabled = false;
            this.checkSkipOnNoUserLookup.Location = new System.Drawing.Point(32, 74);
            this.checkSkipOnNoUserLookup.Name = "checkSkipOnNoUserLookup";
            this.checkSkipOnNoUserLookup.Size = new System.Drawing.Size(243, 17);
            this.checkSkipOnNoUserLookup.TabIndex = 15;
            this.checkSkipOnNoUserLookup.Text = "Skip migration if user is not found in lookup file";
            this.checkSkipOnNoUserLookup.UseVisualStyleBackColor = true;
            // 
            // labelZCE
            // 
            this.labelZCE.AutoSize = true;
            this.labelZCE.Location = new System.Drawing.Point(29, 192);
            this.labelZCE.Name = "labelZCE";
            this.labelZCE.Size = new System.Drawing.Size(376, 13);
            this.labelZCE.TabIndex = 14;
            this.labelZCE.Text = "Enable ZeroConfigExchange only if you are changing your Email configuration.";
            this.labelZCE.Click += new System.EventHandler(this.labelZCE_Click);
            // 
            // checkBoxExchange
            // 
            this.checkBoxExchange.AutoSize = true;
            this.checkBoxExchange.Location = new System.Drawing.Point(32, 217);
            this.checkBoxExchange.Name = "checkBoxExchange";
            this.checkBoxExchange.Size = new System.Drawing.Size(162, 17);
            this.checkBoxExchange.TabIndex = 11;
            this.checkBoxExchange.Text = "Enable ZeroConfigExchange";
            this.checkBoxExchange.UseVisualStyleBackColor = true;
            this.checkBoxExchange.CheckedChanged += new System.EventHandler(this.checkBoxExchange_CheckedChanged);
            // 
            // RenameProfile
            // 
            this.RenameProfile.Checked = true;
            this.RenameProfile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RenameProfile.Location = new System.Drawing.Point(32, 97);
            this.RenameProfile.Name = "RenameProfile";
            this.RenameProfile.Size = new System.Drawing.Size(160, 24);
            this.RenameProfile.TabIndex = 10;
            this.RenameProfile.Text = "Rename Profile &Folder";
            // 
            // label12
            // 
            this.label12.Enabled = false;
            this.label12.Location = new System.Drawing.Point(32, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(152, 16);
            this.label12.TabIndex = 1;
            this.label12.Text = "Enter &lookup file path:";
            // 
            // AccountLookupbutton
            // 
            this.AccountLookupbutton.Enabled = false;
            this.AccountLookupbutton.Location = new System.Drawing.Point(376, 47);
            this.AccountLookupbutton.Name = "AccountLookupbutton";
            this.AccountLookupbutton.Size = new System.Drawing.Size(75, 23);
            this.AccountLookupbutton.TabIndex = 3;
            this.AccountLookupbutton.Text = "&Browse...";
            this.AccountLookupbutton.Click += new System.EventHandler(this.AccountLookupbutton_Click);
            // 
            // AccountLookupFile
            // 
            this.AccountLookupFile.Enabled = false;
            this.AccountLookupFile.Location = new System.Drawing.Point(32, 48);
            this.AccountLookupFile.Name = "AccountLookupFile";
            this.AccountLookupFile.Size = new System.Drawing.Size(320, 20);
            this.AccountLookupFile.TabIndex = 2;
            // 
            // AccountLookup
            // 
            this.AccountLookup.Location = new System.Drawing.Point(32, 0);
            this.AccountLookup.Name = "AccountLookup";
            this.AccountLookup.Size = new System.Drawing.Size(248, 24);
            this.AccountLookup.TabIndex = 0;
            this.AccountLookup.Text = "&Use lookup file to get new account names.";
            this.AccountLookup.CheckedChanged += new System.EventHandler(this.AccountLookup_CheckedChanged);
            // 
            // wizardPage6
            // 
            this.wizardPage6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage6.Controls.Add(this.configureForSCCM);
            this.wizardPage6.Controls.Add(this.UseScript);
            this.wizardPage6.Controls.Add(this.rebootDelay);
            this.wizardPage6.Controls.Add(this.rebootDelayLabel);
            this.wizardPage6.Controls.Add(this.scriptButton);
            this.wizardPage6.Controls.Add(this.Script);
            this.wizardPage6.Controls.Add(this.scriptPathLabel);
            this.wizardPage6.Controls.Add(this.label13);
            this.wizardPage6.Controls.Add(this.logFileButton);
            this.wizardPage6.Controls.Add(this.LogFilePath);
            this.wizardPage6.Controls.Add(this.Log);
            this.wizardPage6.HelpButtonVisible = false;
            this.wizardPage6.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage6.InteriorPageHeaderImage")));
            this.wizardPage6.Location = new System.Drawing.Point(16, 76);
            this.wizardPage6.Name = "wizardPage6";
            this.wizardPage6.PageCaption = "Script Options";
            this.wizardPage6.PageDescription = "Select options for running the migration script.";
            this.wizardPage6.Size = new System.Drawing.Size(485, 257);
            this.wizardPage6.TabIndex = 7;
            this.wizardPage6.Load += new System.EventHandler(this.wizardPage6_Load);
            // 
            // configureForSCCM
            // 
            this.configureForSCCM.AutoSize = true;
            this.configureForSCCM.Location = new System.Drawing.Point(32, 80);
            this.configureForSCCM.Name = "configureForSCCM";
            this.configureForSCCM.Size = new System.Drawing.Size(365, 17);
            this.configureForSCCM.TabIndex = 16;
            this.configureForSCCM.Text = "Deploy using a Desktop management tool, like SCCM, or a Group Policy";
            this.configureForSCCM.UseVisualStyleBackColor = true;
            this.configureForSCCM.CheckedChanged += new System.EventHandler(this.configureForSCCM_CheckedChanged_1);
            // 
            // UseScript
            // 
            this.UseScript.AutoSize = true;
            this.UseScript.Checked = true;
            this.UseScript.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UseScript.Location = new System.Drawing.Point(32, 0);
            this.UseScript.Name = "UseScript";
            this.UseScript.Size = new System.Drawing.Size(75, 17);
            this.UseScript.TabIndex = 15;
            this.UseScript.Text = "Use Script";
            this.UseScript.UseVisualStyleBackColor = true;
            this.UseScript.CheckedChanged += new System.EventHandler(this.CreateScript_CheckedChanged_1);
            // 
            // rebootDelay
            // 
            this.rebootDelay.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.rebootDelay.Location = new System.Drawing.Point(327, 149);
            this.rebootDelay.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.rebootDelay.Name = "rebootDelay";
            this.rebootDelay.Size = new System.Drawing.Size(70, 20);
            this.rebootDelay.TabIndex = 14;
            this.rebootDelay.Visible = false;
            // 
            // rebootDelayLabel
            // 
            this.rebootDelayLabel.Location = new System.Drawing.Point(189, 151);
            this.rebootDelayLabel.Name = "rebootDelayLabel";
            this.rebootDelayLabel.Size = new System.Drawing.Size(132, 16);
            this.rebootDelayLabel.TabIndex = 13;
            this.rebootDelayLabel.Text = "Reboot Delay (Seconds):";
            this.rebootDelayLabel.Visible = false;
            // 
            // scriptButton
            // 
            this.scriptButton.Location = new System.Drawing.Point(376, 44);
            this.scriptButton.Name = "scriptButton";
            this.scriptButton.Size = new System.Drawing.Size(75, 23);
            this.scriptButton.TabIndex = 7;
            this.scriptButton.Text = "Browse...";
            this.scriptButton.Click += new System.EventHandler(this.scriptButton_Click);
            // 
            // Script
            // 
            this.Script.Location = new System.Drawing.Point(32, 45);
            this.Script.Name = "Script";
            this.Script.Size = new System.Drawing.Size(328, 20);
            this.Script.TabIndex = 6;
            // 
            // scriptPathLabel
            // 
            this.scriptPathLabel.Location = new System.Drawing.Point(32, 29);
            this.scriptPathLabel.Name = "scriptPathLabel";
            this.scriptPathLabel.Size = new System.Drawing.Size(264, 16);
            this.scriptPathLabel.TabIndex = 5;
            this.scriptPathLabel.Text = "Select the script file you want to use:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(32, 178);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(152, 16);
            this.label13.TabIndex = 3;
            this.label13.Text = "Enter Log File path:";
            // 
            // logFileButton
            // 
            this.logFileButton.Location = new System.Drawing.Point(376, 198);
            this.logFileButton.Name = "logFileButton";
            this.logFileButton.Size = new System.Drawing.Size(75, 23);
            this.logFileButton.TabIndex = 2;
            this.logFileButton.Text = "Browse...";
            this.logFileButton.Click += new System.EventHandler(this.logFileButton_Click);
            // 
            // LogFilePath
            // 
            this.LogFilePath.Location = new System.Drawing.Point(32, 199);
            this.LogFilePath.Name = "LogFilePath";
            this.LogFilePath.Size = new System.Drawing.Size(328, 20);
            this.LogFilePath.TabIndex = 1;
            // 
            // Log
            // 
            this.Log.Checked = true;
            this.Log.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Log.Location = new System.Drawing.Point(32, 146);
            this.Log.Name = "Log";
            this.Log.Size = new System.Drawing.Size(104, 24);
            this.Log.TabIndex = 0;
            this.Log.Text = "Create Log file.";
            this.Log.CheckedChanged += new System.EventHandler(this.Log_CheckedChanged);
            // 
            // wizardCompletePage
            // 
            this.wizardCompletePage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardCompletePage.BackButtonVisible = false;
            this.wizardCompletePage.BackColor = System.Drawing.SystemColors.Window;
            this.wizardCompletePage.CancelButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.True;
            this.wizardCompletePage.CancelButtonVisible = false;
            this.wizardCompletePage.Controls.Add(this.linkOpenCommandPrompt);
            this.wizardCompletePage.Controls.Add(this.labelOpenScript);
            this.wizardCompletePage.Controls.Add(this.labelCopyright);
            this.wizardCompletePage.Controls.Add(this.label16);
            this.wizardCompletePage.Controls.Add(this.buttonCreateExe);
            this.wizardCompletePage.Controls.Add(this.label5);
            this.wizardCompletePage.Controls.Add(this.label4);
            this.wizardCompletePage.HelpButtonVisible = false;
            this.wizardCompletePage.IsInteriorPage = false;
            this.wizardCompletePage.Location = new System.Drawing.Point(0, 0);
            this.wizardCompletePage.Name = "wizardCompletePage";
            this.wizardCompletePage.PageCaption = "";
            this.wizardCompletePage.PageDescription = "";
            this.wizardCompletePage.Size = new System.Drawing.Size(517, 349);
            this.wizardCompletePage.TabIndex = 9;
            imageBackgroundFill2.Image = ((System.Drawing.Image)(resources.GetObject("imageBackgroundFill2.Image")));
            this.wizardCompletePage.WatermarkBackgroundFill = imageBackgroundFill2;
            this.wizardCompletePage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.wizardCompletePage_BackButtonClick);
            this.wizardCompletePage.Load += new System.EventHandler(this.wizardCompletePage_Load);
            // 
            // linkOpenCommandPrompt
            // 
            this.linkOpenCommandPrompt.AutoSize = true;
            this.linkOpenCommandPrompt.Location = new System.Drawing.Point(176, 165);
            this.linkOpenCommandPrompt.Name = "linkOpenCommandPrompt";
            this.linkOpenCommandPrompt.Size = new System.Drawing.Size(106, 13);
            this.linkOpenCommandPrompt.TabIndex = 7;
            this.linkOpenCommandPrompt.TabStop = true;
            this.linkOpenCommandPrompt.Text = "Open Command Line";
            this.linkOpenCommandPrompt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOpenCommandPrompt_LinkClicked);
            // 
            // labelOpenScript
            // 
            this.labelOpenScript.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelOpenScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpenScript.ForeColor = System.Drawing.Color.Blue;
            this.labelOpenScript.Location = new System.Drawing.Point(176, 136);
            this.labelOpenScript.Name = "labelOpenScript";
            this.labelOpenScript.Size = new System.Drawing.Size(136, 16);
            this.labelOpenScript.TabIndex = 6;
            this.labelOpenScript.Text = "Open Deployment folder";
            this.labelOpenScript.Click += new System.EventHandler(this.labelOpenScript_Click);
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new System.Drawing.Point(178, 312);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(320, 32);
            this.labelCopyright.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(176, 104);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(160, 23);
            this.label16.TabIndex = 4;
            this.label16.Text = "Next Steps...";
            // 
            // buttonCreateExe
            // 
            this.buttonCreateExe.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCreateExe.Location = new System.Drawing.Point(179, 207);
            this.buttonCreateExe.Name = "buttonCreateExe";
            this.buttonCreateExe.Size = new System.Drawing.Size(189, 23);
            this.buttonCreateExe.TabIndex = 3;
            this.buttonCreateExe.Text = "Create Single Deployment File";
            this.buttonCreateExe.UseVisualStyleBackColor = false;
            this.buttonCreateExe.Visible = false;
            this.buttonCreateExe.Click += new System.EventHandler(this.buttonCreateExe_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(176, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "Your migration script has been created.";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(176, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(309, 55);
            this.label4.TabIndex = 0;
            this.label4.Text = "Congratulations!";
            // 
            // wizardPage7
            // 
            this.wizardPage7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage7.Controls.Add(this.sccmWarning);
            this.wizardPage7.Controls.Add(this.checkBoxHideLocalAdmin);
            this.wizardPage7.Controls.Add(this.LocalAdminPassword);
            this.wizardPage7.Controls.Add(this.label19);
            this.wizardPage7.Controls.Add(this.label18);
            this.wizardPage7.Controls.Add(this.LocalAdmin);
            this.wizardPage7.Controls.Add(this.label17);
            this.wizardPage7.HelpButtonVisible = false;
            this.wizardPage7.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage7.InteriorPageHeaderImage")));
            this.wizardPage7.Location = new System.Drawing.Point(16, 76);
            this.wizardPage7.Name = "wizardPage7";
            this.wizardPage7.PageCaption = "Run Options";
            this.wizardPage7.PageDescription = "Select options for running User Profile Wizard.";
            this.wizardPage7.Size = new System.Drawing.Size(485, 257);
            this.wizardPage7.TabIndex = 6;
            // 
            // sccmWarning
            // 
            this.sccmWarning.AutoSize = true;
            this.sccmWarning.Location = new System.Drawing.Point(32, 155);
            this.sccmWarning.Name = "sccmWarning";
            this.sccmWarning.Size = new System.Drawing.Size(398, 13);
            this.sccmWarning.TabIndex = 13;
            this.sccmWarning.Text = "These options are disabled because the migration is configured to run as SYSTEM.";
            this.sccmWarning.Visible = false;
            // 
            // checkBoxHideLocalAdmin
            // 
            this.checkBoxHideLocalAdmin.AutoSize = true;
            this.checkBoxHideLocalAdmin.Checked = true;
            this.checkBoxHideLocalAdmin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideLocalAdmin.Location = new System.Drawing.Point(247, 114);
            this.checkBoxHideLocalAdmin.Name = "checkBoxHideLocalAdmin";
            this.checkBoxHideLocalAdmin.Size = new System.Drawing.Size(97, 17);
            this.checkBoxHideLocalAdmin.TabIndex = 11;
            this.checkBoxHideLocalAdmin.Text = "&Hide Password";
            this.checkBoxHideLocalAdmin.UseVisualStyleBackColor = true;
            this.checkBoxHideLocalAdmin.CheckedChanged += new System.EventHandler(this.checkBoxHideLocalAdmin_CheckedChanged);
            // 
            // LocalAdminPassword
            // 
            this.LocalAdminPassword.Location = new System.Drawing.Point(32, 112);
            this.LocalAdminPassword.Name = "LocalAdminPassword";
            this.LocalAdminPassword.Size = new System.Drawing.Size(200, 20);
            this.LocalAdminPassword.TabIndex = 5;
            this.LocalAdminPassword.UseSystemPasswordChar = true;
            this.LocalAdminPassword.Enter += new System.EventHandler(this.LocalAdminPassword_Enter);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(32, 96);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(136, 16);
            this.label19.TabIndex = 4;
            this.label19.Text = "Enter &Password:";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(32, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 16);
            this.label18.TabIndex = 2;
            this.label18.Text = "Enter &account name:";
            // 
            // LocalAdmin
            // 
            this.LocalAdmin.Location = new System.Drawing.Point(32, 64);
            this.LocalAdmin.Name = "LocalAdmin";
            this.LocalAdmin.Size = new System.Drawing.Size(200, 20);
            this.LocalAdmin.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(32, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(360, 40);
            this.label17.TabIndex = 1;
            this.label17.Text = "You can specify a local administrator account to run User Profile Wizard. If the " +
    "workstation is already joined to a domain, this can be a Domain Admin account su" +
    "ch as RENDATOR\\Administrator.";
            // 
            // wizardPage8
            // 
            this.wizardPage8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage8.Controls.Add(this.checkBoxRunScriptPerUser);
            this.wizardPage8.Controls.Add(this.label23);
            this.wizardPage8.Controls.Add(this.label21);
            this.wizardPage8.Controls.Add(this.buttonFollowOnBrowse);
            this.wizardPage8.Controls.Add(this.textBoxFollowOn);
            this.wizardPage8.HelpButtonVisible = false;
            this.wizardPage8.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage8.InteriorPageHeaderImage")));
            this.wizardPage8.Location = new System.Drawing.Point(16, 76);
            this.wizardPage8.Name = "wizardPage8";
            this.wizardPage8.PageCaption = "Follow on Script";
            this.wizardPage8.PageDescription = "Specify a script or program to run after the migration";
            this.wizardPage8.Size = new System.Drawing.Size(485, 257);
            this.wizardPage8.TabIndex = 8;
            // 
            // checkBoxRunScriptPerUser
            // 
            this.checkBoxRunScriptPerUser.AutoSize = true;
            this.checkBoxRunScriptPerUser.Location = new System.Drawing.Point(32, 115);
            this.checkBoxRunScriptPerUser.Name = "checkBoxRunScriptPerUser";
            this.checkBoxRunScriptPerUser.Size = new System.Drawing.Size(139, 17);
            this.checkBoxRunScriptPerUser.TabIndex = 5;
            this.checkBoxRunScriptPerUser.Text = "Run script for each user";
            this.checkBoxRunScriptPerUser.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(32, 56);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(200, 16);
            this.label23.TabIndex = 4;
            this.label23.Text = "Enter the path of the script or program:";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(32, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(416, 32);
            this.label21.TabIndex = 2;
            this.label21.Text = "User Profile Wizard can run a script or program after the migration is complete u" +
    "sing the local Administrator credentials you have specified. ";
            // 
            // buttonFollowOnBrowse
            // 
            this.buttonFollowOnBrowse.Location = new System.Drawing.Point(376, 72);
            this.buttonFollowOnBrowse.Name = "buttonFollowOnBrowse";
            this.buttonFollowOnBrowse.Size = new System.Drawing.Size(72, 23);
            this.buttonFollowOnBrowse.TabIndex = 1;
            this.buttonFollowOnBrowse.Text = "Browse...";
            this.buttonFollowOnBrowse.Click += new System.EventHandler(this.buttonFollowOnBrowse_Click);
            // 
            // textBoxFollowOn
            // 
            this.textBoxFollowOn.Location = new System.Drawing.Point(32, 72);
            this.textBoxFollowOn.Name = "textBoxFollowOn";
            this.textBoxFollowOn.ReadOnly = true;
            this.textBoxFollowOn.Size = new System.Drawing.Size(320, 20);
            this.textBoxFollowOn.TabIndex = 0;
            // 
            // wizardPage9
            // 
            this.wizardPage9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage9.Controls.Add(this.groupBox2);
            this.wizardPage9.HelpButtonVisible = false;
            this.wizardPage9.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage9.InteriorPageHeaderImage")));
            this.wizardPage9.Location = new System.Drawing.Point(16, 76);
            this.wizardPage9.Name = "wizardPage9";
            this.wizardPage9.PageCaption = "Config File";
            this.wizardPage9.PageDescription = "Choose a config file option";
            this.wizardPage9.PageTitleBarText = "Select Config File";
            this.wizardPage9.Size = new System.Drawing.Size(485, 257);
            this.wizardPage9.TabIndex = 10;
            this.wizardPage9.Load += new System.EventHandler(this.wizardPage9_Load);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.newProjectName);
            this.groupBox2.Controls.Add(this.newProjectLabel);
            this.groupBox2.Controls.Add(this.BrowseConfigPath);
            this.groupBox2.Controls.Add(this.existingConfigLabel);
            this.groupBox2.Controls.Add(this.radioButtonEditConfigFile);
            this.groupBox2.Controls.Add(this.ConfigPath);
            this.groupBox2.Controls.Add(this.radioButtonNewConfigFile);
            this.groupBox2.Location = new System.Drawing.Point(32, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(424, 238);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "What would you like to do?";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // newProjectName
            // 
            this.newProjectName.Location = new System.Drawing.Point(7, 71);
            this.newProjectName.Name = "newProjectName";
            this.newProjectName.Size = new System.Drawing.Size(313, 20);
            this.newProjectName.TabIndex = 10;
            this.newProjectName.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // newProjectLabel
            // 
            this.newProjectLabel.AutoSize = true;
            this.newProjectLabel.Location = new System.Drawing.Point(5, 55);
            this.newProjectLabel.Name = "newProjectLabel";
            this.newProjectLabel.Size = new System.Drawing.Size(218, 13);
            this.newProjectLabel.TabIndex = 9;
            this.newProjectLabel.Text = "Start by giving your migration project a name:";
            // 
            // BrowseConfigPath
            // 
            this.BrowseConfigPath.Enabled = false;
            this.BrowseConfigPath.Location = new System.Drawing.Point(343, 163);
            this.BrowseConfigPath.Name = "BrowseConfigPath";
            this.BrowseConfigPath.Size = new System.Drawing.Size(75, 23);
            this.BrowseConfigPath.TabIndex = 7;
            this.BrowseConfigPath.Text = "Browse...";
            this.BrowseConfigPath.Click += new System.EventHandler(this.BrowseConfigPath_Click);
            // 
            // existingConfigLabel
            // 
            this.existingConfigLabel.Enabled = false;
            this.existingConfigLabel.Location = new System.Drawing.Point(6, 145);
            this.existingConfigLabel.Name = "existingConfigLabel";
            this.existingConfigLabel.Size = new System.Drawing.Size(224, 16);
            this.existingConfigLabel.TabIndex = 6;
            this.existingConfigLabel.Text = "Enter the Profwiz.config file path:";
            this.existingConfigLabel.Click += new System.EventHandler(this.label22_Click);
            // 
            // radioButtonEditConfigFile
            // 
            this.radioButtonEditConfigFile.Location = new System.Drawing.Point(7, 117);
            this.radioButtonEditConfigFile.Name = "radioButtonEditConfigFile";
            this.radioButtonEditConfigFile.Size = new System.Drawing.Size(192, 25);
            this.radioButtonEditConfigFile.TabIndex = 2;
            this.radioButtonEditConfigFile.Text = "Edit an existing migration project";
            this.radioButtonEditConfigFile.CheckedChanged += new System.EventHandler(this.radioButtonEditConfigFile_CheckedChanged);
            // 
            // ConfigPath
            // 
            this.ConfigPath.Enabled = false;
            this.ConfigPath.Location = new System.Drawing.Point(7, 163);
            this.ConfigPath.Name = "ConfigPath";
            this.ConfigPath.Size = new System.Drawing.Size(320, 20);
            this.ConfigPath.TabIndex = 5;
            this.ConfigPath.TextChanged += new System.EventHandler(this.ConfigPath_TextChanged);
            // 
            // radioButtonNewConfigFile
            // 
            this.radioButtonNewConfigFile.Checked = true;
            this.radioButtonNewConfigFile.Location = new System.Drawing.Point(7, 27);
            this.radioButtonNewConfigFile.Name = "radioButtonNewConfigFile";
            this.radioButtonNewConfigFile.Size = new System.Drawing.Size(192, 23);
            this.radioButtonNewConfigFile.TabIndex = 0;
            this.radioButtonNewConfigFile.TabStop = true;
            this.radioButtonNewConfigFile.Text = "Create a new migration project";
            this.radioButtonNewConfigFile.CheckedChanged += new System.EventHandler(this.radioButtonNewConfigFile_CheckedChanged);
            // 
            // wizardPage10
            // 
            this.wizardPage10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage10.Controls.Add(this.checkBoxHideDefaultVPN);
            this.wizardPage10.Controls.Add(this.VPNDefaultPasswordLabel);
            this.wizardPage10.Controls.Add(this.VPNUseDefaultPassword);
            this.wizardPage10.Controls.Add(this.VPNPromptUser);
            this.wizardPage10.Controls.Add(this.DefaultVPNPassword);
            this.wizardPage10.Controls.Add(this.EnableVPN);
            this.wizardPage10.HelpButtonVisible = false;
            this.wizardPage10.Location = new System.Drawing.Point(16, 76);
            this.wizardPage10.Name = "wizardPage10";
            this.wizardPage10.PageCaption = "VPN Settings";
            this.wizardPage10.PageDescription = "Select options for migrating over a VPN";
            this.wizardPage10.Size = new System.Drawing.Size(485, 257);
            this.wizardPage10.TabIndex = 11;
            // 
            // checkBoxHideDefaultVPN
            // 
            this.checkBoxHideDefaultVPN.AutoSize = true;
            this.checkBoxHideDefaultVPN.Checked = true;
            this.checkBoxHideDefaultVPN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideDefaultVPN.Enabled = false;
            this.checkBoxHideDefaultVPN.Location = new System.Drawing.Point(283, 128);
            this.checkBoxHideDefaultVPN.Name = "checkBoxHideDefaultVPN";
            this.checkBoxHideDefaultVPN.Size = new System.Drawing.Size(97, 17);
            this.checkBoxHideDefaultVPN.TabIndex = 5;
            this.checkBoxHideDefaultVPN.Text = "&Hide Password";
            this.checkBoxHideDefaultVPN.UseVisualStyleBackColor = true;
            this.checkBoxHideDefaultVPN.CheckedChanged += new System.EventHandler(this.checkBoxHideDefaultVPN_CheckedChanged);
            // 
            // VPNDefaultPasswordLabel
            // 
            this.VPNDefaultPasswordLabel.AutoSize = true;
            this.VPNDefaultPasswordLabel.Enabled = false;
            this.VPNDefaultPasswordLabel.Location = new System.Drawing.Point(31, 101);
            this.VPNDefaultPasswordLabel.Name = "VPNDefaultPasswordLabel";
            this.VPNDefaultPasswordLabel.Size = new System.Drawing.Size(118, 13);
            this.VPNDefaultPasswordLabel.TabIndex = 4;
            this.VPNDefaultPasswordLabel.Text = "Enter default password:";
            // 
            // VPNUseDefaultPassword
            // 
            this.VPNUseDefaultPassword.AutoSize = true;
            this.VPNUseDefaultPassword.Enabled = false;
            this.VPNUseDefaultPassword.Location = new System.Drawing.Point(34, 62);
            this.VPNUseDefaultPassword.Name = "VPNUseDefaultPassword";
            this.VPNUseDefaultPassword.Size = new System.Drawing.Size(186, 17);
            this.VPNUseDefaultPassword.TabIndex = 3;
            this.VPNUseDefaultPassword.Text = "Use default password for all users.";
            this.VPNUseDefaultPassword.UseVisualStyleBackColor = true;
            this.VPNUseDefaultPassword.CheckedChanged += new System.EventHandler(this.VPNUseDefaultPassword_CheckedChanged);
            // 
            // VPNPromptUser
            // 
            this.VPNPromptUser.AutoSize = true;
            this.VPNPromptUser.Checked = true;
            this.VPNPromptUser.Enabled = false;
            this.VPNPromptUser.Location = new System.Drawing.Point(34, 38);
            this.VPNPromptUser.Name = "VPNPromptUser";
            this.VPNPromptUser.Size = new System.Drawing.Size(144, 17);
            this.VPNPromptUser.TabIndex = 2;
            this.VPNPromptUser.TabStop = true;
            this.VPNPromptUser.Text = "Prompt user for password";
            this.VPNPromptUser.UseVisualStyleBackColor = true;
            // 
            // DefaultVPNPassword
            // 
            this.DefaultVPNPassword.Location = new System.Drawing.Point(34, 126);
            this.DefaultVPNPassword.Name = "DefaultVPNPassword";
            this.DefaultVPNPassword.Size = new System.Drawing.Size(234, 20);
            this.DefaultVPNPassword.TabIndex = 1;
            this.DefaultVPNPassword.UseSystemPasswordChar = true;
            this.DefaultVPNPassword.Enter += new System.EventHandler(this.DefaultVPNPassword_Enter);
            // 
            // EnableVPN
            // 
            this.EnableVPN.AutoSize = true;
            this.EnableVPN.Location = new System.Drawing.Point(34, 0);
            this.EnableVPN.Name = "EnableVPN";
            this.EnableVPN.Size = new System.Drawing.Size(179, 17);
            this.EnableVPN.TabIndex = 0;
            this.EnableVPN.Text = "Enable offline password caching";
            this.EnableVPN.UseVisualStyleBackColor = true;
            this.EnableVPN.CheckedChanged += new System.EventHandler(this.EnableVPN_CheckedChanged);
            // 
            // wizardPage11
            // 
            this.wizardPage11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPage11.Controls.Add(this.checkBoxHideOldDomainAdmin);
            this.wizardPage11.Controls.Add(this.labelSIDHistoryInfo);
            this.wizardPage11.Controls.Add(this.textBoxOldDomainPwd);
            this.wizardPage11.Controls.Add(this.labelOldDomainPwd);
            this.wizardPage11.Controls.Add(this.textBoxOldDomainAdmin);
            this.wizardPage11.Controls.Add(this.labelOldDomainAdmin);
            this.wizardPage11.Controls.Add(this.checkBoxsIDHistory);
            this.wizardPage11.HelpButtonVisible = false;
            this.wizardPage11.InteriorPageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPage11.InteriorPageHeaderImage")));
            this.wizardPage11.Location = new System.Drawing.Point(16, 76);
            this.wizardPage11.Name = "wizardPage11";
            this.wizardPage11.PageCaption = "Maintain SID History";
            this.wizardPage11.PageDescription = "Set SID history settings";
            this.wizardPage11.Size = new System.Drawing.Size(485, 257);
            this.wizardPage11.TabIndex = 12;
            this.wizardPage11.Load += new System.EventHandler(this.wizardPage11_Load);
            // 
            // checkBoxHideOldDomainAdmin
            // 
            this.checkBoxHideOldDomainAdmin.AutoSize = true;
            this.checkBoxHideOldDomainAdmin.Checked = true;
            this.checkBoxHideOldDomainAdmin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHideOldDomainAdmin.Enabled = false;
            this.checkBoxHideOldDomainAdmin.Location = new System.Drawing.Point(198, 207);
            this.checkBoxHideOldDomainAdmin.Name = "checkBoxHideOldDomainAdmin";
            this.checkBoxHideOldDomainAdmin.Size = new System.Drawing.Size(97, 17);
            this.checkBoxHideOldDomainAdmin.TabIndex = 6;
            this.checkBoxHideOldDomainAdmin.Text = "&Hide Password";
            this.checkBoxHideOldDomainAdmin.UseVisualStyleBackColor = true;
            this.checkBoxHideOldDomainAdmin.CheckedChanged += new System.EventHandler(this.checkBoxHideOldDomainAdmin_CheckedChanged);
            // 
            // labelSIDHistoryInfo
            // 
            this.labelSIDHistoryInfo.Location = new System.Drawing.Point(31, 0);
            this.labelSIDHistoryInfo.Name = "labelSIDHistoryInfo";
            this.labelSIDHistoryInfo.Size = new System.Drawing.Size(424, 91);
            this.labelSIDHistoryInfo.TabIndex = 5;
            this.labelSIDHistoryInfo.Text = resources.GetString("labelSIDHistoryInfo.Text");
            // 
            // textBoxOldDomainPwd
            // 
            this.textBoxOldDomainPwd.Enabled = false;
            this.textBoxOldDomainPwd.Location = new System.Drawing.Point(31, 205);
            this.textBoxOldDomainPwd.Name = "textBoxOldDomainPwd";
            this.textBoxOldDomainPwd.Size = new System.Drawing.Size(151, 20);
            this.textBoxOldDomainPwd.TabIndex = 4;
            this.textBoxOldDomainPwd.UseSystemPasswordChar = true;
            this.textBoxOldDomainPwd.Enter += new System.EventHandler(this.textBoxOldDomainPwd_Enter);
            // 
            // labelOldDomainPwd
            // 
            this.labelOldDomainPwd.AutoSize = true;
            this.labelOldDomainPwd.Enabled = false;
            this.labelOldDomainPwd.Location = new System.Drawing.Point(31, 189);
            this.labelOldDomainPwd.Name = "labelOldDomainPwd";
            this.labelOldDomainPwd.Size = new System.Drawing.Size(84, 13);
            this.labelOldDomainPwd.TabIndex = 3;
            this.labelOldDomainPwd.Text = "Enter &Password:";
            // 
            // textBoxOldDomainAdmin
            // 
            this.textBoxOldDomainAdmin.Enabled = false;
            this.textBoxOldDomainAdmin.Location = new System.Drawing.Point(31, 153);
            this.textBoxOldDomainAdmin.Name = "textBoxOldDomainAdmin";
            this.textBoxOldDomainAdmin.Size = new System.Drawing.Size(151, 20);
            this.textBoxOldDomainAdmin.TabIndex = 2;
            // 
            // labelOldDomainAdmin
            // 
            this.labelOldDomainAdmin.AutoSize = true;
            this.labelOldDomainAdmin.Enabled = false;
            this.labelOldDomainAdmin.Location = new System.Drawing.Point(31, 137);
            this.labelOldDomainAdmin.Name = "labelOldDomainAdmin";
            this.labelOldDomainAdmin.Size = new System.Drawing.Size(320, 13);
            this.labelOldDomainAdmin.TabIndex = 1;
            this.labelOldDomainAdmin.Text = "&Enter a domain Administrator account name for the the old domain:";
            // 
            // checkBoxsIDHistory
            // 
            this.checkBoxsIDHistory.AutoSize = true;
            this.checkBoxsIDHistory.Location = new System.Drawing.Point(31, 99);
            this.checkBoxsIDHistory.Name = "checkBoxsIDHistory";
            this.checkBoxsIDHistory.Size = new System.Drawing.Size(112, 17);
            this.checkBoxsIDHistory.TabIndex = 0;
            this.checkBoxsIDHistory.Text = "&Update sIDHistory";
            this.checkBoxsIDHistory.UseVisualStyleBackColor = true;
            this.checkBoxsIDHistory.CheckedChanged += new System.EventHandler(this.checkBoxsIDHistory_CheckedChanged);
            // 
            // Form2
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(517, 388);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TitleBarText = "RendaTor User Profile Wizard Deployment Kit";
            this.Load += new System.EventHandler(this.Form2_Load_1);
            ((System.ComponentModel.ISupportInitialize)(this.Wizard)).EndInit();
            this.wizardWelcomePage1.ResumeLayout(false);
            this.wizardWelcomePage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RendaTorLogo)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            this.wizardPage4.ResumeLayout(false);
            this.wizardPage4.PerformLayout();
            this.wizardPage5.ResumeLayout(false);
            this.wizardPage5.PerformLayout();
            this.wizardPage6.ResumeLayout(false);
            this.wizardPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rebootDelay)).EndInit();
            this.wizardCompletePage.ResumeLayout(false);
            this.wizardCompletePage.PerformLayout();
            this.wizardPage7.ResumeLayout(false);
            this.wizardPage7.PerformLayout();
            this.wizardPage8.ResumeLayout(false);
            this.wizardPage8.PerformLayout();
            this.wizardPage9.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.wizardPage10.ResumeLayout(false);
            this.wizardPage10.PerformLayout();
            this.wizardPage11.ResumeLayout(false);
            this.wizardPage11.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
