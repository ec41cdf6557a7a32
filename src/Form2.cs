/*
 * Declares the state, native interop entry points and disposal logic of a multi-page wizard dialog
 * built on the Actipro WizardDialogForm. The constructor only calls InitializeComponent, which by
 * the WinForms designer convention creates the pages, labels, text boxes, check boxes and file
 * dialogs held in the control fields. Settings such as script paths, configuration data objects
 * and boolean option flags live in instance fields, so every page can read them. Folder and
 * container browsing, password encryption, file hashing and opening files or links go to a native
 * helper library through P/Invoke, which hands strings back as raw pointers.
 */
namespace Wizard1
{
    using ActiproSoftware.Wizard;
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form2 : WizardDialogForm
    {
        /// <summary>
        /// None of these flags or strings is set in the constructor, so the bools start false and
        /// the strings start null until other code assigns them.
        /// </summary>
        private string sScriptPath;
        private bool bLocalOnly;
        private bool localOnlyWarning;
        private bool isAzure;
        private bool scriptChanged;
        private bool usingConfigDataVPNPassword;
        private bool usingConfigDataOldDomainPassword;
        private bool useLDAP;
        private string lastConfig;
        private OpenFileDialog openFileDialog1;
        private WizardWelcomePage wizardWelcomePage1;
        private Label label1;
        private Label label2;
        private Label label3;
        private WizardPage wizardPage1;
        private WizardPage wizardPage2;
        private WizardPage wizardPage3;
        private WizardPage wizardPage4;
        private WizardPage wizardPage5;
        private WizardPage wizardPage6;
        private WizardWelcomePage wizardCompletePage;
        private Label label4;
        private Label label5;
        private CheckBox JoinDomain;
        private TextBox DomainName;
        private Label Domainlabel3;
        private TextBox DomainAdmin;
        private TextBox DomainPassword;
        private Label label8;
        private Label label9;
        private Label AccountAdminLabel;
        private Label label7;
        private TextBox ADsPath;
        private Label label10;
        private Button browseADButton;
        private CheckBox ComputerNameLookupcheckBox;
        private TextBox ComputerLookupFilePathtextBox;
        private Button computerNameLookupButton;
        private Label ComputerContainerlabel3;
        private Label label11;
        private RadioButton ExistingDomainradioButtonYes;
        private RadioButton ExistingDomainradioButtonNo;
        private Label ExistingDomainlabel;
        private TextBox ExistingDomain;
        private CheckBox AccountLookup;
        private TextBox AccountLookupFile;
        private Button AccountLookupbutton;
        private Label label12;
        private CheckBox Log;
        private TextBox LogFilePath;
        private Button logFileButton;
        private Label label13;
        private Label scriptPathLabel;
        private TextBox Script;
        private Button scriptButton;
        private WizardPage wizardPage7;
        private Label label17;
        private TextBox LocalAdmin;
        private Label label18;
        private Label label19;
        private TextBox LocalAdminPassword;
        private PictureBox RendaTorLogo;
        private Button buttonCreateExe;
        private Label label16;
        private Label labelBuild;
        private Label labelCopyright;
        private WizardPage wizardPage8;
        private Button buttonFollowOnBrowse;
        private TextBox textBoxFollowOn;
        private Label label21;
        private Label label23;
        private IContainer components = null;
        private Label labelOpenScript;
        private WizardPage wizardPage9;
        private RadioButton radioButtonNewConfigFile;
        private RadioButton radioButtonEditConfigFile;
        /// <summary>
        /// Two separate ConfigData references are kept; neither is created in the constructor, so
        /// both are null until assigned.
        /// </summary>
        private ConfigData m_ConfigData;
        private GroupBox groupBox2;
        private CheckBox checkBoxForceJoin;
        private CheckBox RenameProfile;
        private Label rebootDelayLabel;
        private TextBox ConfigPath;
        private Label existingConfigLabel;
        private Button BrowseConfigPath;
        private string m_sConfigFile;
        private WizardPage wizardPage10;
        private CheckBox EnableVPN;
        private TextBox DefaultVPNPassword;
        private Label VPNDefaultPasswordLabel;
        private RadioButton VPNUseDefaultPassword;
        private RadioButton VPNPromptUser;
        private ConfigData m_OutputConfigData;
        private bool bIsProfessionalEdition;
        /// <summary>
        /// These masks are distinct powers of two, so they can be combined with bitwise OR into one
        /// uint. For example, including the config and the script gives 1 | 2 = 3, and adding user
        /// lookup gives 7.
        /// </summary>
        private const uint DeployIncludeConfig = 1;
        private const uint DeployIncludeScript = 2;
        private const uint DeployIncludeUserLookup = 4;
        private CheckBox checkBoxExchange;
        private WizardPage wizardPage11;
        private CheckBox checkBoxsIDHistory;
        private Label labelOldDomainPwd;
        private TextBox textBoxOldDomainAdmin;
        private Label labelOldDomainAdmin;
        private TextBox textBoxOldDomainPwd;
        private Label labelSIDHistoryInfo;
        /// <summary>
        /// This completes the bit set with the value 8, so all four options together make 15.
        /// </summary>
        private const uint DeployIncludeComputerLookup = 8;
        private CheckBox checkBoxRunScriptPerUser;
        private CheckBox JoinWorkgroup;
        private CheckBox checkBoxHideDomainAdmin;
        private CheckBox checkBoxHideLocalAdmin;
        private CheckBox checkBoxHideDefaultVPN;
        private CheckBox checkBoxHideOldDomainAdmin;
        private NumericUpDown rebootDelay;
        private Label labelZCE;
        private CheckBox checkBoxIsAzure;
        private Label labelAzureID;
        private TextBox textBoxAzureIDFile;
        private Button buttonAzureID;
        private CheckBox checkSkipOnNoUserLookup;
        private CheckBox UseScript;
        private FolderBrowserDialog folderBrowserDialog1;
        private SaveFileDialog saveFileDialog1;
        private TextBox newProjectName;
        private Label newProjectLabel;
        private CheckBox configureForSCCM;
        private Label sccmWarning;
        private Button buttonPPBrowse;
        private TextBox textBoxPP;
        private Label PPLabel;
        private CheckBox checkBoxPP;
        private CheckBox checkExistingTenant;
        private LinkLabel linkOpenCommandPrompt;
        private bool showSIDHistoryWarning;
        /// <summary>
        /// These start as empty strings rather than null, so string methods and comparisons on them
        /// cannot throw before a value is assigned.
        /// </summary>
        private string projectScriptPath = "";
        private string originalScript = "";
        private string sInstallPath = "";
        private string sEditionPath = "User Profile Wizard Corporate";
        /// <summary>
        /// Script file extensions handled by Windows Script Host: VBScript and JScript, each in
        /// plain and encoded form, plus the two script-host file formats.
        /// </summary>
        private string[] sSupportedExts = new string[]
        {
            ".vbs",
            ".vbe",
            ".js",
            ".jse",
            ".wsf",
            ".wsh"
        };
        private string sAppTitle = "User Profile Wizard Deployment Kit";
        private bool gccRID;
        private Label label365RID;
        private bool useSYSTEM;
        /// <summary>
        /// The designer-generated InitializeComponent must run before any control field is used,
        /// since it is what creates those controls.
        /// </summary>
        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns whether the user picked a folder. The chosen path comes back only as a native
        /// pointer, which the caller must turn into a string with the Marshal class.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern bool ShowBrowseForFolder(
            nint hWnd,
            [MarshalAs(UnmanagedType.LPWStr)] string title,
            out nint ptrPath);

