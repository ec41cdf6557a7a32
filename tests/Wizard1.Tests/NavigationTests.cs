/*
 * Tests of page movement that drive the wizard through WizardDriver. They cover the start page's
 * version text and page count, the remembered config path, the confirmation behind Cancel,
 * validation that holds the project page, and a checkbox that makes Next skip pages. Message-box
 * answers are queued with Answer before the action that shows the box, and the texts shown collect
 * in Messages.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Wizard1.Tests
{
    public class NavigationTests : ProjectTest
    {
        [Fact]
        public void StartShowsVersionKeepsAllPagesAndRestoresLastConfig()
        {
            // Written before the driver starts, so page 1 opens with this path already in
            // ConfigPath.
            Registry.SetValue(DkKey, "LastConfig", "/tmp/Earlier/Profwiz.config");
            using (var wizard = new WizardDriver())
            {
                Assert.StartsWith("Version 1.0.0", wizard.Get<Label>("labelBuild").Text);
                Assert.Equal(13, wizard.Form.Wizard.Pages.Count);

                wizard.Next();

                Assert.Equal(1, wizard.Index);
                Assert.Equal("/tmp/Earlier/Profwiz.config", wizard.Get<TextBox>("ConfigPath").Text);
            }
        }

        [Fact]
        public void CancelAsksAndOnlyYesCloses()
        {
            using (var wizard = new WizardDriver())
            {
                wizard.Answer(DialogResult.No);
                wizard.Cancel();
                Assert.Equal("Do you want to close the Deployment Kit?", wizard.Messages[0]);
                Assert.False(wizard.Form.IsDisposed);

                wizard.Answer(DialogResult.Yes);
                wizard.Cancel();
                Assert.True(wizard.Form.IsDisposed);
            }
        }

        [Fact]
        public void ConfigFilePageKeepsAnEmptyOrInvalidProjectName()
        {
            using (var wizard = new WizardDriver())
            {
                // The first Next leaves the start page; the second is refused because there is no
                // project name, so the index stays 1.
                wizard.Next();
                wizard.Next();
                Assert.Equal(1, wizard.Index);

                // The vertical bar counts as an invalid character, which adds the second message
                // while the page stays put.
                wizard.Set("newProjectName", "Branch|A");
                wizard.Next();
                Assert.Equal(1, wizard.Index);
                Assert.Equal(new[] { "Start by giving your migration project a name.",
                                     "Your new project name includes invalid characters." }, wizard.Messages);
            }
        }

        [Fact]
        public void JoinWorkgroupSkipsToExistingDomainAndBackReturns()
        {
            using (var wizard = new WizardDriver())
            {
                wizard.NewProject("Navigation Test");
                wizard.Check("checkBoxIsAzure");             // with its provisioning package, then off again
                wizard.Check("checkBoxIsAzure", false);
                Assert.True(wizard.Get<CheckBox>("JoinWorkgroup").Enabled);
                wizard.Check("JoinWorkgroup");
                wizard.Next();

                // With JoinWorkgroup checked, Next jumps to page 5 with Yes forced and No
                // disabled, and Back goes to page 2 instead of 4.
                Assert.Equal(5, wizard.Index);
                Assert.True(wizard.Get<RadioButton>("ExistingDomainradioButtonYes").Checked);
                Assert.False(wizard.Get<RadioButton>("ExistingDomainradioButtonNo").Enabled);

                wizard.Back();
                Assert.Equal(2, wizard.Index);
            }
        }
    }
}
