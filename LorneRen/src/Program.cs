/*
 * Starts the relay application: it shows a dialog for unhandled UI-thread exceptions and allows
 * only one running process of this name. It builds the main window with the assembly version in
 * its title and gives it to the message hub. Then it connects logging, runs the hub loop on a
 * background thread and enters the Windows Forms loop on the main thread.
 */
using LorneRen.Connection;
using BelriNorPortableLib;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace LorneRen
{
    static class Program
    {
        /// <summary>
        /// The main message loop.
        /// </summary>
        static MessageHub m_msgLoop = MessageHub.Instance;

        /// <summary>
        /// Only exceptions raised on the UI thread come here, not those from the hub's background
        /// thread; after the dialog the application keeps running.
        /// </summary>
        static void MyCommonExceptionHandlingMethod(object sender, ThreadExceptionEventArgs t)
        {
            MessageBox.Show("An unexpected error happened:\n" + t.Exception.ToString(), "Unexpected error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Initializes and runs the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(MyCommonExceptionHandlingMethod);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Check for single instance of this application.
            var currentProcessName = Process.GetCurrentProcess().ProcessName;
            // The returned list includes this process, so more than one entry means another copy
            // is already running.
            var instances = Process.GetProcessesByName(currentProcessName);
            if (instances.Length > 1)
            {
                MessageBox.Show("There is already an instance of the\nBelriNor Relay Server running.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Environment.Exit(0); // Close this current instance.
            }

            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            var frame = new MainFrame();
            frame.Text += " " + version;
            // The hub holds the frame before its loop thread is started.
            m_msgLoop.SetMainFrame(frame);

            LogWriter.Initialize();
            try
            {
                // Subscribed after Initialize, so forwarded entries reach a writer that is already
                // set up.
                CommonLogWriter.WriteLogEntryHandlerWithChannel += LogWriter.WriteLogEntryWithChannel;
                // Start network msg loop thread
                var t = new Thread(() => m_msgLoop.Run())
                {
                    IsBackground = true,
                };
                // As a background thread, it does not keep the process alive once the main window
                // closes.
                t.Start();
            }
            catch (Exception exx)
            {
                // Startup failures are only reported here, and the main window still opens
                // afterwards.
                MessageBox.Show("Error at application start.\n\nException:\n" + exx.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Blocks until the frame closes.
            Application.Run(frame);
        }
    }
}
