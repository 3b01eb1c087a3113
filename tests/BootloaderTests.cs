/*
 * Drives the bootloader wizard form end to end against separate cdcdevice processes, reading and
 * clicking its private controls by reflection. Each test starts one or more device processes that
 * share a temporary folder, which is also put into WMI_DEVICES before any form exists. Each device
 * process appends the commands it receives to a shared log file that the tests then compare. Tests
 * run their bodies through Ui.Test and answer message boxes with Ui.Answering or Ui.Answer.
 * Dispose tears everything down in a fixed order: communication first, then the device processes,
 * then the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bootloader;
using DevComponents.DotNetBar;
using Xunit;

namespace Tests
{
    /// <summary>The bootloader wizard (Bootloader) with the device stand-in (stubs/CdcDevice).</summary>
    public class BootloaderTests : IDisposable
    {
        /// <summary>
        /// One temporary folder per test instance holds the device marker files, the log and any
        /// EHX file written by the test.
        /// </summary>
        private readonly string folder = Ui.TempFolder();
        /// <summary>
        /// Every started device process, kept so Dispose can end those still running.
        /// </summary>
        private readonly List<Process> devices = new List<Process>();
        /// <summary>
        /// Stays null until Start runs, which is why Dispose checks it before touching the form.
        /// </summary>
        private frmAsciiBootloader form;

        public BootloaderTests()
        {
            // Set in the constructor so the variable is already in place when any form is created.
            Environment.SetEnvironmentVariable("WMI_DEVICES", folder);
        }

        public void Dispose()
        {
            // The form's communication is stopped before the device processes end; the lost-device
            // test shows that ending a device while the form watches raises a disconnect message.
            Ui.Test(() =>
            {
                if (form != null) Get<UsbCdcCommunication>("m_usbCdc").Stop();
                foreach (Process device in devices.Where(d => !d.HasExited)) Stop(device);
                if (form != null) form.Dispose();
            });
        }

        /// <summary>
        /// One log file shared by all device processes, so its lines are the commands the devices
        /// received, in the order they arrived.
        /// </summary>
        private string Log { get { return Path.Combine(folder, "log.txt"); } }

        private Process StartDevice(string settings = "")
        {
            // Counts the *.device files beforehand, so the wait below succeeds only once this new
            // process has added its own file.
            int before = Directory.GetFiles(folder, "*.device").Length;
            // Passes the shared folder, the log path and the test's extra settings as
            // space-separated arguments; standard output is redirected and never read.
            Process device = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cdcdevice"), "folder=" + folder + " log=" + Log + " " + settings) { UseShellExecute = false, RedirectStandardOutput = true });
            devices.Add(device);
            // Fails the test if no new device file appears within 5000 ms.
            Assert.True(Ui.WaitFor(() => Directory.GetFiles(folder, "*.device").Length > before, 5000));
            return device;
        }

        private static void Stop(Process device)
        {
            // Sends SIGTERM through the kill command and waits for kill itself, then gives the
            // device up to 5 s to exit.
            Process.Start("kill", "-TERM " + device.Id).WaitForExit();
            device.WaitForExit(5000);
        }

        /// <summary>
        /// Reads a private field of the form by name through Ui.Field, so a renamed field breaks
        /// these tests.
        /// </summary>
        private T Get<T>(string name) { return Ui.Field<T>(form, name); }
        private Wizard Wizard { get { return Get<Wizard>("wizBootloader"); } }
        /// <summary>
        /// True when the wizard's selected page is the page held in the named field.
        /// </summary>
        private bool On(string page) { return Wizard.SelectedPage == Get<WizardPage>(page); }
        /// <summary>
        /// Clicks the wizard's own private next button, which runs the same handlers a user click
        /// would.
        /// </summary>
        private void Next() { Ui.Field<Button>(Wizard, "nextButton").PerformClick(); }

        private void Start()
        {
            form = new frmAsciiBootloader();
            form.Show();
            // A new wizard must open on the welcome page.
            Assert.True(On("wizPagWelcome"));
        }

        /// <summary>Starts with a device and passes the communication test.</summary>
        private void ToSelectFilePage(string settings = "")
        {
            // The device starts before the form, so the form finds it when it starts.
            StartDevice(settings);
            Start();
            Assert.True(Ui.WaitFor(() => Get<bool>("m_deviceConnected")));
            Next();
            Assert.True(Ui.WaitFor(() => On("wizPagSelecUpgradeFile")));
        }

        /// <summary>Goes to the file selection and selects an EHX file.</summary>
        private void ToFileSelected(string version, int records = 3, string settings = "")
        {
            ToSelectFilePage(settings);
            // Writes an EHX file and feeds it through the file dialog handler without showing the
            // dialog.
            SelectFile(Ehx(version, records));
        }

        private string Ehx(string version, int records, string record = "00AA11BB22CC")
        {
            string file = Path.Combine(folder, "firmware.ehx");
            // The version line comes first, followed by the record repeated records times; for
            // example Ehx("L575V410R12", 2) writes three lines.
            File.WriteAllLines(file, new[] { version }.Concat(Enumerable.Repeat(record, records)));
            return file;
        }

        private List<string> SelectFile(string file)
        {
            OpenFileDialog dialog = Get<OpenFileDialog>("openBootloaderFileDialog");
            dialog.FileName = file;
            // Invokes the private FileOk handler directly with the dialog and a fresh
            // CancelEventArgs, and returns the texts of any message boxes shown while it runs.
            return Ui.Run(() => form.GetType().GetMethod("openBootloaderFileDialog_FileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { dialog, new CancelEventArgs() }));
        }

        [Theory]
        [InlineData("")]
        [InlineData("split=3")] // answers that arrive in two pieces
        [InlineData("lf=1")] // answers after a line feed
        public void ConnectedDeviceGoesFromWelcomeThroughTheCommunicationTest(string settings)
        {
            Ui.Test(() =>
            {
                ToSelectFilePage(settings);
                // These values come from the device process's answers to the two logged commands
                // checked below.
                Assert.Equal("L575V410R12", Get<LabelX>("lblCurrentFirmware").Text);
                Assert.Equal("1A2B3C4D", Get<LabelX>("lblValidationCode").Text);
                // The communication test sends exactly two commands, V and then G, whatever the
                // answer layout.
                Assert.Equal(new[] { "V", "G" }, File.ReadAllLines(Log));
            });
        }

        [Fact]
        public void CommunicationPageWaitsForTheDevice()
        {
            Ui.Test(() =>
            {
                Start();
                // With no device running, Next leaves the wizard on the communication page.
                Next();
                Assert.True(On("wizPagCommunication"));
                // A condition that never holds makes WaitFor spend its full 600 ms, and the page
                // must not move during that time.
                Ui.WaitFor(() => false, 600);
                Assert.True(On("wizPagCommunication"));
                // The page advances on its own once a device appears.
                StartDevice();
                Assert.True(Ui.WaitFor(() => On("wizPagSelecUpgradeFile")));
            });
        }

        [Fact]
        public void TwoDevicesOrALostDeviceEndTheWizard()
        {
            Ui.Test(() =>
            {
                StartDevice();
                Process second = StartDevice();
                using (Ui.Answering answering = new Ui.Answering(Ui.Answer(DialogResult.Yes)))
                {
                    // Two devices found at start give the error; the Yes answer then confirms the
                    // quit question.
                    Start();
                    // The error, then Application.Exit closing the wizard asks its question.
                    Assert.True(Ui.WaitFor(() => answering.Seen.Count == 2));
                    Assert.Equal("You can only upgrade 1 unit at a time. Please connect just one unit and restart the wizard", answering.Seen[0]);
                    Assert.Equal("Are you sure to quit the bootloader wizard?", answering.Seen[1]);
                }
                // Communication and the second device are ended so the next form sees only the
                // first device.
                Get<UsbCdcCommunication>("m_usbCdc").Stop();
                Stop(second);

                using (Ui.Answering answering = new Ui.Answering(Ui.Answer(DialogResult.Yes)))
                {
                    Start();
                    Assert.True(Ui.WaitFor(() => Get<bool>("m_deviceConnected")));
                    // Ending the only device after it has connected produces the disconnect
                    // message.
                    Stop(devices[0]);
                    Assert.True(Ui.WaitFor(() => answering.Seen.Count == 2));
                    Assert.StartsWith("The target device was disconnected", answering.Seen[0]);
                }
            });
        }

        [Fact]
        public void UnsupportedReaderVersionIsAnError()
        {
            Ui.Test(() =>
            {
                StartDevice("version=L999V410R12");
                Start();
                Assert.True(Ui.WaitFor(() => Get<bool>("m_deviceConnected")));
                Next();
                // The worker shows the box and then runs Application.Exit, which destroys the
                // windows from its own thread: handling window messages here meanwhile can hang
                // Mono, so this thread only waits until the wizard is disposed.
                Form box = null;
                Assert.True(System.Threading.SpinWait.SpinUntil(() => (box = Ui.OpenForms().FirstOrDefault(f => f.Visible && f.Modal)) != null, 20000));
                Assert.Equal("Unsupported firmware version: L999V410R12", Ui.MessageText(box));
                // Sets the OK result on the box directly instead of using Ui.Answering.
                Ui.Answer(DialogResult.OK)(box);
                Assert.True(System.Threading.SpinWait.SpinUntil(() => form.IsDisposed, 20000));
            });
        }

        [Fact]
        public void EhxFileShowsVersionAndLinesOrTheReasonItIsBroken()
        {
            Ui.Test(() =>
            {
                ToSelectFilePage();
                // Each broken file gives exactly one message, and the wizard stays on the file
                // page.
                Assert.Equal("Record 1 of the EHX file is not hexadecimal", Assert.Single(SelectFile(Ehx("L575V410R12", 2, "00XY"))));
                Assert.Equal("The EHX file has no firmware version line", Assert.Single(SelectFile(Ehx("00AA", 2))));
                Assert.Equal("The EHX file holds no records", Assert.Single(SelectFile(Ehx("L575V410R12", 0))));
                Assert.Equal("Error while opening EHX file", Assert.Single(SelectFile(Path.Combine(folder, "missing.ehx"))));
                Assert.True(On("wizPagSelecUpgradeFile"));

                // A valid file shows no message, resets the line counter to 0 of its record count,
                // and moves on to the proceed page.
                Assert.Empty(SelectFile(Ehx("L575V410R12", 7)));
                Assert.Equal("L575V410R12", Get<LabelX>("lblFirmwareVersionAfterUpload").Text);
                Assert.Equal("line 0 of 7", Get<LabelX>("lblLineNumber").Text);
                Assert.True(On("wizPagProceedUpdate"));
            });
        }

        [Fact]
        public void OtherMajorVersionNeedsAnUpgradeCodeThatIsNeverAccepted()
        {
            Ui.Test(() =>
            {
                // The version differs from the device's L575V410R12 only after V, which leads to
                // the different-firmware page.
                ToFileSelected("L575V510R12");
                Assert.True(On("wizPagDifferentFirmware"));
                Ui.Run(() => Get<ButtonX>("btnCopyValidationCode").PerformClick());
                Assert.Equal("1A2B3C4D", Clipboard.GetText());
                Clipboard.SetText("12345");
                // A five-character clipboard text is rejected with a single format message.
                Assert.Equal("Incorrect upgrade code format on clipboard!", Assert.Single(Ui.Run(() => Get<ButtonX>("btnPasteUpgradeCode").PerformClick())));
                Get<DevComponents.DotNetBar.Controls.TextBoxX>("tbUpgradeCode").Text = "0123456789AB";
                // Even a typed twelve-character code leaves Next disabled on this page.
                Assert.Equal(eWizardButtonState.False, Get<WizardPage>("wizPagDifferentFirmware").NextButtonEnabled);
            });
        }

        [Fact]
        public void OtherHardwareTypeIsAnError()
        {
            Ui.Test(() =>
            {
                using (Ui.Answering answering = new Ui.Answering(Ui.Answer(DialogResult.Yes)))
                {
                    ToFileSelected("L572V410R12");
                    Assert.True(Ui.WaitFor(() => answering.Seen.Count > 0));
                    Assert.Equal("It is not possible to program a L575 type of device with a L572 type firmware", answering.Seen[0]);
                }
            });
        }

        [Theory]
        [InlineData("summary=211")]
        [InlineData("summary=211 split=3")] // the command summary's digits after its marker
        public void BootloadSendsEveryRecordAndCompletes(string settings)
        {
            Ui.Test(() =>
            {
                // Uses 507 records with the summary setting, and in the second case the answers
                // are split as well.
                ToFileSelected("L575V410R12", 507, settings);
                Assert.True(On("wizPagProceedUpdate"));
                Next();
                Assert.True(Ui.WaitFor(() => On("wizPagBootloadCompleted"), 60000));
                Assert.Equal("line 507 of 507", Get<LabelX>("lblLineNumber").Text);
                Assert.Equal(100, Get<DevComponents.DotNetBar.Controls.ProgressBarX>("pbBootloader").Value);
                Assert.EndsWith("remaining", Get<LabelX>("lblRemainingTime").Text);
                string[] log = File.ReadAllLines(Log);
                // The log begins with V, G and I0, then holds the records in order.
                Assert.Equal(new[] { "V", "G", "I0" }, log.Take(3));
                // I1 sits after the first 505 records: index 3 + 505 = 508, so two records follow
                // it before I2.
                Assert.Equal("I1", log[3 + 505]);
                // Every one of the 507 records is sent exactly once.
                Assert.Equal(507, log.Count(l => l == "I00AA11BB22CC"));
                // After the last record come I2 and v, and the final line is d followed by twelve
                // digits; that makes 514 lines in all.
                Assert.Equal(new[] { "I2", "v" }, log.Skip(log.Length - 3).Take(2));
                Assert.Matches("^d[0-9]{12}$", log.Last());

                Ui.Field<Button>(Wizard, "finishButton").PerformClick();
                Assert.True(form.IsDisposed || !form.Visible);
            });
        }

        [Fact]
        public void RecordRefusedByTheDeviceIsAnError()
        {
            Ui.Test(() =>
            {
                // refuse=2 makes the device refuse a record while five are being sent.
                ToFileSelected("L575V410R12", 5, "refuse=2");
                using (Ui.Answering answering = new Ui.Answering())
                {
                    Next();
                    Assert.True(Ui.WaitFor(() => answering.Seen.Count > 0));
                    Assert.Equal("Error while sending *.EHX file", answering.Seen[0]);
                }
                // After the error the wizard stays on the bootload page.
                Assert.True(On("wizPagBootload"));
            });
        }

        [Fact]
        public void CancelAsksBeforeQuitting()
        {
            Ui.Test(() =>
            {
                Start();
                Button cancel = Ui.Field<Button>(Wizard, "cancelButton");
                // Answering No keeps the form open; the single message seen is the quit question.
                Assert.Equal("Are you sure to quit the bootloader wizard?", Assert.Single(Ui.Run(cancel.PerformClick, Ui.Answer(DialogResult.No))));
                Assert.True(form.Visible);
                // Answering Yes closes the form, which is then either disposed or hidden.
                Ui.Run(cancel.PerformClick, Ui.Answer(DialogResult.Yes));
                Assert.True(form.IsDisposed || !form.Visible);
            });
        }
    }
}