        /// <summary>
        /// The LPWStr attribute forces UTF-16 for this parameter no matter what CharSet.Auto would
        /// otherwise pick.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern void OpenScriptFile([MarshalAs(UnmanagedType.LPWStr)] string scriptFile);

        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern void OpenLink([MarshalAs(UnmanagedType.LPWStr)] string link);

        /// <summary>
        /// Returns nothing directly, so the encrypted text can only be read through the out pointer
        /// after the call. The key travels with the password on every call.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern void EncryptPassword(
            [MarshalAs(UnmanagedType.LPWStr)] string password,
            [MarshalAs(UnmanagedType.LPWStr)] string key,
            out nint encryptedPassword);

        /// <summary>
        /// Like the folder browser, this gives a success flag plus a pointer to a path string that
        /// needs marshaling.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern bool CheckForProfwizExe(nint hWnd, out nint ptrPath);

        /// <summary>
        /// Browsing a directory container can take a domain and explicit credentials. The result is
        /// an int status rather than a bool, so the caller must interpret its value.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern int ShowBrowseForContainer2(nint hWnd,
            [MarshalAs(UnmanagedType.LPWStr)] string domain,
            [MarshalAs(UnmanagedType.LPWStr)] string username,
            [MarshalAs(UnmanagedType.LPWStr)] string password,
            out nint ptrPath);

        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern void GetProfwizPath(out nint ptrPath);

        /// <summary>
        /// Hashes the named file using the given password. A uint status is returned, and the hash
        /// text comes back through the out pointer.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern uint GetFileHash(
            [MarshalAs(UnmanagedType.LPWStr)] string followOnFile,
            [MarshalAs(UnmanagedType.LPWStr)] string password,
            out nint ptrFileHash);

        /// <summary>
        /// This string has no MarshalAs attribute, so CharSet.Auto decides its encoding. That is
        /// UTF-16 on NT-based Windows, the same as the other imports.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern uint OpenCommandLine(string WorkingDirectory);

        /// <summary>
        /// Standard dispose pattern: managed resources are released only when disposing is true,
        /// not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null if no component was added to the container, so it is checked
            // before disposing.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            // The base call must still run to release the form's window handle and its child
            // controls.
            base.Dispose(disposing);
        }
    }
}
