// Stand-in for the DevComponents DotNetBar controls (not served): only the members the bootloader
// wizard calls. Style properties only hold their values. The Wizard does the real work: its pages
// in order, Back/Next/Cancel/Finish buttons that follow each page's button states,
// WizardPageChanging (the handler may set NewPage or cancel), AfterPageDisplayed, and
// NavigateNext() moving as the Next button does. No licence key is made or validated: the wizard
// shows itself as unlicensed in its footer and works on.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eWizardButtonState { Auto, True, False }
    public enum eWizardPageChangeSource { BackButton, NextButton, Code }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eButtonColor { Orange, OrangeWithBackground, BlueWithBackground }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eStyleBorderType { None, Solid, Etched }
    public enum eColorSchemePart { None, BarDockedText }
    public enum eStyleBackgroundImage { Stretch, TopLeft }
    public enum eStyle { Office2007Blue, Office2010Silver }
    public enum eImagePosition { Left, Top, Right, Bottom }

    /// <summary>Style values; they are held, not drawn.</summary>
    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderColor { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public Color BorderTopColor { get; set; }
        public int BorderTopWidth { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public string Class { get; set; }
    }

    public class Office2007Form : Form
    {
    }

    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only held: in this stub, setting ManagerStyle restyles no form or control, whereas the
        /// DotNetBar StyleManager applies the chosen style to the controls it manages.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class WizardPageChangeEventArgs : EventArgs
    {
        public WizardPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource source)
        {
            NewPage = newPage;
            OldPage = oldPage;
            PageChangeSource = source;
        }

        public WizardPage NewPage { get; set; }
        public WizardPage OldPage { get; private set; }
        public eWizardPageChangeSource PageChangeSource { get; private set; }
    }

    public class WizardCancelPageChangeEventArgs : WizardPageChangeEventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource source) : base(newPage, oldPage, source)
        {
        }

        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);
    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    public class WizardPage : Panel
    {
        private eWizardButtonState backButtonEnabled, nextButtonEnabled;
        private readonly ElementStyle style = new ElementStyle(), styleMouseDown = new ElementStyle(), styleMouseOver = new ElementStyle();

        public WizardPage()
        {
            InteriorPage = true;
            Visible = false;
        }

        public event WizardPageChangeEventHandler AfterPageDisplayed;

        public bool InteriorPage { get; set; }
        public bool AntiAlias { get; set; }
        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public ElementStyle Style { get { return style; } }
        public ElementStyle StyleMouseDown { get { return styleMouseDown; } }
        public ElementStyle StyleMouseOver { get { return styleMouseOver; } }

        public eWizardButtonState BackButtonEnabled
        {
            get { return backButtonEnabled; }
            set { backButtonEnabled = value; UpdateWizard(); }
        }

        public eWizardButtonState NextButtonEnabled
        {
            get { return nextButtonEnabled; }
            set { nextButtonEnabled = value; UpdateWizard(); }
        }

        private void UpdateWizard()
        {
            Wizard wizard = Parent as Wizard;
            if (wizard != null)
            {
                wizard.UpdateButtons();
            }
        }

        internal void RaiseAfterPageDisplayed(WizardPageChangeEventArgs e)
        {
            if (AfterPageDisplayed != null)
            {
                AfterPageDisplayed(this, e);
            }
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
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            owner.Controls.Add(item);
            if (Count == 1)
            {
                owner.ShowPage(item);
            }
        }
    }

    public class Wizard : UserControl
    {
        private readonly WizardPageCollection pages;
        private readonly ElementStyle footerStyle = new ElementStyle(), headerStyle = new ElementStyle();
        private readonly Panel header = new Panel(), footer = new Panel();
        private readonly Label caption = new Label(), description = new Label(), licence = new Label();
        private readonly Button backButton = new Button(), nextButton = new Button(), finishButton = new Button(), cancelButton = new Button();
        private WizardPage selectedPage;

        public Wizard()
        {
            pages = new WizardPageCollection(this);
            header.Dock = DockStyle.Top;
            header.Height = 66;
            header.BackColor = Color.White;
            caption.SetBounds(16, 8, 440, 20);
            description.SetBounds(32, 30, 420, 32);
            header.Controls.Add(caption);
            header.Controls.Add(description);
            footer.Dock = DockStyle.Bottom;
            footer.Height = 46;
            licence.SetBounds(4, 26, 180, 16);
            licence.Text = "DotNetBar stand-in: unlicensed";
            licence.ForeColor = Color.Gray;
            footer.Controls.Add(licence);
            int x = 150;
            foreach (Button button in new Button[] { backButton, nextButton, finishButton, cancelButton })
            {
                button.SetBounds(x, 4, 72, 22);
                footer.Controls.Add(button);
                x += 78;
            }
            backButton.Text = "< Back";
            nextButton.Text = "Next >";
            finishButton.Text = "Finish";
            CancelButtonText = "Cancel";
            backButton.Click += (s, e) => Navigate(-1, eWizardPageChangeSource.BackButton);
            nextButton.Click += (s, e) => NavigateNext();
            finishButton.Click += (s, e) => RaiseCancelEvent(FinishButtonClick);
            cancelButton.Click += (s, e) => RaiseCancelEvent(CancelButtonClick);
            Controls.Add(header);
            Controls.Add(footer);
        }

        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event WizardCancelPageChangeEventHandler WizardPageChanging;

        public WizardPageCollection WizardPages { get { return pages; } }
        public WizardPage SelectedPage { get { return selectedPage; } }
        public ElementStyle FooterStyle { get { return footerStyle; } }
        public ElementStyle HeaderStyle { get { return headerStyle; } }
        public Font HeaderCaptionFont { get { return caption.Font; } set { caption.Font = value; } }
        public Font HeaderDescriptionFont { get { return description.Font; } set { description.Font = value; } }
        public int HeaderDescriptionIndent { get; set; }
        /// <summary>
        /// Only held: this stub's footer has no help button, so true shows nothing, whereas the
        /// DotNetBar wizard shows a Help button in its footer when this is true.
        /// </summary>
        public bool HelpButtonVisible { get; set; }
        public int FinishButtonTabIndex { get { return finishButton.TabIndex; } set { finishButton.TabIndex = value; } }
        public string CancelButtonText { get { return cancelButton.Text; } set { cancelButton.Text = value; } }

        /// <summary>Kept as given; the stand-in validates no key.</summary>
        public string LicenseKey { get; set; }

        public void NavigateNext()
        {
            Navigate(1, eWizardPageChangeSource.NextButton);
        }

        private void Navigate(int step, eWizardPageChangeSource source)
        {
            int index = pages.IndexOf(selectedPage) + step;
            if (index < 0 || index >= pages.Count)
            {
                return;
            }
            WizardPage oldPage = selectedPage;
            WizardCancelPageChangeEventArgs e = new WizardCancelPageChangeEventArgs(pages[index], oldPage, source);
            if (WizardPageChanging != null)
            {
                WizardPageChanging(this, e);
            }
            if (e.Cancel || e.NewPage == null)
            {
                return;
            }
            ShowPage(e.NewPage);
            e.NewPage.RaiseAfterPageDisplayed(new WizardPageChangeEventArgs(e.NewPage, oldPage, source));
        }

        internal void ShowPage(WizardPage page)
        {
            if (selectedPage != null)
            {
                selectedPage.Visible = false;
            }
            selectedPage = page;
            header.Visible = page.InteriorPage;
            caption.Text = page.PageTitle;
            description.Text = page.PageDescription;
            page.Visible = true;
            page.BringToFront();
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            if (selectedPage == null)
            {
                return;
            }
            int index = pages.IndexOf(selectedPage);
            bool last = index == pages.Count - 1;
            backButton.Enabled = index > 0 && selectedPage.BackButtonEnabled != eWizardButtonState.False;
            nextButton.Enabled = !last && selectedPage.NextButtonEnabled != eWizardButtonState.False;
            finishButton.Enabled = last;
        }

        private void RaiseCancelEvent(CancelEventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new CancelEventArgs());
            }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();
        public ElementStyle Border { get { return border; } }
        public bool PreventEnterBeep { get; set; }
    }

    public class ProgressBarX : ProgressBar
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; private set; }
        public Color BaseColor { get; private set; }
    }
}
