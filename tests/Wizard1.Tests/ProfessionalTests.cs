/*
 * Checks the Professional edition by copying the test build into a folder named User Profile
 * Wizard Professional and running Run inside a second AppDomain based there. In that domain the
 * wizard's own install path looks like that edition. Run walks a domain project to User Account
 * Options, tries a write that is refused, then writes. It returns what it saw as strings, which
 * cross the domain boundary by value. The outer test then checks the written config and the copied
 * Profwiz.exe.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Wizard1.Tests
{
    public class ProfessionalTests : ProjectTest
    {
        /// <summary>Runs in the application domain of the copy installed in a Professional folder.</summary>
        public class Run : MarshalByRefObject
        {
            /// <summary>
            /// The returned array holds, in order: page count, UseScript state, the caption of the
            /// page after existing-domain No, the final index, the final label text, and the
            /// refused messages joined by " | ".
            /// </summary>
            public string[] NewProject(string name)
            {
                using (var wizard = new WizardDriver())
                {
                    int pages = wizard.Form.Wizard.Pages.Count;
                    wizard.NewProject(name);
                    wizard.Set("DomainName", "corp.example.com");
                    wizard.Next();
                    wizard.Set("DomainPassword", "Pa55word!");
                    wizard.NextTo(5);
                    wizard.Check("ExistingDomainradioButtonNo");
                    wizard.Next();
                    string caption = wizard.Form.Wizard.SelectedPage.PageCaption;
                    wizard.Answer(DialogResult.Yes);             // SID history warning
                    wizard.Check("checkBoxsIDHistory");
                    wizard.Set("textBoxOldDomainAdmin", "");
                    wizard.Set("textBoxOldDomainPwd", "0ldPass!");
                    wizard.Messages.Clear();
                    wizard.Next();                               // password, no account: nothing is written
                    string refused = string.Join(" | ", wizard.Messages);
                    wizard.Check("checkBoxsIDHistory", false);
                    wizard.Answer(DialogResult.No, DialogResult.Yes);
                    wizard.Next();
                    return new[] { pages.ToString(), wizard.Get<CheckBox>("UseScript").Checked.ToString(), caption,
                                   wizard.Index.ToString(), wizard.Get<Label>("label5").Text, refused };
                }
            }
        }

        [Fact]
        public void ProfessionalFolderDropsPagesAndWritesOnUserAccountOptions()
        {
            string install = Path.Combine(Scratch, "User Profile Wizard Professional");
            Directory.CreateDirectory(install);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(install, Path.GetFileName(file)));
            // The Professional deployment folder sits beside the Corporate one and is found by
            // swapping the edition word in DeploymentFiles.
            string edition = Path.GetDirectoryName(DeploymentFiles.Replace("Corporate", "Professional"));
            if (!Directory.Exists(edition))
                Made(edition);
            string deployment = Path.Combine(edition, "Deployment Files");
            string project = Made(Path.Combine(deployment, "Branch Pro"));
            Directory.CreateDirectory(deployment);
            if (!File.Exists(Path.Combine(deployment, "Profwiz.exe")))
                File.Copy(ProfwizExe, Made(Path.Combine(deployment, "Profwiz.exe")));

            // ApplicationBase points the new domain at the copy, so its base directory and loaded
            // assemblies come from the Professional folder.
            AppDomain domain = AppDomain.CreateDomain("Professional", null, new AppDomainSetup { ApplicationBase = install });
            string[] result;
            try
            {
                var run = (Run)domain.CreateInstanceFromAndUnwrap(Path.Combine(install, "Wizard1.Tests.dll"), typeof(Run).FullName);
                result = run.NewProject("Branch Pro");
            }
            finally
            {
                // Unloading in finally removes the domain even when NewProject throws.
                AppDomain.Unload(domain);
            }

            // With 8 pages the last index is 7, so Next from User Account Options writes and lands
            // on the final page.
            Assert.Equal(new[] { "8", "False", "User Account Options", "7", "Your config file has been created.",
                                 "You must enter an account name." }, result);
            Assert.Equal("corp.example.com", Value(Config(project), "Domain"));
            Assert.True(File.Exists(Path.Combine(project, "Profwiz.exe")));
        }
    }
}
