using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace Wizard1.Tests
{
    /// <summary>
    /// Base of the tests that write projects: puts the Profwiz.exe stand-in into the Corporate
    /// edition's Deployment Files folder as the installer would, and afterwards removes what the
    /// test made there and restores LastConfig.
    /// </summary>
    [Collection("Wizard")]
    public abstract class ProjectTest : IDisposable
    {
        protected const string DkKey = @"HKEY_CURRENT_USER\Software\RendaTor\DK";
        protected static readonly string DeploymentFiles = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "RendaTor", "User Profile Wizard Corporate", "Deployment Files");
        protected static readonly string ProfwizExe = Path.Combine(DeploymentFiles, "Profwiz.exe");
        protected readonly string Scratch = Path.Combine(Path.GetTempPath(), "Wizard1Tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> made = new List<string>();
        private readonly object savedLastConfig = Registry.GetValue(DkKey, "LastConfig", null);

        protected ProjectTest()
        {
            Directory.CreateDirectory(Scratch);
            made.Add(Scratch);
            if (!File.Exists(ProfwizExe))
            {
                string top = DeploymentFiles;
                while (!Directory.Exists(Path.GetDirectoryName(top)))
                    top = Path.GetDirectoryName(top);
                made.Add(Directory.Exists(DeploymentFiles) ? ProfwizExe : top);
                Directory.CreateDirectory(DeploymentFiles);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profwiz.exe"), ProfwizExe);
            }
        }

        protected string Project(string name) => Made(Path.Combine(DeploymentFiles, name));

        /// <summary>Marks a file or folder that the test makes, to be removed afterwards.</summary>
        protected string Made(string path)
        {
            made.Add(path);
            return path;
        }

        protected string ScratchFile(string name, string text)
        {
            string path = Path.Combine(Scratch, name);
            File.WriteAllText(path, text);
            return path;
        }

        protected static XmlDocument Config(string folder)
        {
            var xml = new XmlDocument();
            xml.Load(Path.Combine(folder, "Profwiz.config"));
            return xml;
        }

        protected static string Value(XmlDocument config, string element) =>
            config.GetElementsByTagName(element)[0]?.InnerText;

        /// <summary>Answers for writing: no licence import, then ready to continue.</summary>
        protected static readonly object[] WriteAnswers = { DialogResult.No, DialogResult.Yes };

        /// <summary>
        /// Walks a new local-only project (Join workgroup, existing domain OLDCORP, no script) to
        /// the Script Options page, whose Next writes it.
        /// </summary>
        protected static void LocalOnlyToScriptPage(WizardDriver wizard, string name)
        {
            wizard.NewProject(name);
            wizard.Check("JoinWorkgroup");
            wizard.Next();
            wizard.Set("ExistingDomain", "OLDCORP");
            wizard.NextTo(10);
            wizard.Check("UseScript", false);
        }

        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int close(int fd);

        /// <summary>Runs the action with the process's own stdout sent to a file, and returns it.</summary>
        protected string NativeStdout(Action action)
        {
            string file = Path.Combine(Scratch, "stdout.txt");
            int saved = dup(1), target = open(file, 577 /* O_WRONLY|O_CREAT|O_TRUNC */, 420);
            dup2(target, 1);
            try
            {
                action();
            }
            finally
            {
                dup2(saved, 1);
                close(target);
                close(saved);
            }
            return File.ReadAllText(file);
        }

        public void Dispose()
        {
            for (int i = made.Count - 1; i >= 0; i--)
            {
                if (Directory.Exists(made[i]))
                    Directory.Delete(made[i], true);
                else if (File.Exists(made[i]))
                    File.Delete(made[i]);
            }
            if (savedLastConfig != null)
                Registry.SetValue(DkKey, "LastConfig", savedLastConfig);
            else
                Registry.CurrentUser.OpenSubKey(@"Software\RendaTor\DK", true)?.DeleteValue("LastConfig", false);
        }
    }
}
