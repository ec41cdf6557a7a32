/*
 * A modal password dialog. The caller fills the read-only account box with SetUserName and sets
 * the prompt with IsDomainAccount or SetPrompt. It then shows the dialog and reads GetPassword
 * once it closes. Enter acts as OK and Escape as Cancel, and each closes the dialog with the
 * matching DialogResult.
 */
namespace Wizard1
{
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the real password of an account whose stored password was loaded from a config
    /// file, so that the wizard can use or re-encrypt it.
    /// </summary>
    public class AdminPwdPrompt : Form
    {
        private Label labelPrompt;
        private Label labelUserName;
        private TextBox textBoxUserName;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Button buttonOK;
        private Button buttonCancel;

        public AdminPwdPrompt()
        {
            InitializeComponent();
        }

        public void SetUserName(string userName)
        {
            textBoxUserName.Text = userName;
        }

        /// <summary>
        /// Both this method and SetPrompt write the same label, so the one called last decides the
        /// text.
        /// </summary>
        public void IsDomainAccount(bool isDomainAccount)
        {
            if (isDomainAccount)
                labelPrompt.Text = "Please enter your domain administrator account password.";
            else
                labelPrompt.Text = "Please enter your local administrator account password.";
        }

        public void SetPrompt(string prompt)
        {
            labelPrompt.Text = prompt;
        }

        public string GetPassword()
        {
            return textBoxPassword.Text;
        }

        private void InitializeComponent()
        {
            this.labelPrompt = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.Location = new System.Drawing.Point(12, 12);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(320, 30);
            this.labelPrompt.TabIndex = 0;
            this.labelPrompt.Text = "Please enter your local administrator account password.";
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(12, 50);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.TabIndex = 1;
            this.labelUserName.Text = "Account name:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(110, 47);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.ReadOnly = true;
            this.textBoxUserName.Size = new System.Drawing.Size(222, 20);
            this.textBoxUserName.TabIndex = 2;
            this.textBoxUserName.TabStop = false;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 80);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "&Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(110, 77);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(222, 20);
            this.textBoxPassword.TabIndex = 4;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(176, 112);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(257, 112);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            // 
            // AdminPwdPrompt
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(344, 147);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdminPwdPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Profile Wizard Deployment Kit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
