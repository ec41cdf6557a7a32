/*
 * Drives the wizard through WizardDriver to write projects into the Deployment Files folder
 * prepared by ProjectTest, then reads back the written Profwiz.config and the LastConfig registry
 * value. Each test registers its project folder with Project before the wizard runs, so Dispose
 * removes it whatever the outcome. Dialog answers are queued just before the Next that opens the
 * dialogs, because the driver's timer hands them out in queue order. Page 10 is Script Options,
 * whose Next writes the project, and page 12 is the finish page.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Wizard1.Tests
{
    public class WriteProjectTests : ProjectTest
    {
        [Fact]
        public void NewDomainProjectWritesConfigAndProfwizExe()
        {
            // Registering the folder before the wizard creates it means Dispose deletes it even if
            // an assertion below fails.
            string folder = Project("Branch A");
            using (var wizard = new WizardDriver())
            {
                wizard.NewProject("Branch A");
                wizard.Set("DomainName", "corp.example.com");
                wizard.Next();
                // The account is prefilled from the domain's first label, uppercased:
                // corp.example.com gives CORP\Administrator.
                Assert.Equal(@"CORP\Administrator", wizard.Get<TextBox>("DomainAdmin").Text);
                wizard.Set("DomainPassword", "Pa55word!");
                wizard.Next();
                wizard.Get<Button>("browseADButton").PerformClick();
                // The path is built from the domain's labels: corp.example.com becomes
                // DC=corp,DC=example,DC=com under CN=Computers.
                Assert.Equal("CN=Computers,DC=corp,DC=example,DC=com", wizard.Get<TextBox>("ADsPath").Text);
                wizard.Next();
                wizard.Check("ExistingDomainradioButtonNo");
                wizard.NextTo(10);
                wizard.Check("UseScript", false);
                wizard.Next();
                Assert.Equal(11, wizard.Index);
                // WriteAnswers declines the licence import and then confirms, in that order; any
                // further dialog gets OK.
                wizard.Answer(WriteAnswers);
                wizard.Next();

                Assert.Equal(12, wizard.Index);
                Assert.Equal("Your config file has been created.", wizard.Get<Label>("label5").Text);
            }

            var config = Config(folder);
            Assert.Equal("corp.example.com", Value(config, "Domain"));
            Assert.Equal("CN=Computers,DC=corp,DC=example,DC=com", Value(config, "AdsPath"));
            Assert.Equal(@"CORP\Administrator", Value(config, "DomainAdmin"));
            Assert.NotEmpty(Value(config, "Key"));
            Assert.True(Value(config, "DomainPwd").Length >= 8);
            // The password must be stored only in encoded form, so the plain text may not appear
            // anywhere in the file.
            Assert.DoesNotContain("Pa55word!", File.ReadAllText(Path.Combine(folder, "Profwiz.config")));
            Assert.Equal("False", Value(config, "NoJoin"));
            Assert.Equal("False", Value(config, "UnJoin"));
            Assert.True(File.Exists(Path.Combine(folder, "Profwiz.exe")));
            // The wizard stores LastConfig with backslashes, so they are turned into slashes and
            // the path normalised before comparing with the Path.Combine result.
            Assert.Equal(Path.Combine(folder, "Profwiz.config"),
                         Path.GetFullPath(((string)Registry.GetValue(DkKey, "LastConfig", null)).Replace('\\', '/')));
        }

        [Fact]
        public void LocalOnlyAndAzureMovesWriteTheirFlags()
        {
            string local = Project("Branch L");
            using (var wizard = new WizardDriver())
            {
                LocalOnlyToScriptPage(wizard, "Branch L");
                wizard.Answer(WriteAnswers);
                wizard.Next();
                Assert.Equal(12, wizard.Index);
            }
            // Joining a workgroup sets both UnJoin and NoJoin, where the domain project above
            // wrote False for both.
            Assert.Equal("True", Value(Config(local), "UnJoin"));
            Assert.Equal("True", Value(Config(local), "NoJoin"));

            string azure = Project("Branch Z");
            // The ID file sits in the scratch folder, which Dispose removes; the config must keep
            // the path exactly as typed.
            string idFile = ScratchFile("AzureID.xml", "<ids/>");
            using (var wizard = new WizardDriver())
            {
                wizard.NewProject("Branch Z");
                wizard.Check("checkBoxIsAzure");
                wizard.Check("checkBoxPP", false);
                wizard.Set("DomainName", "contoso.onmicrosoft.com");
                wizard.Set("textBoxAzureIDFile", idFile);
                wizard.Next();
                // With Azure ticked and checkBoxPP cleared, Next from the domain page skips pages
                // 3 and 4 and lands on 5.
                Assert.Equal(5, wizard.Index);
                wizard.Check("ExistingDomainradioButtonNo");
                wizard.Next();
                wizard.Set("AccountLookupFile", ScratchFile("users.csv", "OLD\\a,NEW\\a"));
                wizard.NextTo(10);
                wizard.Check("UseScript", false);
                wizard.Answer(WriteAnswers);
                wizard.Next();
                Assert.Equal(12, wizard.Index);
            }
            Assert.Equal("True", Value(Config(azure), "Azure"));
            Assert.Equal(idFile, Value(Config(azure), "AzureObjectIDFile"));
        }

        [Fact]
        public void FinishPageOpensCommandLineAndDeploymentFolder()
        {
            string folder = Project("Branch C");
            using (var wizard = new WizardDriver())
            {
                LocalOnlyToScriptPage(wizard, "Branch C");
                wizard.Answer(WriteAnswers);
                wizard.Next();
                // Clearing here leaves only messages raised by the link clicks below for the
                // assertions.
                wizard.Messages.Clear();

                LinkLabel commandLine = wizard.Get<LinkLabel>("linkOpenCommandPrompt");
                // OnLinkClicked is protected, so Raise calls it by reflection; the open is
                // expected to print its target to the process's native stdout, which NativeStdout
                // captures.
                string opened = NativeStdout(() => Raise(commandLine, "OnLinkClicked",
                                                         new LinkLabelLinkClickedEventArgs(commandLine.Links[0])));
                Assert.Contains("OpenCommandLine: " + folder, opened);
                Assert.Empty(wizard.Messages);

                opened = NativeStdout(() => Raise(wizard.Get<Label>("labelOpenScript"), "OnClick", System.EventArgs.Empty));
                Assert.Contains("OpenLink: " + folder, opened);

                // With the folder gone the same click must fail and show the error as a message
                // box instead of printing.
                Directory.Delete(folder, true);
                Raise(commandLine, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(commandLine.Links[0]));
                Assert.Equal("Cannot open Command Line. Error 3.", wizard.Messages[0]);
            }
        }

        [Fact]
        public void WithoutProfwizExeFinishKeepsThePageAndWritesNothing()
        {
            string folder = Project("Branch N");
            // Moving Profwiz.exe away makes writing fail; the finally moves it back so later tests
            // and Dispose find it.
            File.Move(ProfwizExe, ProfwizExe + ".away");
            try
            {
                using (var wizard = new WizardDriver())
                {
                    LocalOnlyToScriptPage(wizard, "Branch N");
                    wizard.Answer(WriteAnswers);
                    wizard.Next();
                    // A failed write keeps the wizard on Script Options and, as checked below,
                    // leaves no project folder behind.
                    Assert.Equal(10, wizard.Index);
                }
            }
            finally
            {
                File.Move(ProfwizExe + ".away", ProfwizExe);
            }
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void PagesKeepIncompleteAccountsDomainsLookupsAndVpnPasswords()
        {
            using (var wizard = new WizardDriver())
            {
                wizard.NewProject("Branch R");
                wizard.Set("DomainName", "corp.example.com");
                wizard.Next();
                wizard.Next();                               // account, no password
                wizard.Set("DomainAdmin", "");
                wizard.Set("DomainPassword", "secret");
                wizard.Next();                               // password, no account
                wizard.Set("DomainAdmin", "Administrator");
                wizard.Next();                               // neither NT nor UPN form
                // Only some rejected steps assert the index; the others are checked through the
                // message list at the end.
                Assert.Equal(3, wizard.Index);
                wizard.Set("DomainAdmin", "Administrator@corp.example.com");
                wizard.Next();
                wizard.Check("ComputerNameLookupcheckBox");
                wizard.Next();                               // lookup ticked, no file
                Assert.Equal(4, wizard.Index);
                wizard.Check("ComputerNameLookupcheckBox", false);
                wizard.Next();
                wizard.Set("ExistingDomain", "old.example.com");
                wizard.Next();                               // not a flat name
                Assert.Equal(5, wizard.Index);
                wizard.Set("ExistingDomain", "OLDCORP");
                wizard.NextTo(8);
                wizard.Check("EnableVPN");
                wizard.Check("VPNUseDefaultPassword");
                wizard.Next();                               // default password empty
                Assert.Equal(8, wizard.Index);

                // Each rejected Next adds exactly one message box, in the order the steps ran;
                // line endings differ per message as the form shows them.
                Assert.Equal(new[]
                {
                    "You must enter a password.",
                    "You must enter an account name.",
                    "The account name should be a NT account name such as RENDATOR\\Administrator,\r\nor a UPN name such as Administrator@RendaTor.com.",
                    "You must enter a lookup file name.",
                    "The existing domain name should be flat name, e.g. DOMAIN.\n\nNot sure what it should be? Run whoami when signed in with a Source domain/tenant user account.",
                    "You must enter a default password.",
                }, wizard.Messages);
            }
        }

        /// <summary>
        /// Invokes a protected On handler by reflection; GetMethod on the runtime type also finds
        /// it when it is declared on a base class.
        /// </summary>
        private static void Raise(Control control, string method, System.EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }
}
