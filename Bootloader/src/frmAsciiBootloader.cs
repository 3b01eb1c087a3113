/*
 * Drives a wizard that upgrades reader firmware over a USB CDC serial link. The USB layer reports
 * devices being added and removed, and it pushes received text into a shared buffer under a lock.
 * Two background workers drain that buffer on each loop pass and run polling state machines
 * against it. The first worker asks the reader for its version and a serial number; the
 * page-changing handler later compares that version with the one read from the chosen EHX file to
 * decide whether the validation page is shown. The second worker sends the file line by line,
 * waiting for each acknowledgement and retrying on timeouts, then ends boot mode and may send an
 * upgrade code and a date-time command. Pages must be visited in order, because each worker reads
 * state that earlier pages set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Diagnostics;
using System.Threading;
using System.Media;

namespace Bootloader
{
    public partial class frmAsciiBootloader : DevComponents.DotNetBar.Office2007Form
    {
        #region Private variables
        /// <summary>
        /// Set to true by labelX6_Click once the label click sequence matches.
        /// </summary>
        private bool m_paasei = false;
        /// <summary>
        /// When true, FormClosing skips the quit confirmation; the communication worker sets it
        /// when the user cancels or the version is unsupported.
        /// </summary>
        private bool m_Error = false;

        /// <summary>
        /// States of bgwBootloader_DoWork. Each WAIT_ state polls the accumulated reply and resends
        /// the last command on timeout. TIMEOUT and ERROR end the loop.
        /// </summary>
        private enum BOOTLOADER_STATEMACHINE
        {
            INIT_BOOTLOAD,
            WAIT_INIT_BOOTLOAD,
            SEND_LINE,
            WAIT_LINE_RESPONSE,
            WAIT_BOOTSWITCH_RESPONCE,
            CHECK_SEND_NEXT,
            SEND_END_BOOTMODE,
            WAIT_END_BOOTMODE,
            SEND_CONFIG,
            WAIT_SEND_CONFIG_RESPONSE,
            WAIT_RECEIVE_UPGRADE_COMMAND,
            WAIT_COMMAND_SUM_COMMAND,
            WAIT_DATE_TIME_COMMAND,
            TIMEOUT,
            ERROR,
        };

        /// <summary>
        /// States of bgwTestCommuncation_DoWork; the loop stops at DONE or ERROR, and only DONE
        /// lets the wizard move on.
        /// </summary>
        private enum TEST_COMMUNICATION_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_VERSION_REQUEST,
            WAIT_RECEIVE_VERSION_REQUEST,
            VERSION_RECEIVED,
            VERSION_OK,
            SERIAL_NUMBER_RECEIVED,
            DONE,
            ERROR,
        };

        /// <summary>
        /// Opened in openBootloaderFileDialog_FileOk. The upload worker reads its line cursor and
        /// total, so a file must be chosen before the bootload page is shown.
        /// </summary>
        private Ehx m_EhxFileHandle;
        private UsbCdcCommunication m_usbCdc;
        /// <summary>
        /// Set by m_usbCdc_OnAddCdcDevice when exactly one device is present. It is polled by the
        /// communication-page timer and checked when leaving the welcome page.
        /// </summary>
        private bool m_deviceConnected;
        /// <summary>
        /// The serial receive callback appends to this and TakeReceivedData empties it, both under
        /// m_receivedDataLock, because the callback runs on a different thread from the workers.
        /// </summary>
        private string m_receivedData;
        private readonly object m_receivedDataLock = new object();
        /// <summary>
        /// A new timer is created each time the communication page is shown.
        /// </summary>
        private System.Windows.Forms.Timer checkDeviceConnected;
        /// <summary>
        /// Set by the upload worker on success; bgwBootloader_RunWorkerCompleted advances to the
        /// finished page only when it is true.
        /// </summary>
        private bool done;

        #endregion

        #region Source file checking and upgradability

        /// <summary>
        /// Hardware prefixes that a reader version string must contain;
        /// ValbenexCheckVersionSupported tests them with Contains, so a match anywhere in the
        /// string counts.
        /// </summary>
        string[] m_supportedHardwareVersions = 
                { "L572V", "L575V", "L573V", 
                  "L543V", "L545V",
                  "K572V", "K573V", "K575V", 
                  "K543V", "K545V", 
                  "TCL109V", "TCL114V", "ProScan600V", "ProScan700V",
                  "PR-TRS100V", "TCL109BV"
                };

        /// <summary>
        /// Inclusive bounds, compared as characters, for the first character after the first 'V' of
        /// the version string.
        /// </summary>
        char m_minimumMajorVersion = '4';
        char m_maximumMajorVersion = '7';

        /// <summary>
        /// Returns true only when the version contains one of the supported prefixes and the
        /// character after its first 'V' lies between '4' and '7'. For "L572V5123", the prefix
        /// "L572V" matches and Split('V')[1] is "5123", so '5' passes; "L572V8123" fails on '8'.
        /// </summary>
        bool ValbenexCheckVersionSupported(string version)
        {
            bool resultHw = false;

            // Every entry is tested with no early exit; any match sets resultHw.
            foreach (string hardwareVersion in m_supportedHardwareVersions)
            {
                // check if the version string contains one of the supported hardware versions
                if (version.Contains(hardwareVersion))
                {
                    resultHw = true;
                }
            }
            if(resultHw)
            {
                // A version with nothing after its first 'V', such as "L572V", makes
                // Split('V')[1][0] throw IndexOutOfRangeException. The catch turns that into
                // unsupported.
                try
                {
                    if ((version.Split('V')[1][0] < m_minimumMajorVersion) ||
                       (version.Split('V')[1][0] > m_maximumMajorVersion))
                    {
                        resultHw = false;
                    }
                }
                catch
                {
                    resultHw = false;
                }
            }

            if(resultHw)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        #endregion

        /// <summary>
        /// Clicks on the validation page background and its three text labels append digits here.
        /// labelX6_Click compares the whole string with "456", and nothing in this file ever clears
        /// it, so a stray click spoils the sequence for the rest of the run.
        /// </summary>
        string m_labelOrder = "";

        public frmAsciiBootloader()
        {
            InitializeComponent();
            
            // The VID/PID pairs, as hexadecimal strings, that the UsbCdcCommunication instance is
            // built with.
            List<UsbCdcCommunication.UsbCdcVidPid> vidPidList = new List<UsbCdcCommunication.UsbCdcVidPid>();
            vidPidList.Add(new UsbCdcCommunication.UsbCdcVidPid("04D8", "FF97"));
            vidPidList.Add(new UsbCdcCommunication.UsbCdcVidPid("04D8", "FE63"));
            vidPidList.Add(new UsbCdcCommunication.UsbCdcVidPid("16D0", "0690"));
            vidPidList.Add(new UsbCdcCommunication.UsbCdcVidPid("16D0", "0691"));
            vidPidList.Add(new UsbCdcCommunication.UsbCdcVidPid("16D0", "0692"));

            m_usbCdc = new UsbCdcCommunication(vidPidList);
            // Handlers are attached before Start so that events raised once monitoring begins
            // reach this form.
            m_usbCdc.OnDataReceived += new UsbCdcCommunication.DataReceived(m_usbCdc_OnDataReceived);
            m_usbCdc.OnAddCdcDevice += new UsbCdcCommunication.AddCdcDevice(m_usbCdc_OnAddCdcDevice);
            m_usbCdc.OnRemoveCdcDevice += new UsbCdcCommunication.RemoveCdcDevice(m_usbCdc_OnRemoveCdcDevice);
            m_usbCdc.OnNoCdcDevice += new UsbCdcCommunication.NoCdcDevice(m_usbCdc_OnNoCdcDevice);

            m_usbCdc.Start();
        }

        /// <summary>
        /// Exits only if a device had been seen earlier. At startup with nothing plugged in it
        /// stays silent, and the communication page keeps waiting.
        /// </summary>
        void m_usbCdc_OnNoCdcDevice()
        {
            if (m_deviceConnected)
            {
                MessageBox.Show("The target device was disconnected. Please reconnect and start the wizard again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Any removal ends the application, whatever page is showing and whichever port went away.
        /// </summary>
        void m_usbCdc_OnRemoveCdcDevice(int numberOfDevices, string[] removedPortNames)
        {
            MessageBox.Show("The target device was disconnected. Please reconnect and start the wizard again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }

        /// <summary>
        /// More than one device ends the application and exactly one marks the device connected.
        /// Zero leaves the flag unchanged.
        /// </summary>
        void m_usbCdc_OnAddCdcDevice(int numberOfDevices, string[] lastAddedPortNames)
        {
            if (numberOfDevices > 1)
            {
                m_deviceConnected = false;
                MessageBox.Show("You can only upgrade 1 unit at a time. Please connect just one unit and restart the wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else if (numberOfDevices == 1)
            {
                m_deviceConnected = true;
            }
        }

        /// <summary>
        /// Runs on the serial port's event thread and appends whatever text has arrived. A reply
        /// may come in pieces, so consumers search the accumulated string instead of expecting
        /// whole lines.
        /// </summary>
        void m_usbCdc_OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            lock (m_receivedDataLock)
            {
                m_receivedData += sp.ReadExisting();
            }
        }

        /// <summary>The data received since the last call; the worker loops append it to their input.</summary>
        private string TakeReceivedData()
        {
            lock (m_receivedDataLock)
            {
                string data = m_receivedData;
                m_receivedData = "";
                return data;
            }
        }

        /// <summary>
        /// Polls m_deviceConnected every 200 ms instead of acting in the USB event, so navigation
        /// happens on the UI thread, where a Forms timer ticks.
        /// </summary>
        private void wizPagCommunication_AfterPageDisplayed(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            // create a check timer to see if the device was connected
            checkDeviceConnected = new System.Windows.Forms.Timer();
            checkDeviceConnected.Interval = 200;
            checkDeviceConnected.Tick += new EventHandler(checkDeviceConnected_Tick);
            checkDeviceConnected.Start();
        }

        void checkDeviceConnected_Tick(object sender, EventArgs e)
        {
            // Once the device is connected, polling stops and the wizard jumps to the test page
            // without user input.
            if (m_deviceConnected)
            {
                checkDeviceConnected.Stop();
                wizPagCommunication.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }

        /// <summary>
        /// Lets the wizard skip pages. From the welcome page it goes straight to the communication
        /// test when a device is already present. From file selection it goes straight to the
        /// confirmation page when the versions are compatible. Otherwise the default next page is
        /// kept.
        /// </summary>
        private void wizBootloader_WizardPageChanging(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
        {
            bool versionCheck = true;

            if (e.OldPage == wizPagWelcome)
            {
                if (m_deviceConnected)
                {
                    e.NewPage = wizPagTestCommunication;
                    return;
                }
            }

            // Versions of different length skip every comparison and fall through to the default
            // next page, the validation page.
            if(e.OldPage == wizPagSelecUpgradeFile)
            {
                // Only forward moves are checked; Back keeps its default target.
                if (e.PageChangeSource == DevComponents.DotNetBar.eWizardPageChangeSource.NextButton)
                {
                    // only check versions against versions with the same length
                    if (lblCurrentFirmware.Text.Length == lblFirmwareVersionAfterUpload.Text.Length)
                    {
                        // The text before the first 'V' is the hardware prefix, so "L572V5123"
                        // gives "L572". A differing prefix ends the application.
                        string hardwareVersionCurrent = lblCurrentFirmware.Text.Split('V')[0];
                        string hardwareVersionFirmware = lblFirmwareVersionAfterUpload.Text.Split('V')[0];

                        if (hardwareVersionCurrent == hardwareVersionFirmware)
                        {
                            // When the part after the first 'V' is longer than three characters,
                            // everything from its fourth character on must match. "L572V5123"
                            // against "L572V5456" compares "3" with "6", fails, and sends the user
                            // to the validation page.
                            if (lblCurrentFirmware.Text.Split('V')[1].Length > 3)
                            {
                                string currentRFIDModuleVersion = lblCurrentFirmware.Text.Split('V')[1].Substring(3);
                                string firmwareRFIDModuleVersion = lblFirmwareVersionAfterUpload.Text.Split('V')[1].Substring(3);

                                if (currentRFIDModuleVersion != firmwareRFIDModuleVersion)
                                {
                                    versionCheck = false;
                                }
                            }
                            if (versionCheck)
                            {
                                // Compares 'V' and the character after it, taken at the last 'V'
                                // of each string. "L572V5123" against "L572V5223" gives "V5" both
                                // times, so the confirmation page is shown directly.
                                string versionSubString = lblCurrentFirmware.Text.Substring(lblCurrentFirmware.Text.LastIndexOf('V'), 2);
                                string versionFirmware = lblFirmwareVersionAfterUpload.Text.Substring(lblFirmwareVersionAfterUpload.Text.LastIndexOf('V'), 2);

                                if (versionSubString == versionFirmware)
                                {
                                    e.NewPage = wizPagProceedUpdate;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A hardware mismatch is final: the user is told and the application
                            // exits.
                            MessageBox.Show("It is not possible to program a " + lblCurrentFirmware.Text.Split('V')[0] + " type of device with a " + lblFirmwareVersionAfterUpload.Text.Split('V')[0] + " type firmware", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. Each pass appends newly received text to inputString before
        /// acting on the state, so the loop spins until a reply, a timeout, a cancellation or DONE.
        /// </summary>
        private void bgwTestCommuncation_DoWork(object sender, DoWorkEventArgs e)
        {
            TEST_COMMUNICATION_STATEMACHINE eState = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
            string inputString = "";
            string bootloaderVersion = "";
            string sqtpNumber = "";

            Stopwatch stopWatch = new Stopwatch();

            while (!bgwTestCommuncation.CancellationPending && (eState != TEST_COMMUNICATION_STATEMACHINE.ERROR) && (eState != TEST_COMMUNICATION_STATEMACHINE.DONE))
            {
                inputString += TakeReceivedData();
                switch (eState)
                {
                    case TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT:
                        // The reported percentages are the fixed milestones 20, 40, 80 and 100,
                        // which bgwTestCommuncation_ProgressChanged draws.
                        bgwTestCommuncation.ReportProgress(20);

                        eState = TEST_COMMUNICATION_STATEMACHINE.SEND_VERSION_REQUEST;
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.SEND_VERSION_REQUEST:
                        // Both the local and the shared buffer are emptied before the request, so
                        // leftover text cannot be taken as its reply.
                        inputString = "";
                        m_receivedData = "";

                        m_usbCdc.SendData("V\r");

                        // The 500 ms reply timeout counts from here.
                        stopWatch.Reset();
                        stopWatch.Start();
                        bgwTestCommuncation.ReportProgress(40);
                        eState = TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_VERSION_REQUEST;
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_VERSION_REQUEST:

                        // Waits for a carriage return, then drops one leading character per pass
                        // until the text starts with 'V'. For "VL572V5123OK\r" the version becomes
                        // "L572V5123".
                        if (inputString.Length > 0 && inputString.Contains('\r'))
                        {
                            if (inputString[0] != 'V')
                                inputString = inputString.Substring(1);
                            else
                            {
                                bootloaderVersion = inputString.Substring(1).Replace("OK\r", "");
                                bgwTestCommuncation.ReportProgress(80);
                                eState = TEST_COMMUNICATION_STATEMACHINE.VERSION_RECEIVED;
                            }
                        }
                        else if (stopWatch.ElapsedMilliseconds > 500)
                        {
                            stopWatch.Stop();

                            // The dialog is shown from the worker thread and blocks it. Retry goes
                            // back to TEST_AND_OPEN_COMPORT, which resends the request; Cancel
                            // flags an error and exits.
                            DialogResult dialogResult = MessageBox.Show("Timeout on receiving version string, please check the USB connection and driver", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                case DialogResult.Retry:
                                    eState = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Abort:
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.VERSION_RECEIVED:

                        // A 'V' at index 0, or no 'V' at all, means there is no hardware prefix,
                        // and the test ends in ERROR. The labels are set through BeginInvoke
                        // because this code runs off the UI thread.
                        if (bootloaderVersion.IndexOf("V") > 0)
                        {
                            this.BeginInvoke(new Action(() => { lblCurrentFirmware.Text = bootloaderVersion; }));
                            this.BeginInvoke(new Action(() => { lblCurrentVersion.Text = "Firmware version in reader: " + bootloaderVersion; }));

                            bgwTestCommuncation.ReportProgress(100);

                            // m_Error is set before exiting, so FormClosing does not ask for
                            // confirmation.
                            m_Error = !ValbenexCheckVersionSupported( bootloaderVersion);

                            if(m_Error)
                            {
                                MessageBox.Show("Unsupported firmware version: " + bootloaderVersion, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m_Error = true;
                                bgwTestCommuncation.CancelAsync();
                                Application.Exit();
                                break;
                            }
                            eState = TEST_COMMUNICATION_STATEMACHINE.VERSION_OK;
                        }
                        else eState = TEST_COMMUNICATION_STATEMACHINE.ERROR;
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.VERSION_OK:
                        inputString = "";
                        m_receivedData = "";

                        // "G\r" asks for the number shown as the validation code. It uses the same
                        // buffer clearing and 500 ms timeout as the version request.
                        m_usbCdc.SendData("G\r");

                        stopWatch.Reset();
                        stopWatch.Start();
                        eState = TEST_COMMUNICATION_STATEMACHINE.SERIAL_NUMBER_RECEIVED;
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.SERIAL_NUMBER_RECEIVED:
                        if (inputString.Length > 0 && inputString.Contains('\r'))
                        {
                            // Leading characters are dropped until the reply starts with 'G'. The
                            // continue re-enters the loop directly, which appends new input first.
                            if (inputString[0] != 'G')
                            {
                                inputString = inputString.Substring(1);
                                continue;
                            }

                            // The rest of the reply, without "OK\r", becomes the validation code
                            // that tbUpgradeCode_TextChanged later parses as hexadecimal.
                            sqtpNumber = inputString.Substring(1).Replace("OK\r", "");

                            this.BeginInvoke(new Action(() =>
                            {
                                lblValidationCode.Text = sqtpNumber;
                            }));

                            stopWatch.Reset();
                            stopWatch.Start();

                            m_receivedData = "";
                            inputString = "";

                            eState = TEST_COMMUNICATION_STATEMACHINE.DONE;
                        }
                        else
                        {
                            if (stopWatch.ElapsedMilliseconds > 500)
                            {
                               stopWatch.Stop();
                                DialogResult dialogResult = MessageBox.Show("Timeout on receiving serial number", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                                switch (dialogResult)
                                {
                                    case DialogResult.Cancel:
                                        m_Error = true;
                                        bgwTestCommuncation.CancelAsync();
                                        Application.Exit();
                                        break;

                                    case DialogResult.Retry:
                                        eState = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                        break;

                                    case DialogResult.Abort:
                                    default:
                                        bgwTestCommuncation.CancelAsync();
                                        this.Close();
                                        break;
                                }
                            }
                        }
                        break;

                    case TEST_COMMUNICATION_STATEMACHINE.ERROR:
                        bgwTestCommuncation.CancelAsync();
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.DONE:
                        break;
                    default:
                        bgwTestCommuncation.CancelAsync();
                        break;
                }
            }
            // The wizard goes on only when the test is done: not on an error, nor when cancelled.
            e.Cancel = eState != TEST_COMMUNICATION_STATEMACHINE.DONE;
        }

        /// <summary>
        /// Starts the test each time the page is shown. RunWorkerAsync throws
        /// InvalidOperationException if the worker is still busy.
        /// </summary>
        private void wizPagTestCommunication_AfterPageDisplayed(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            bgwTestCommuncation.RunWorkerAsync();
        }

        private void wizBootloader_CancelButtonClick(object sender, CancelEventArgs e)
        {
            this.Close();
        }

        private void bgwTestCommuncation_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbTestingCommunication.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Closing before the finished page asks for confirmation unless an error has already ended
        /// the run. Confirming requests cancellation of both workers, and declining keeps the form
        /// open. The USB layer is stopped only when the close goes ahead.
        /// </summary>
        private void frmAsciiBootloader_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!wizPagBootloadCompleted.Visible && !m_Error)
            {
                DialogResult result = MessageBox.Show("Are you sure to quit the bootloader wizard?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    bgwTestCommuncation.CancelAsync();
                    bgwBootloader.CancelAsync();
                }
                else e.Cancel = true;
            }
            if(!e.Cancel)
            {
                m_usbCdc.Stop();
            }
        }

        /// <summary>
        /// Advances only when DoWork ended in DONE; a cancelled or failed test leaves the user on
        /// the page.
        /// </summary>
        private void bgwTestCommuncation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                wizPagTestCommunication.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }
        #region Select file menu tasks
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // Choosing a file raises FileOk, where the real work happens.
            openBootloaderFileDialog.ShowDialog();
        }

        /// <summary>
        /// Converts hex text two characters at a time, so "0AFF" becomes {0x0A, 0xFF}. An odd
        /// length makes the last Substring throw ArgumentOutOfRangeException, and non-hex
        /// characters make Convert.ToByte throw FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Loads and checks the chosen file. Only a file that loads and passes CheckFile enables
        /// Next and moves on; the labels are still filled after a failed check.
        /// </summary>
        private void openBootloaderFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            bool okToPostpone = true;
            try
            {
                m_EhxFileHandle = new Ehx(openBootloaderFileDialog.FileName);
                if (!m_EhxFileHandle.CheckFile())
                {
                    // not okay to postpone -> show MessageBox and stop operation
                    MessageBox.Show(m_EhxFileHandle.GetHexFileVersion(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    okToPostpone = false;
                }
                // These labels feed the bootload and confirmation pages, and
                // wizBootloader_WizardPageChanging compares the version label with the reader's.
                lblLineNumber.Text = string.Format("line {0} of {1}", m_EhxFileHandle.GetCurrentLineNumber(), m_EhxFileHandle.GetTotalNumberOfLines());
                string number = m_EhxFileHandle.GetHexFileVersion();
                lblFirmwareVersionAfterUpload.Text = number;
            }
            catch (Exception)
            {
                // Any exception while opening or reading the file keeps the user on the page.
                okToPostpone = false;
                MessageBox.Show("Error while opening EHX file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (okToPostpone)
            {
                wizPagSelecUpgradeFile.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }
        #endregion

        #region Different firmware validation tasks
        /// <summary>
        /// Clicks on the page background append "0", breaking any sequence under way.
        /// </summary>
        private void wizPagDifferentFirmware_Click(object sender, EventArgs e)
        {
            m_labelOrder += "0";
        }

        private void labelX4_Click(object sender, EventArgs e)
        {
            m_labelOrder += "4";
        }

        private void labelX5_Click(object sender, EventArgs e)
        {
            m_labelOrder += "5";
        }

        private void labelX6_Click(object sender, EventArgs e)
        {
            m_labelOrder += "6";
            // Only the exact order labelX4, labelX5, labelX6, with no other click first, enables
            // Next and moves on. tbUpgradeCode then stays empty, so the upload worker skips the U
            // command.
            if (m_labelOrder == "456")
            {
                m_paasei = true;
                wizPagDifferentFirmware.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
        }

        private void btnCopyValidationCode_Click(object sender, EventArgs e)
        {
            // Copies the validation code so the user can send it on.
            Clipboard.SetText(lblValidationCode.Text);
        }

        /// <summary>
        /// Accepts the clipboard text only if it is exactly 12 characters of 0-9 or uppercase A-F.
        /// Lowercase is rejected here, although typed lowercase is allowed and upper-cased by the
        /// text box. Setting Text raises tbUpgradeCode_TextChanged, which does the actual check.
        /// </summary>
        private void btnPasteUpgradeCode_Click(object sender, EventArgs e)
        {
            string clipboardText = Clipboard.GetText();
            bool correct = true;

            if (clipboardText.Length == 12)
            {
                foreach (char c in clipboardText)
                { 
                    if((c < '0' || c > '9'))
                    {
                        if(c < 'A' || c > 'F') 
                        {
                            correct = false;
                        }
                    }
                }
                if(correct)
                {
                    tbUpgradeCode.Text = Clipboard.GetText();
                }
            }
            else
            {
                correct = false;
            }
            
            if(!correct)
            {
                MessageBox.Show("Incorrect upgrade code format on clipboard!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With 12 characters, it parses six bytes and the 32-bit validation code, then subtracts
        /// the validation bytes from the first four upgrade bytes modulo 256. Next is enabled when
        /// the first and third differences match and the second and fourth match; the last two
        /// bytes take no part. The byte cast wraps, so 0x05 minus 0x10 gives 0xF5. Any other length
        /// disables Next.
        /// </summary>
        private void tbUpgradeCode_TextChanged(object sender, EventArgs e)
        {
            if (tbUpgradeCode.Text.Length == 12)
            {
                bool sameDigits = true;

                byte[] upgradeBytes = new byte[6];
                // lblValidationCode must hold hexadecimal text of at most eight digits; otherwise
                // Convert.ToUInt32 throws FormatException or OverflowException.
                uint valueValidation = Convert.ToUInt32(lblValidationCode.Text, 16);

                upgradeBytes[0] = Convert.ToByte(tbUpgradeCode.Text.Substring(0, 2), 16);
                upgradeBytes[1] = Convert.ToByte(tbUpgradeCode.Text.Substring(2, 2), 16);
                upgradeBytes[2] = Convert.ToByte(tbUpgradeCode.Text.Substring(4, 2), 16);
                upgradeBytes[3] = Convert.ToByte(tbUpgradeCode.Text.Substring(6, 2), 16);
                upgradeBytes[4] = Convert.ToByte(tbUpgradeCode.Text.Substring(8, 2), 16);
                upgradeBytes[5] = Convert.ToByte(tbUpgradeCode.Text.Substring(10, 2), 16);

                byte keyByte1 = (byte)(upgradeBytes[0] - (byte)(valueValidation >> 24 & 0xFF));
                byte keyByte2 = (byte)(upgradeBytes[1] - (byte)(valueValidation >> 16 & 0xFF));
                byte keyByte3 = (byte)(upgradeBytes[2] - (byte)(valueValidation >> 8 & 0xFF));
                byte keyByte4 = (byte)(upgradeBytes[3] - (byte)(valueValidation & 0xFF));

                if (keyByte1 != keyByte3)
                    sameDigits = false;
                if (keyByte2 != keyByte4)
                    sameDigits = false;

                if (sameDigits)
                {
                    wizPagDifferentFirmware.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                }
            }
            else wizPagDifferentFirmware.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
        }

        /// <summary>
        /// Suppresses every key, with a beep, except hex digits in either case and backspace
        /// (0x08). MaxLength and upper casing are set in the designer.
        /// </summary>
        private void tbUpgradeCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < 'A' || e.KeyChar > 'F') && (e.KeyChar < 'a' || e.KeyChar > 'f'))
            {
                if (e.KeyChar == 0x08)
                    return;

                SystemSounds.Beep.Play();
                e.Handled = true;
            }
        }

        #endregion

        #region bootloading tasks
        /// <summary>
        /// Starts the upload as soon as the page is shown.
        /// </summary>
        private void wizPagBootload_AfterPageDisplayed(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            bgwBootloader.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. Each pass appends new input and then acts on eState. Each wait
        /// state succeeds on its OK reply and fails on "NO\r"; on a timeout it resends
        /// GetLastCommand. The loop ends on cancellation, on ERROR or TIMEOUT through
        /// bBootloaderDone, or on success through done.
        /// </summary>
        private void bgwBootloader_DoWork(object sender, DoWorkEventArgs e)
        {
            BOOTLOADER_STATEMACHINE eState = BOOTLOADER_STATEMACHINE.INIT_BOOTLOAD;
            int fotaProtocolRetry = 0;
            bool bBootloaderDone = false;

            m_receivedData = "";

            string inputString = "";

            Stopwatch bootloaderWatchDog = new Stopwatch();
            // watchDog times the current command, while bootloaderWatchDog runs for the whole
            // upload and drives the remaining-time estimate.
            Stopwatch watchDog = new Stopwatch();
            watchDog.Start();
            done = false;
            bootloaderWatchDog.Start();
            while (!bgwBootloader.CancellationPending && !bBootloaderDone && !done)
            {
                inputString += TakeReceivedData();
                // Restarts the command timer if it has been stopped.
                if (!watchDog.IsRunning)
                    watchDog.Start();
                    switch (eState)
                    {
                        case BOOTLOADER_STATEMACHINE.INIT_BOOTLOAD:
                            inputString  = "";
                            m_receivedData = "";

                            // "I0\r" starts the bootload; progress starts from the file's current
                            // line number.
                            m_usbCdc.SendData("I0\r");

                            fotaProtocolRetry = 0;
                            watchDog.Reset();

                            this.BeginInvoke(new Action(() => { lblBootloaderTask.Text = "Initializing bootloader.."; }));
                            this.BeginInvoke(new Action(() => { lblLineNumber.Text = string.Format("line {0} of {1}", m_EhxFileHandle.GetCurrentLineNumber(), m_EhxFileHandle.GetTotalNumberOfLines()); }));
                            bgwBootloader.ReportProgress(m_EhxFileHandle.GetCurrentLineNumber() * 100 / m_EhxFileHandle.GetTotalNumberOfLines());

                            eState = BOOTLOADER_STATEMACHINE.WAIT_INIT_BOOTLOAD;
                            break;

                        case BOOTLOADER_STATEMACHINE.WAIT_INIT_BOOTLOAD:
                            if (inputString.Contains("I0OK\r"))
                            {
                                // Waits 1.5 s after the acknowledgement before sending the first
                                // line; the worker thread is blocked meanwhile.
                                Thread.Sleep(1500);
                                eState = BOOTLOADER_STATEMACHINE.SEND_LINE;
                            }
                            else if (inputString.Contains("NO\r"))
                            {
                                MessageBox.Show("Error initializing the bootloader", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                eState = BOOTLOADER_STATEMACHINE.ERROR;
                            }
                            else if (watchDog.ElapsedMilliseconds > 2000)
                            {
                                fotaProtocolRetry++;
                                // The counter rises once per timeout. The first nine timeouts
                                // resend the command and the tenth gives up, so one command is
                                // sent at most ten times. The timeout is 2000 ms here and at the
                                // switch, and 500 ms elsewhere.
                                if (fotaProtocolRetry > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    eState = BOOTLOADER_STATEMACHINE.ERROR;
                                }
                                else
                                {
                                    inputString  = "";
                                    m_receivedData = "";

                                    m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    watchDog.Reset();
                                }
                            }
                            break;

                        case BOOTLOADER_STATEMACHINE.SEND_LINE:
                            // When GetCurrentLineNumber returns 505, "I1\r" is sent instead of a
                            // line, and the next line goes out only after "I1OK\r".
                            if (m_EhxFileHandle.GetCurrentLineNumber() == 505)
                            {
                                inputString  = "";
                                m_receivedData = "";

                                m_usbCdc.SendData("I1\r");

                                fotaProtocolRetry = 0;
                                watchDog.Reset();
                                // Sleeps 1.5 s before waiting; a reply that arrives meanwhile
                                // collects in the shared buffer and is appended on the next pass.
                                Thread.Sleep(1500);
                                eState = BOOTLOADER_STATEMACHINE.WAIT_BOOTSWITCH_RESPONCE;
                            }
                            else
                            {
                                inputString  = "";
                                m_receivedData = "";
                                fotaProtocolRetry = 0;
                                // Each line is framed as "I", the line text and a carriage return.
                                // The retry counter is reset so every line gets its own ten tries.
                                m_usbCdc.SendData(string.Format("I{0}\r", m_EhxFileHandle.GetNextLine()));
                                watchDog.Reset();
                                this.BeginInvoke(new Action(() => { lblBootloaderTask.Text = "Sending file"; }));
                                this.BeginInvoke(new Action(() => { lblLineNumber.Text = string.Format("line {0} of {1}", m_EhxFileHandle.GetCurrentLineNumber(), m_EhxFileHandle.GetTotalNumberOfLines()); }));
                                bgwBootloader.ReportProgress(m_EhxFileHandle.GetCurrentLineNumber() * 100 / m_EhxFileHandle.GetTotalNumberOfLines());
                                eState = BOOTLOADER_STATEMACHINE.WAIT_LINE_RESPONSE;
                            }
                            break;


                        case BOOTLOADER_STATEMACHINE.WAIT_BOOTSWITCH_RESPONCE:
                            if (inputString.Contains("I1OK\r"))
                            {
                                inputString  = "";
                                m_receivedData = "";
                                // The line after the switch is sent at once, using the retry count
                                // that was reset when "I1\r" was sent.
                                m_usbCdc.SendData(string.Format("I{0}\r", m_EhxFileHandle.GetNextLine()));

                                this.BeginInvoke(new Action(() => { lblBootloaderTask.Text = "Sending file"; }));
                                this.BeginInvoke(new Action(() => { lblLineNumber.Text = string.Format("line {0} of {1}", m_EhxFileHandle.GetCurrentLineNumber(), m_EhxFileHandle.GetTotalNumberOfLines()); }));
                                bgwBootloader.ReportProgress(m_EhxFileHandle.GetCurrentLineNumber() * 100 / m_EhxFileHandle.GetTotalNumberOfLines());

                                eState = BOOTLOADER_STATEMACHINE.WAIT_LINE_RESPONSE;
                            }
                            else if (watchDog.ElapsedMilliseconds > 2000)
                            {
                                fotaProtocolRetry++;
                                if (fotaProtocolRetry > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    eState = BOOTLOADER_STATEMACHINE.ERROR;
                                }
                                else
                                {
                                    inputString  = "";
                                    m_receivedData = "";

                                    m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    watchDog.Reset();
                                }
                            }
                            break;

                        case BOOTLOADER_STATEMACHINE.WAIT_LINE_RESPONSE:
                            if (inputString.Contains("IOK\r"))
                            {

                                #region StopWatch timer remaining time

                                // The remaining time is the average time per line so far
                                // multiplied by the lines left. After 200 lines in 40 s, that is
                                // 200 ms per line; with 1000 lines, 800 remain, giving 160 s,
                                // shown as "00h02m:40s remaining". Only t.Hours is shown, so whole
                                // days drop out.
                                double millisecondsPerLine = bootloaderWatchDog.Elapsed.TotalMilliseconds / m_EhxFileHandle.GetCurrentLineNumber();
                                double remainingTime = (m_EhxFileHandle.GetTotalNumberOfLines() -
                                                            m_EhxFileHandle.GetCurrentLineNumber()) * millisecondsPerLine;

                                TimeSpan t = TimeSpan.FromMilliseconds(remainingTime);
                                this.BeginInvoke(new Action(() => { lblRemainingTime.Text = string.Format("{0:D2}h{1:D2}m:{2:D2}s remaining", t.Hours, t.Minutes, t.Seconds); })); 
                                #endregion

                                eState = BOOTLOADER_STATEMACHINE.CHECK_SEND_NEXT;
                            }

                            else if (inputString.Contains("NO\r"))
                            {
                                MessageBox.Show("Error while sending *.EHX file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                eState = BOOTLOADER_STATEMACHINE.ERROR;
                            }
                            else if (watchDog.ElapsedMilliseconds > 500)
                            {
                                fotaProtocolRetry++;
                                if (fotaProtocolRetry > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    eState = BOOTLOADER_STATEMACHINE.ERROR;
                                }
                                else
                                {
                                    inputString  = "";
                                    m_receivedData = "";

                                    m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    watchDog.Reset();
                                }
                            }
                            break;

                        case BOOTLOADER_STATEMACHINE.CHECK_SEND_NEXT:
                            // The upload ends once the cursor equals the total line count.
                            if (m_EhxFileHandle.GetCurrentLineNumber() == m_EhxFileHandle.GetTotalNumberOfLines())
                            {
                                eState = BOOTLOADER_STATEMACHINE.SEND_END_BOOTMODE;
                            }
                            else
                            {
                                eState = BOOTLOADER_STATEMACHINE.SEND_LINE;
                            }

                            break;

                        case BOOTLOADER_STATEMACHINE.SEND_END_BOOTMODE:
                            inputString  = "";
                            m_receivedData = "";

                            // "I2\r" ends boot mode.
                            m_usbCdc.SendData("I2\r");

                            fotaProtocolRetry = 0;
                            watchDog.Reset();

                            eState = BOOTLOADER_STATEMACHINE.WAIT_END_BOOTMODE;
                            break;

                        case BOOTLOADER_STATEMACHINE.WAIT_END_BOOTMODE:
                            if (inputString.Contains("I2OK\r"))
                            {
                                // new firmware
                                if (tbUpgradeCode.Text != "")
                                {
                                    // A non-empty upgrade code is sent first as "U" plus the code.
                                    // Otherwise the worker waits 500 ms and goes straight to
                                    // "v\r".
                                    inputString = "";
                                    m_receivedData = "";
                                    m_usbCdc.SendData(String.Format("U{0}\r", tbUpgradeCode.Text));
                                    fotaProtocolRetry = 0;
                                    watchDog.Reset();
                                    eState = BOOTLOADER_STATEMACHINE.WAIT_RECEIVE_UPGRADE_COMMAND;
                                }
                                else
                                {
                                    Thread.Sleep(500);
                                    inputString = "";
                                    m_receivedData = "";
                                    m_usbCdc.SendData("v\r");
                                    fotaProtocolRetry = 0;
                                    watchDog.Reset();
                                    eState = BOOTLOADER_STATEMACHINE.WAIT_COMMAND_SUM_COMMAND;  
                                }
                            }
                            else if (inputString.Contains("NO\r"))
                            {
                                MessageBox.Show("Error while sending reset command", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                eState = BOOTLOADER_STATEMACHINE.ERROR;
                            }
                            else if (watchDog.ElapsedMilliseconds > 500)
                            {
                                fotaProtocolRetry++;
                                if (fotaProtocolRetry > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    eState = BOOTLOADER_STATEMACHINE.ERROR;
                                }
                                else
                                {
                                    inputString  = "";
                                    m_receivedData = "";

                                    m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    watchDog.Reset();
                                }
                            }
                            break;
                        case BOOTLOADER_STATEMACHINE.WAIT_RECEIVE_UPGRADE_COMMAND:
                            // Any "OK\r" counts here, and "NO\r" is not checked, so only the
                            // timeout path can fail this state.
                            if (inputString.Contains("OK\r"))
                            {
                                inputString = "";
                                m_receivedData = "";
                                m_usbCdc.SendData("v\r");
                                fotaProtocolRetry = 0;
                                watchDog.Reset();
                                eState = BOOTLOADER_STATEMACHINE.WAIT_COMMAND_SUM_COMMAND;
                            }
                            else if (watchDog.ElapsedMilliseconds > 500)
                            {
                                fotaProtocolRetry++;
                                if (fotaProtocolRetry > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    eState = BOOTLOADER_STATEMACHINE.ERROR;
                                }
                                else
                                {
                                    inputString = "";
                                    m_receivedData = "";

                                    m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    watchDog.Reset();
                                }
                            }
                            break;
                        case BOOTLOADER_STATEMACHINE.WAIT_COMMAND_SUM_COMMAND:
                            // The summary reply must contain "vCS" and "OK\r". After "OK\r" is
                            // removed, the text after the first 'S' is parsed as decimal:
                            // "vCS215OK\r" gives 215, which is at least 0xD3 (211), so the
                            // date-time command follows. A lower value finishes at once. Non-digit
                            // text makes Int32.Parse throw, which ends DoWork with an exception.
                            if (inputString.Contains("vCS") && inputString.Contains("OK\r"))
                            {
                                string param = inputString.Replace("OK\r", "");
                                string part1 = param.Split('S')[1];
                                int value = Int32.Parse(part1);
                                if (value >= 0xD3)
                                {
                                    // Builds "d" followed by the second, minute, hour, day and
                                    // month as two digits each, then the last two digits of the
                                    // year, all from local time. At 14:05:09 the command starts
                                    // "d090514".
                                    DateTime now = DateTime.Now;
                                    StringBuilder command = new StringBuilder();

                                    command.Append('d');
                                    command.Append(now.Second.ToString("d2"));
                                    command.Append(now.Minute.ToString("d2"));
                                    command.Append(now.Hour.ToString("d2"));
                                    command.Append(now.Day.ToString("d2"));
                                    command.Append(now.Month.ToString("d2"));
                                    command.Append(now.Year.ToString().Substring(2, 2));
                                    command.Append('\r');

                                    inputString = "";
                                    m_receivedData = "";
                                    m_usbCdc.SendData(command.ToString());
                                    fotaProtocolRetry = 0;
                                    watchDog.Reset();
                                    eState = BOOTLOADER_STATEMACHINE.WAIT_DATE_TIME_COMMAND;
                                }
                                else
                                {
                                    // Setting done ends the loop and lets RunWorkerCompleted show
                                    // the finished page.
                                    done = true;
                                }
                            }
                            else if (inputString.Contains("NO\r"))
                            {
                                MessageBox.Show("Error while sending command summary get command", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                eState = BOOTLOADER_STATEMACHINE.ERROR;
                            }
                            else if (watchDog.ElapsedMilliseconds > 500)
                            {
                                fotaProtocolRetry++;
                                if (fotaProtocolRetry > 9)
                                {
                                    MessageBox.Show("Timeout, could not get command summary, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    eState = BOOTLOADER_STATEMACHINE.ERROR;
                                }
                                else
                                {
                                    inputString = "";
                                    m_receivedData = "";

                                    m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    watchDog.Reset();
                                }
                            }
                            break;

                        case BOOTLOADER_STATEMACHINE.WAIT_DATE_TIME_COMMAND:
                            if (inputString.Contains("OK\r"))
                            {
                                inputString = "";

                                // Any "OK\r" completes the upload.
                                done = true;
                            }
                            else if (inputString.Contains("NO\r"))
                            {
                                MessageBox.Show("Error while waiting for date time command", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                eState = BOOTLOADER_STATEMACHINE.ERROR;
                            }
                            else if (watchDog.ElapsedMilliseconds > 500)
                            {
                                fotaProtocolRetry++;
                                if (fotaProtocolRetry > 9)
                                {
                                    MessageBox.Show("Timeout, please restart the bootloader wizard", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    eState = BOOTLOADER_STATEMACHINE.ERROR;
                                }
                                else
                                {
                                    inputString = "";
                                    m_receivedData = "";

                                    m_usbCdc.SendData(m_usbCdc.GetLastCommand());
                                    watchDog.Reset();
                                }
                            }
                            break;

                        // Both states end the loop with done still false, so the wizard stays on
                        // this page.
                        case BOOTLOADER_STATEMACHINE.TIMEOUT:
                            bBootloaderDone = true;
                            break;

                        case BOOTLOADER_STATEMACHINE.ERROR:
                            bBootloaderDone = true;
                            break;

                        default:
                            break;
                    }
            }
        }

        private void bgwBootloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Draws the integer percentage reported by the worker.
            pbBootloader.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Advances only when done is true. On error, cancellation or an exception, it writes a
        /// console line and leaves the wizard on the bootload page, whose Next button stays
        /// disabled.
        /// </summary>
        private void bgwBootloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (done == true)
            {
                wizPagBootload.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                wizBootloader.NavigateNext();
            }
            else Console.WriteLine("Not ready, but finished");
        }
        #endregion

        /// <summary>
        /// Closes the form; FormClosing asks no question here because the finished page is visible.
        /// </summary>
        private void wizBootloader_FinishButtonClick(object sender, CancelEventArgs e)
        {
            this.Close();
        }
        ///
        /// Set the cursor to default.
        /// If cross-thread, the call is invoked on the UI thread.
        ///
        private void SetDefaultCursor()
        {
            // Invoke blocks the calling thread until the UI thread has run the method.
            if (this.InvokeRequired)
            {
                SetCursor d = new SetCursor(SetDefaultCursor);
                this.Invoke(d);
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void SetWaitCursor()
        {
            if (this.InvokeRequired)
            {
                SetCursor d = new SetCursor(SetWaitCursor);
                this.Invoke(d);
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// The delegate both cursor helpers use to re-enter themselves on the UI thread.
        /// </summary>
        private delegate void SetCursor();

        /// <summary>
        /// Stops the USB layer once the finished page is shown; FormClosing calls Stop again when
        /// the form closes.
        /// </summary>
        private void wizPagBootloadCompleted_AfterPageDisplayed(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            m_usbCdc.Stop();
        }

        private void frmAsciiBootloader_Load(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }



    }
}
