using System;
using BelriNorPortableLib;

namespace LorneRen
{
    /// <summary>
    /// The log shown on the main window. Entries come from any thread; each is also written to the
    /// application log.
    /// </summary>
    public static class LogView
    {
        #region Member variables
        private static MainFrame m_mainFrame = null;
        #endregion
        //-------------------------------------------
        #region Methods
        public static void SetMainFrame(MainFrame mainFrame)
        {
            m_mainFrame = mainFrame;
        }

        /// <summary>
        /// Appends an entry to the window's log box and writes it to the log, as an error with
        /// bIsError, which stores the log file at once.
        /// </summary>
        public static void AppendLog(string strSource, string strText, bool bIsError)
        {
            if (bIsError)
                CommonLogWriter.WriteErrorLogEntry(false, () => strText, strSource);
            else
                CommonLogWriter.WriteLogEntry(false, () => strText, strSource);

            MainFrame mainFrame = m_mainFrame;
            if (mainFrame == null)
                return;
            string strEntry = DateTime.Now.ToString("HH:mm:ss") + " " + strSource + (bIsError ? " (error)" : "") + ":\r\n" + strText.Replace("\r\n", "\n").Replace("\n", "\r\n") + "\r\n";
            try
            {
                if (mainFrame.textBoxLog.InvokeRequired)
                    mainFrame.BeginInvoke(new Action(() => mainFrame.textBoxLog.AppendText(strEntry)));
                else
                    mainFrame.textBoxLog.AppendText(strEntry);
            }
            catch (Exception)
            {
                // The window is closing.
            }
        }
        #endregion
    }
}
