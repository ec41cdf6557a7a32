/*
 * Runs whole project jobs through the wizard and checks the Profwiz.config, scripts and packages
 * left on disk. Projects to edit are seeded by WriteProject, and Edit, DomainToScriptPage and
 * LocalOnlyToScriptPage bring a driver to known page indices. Queued answers feed each message box
 * or password prompt in the order the wizard raises them. A stored password must survive an
 * untouched edit and be re-encrypted when retyped. The follow-on program's hash is recomputed
 * through the native GetFileHash, and the packed deployment file is listed and read with tar.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Wizard1.Tests
{
    public class ProjectJobTests : ProjectTest
    {
        private const string StoredPwd = "A1B2C3D4E5F60718";

        /// <summary>Writes a project's Profwiz.config with the given parameters, as an earlier run would.</summary>
        private string WriteProject(string name, params string[] elements)
        {
            string folder = Project(name);
            Directory.CreateDirectory(folder);
            // Elements alternate name and value: even positions become tags around the following
            // value and odd ones add nothing, so ("Domain", "x", "Key", "y") gives
            // <Domain>x</Domain><Key>y</Key>. An odd count makes the last name read past the array
            // and throw.
            string parameters = string.Concat(elements.Select((e, i) => i % 2 == 0 ? "<" + e + ">" + elements[i + 1] + "</" + e + ">" : ""));
            // Every seeded config gets the schema namespace and, after the given parameters, a
            // RenameProfileFolder of True.
            File.WriteAllText(Path.Combine(folder, "Profwiz.config"),
                "<RendaTorUserProfileWizard xmlns=\"http://www.RendaTor.com/schemas\"><Parameters>" + parameters +
                "<RenameProfileFolder>True</RenameProfileFolder></Parameters></RendaTorUserProfileWizard>");
            return Path.Combine(folder, "Profwiz.config");
        }

        private static void Edit(WizardDriver wizard, string config)
        {
            // The first Next reaches the config page from the start page; edit mode and the path
            // are set there before the second Next loads the file.
            wizard.Next();
            wizard.Check("radioButtonEditConfigFile");
            wizard.Set("ConfigPath", config);
            wizard.Next();
        }

        /// <summary>A new domain project with a typed password, to the Script Options page.</summary>
        private static void DomainToScriptPage(WizardDriver wizard, string name, string password)
        {
            wizard.NewProject(name);
            wizard.Set("DomainName", "corp.example.com");
            wizard.Next();
            wizard.Set("DomainPassword", password);
            // NextTo(5) reaches the existing-domain page, and choosing No there lets NextTo(10) go
            // on to Script Options.
            wizard.NextTo(5);
            wizard.Check("ExistingDomainradioButtonNo");
            wizard.NextTo(10);
        }

        /// <summary>
        /// The native helper returns the hash as a string it allocates; the caller reads it and
        /// then frees the pointer with Marshal.FreeHGlobal.
        /// </summary>
        [DllImport("ScriptWizHlp3.dll", CharSet = CharSet.Auto)]
        private static extern uint GetFileHash([MarshalAs(UnmanagedType.LPWStr)] string file,
                                               [MarshalAs(UnmanagedType.LPWStr)] string password, out IntPtr hash);

        [Fact]
        public void EditLoadsTheProjectAndKeepsOrReencryptsThePassword()
        {
            string config = WriteProject("Branch E", "Domain", "corp.example.com", "DomainAdmin", @"CORP\Administrator",
                "DomainPwd", StoredPwd, "Key", "K3y-K3y!", "MachineLookupFile", "/srv/computers.csv",
                "UserLookupFile", "/srv/users.csv", "OldDomain", "OLDCORP", "Log", "/var/log/Migrate.log", "NoJoin", "False");
            // null leaves the loaded password untouched; the second pass retypes it.
            foreach (string typed in new[] { null, "N3wPass!" })
            {
                using (var wizard = new WizardDriver())
                {
                    Edit(wizard, config);
                    Assert.Equal(2, wizard.Index);
                    Assert.Equal("corp.example.com", wizard.Get<TextBox>("DomainName").Text);
                    Assert.Equal(@"CORP\Administrator", wizard.Get<TextBox>("DomainAdmin").Text);
                    // The password box holds only the first 8 characters of the stored encrypted
                    // value.
                    Assert.Equal(StoredPwd.Substring(0, 8), wizard.Get<TextBox>("DomainPassword").Text);
                    Assert.Equal("/srv/computers.csv", wizard.Get<TextBox>("ComputerLookupFilePathtextBox").Text);
                    Assert.Equal("/srv/users.csv", wizard.Get<TextBox>("AccountLookupFile").Text);
                    Assert.Equal("OLDCORP", wizard.Get<TextBox>("ExistingDomain").Text);
                    Assert.Equal("/var/log/Migrate.log", wizard.Get<TextBox>("LogFilePath").Text);
                    if (typed != null)
                        wizard.Set("DomainPassword", typed);
                    wizard.NextTo(11);
                    wizard.Answer(WriteAnswers);
                    wizard.Next();
                    Assert.Equal(12, wizard.Index);
                }
                string written = Value(Config(Path.GetDirectoryName(config)), "DomainPwd");
                // An untouched password is written back as it was; a retyped one is replaced by a
                // new value of at least 8 characters that does not contain the plain text.
                if (typed == null)
                    Assert.Equal(StoredPwd, written);
                else
                    Assert.True(written != StoredPwd && written.Length >= 8 && !written.Contains(typed));
            }

            using (var wizard = new WizardDriver())
            {
                // Pointing Edit at the Deployment Files config itself clears ConfigPath, which is
                // then set to a missing file.
                Edit(wizard, Path.Combine(DeploymentFiles, "Profwiz.config"));
                Assert.Equal("", wizard.Get<TextBox>("ConfigPath").Text);
                wizard.Check("radioButtonEditConfigFile");
                wizard.Set("ConfigPath", "/nowhere/Profwiz.config");
                wizard.Next();
                Assert.Equal(1, wizard.Index);
                // The missing file keeps the wizard on page 1, and its message follows the earlier
                // project-name prompt.
                Assert.Equal(new[] { "Start by giving your migration project a name.",
                                     "Could not find file /nowhere/Profwiz.config" }, wizard.Messages);
            }
        }

        [Fact]
        public void EditedPasswordsAreAskedForBeforeBrowsingAndWriting()
        {
            string followOn = ScratchFile("after.cmd", "echo done");
            string config = WriteProject("Branch P", "Domain", "corp.example.com", "DomainAdmin", @"CORP\Administrator",
                "DomainPwd", StoredPwd, "LocalAdmin", "Admin", "LocalPwd", "F00DFACE12345678", "Key", "K3y-K3y!",
                "RunAs", followOn, "NoJoin", "False");
            using (var wizard = new WizardDriver())
            {
                Edit(wizard, config);
                wizard.NextTo(4);
                // Queued before the browse click, because the edited domain password is asked for
                // first and the typed text replaces the box's value.
                wizard.Answer("DomPass1");
                wizard.Get<Button>("browseADButton").PerformClick();
                // The container path is built from the domain name, one DC part per label:
                // corp.example.com gives DC=corp,DC=example,DC=com.
                Assert.Equal("CN=Computers,DC=corp,DC=example,DC=com", wizard.Get<TextBox>("ADsPath").Text);
                Assert.Equal("DomPass1", wizard.Get<TextBox>("DomainPassword").Text);

                wizard.NextTo(11);
                string before = File.ReadAllText(config);
                // Cancelling the domain-password confirmation stops the write: the page stays 11
                // and the file text is unchanged.
                wizard.Answer(DialogResult.Cancel);
                wizard.Next();
                Assert.Equal(11, wizard.Index);
                Assert.Equal(before, File.ReadAllText(config));

                // Queued for the second write attempt, in the order its prompts and message boxes
                // appear.
                wizard.Answer("LocalPass1", DialogResult.No, DialogResult.Yes);
                wizard.Next();
                Assert.Equal(12, wizard.Index);
                // Each prompt is recorded with its text followed by the account name.
                Assert.Equal(new[] { @"Please confirm your domain administrator account password. CORP\Administrator",
                                     "Please enter your local administrator account password. Admin",
                                     "Please enter your local administrator account password. Admin" },
                             wizard.Messages.Take(3));
            }
            var written = Config(Path.GetDirectoryName(config));
            // Both stored passwords are replaced once new ones are typed.
            Assert.NotEqual("F00DFACE12345678", Value(written, "LocalPwd"));
            Assert.NotEqual(StoredPwd, Value(written, "DomainPwd"));
        }

        [Fact]
        public void UseScriptCopiesTheScriptIntoTheProject()
        {
            string folder = Project("Branch S");
            string script = ScratchFile("Move.ps1", "Write-Host move");
            using (var wizard = new WizardDriver())
            {
                LocalOnlyToScriptPage(wizard, "Branch S");
                wizard.Check("UseScript");
                wizard.Next();
                // LocalOnlyToScriptPage stops on page 10; the Next with no script and this Next
                // with a missing file are both refused.
                wizard.Set("Script", Path.Combine(Scratch, "Missing.ps1"));
                wizard.Next();
                Assert.Equal(10, wizard.Index);
                Assert.Equal(new[] { "You must enter a script file name!", "The script does not exist." }, wizard.Messages);

                wizard.Set("Script", script);
                wizard.Answer(WriteAnswers);
                wizard.Next();
                Assert.Equal(12, wizard.Index);
                Assert.Equal("Your migration script has been created.", wizard.Get<Label>("label5").Text);
                Assert.True(wizard.Get<Button>("buttonCreateExe").Visible);
            }
            // The copy is named after the project with its space removed: Branch S gives
            // Migrate-BranchS.ps1.
            string copy = Path.Combine(folder, "Migrate-BranchS.ps1");
            Assert.Equal("Write-Host move", File.ReadAllText(copy));
            var config = Config(folder);
            // ScriptLocation is resolved with GetFullPath before it is compared with the copy's
            // absolute path.
            Assert.Equal(copy, Path.GetFullPath(Value(config, "ScriptLocation")));
            Assert.Equal("True", Value(config, "NoGUI"));
            Assert.Equal("True", Value(config, "All"));
        }

        [Fact]
        public void FollowOnProgramIsWrittenWithItsHash()
        {
            string folder = Project("Branch F");
            string program = ScratchFile("after.cmd", "echo after");
            using (var wizard = new WizardDriver())
            {
                DomainToScriptPage(wizard, "Branch F", "Pa55word!");
                wizard.Check("UseScript", false);
                wizard.Next();
                wizard.Set("textBoxFollowOn", program);
                wizard.Answer(WriteAnswers);
                wizard.Next();
                Assert.Equal(12, wizard.Index);
            }
            // The hash is recomputed from the program file and the project's password, and the
            // written Hash must equal it.
            GetFileHash(program, "Pa55word!", out IntPtr hash);
            var config = Config(folder);
            Assert.Equal(program, Value(config, "RunAs"));
            Assert.Equal(Marshal.PtrToStringAuto(hash), Value(config, "Hash"));
            Marshal.FreeHGlobal(hash);
        }

        [Fact]
        public void LicenceComesFromDeploymentFilesOrAnImportedConfig()
        {
            string deploymentConfig = Path.Combine(DeploymentFiles, "Profwiz.config");
            bool existed = File.Exists(deploymentConfig);
            // An existing Deployment Files config is moved aside and restored in finally, so each
            // case controls whether a licence file is there.
            if (existed)
                File.Move(deploymentConfig, deploymentConfig + ".saved");
            try
            {
                File.WriteAllText(deploymentConfig, "<RendaTorUserProfileWizard><licensing>TEST-LICENCE-1</licensing></RendaTorUserProfileWizard>");
                // With the config present, its licensing value is copied into the new project.
                Assert.Equal("TEST-LICENCE-1", WriteLocalOnly("Branch K", DialogResult.Yes));

                File.Delete(deploymentConfig);
                // With the config gone, No declines importing one and the licence is empty; Yes, a
                // config path and Yes import the licence from that file.
                Assert.Equal("", WriteLocalOnly("Branch K", DialogResult.No, DialogResult.Yes));
                string other = ScratchFile("Other.config", "<RendaTorUserProfileWizard><licensing>TEST-LICENCE-2</licensing></RendaTorUserProfileWizard>");
                Assert.Equal("TEST-LICENCE-2", WriteLocalOnly("Branch K", DialogResult.Yes, other, DialogResult.Yes));
            }
            finally
            {
                File.Delete(deploymentConfig);
                if (existed)
                    File.Move(deploymentConfig + ".saved", deploymentConfig);
            }
        }

        [Fact]
        public void CreateSingleDeploymentFilePacksTheProjectWithBareNames()
        {
            string folder = Project("Branch B");
            using (var wizard = new WizardDriver())
            {
                wizard.Check("AccountLookup");
                wizard.Set("AccountLookupFile", ScratchFile("users.csv", "OLD\\a,NEW\\a"));
                DomainToScriptPage(wizard, "Branch B", "Pa55word!");
                wizard.Set("Script", ScratchFile("Move.ps1", "Write-Host move"));
                wizard.Next();
                wizard.Set("textBoxFollowOn", ScratchFile("after.cmd", "echo after"));
                wizard.Answer(WriteAnswers);
                wizard.Next();
                wizard.Messages.Clear();

                wizard.Get<Button>("buttonCreateExe").PerformClick();
                Assert.Equal(new[] { "The Deployment file was successfully created." }, wizard.Messages);
            }
            string exe = Path.Combine(folder, "Migrate-BranchB.exe");
            // The package holds exactly these five files, compared after an ordinal sort of tar's
            // listing.
            Assert.Equal(new[] { "Migrate-BranchB.ps1", "Profwiz.config", "Profwiz.exe", "after.cmd", "users.csv" },
                         Tar("-tf", exe).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(f => f, StringComparer.Ordinal));
            var packed = new XmlDocument();
            packed.LoadXml(Tar("-xOf", exe, "Profwiz.config"));
            // Inside the package, the lookup file and the follow-on program are referenced by bare
            // file name rather than by the scratch paths given.
            Assert.Equal("users.csv", Value(packed, "UserLookupFile"));
            Assert.Equal("after.cmd", Value(packed, "RunAs"));
            // The embed file and the temp folder named after the package must both be gone.
            Assert.False(File.Exists(Path.Combine(folder, "Profwiz.config.embed")));
            Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), "Migrate-BranchB")));
        }

        private static string Tar(params string[] args)
        {
            // Each argument is wrapped in quotes so a path with spaces stays one argument. Output
            // is read to the end before WaitForExit, so a full pipe cannot stall tar.
            var tar = Process.Start(new ProcessStartInfo("tar", string.Join(" ", args.Select(a => "\"" + a + "\"")))
                                    { UseShellExecute = false, RedirectStandardOutput = true });
            string output = tar.StandardOutput.ReadToEnd();
            tar.WaitForExit();
            return output;
        }

        /// <summary>Writes a new local-only project, replacing an existing one, and returns its licence.</summary>
        private string WriteLocalOnly(string name, params object[] answers)
        {
            string folder = Project(name);
            using (var wizard = new WizardDriver())
            {
                // Replacing an existing project raises one more question first, so a Yes is queued
                // ahead of the caller's answers.
                if (Directory.Exists(folder))
                    wizard.Answer(DialogResult.Yes);
                wizard.Answer(answers);
                LocalOnlyToScriptPage(wizard, name);
                wizard.Next();
                Assert.Equal(12, wizard.Index);
            }
            return Value(Config(folder), "licensing");
        }
    }
}
