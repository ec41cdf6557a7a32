// Stand-in for the commercial ActiproSoftware Wizard control library for WinForms, which no
// package registry serves. It holds only the members the wizard's code uses: a dialog form with
// one Wizard control, its pages, and a Help/Back/Next/Cancel button bar that drives navigation.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.Wizard.WinForms
{
}

namespace ActiproSoftware.Drawing
{
    public class ImageBackgroundFill
    {
        public Image Image { get; set; }
    }
}

namespace ActiproSoftware.Wizard
{
    public enum WizardButtonEnabledDefault
    {
        Default,
        True
    }

    public enum WizardDialogTitleStyle
    {
        Default,
        Vista
    }

    public class WindowsClassicWizardRenderer
    {
    }

    public delegate void WizardPageCancelEventHandler(object sender, WizardPageCancelEventArgs e);

    public class WizardPageCancelEventArgs : CancelEventArgs
    {
        public WizardPageCancelEventArgs(WizardPage page)
        {
            Page = page;
        }

        public WizardPage Page { get; private set; }
    }

    public class WizardPage : UserControl
    {
        public WizardPage()
        {
            Visible = false;
        }

        public string PageCaption { get; set; }
        public string PageDescription { get; set; }
        public string PageTitleBarText { get; set; }
        public Image InteriorPageHeaderImage { get; set; }
        public bool HelpButtonVisible { get; set; } = true;
        public bool BackButtonVisible { get; set; } = true;
        public bool CancelButtonVisible { get; set; } = true;
        public WizardButtonEnabledDefault BackButtonEnabled { get; set; }
        public WizardButtonEnabledDefault CancelButtonEnabled { get; set; }
        public bool IsInteriorPage { get; set; } = true;
        public Wizard Wizard { get; internal set; }

        public event WizardPageCancelEventHandler BackButtonClick;

        internal void OnBackButtonClick(WizardPageCancelEventArgs e)
        {
            BackButtonClick?.Invoke(this, e);
        }
    }

    public class WizardWelcomePage : WizardPage
    {
        public ActiproSoftware.Drawing.ImageBackgroundFill WatermarkBackgroundFill { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (WatermarkBackgroundFill != null && WatermarkBackgroundFill.Image != null)
                e.Graphics.DrawImage(WatermarkBackgroundFill.Image, 0, 0);
        }
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard owner;

        internal WizardPageCollection(Wizard owner)
        {
            this.owner = owner;
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, WizardPage page)
        {
            base.InsertItem(index, page);
            page.Wizard = owner;
            owner.Controls.Add(page);
            if (Count == 1)
                owner.SelectedIndex = 0;
        }

        protected override void RemoveItem(int index)
        {
            WizardPage page = this[index];
            base.RemoveItem(index);
            owner.Controls.Remove(page);
            page.Wizard = null;
        }
    }

    public class Wizard : Control, ISupportInitialize
    {
        private const int ButtonBarHeight = 39;
        private const int HeaderHeight = 64;
        private readonly Button helpButton = new Button { Text = "&Help" };
        private readonly Button backButton = new Button { Text = "< &Back" };
        private readonly Button nextButton = new Button { Text = "&Next >" };
        private readonly Button cancelButton = new Button { Text = "Cancel" };
        private int selectedIndex = -1;

        public Wizard()
        {
            Pages = new WizardPageCollection(this);
            Dock = DockStyle.Fill;
            BackColor = SystemColors.Control;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            foreach (Button button in new[] { helpButton, backButton, nextButton, cancelButton })
            {
                button.Size = new Size(75, 23);
                Controls.Add(button);
            }
            helpButton.Click += (s, e) => Form.RaiseHelpButtonClick();
            cancelButton.Click += (s, e) => Form.RaiseCancelButtonClick();
            nextButton.Click += (s, e) => Navigate(true);
            backButton.Click += (s, e) => Navigate(false);
        }

        public WizardPageCollection Pages { get; private set; }
        /// <summary>
        /// Renderer is only stored and never read: this stub always paints its own plain header and
        /// button bar, whereas the library draws the wizard through the assigned renderer.
        /// </summary>
        public WindowsClassicWizardRenderer Renderer { get; set; }

        public WizardPage SelectedPage
        {
            get { return selectedIndex >= 0 && selectedIndex < Pages.Count ? Pages[selectedIndex] : null; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex == value || value < 0 || value >= Pages.Count)
                    return;
                WizardPageCancelEventArgs e = new WizardPageCancelEventArgs(Pages[value]);
                if (Form != null && selectedIndex >= 0)
                    Form.RaiseSelectionChanging(e);
                if (e.Cancel)
                    return;
                WizardPage previous = SelectedPage;
                selectedIndex = value;
                SelectedPage.Visible = true;
                if (previous != null && previous != SelectedPage)
                    previous.Visible = false;
                UpdateChrome();
            }
        }

        public FlatStyle ButtonFlatStyle
        {
            get { return nextButton.FlatStyle; }
            set
            {
                foreach (Button button in new[] { helpButton, backButton, nextButton, cancelButton })
                    button.FlatStyle = value;
            }
        }

        public bool CancelButtonCausesValidation
        {
            get { return cancelButton.CausesValidation; }
            set { cancelButton.CausesValidation = value; }
        }

