/*
 * Drives the Bluetooth configuration dialog end to end against a Python process that emulates the
 * module on a pseudo-terminal. It reaches the dialog's private controls by reflection and pumps
 * the WinForms message loop by hand while it waits. One test opens the dialog three times on the
 * same link. The first dialog is closed during baud probing. The second goes through detection,
 * PIN checks, programming and a failed retry after the module process is suspended. The third runs
 * detection with nothing answering. After each close the test counts the process's own descriptors
 * on the resolved pseudo-terminal, so a port left open fails it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorneRen.Tests
{
    /// <summary>
    /// ConfigureBTDeviceForm against the Bluetooth module stand-in (stubs/bt_module_standin.py) at
    /// 57600 baud, the second rate the form probes. The stand-in's link is made in /dev (root), and
    /// the test process must run with LD_PRELOAD=stubs/ptyserial_preload.so so that
    /// SerialPort.Open accepts the pseudo-terminal (see the README's test command).
    /// </summary>
    public class ConfigureBTDeviceFormTests
    {
        [Fact]
        public void FindsTheBaudRateProgramsTheModuleAndReleasesThePortOnClose()
        {
            // Checked before the module process starts, so a missing preload fails here with the
            // command to use instead of somewhere in the port steps.
            string strPreload = Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "";
            Assert.True(strPreload.Contains("ptyserial_preload.so"),
                "run the tests with LD_PRELOAD=$PWD/stubs/ptyserial_preload.so (built with gcc, see the README)");

            // The process id in the link name keeps concurrent test runs from creating the same
            // /dev entry.
            string strLink = "/dev/ttyACM" + Process.GetCurrentProcess().Id;
            StringBuilder standinLog = new StringBuilder();
            Process standin = StartStandin(strLink, standinLog);
            List<string> messages = new List<string>();
            // MessageBox.Show blocks; this timer ticks inside its modal loop, notes the text and
            // closes the box.
            System.Windows.Forms.Timer messageBoxCloser = new System.Windows.Forms.Timer { Interval = 50 };
            messageBoxCloser.Tick += (s, e) => CloseMessageBoxes(messages);
            messageBoxCloser.Start();
            try
            {
                // The script creates the link only once it runs. The test waits up to 10 s, and
                // the failure text carries the script's stderr collected so far.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(strLink), 10000), "stand-in did not start: " + standinLog);
                // Resolves the link to the pseudo-terminal's own path, because entries under
                // /proc/self/fd point to that path and not to the link.
                string strPty = ReadLink(strLink);

                // Closed while it still probes 9600 (unanswered), the dialog leaves no descriptor on
                // the port, even after the detection timer's next tick.
                ConfigureBTDeviceForm form = OpenOnPort(strLink);
                form.Close();
                Pump(1500);
                Assert.Equal(0, OpenDescriptors(strPty));

                form = OpenOnPort(strLink);
                // Detection must get past the unanswered 9600 to 57600, the rate StartStandin
                // passes to the script.
                Assert.True(WaitFor(() => Text(form, "labelCOMStatus") == "Baud rate determined: 57600", 8000),
                    "status: " + Text(form, "labelCOMStatus") + "; stand-in: " + standinLog);
                Button buttonProgram = Field<Button>(form, "buttonProgram");
                Assert.True(WaitFor(() => buttonProgram.Enabled, 2000));

                // Both "12a4" and "+123" must be rejected, so a leading sign doesn't pass as
                // numeric either. The untouched status label afterwards shows that programming did
                // not begin.
                Field<TextBox>(form, "textBoxPassword").Text = "12a4";
                buttonProgram.PerformClick();
                Assert.Contains("PIN code must be numeric!", messages);
                messages.Clear();
                Field<TextBox>(form, "textBoxPassword").Text = "+123";
                buttonProgram.PerformClick();
                Assert.Contains("PIN code must be numeric!", messages);
                Assert.Equal("Baud rate determined: 57600", Text(form, "labelCOMStatus"));

                Field<TextBox>(form, "textBoxPassword").Text = "4321";
                Field<TextBox>(form, "textBoxAppendix").Text = "T";
                // With PIN 4321 and appendix "T", the expected name is "MAVLINK", four digits and
                // "_T". The module's log must show the PIN command with its reply.
                buttonProgram.PerformClick();
                Assert.True(WaitFor(() => Text(form, "labelCOMStatus") == "Programming finished!", 8000),
                    "status: " + Text(form, "labelCOMStatus") + "; stand-in: " + standinLog);
                Assert.Matches(@"^done! \(MAVLINK\d{4}_T\)$", Text(form, "labelStateName"));
                Assert.Equal("done!", Text(form, "labelStatePIN"));
                Assert.Equal("done!", Text(form, "labelStateBaudrate"));
                Assert.Contains("'AT+PIN4321' -> 'OKsetPIN'", standinLog.ToString());

                // A module that stops answering: programming fails once and can be tried again.
                kill(standin.Id, 19);   // SIGSTOP
                // With the module frozen by SIGSTOP no command gets a reply. Within 3 s the dialog
                // must report failure and leave the button enabled for another try.
                buttonProgram.PerformClick();
                Assert.True(WaitFor(() => Text(form, "labelCOMStatus").StartsWith("Programming failed!"), 3000));
                Assert.True(buttonProgram.Enabled);
                // Blanking the label and pumping for 500 ms checks that no further status is
                // written after the failure.
                Field<Label>(form, "labelCOMStatus").Text = "";
                Pump(500);
                Assert.Equal("", Text(form, "labelCOMStatus"));

                Assert.True(OpenDescriptors(strPty) > 0);
                form.Close();
                Pump(1500);
                Assert.Equal(0, OpenDescriptors(strPty));

                // No rate of the table is answered: detection ends and says so.
                form = OpenOnPort(strLink);
                // The module process is still stopped, so no probed rate gets an answer, and 15 s
                // are allowed for the whole table. The missing "Failed to open the COM port!" box
                // shows that the port opened again after the earlier dialogs let it go.
                Assert.True(WaitFor(() => Text(form, "labelCOMStatus") == "Baud rate determination failed!", 15000),
                    "status: " + Text(form, "labelCOMStatus"));
                Assert.DoesNotContain("Failed to open the COM port!", messages);
                form.Close();
            }
            finally
            {
                // SIGCONT must come first, because a stopped process keeps SIGTERM pending and
                // cannot run the handler that removes its link. The wait bounds the cleanup to 5
                // s.
                kill(standin.Id, 18);   // SIGCONT
                messageBoxCloser.Stop();
                kill(standin.Id, 15);   // SIGTERM: the stand-in removes its link
                standin.WaitForExit(5000);
            }
        }

        /// <summary>Shows the dialog and picks the stand-in's port in its list.</summary>
        private static ConfigureBTDeviceForm OpenOnPort(string strPort)
        {
            ConfigureBTDeviceForm form = new ConfigureBTDeviceForm();
            form.Show();
            // 100 ms of pumping lets the shown form load and fill its port list before the list is
            // read.
            Pump(100);
            ComboBox comboBoxCOMPorts = Field<ComboBox>(form, "comboBoxCOMPorts");
            int nIndex = comboBoxCOMPorts.Items.IndexOf(strPort);
            Assert.True(nIndex >= 0, strPort + " is not listed");
            if (comboBoxCOMPorts.SelectedIndex != nIndex)
            {
                comboBoxCOMPorts.SelectedIndex = nIndex;
            }
            Assert.Equal("Baud rate determination started...", Text(form, "labelCOMStatus"));
            return form;
        }

        /// <summary>
        /// Starts the Python module emulator on the given link at 57600 baud and gathers its stderr
        /// lines into log. The script is found by walking up one directory at a time from the test
        /// binary's directory. TrimEnd is needed because BaseDirectory ends with a separator, and
        /// GetDirectoryName would otherwise just strip that separator. The -u flag keeps Python
        /// from buffering stderr. The handler runs on a pool thread, hence the lock.
        /// </summary>
        private static Process StartStandin(string strLink, StringBuilder log)
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(strDir, "stubs", "bt_module_standin.py")))
            {
                strDir = Path.GetDirectoryName(strDir.TrimEnd('/'));
                Assert.False(string.IsNullOrEmpty(strDir), "stubs/bt_module_standin.py not found");
            }
            ProcessStartInfo info = new ProcessStartInfo("python3",
                "-u stubs/bt_module_standin.py --link " + strLink + " --baud 57600")
            {
                WorkingDirectory = strDir,
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            Process process = new Process { StartInfo = info };
            process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.Start();
            process.BeginErrorReadLine();
            return process;
        }

        private static void CloseMessageBoxes(List<string> messages)
        {
            // Open message boxes are snapshotted with ToList, since closing a form changes
            // Application.OpenForms during the loop. The text comes from the private msgbox_text
            // field when the type has one, otherwise from Text, which is the caption.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                messages.Add(text != null ? (string)text.GetValue(box) : box.Text);
                box.Close();
            }
        }

        /// <summary>
        /// Polls condition, pumping messages for 20 ms between checks so the dialog's timers and
        /// handlers run on this thread. The condition is tested before the clock, so it is tried at
        /// least once. It returns false only once more than nMilliseconds have passed; for example,
        /// 8000 allows about 400 polls.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int nMilliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > nMilliseconds)
                    return false;
                Pump(20);
            }
            return true;
        }

        internal static void Pump(int nMilliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                // The do-while runs DoEvents at least once, even for 0 ms.
                Application.DoEvents();
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < nMilliseconds);
        }

        private static T Field<T>(object o, string strName)
        {
            // GetField returns null for a misspelled name, so the call throws
            // NullReferenceException; a wrong T throws InvalidCastException.
            return (T)o.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static string Text(Form form, string strLabel)
        {
            return Field<Label>(form, strLabel).Text;
        }

        /// <summary>How many of this process's descriptors are open on the given device.</summary>
        private static int OpenDescriptors(string strDevice)
        {
            return Directory.GetFiles("/proc/self/fd").Count(fd => ReadLink(fd) == strDevice);
        }

        private static string ReadLink(string strPath)
        {
            byte[] aBuffer = new byte[4096];
            // readlink writes no terminating zero and returns the byte count, or -1 on error,
            // which becomes null. A target longer than 4096 bytes is cut off.
            long nLength = readlink(strPath, aBuffer, aBuffer.Length);
            return nLength < 0 ? null : Encoding.UTF8.GetString(aBuffer, 0, (int)nLength);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern long readlink(string path, byte[] buf, long bufsiz);

        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int sig);
    }
}
