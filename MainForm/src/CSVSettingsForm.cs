/*
 * Edits the CSV export settings. The caller fills the properties, the Shown handler copies them
 * into the controls, and the OK click copies the controls back so the caller can read the
 * properties after the dialog closes. Cancel has no handler, so on Cancel the fields keep whatever
 * the caller set. When the download decimal option is on, the decimal checkbox is forced on,
 * locked, and explained with a balloon tooltip in Dutch or English.
 */
using System;
using System.Windows.Forms;

namespace MainForm
{
    public partial class CSVSettingsForm : Form
    {
        /// <summary>
        /// Culture name set by the caller; only the exact value "nl-NL" switches the
        /// locked-checkbox tooltip to Dutch, and any other value, null included, gives English.
        /// </summary>
        private string szLanguage;
        private string szMenuSeparator;
        private string szEndLineIndicator;
        private bool bQuoted;
        private bool bMenuResultDecimal;
        /// <summary>
        /// Read-only input from the caller: the form never writes this field, it only decides
        /// whether MenuResultDecimalCheck can be edited.
        /// </summary>
        private bool bDownloadMenuResultDecimal;
        private bool bExportRowNumbers;
        private bool bExportColomnHeader;
        private bool bMatchItems;

        /// <summary>
        /// Only builds the controls. The properties can be set afterwards but must be set before
        /// the form is shown, because they are copied into the controls only in the Shown handler.
        /// </summary>
        public CSVSettingsForm()
        {
            InitializeComponent();
        }

        public string Language
        {
            get { return this.szLanguage; }
            set { this.szLanguage = value; }
        }

        public string MenuSeparator
        {
            set { this.szMenuSeparator = value; }
            get { return this.szMenuSeparator; }
        }
        public string EndLineIndicator
        {
            set { this.szEndLineIndicator = value; }
            get { return this.szEndLineIndicator; }
        }
        public bool Quoted
        {
            set { this.bQuoted = value; }
            get { return this.bQuoted; }
        }
        public bool MenuResultDecimal
        {
            set { this.bMenuResultDecimal = value; }
            get { return this.bMenuResultDecimal; }
        }
        public bool DownloadMenuResultDecimal
        {
            set { this.bDownloadMenuResultDecimal = value; }
            get { return this.bDownloadMenuResultDecimal; }
        }
        public bool ExportRowNumbers
        {
            set { this.bExportRowNumbers = value; }
            get { return this.bExportRowNumbers; }
        }
        public bool ExportColomnHeader
        {
            set { this.bExportColomnHeader = value; }
            get { return this.bExportColomnHeader; }
        }

        public bool MatchItems
        {
            set { this.bMatchItems = value; }
            get { return this.bMatchItems; }
        }

        /// <summary>
        /// Runs when the form first appears, so property changes made after that point do not reach
        /// the controls.
        /// </summary>
        private void CSVSettingsForm_Shown(object sender, EventArgs e)
        {
            SeparatorTextBox.Text = this.szMenuSeparator;
            EndLineTextBox.Text = this.szEndLineIndicator;
            QuotedCheck.Checked = this.bQuoted;
            ExportRowNoCheck.Checked = this.bExportRowNumbers;
            ExportColomnHeaderCheck.Checked = this.bExportColomnHeader;
            MatchItemsCheck.Checked = this.bMatchItems;
            // With decimal downloads on, the caller's MenuResultDecimal is ignored: the box is
            // checked and disabled, so pressing OK will return true for it.
            if (this.bDownloadMenuResultDecimal == false)
            {
                MenuResultDecimalCheck.Checked = this.bMenuResultDecimal;
            }
            else
            {
                MenuResultDecimalCheck.Enabled = false;
                MenuResultDecimalCheck.Checked = true;

                if (this.szLanguage == "nl-NL")
                {
                    this.toolTips.SetToolTip(this.MenuResultDecimalCheck, "Ingegeven waarde wordt decimaal geëxporteerd.Onder de download instellingen is de optie \"Ingegeven waarde in decimale notatie downloaden\" aangevinkt");
                    // Pops the balloon for 2000 ms, 3 px right of and 20 px above the checkbox's
                    // Location, so the reason is visible without hovering; the SetToolTip call
                    // above keeps the same text for later hovers.
                    this.toolTips.Show("Ingegeven waarde wordt decimaal geëxporteerd.Onder de download instellingen is de optie \"Ingegeven waarde in decimale notatie downloaden\" aangevinkt", this, this.MenuResultDecimalCheck.Location.X + 3, this.MenuResultDecimalCheck.Location.Y - 20, 2000);
                }
                else
                {
                    this.toolTips.SetToolTip(this.MenuResultDecimalCheck, "Entered value will be exported decimal.Download in decimal option selected in the Download settings form.");
                    this.toolTips.Show("Entered value will be exported decimal.Download in decimal option selected in the Download settings form.", this, this.MenuResultDecimalCheck.Location.X + 3, this.MenuResultDecimalCheck.Location.Y - 20, 2000);
                }
            }
        }

        /// <summary>
        /// OkBtn also carries DialogResult.OK from InitializeComponent, so this copy-back runs and
        /// then the dialog closes with OK; DownloadMenuResultDecimal and Language are not written
        /// back.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.szMenuSeparator = SeparatorTextBox.Text;
            this.szEndLineIndicator = EndLineTextBox.Text;
            this.bQuoted = QuotedCheck.Checked;
            this.bMenuResultDecimal = MenuResultDecimalCheck.Checked;
            this.bExportRowNumbers = ExportRowNoCheck.Checked;
            this.bExportColomnHeader = ExportColomnHeaderCheck.Checked;
            this.bMatchItems = MatchItemsCheck.Checked;
        }
    }
}