        public int HelpButtonTabIndex
        {
            get { return helpButton.TabIndex; }
            set { helpButton.TabIndex = value; }
        }

        private WizardDialogForm Form
        {
            get { return FindForm() as WizardDialogForm; }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
            UpdateChrome();
        }

        /// <summary>
        /// Raises the button's handler, then moves one page from the index the handler left, so
        /// a handler that assigns SelectedIndex redirects the move. Next on the last page is Finish.
        /// </summary>
        private void Navigate(bool forward)
        {
            WizardPage page = SelectedPage;
            if (page == null)
                return;
            if (forward && selectedIndex == Pages.Count - 1)
            {
                Form.RaiseFinishButtonClick();
                return;
            }
            WizardPageCancelEventArgs e = new WizardPageCancelEventArgs(page);
            if (forward)
            {
                Form.RaiseNextButtonClick(e);
            }
            else
            {
                page.OnBackButtonClick(e);
                Form.RaiseBackButtonClick(e);
            }
            if (!e.Cancel)
                SelectedIndex = selectedIndex + (forward ? 1 : -1);
        }

        private void UpdateChrome()
        {
            WizardPage page = SelectedPage;
            if (page == null)
                return;
            helpButton.Visible = page.HelpButtonVisible;
            backButton.Visible = page.BackButtonVisible;
            backButton.Enabled = page.BackButtonEnabled == WizardButtonEnabledDefault.True || selectedIndex > 0;
            cancelButton.Visible = page.CancelButtonVisible;
            nextButton.Text = selectedIndex == Pages.Count - 1 ? "&Finish" : "&Next >";
            if (Form != null)
                Form.UpdateTitleBar();
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Pages keep their designed size until the window exists, so that a layout at the
            // form's default size during InitializeComponent does not move anchored controls.
            if (!IsHandleCreated)
                return;
            int barTop = Height - ButtonBarHeight;
            foreach (WizardPage page in Pages)
            {
                if (page.IsInteriorPage)
                    page.Bounds = new Rectangle(16, HeaderHeight + 12, Width - 32, barTop - HeaderHeight - 28);
                else
                    page.Bounds = new Rectangle(0, 0, Width, barTop);
            }
            int top = barTop + (ButtonBarHeight - nextButton.Height) / 2;
            helpButton.Location = new Point(8, top);
            cancelButton.Location = new Point(Width - 8 - cancelButton.Width, top);
            nextButton.Location = new Point(cancelButton.Left - 8 - nextButton.Width, top);
            backButton.Location = new Point(nextButton.Left - backButton.Width, top);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int barTop = Height - ButtonBarHeight;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, barTop, Width, barTop);
            WizardPage page = SelectedPage;
            if (page == null || !page.IsInteriorPage)
                return;
            e.Graphics.FillRectangle(SystemBrushes.Window, 0, 0, Width, HeaderHeight);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
            using (Font bold = new Font(Font, FontStyle.Bold))
                e.Graphics.DrawString(page.PageCaption, bold, SystemBrushes.WindowText, 16, 12);
            e.Graphics.DrawString(page.PageDescription, Font, SystemBrushes.WindowText, 32, 32);
            if (page.InteriorPageHeaderImage != null)
                e.Graphics.DrawImage(page.InteriorPageHeaderImage,
                    Width - page.InteriorPageHeaderImage.Width - 8, (HeaderHeight - page.InteriorPageHeaderImage.Height) / 2);
        }
    }

    public class WizardDialogForm : Form
    {
        private string titleBarText;

        public WizardDialogForm()
        {
            Wizard = new Wizard();
            Controls.Add(Wizard);
        }

        public Wizard Wizard { get; private set; }
        public WizardDialogTitleStyle TitleStyle { get; set; }

        public string TitleBarText
        {
            get { return titleBarText; }
            set
            {
                titleBarText = value;
                UpdateTitleBar();
            }
        }

        internal void UpdateTitleBar()
        {
            WizardPage page = Wizard == null ? null : Wizard.SelectedPage;
            Text = page != null && !string.IsNullOrEmpty(page.PageTitleBarText) ? page.PageTitleBarText : titleBarText;
        }

        internal void RaiseNextButtonClick(WizardPageCancelEventArgs e) { OnNextButtonClick(e); }
        internal void RaiseBackButtonClick(WizardPageCancelEventArgs e) { OnBackButtonClick(e); }
        internal void RaiseSelectionChanging(WizardPageCancelEventArgs e) { OnSelectionChanging(e); }
        internal void RaiseCancelButtonClick() { OnCancelButtonClick(EventArgs.Empty); }
        internal void RaiseFinishButtonClick() { OnFinishButtonClick(EventArgs.Empty); }
        internal void RaiseHelpButtonClick() { OnHelpButtonClick(EventArgs.Empty); }

        protected virtual void OnNextButtonClick(WizardPageCancelEventArgs e)
        {
        }

        protected virtual void OnBackButtonClick(WizardPageCancelEventArgs e)
        {
        }

        protected virtual void OnSelectionChanging(WizardPageCancelEventArgs e)
        {
        }

        protected virtual void OnCancelButtonClick(EventArgs e)
        {
        }

        protected virtual void OnFinishButtonClick(EventArgs e)
        {
        }

        protected virtual void OnHelpButtonClick(EventArgs e)
        {
        }
    }
}
