using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Wizard1;

namespace Wizard1.Tests
{
    /// <summary>
    /// Shows Form2 as Main builds it, clicks the wizard's buttons and answers the modal dialogs it
    /// opens from a timer, in the order the answers were queued.
    /// </summary>
    public sealed class WizardDriver : IDisposable
    {
        private readonly Queue<object> answers = new Queue<object>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public WizardDriver()
        {
            Form = new Form2();
            Form.Show();
            Application.DoEvents();
            timer.Tick += AnswerDialogs;
            timer.Start();
        }

        public Form2 Form { get; }

        /// <summary>The text of each message box shown, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        public int Index => Form.Wizard.SelectedIndex;

        public T Get<T>(string field) =>
            (T)typeof(Form2).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public void Set(string textBox, string text) => Get<TextBox>(textBox).Text = text;

        public void Check(string box, bool value = true)
        {
            object control = typeof(Form2).GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            if (control is RadioButton radio) radio.Checked = value;
            else ((CheckBox)control).Checked = value;
        }

        /// <summary>
        /// Queues answers: a DialogResult for a message box; for the password prompt a string
        /// (typed, then OK) or DialogResult.Cancel; for a file dialog a path, or Cancel.
        /// </summary>
        public void Answer(params object[] queued)
        {
            foreach (object answer in queued)
                answers.Enqueue(answer);
        }

        public void Next() => Click("&Next >");
        public void Back() => Click("< &Back");
        public void Cancel() => Click("Cancel");
        public void Finish() => Click("&Finish");

        public void Click(string text)
        {
            Form.Wizard.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>From the welcome page, names a new project on the Config File page and goes on.</summary>
        public void NewProject(string name)
        {
            Next();
            Set("newProjectName", name);
            Next();
        }

        /// <summary>Goes Next until the wizard shows the page at index, failing if it stops.</summary>
        public void NextTo(int index)
        {
            while (Index < index)
            {
                int before = Index;
                Next();
                if (Index == before)
                    throw new InvalidOperationException("Stopped on page " + before + ": " + string.Join(" | ", Messages));
            }
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (!form.Visible || form == Form)
                    continue;
                object answer = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                }
                else if (form is AdminPwdPrompt)
                {
                    Messages.Add(form.Controls.Find("labelPrompt", false)[0].Text + " " + form.Controls.Find("textBoxUserName", false)[0].Text);
                    if (answer is string password)
                    {
                        form.Controls.Find("textBoxPassword", false)[0].Text = password;
                        answer = DialogResult.OK;
                    }
                }
                else if (answer is string path)
                {
                    // Mono's file dialog: type the name into its File name box, then Open.
                    form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    form.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    continue;
                }
                form.DialogResult = (DialogResult)answer;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            if (!Form.IsDisposed)
                Form.Dispose();
        }
    }
}
