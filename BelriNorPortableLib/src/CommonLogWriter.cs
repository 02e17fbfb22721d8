using System;


namespace BelriNorPortableLib
{
    /// <summary>
    /// Forwards log messages to an optional handler. Nothing is written when no handler is
    /// assigned.
    /// </summary>
    public class CommonLogWriter
    {
        /// <summary>
        /// Writes log entry. Log entry is only passed to the handler when bOnlyInDebugMode is false.
        /// </summary>
        /// <param name="bOnlyInDebugMode"></param>
        /// <param name="funcStrMessage"></param>
        public static void WriteLogEntry(bool bOnlyInDebugMode, Func<string> funcStrMessage)
        {
            WriteLogEntry(bOnlyInDebugMode, funcStrMessage, "DefaultLogChannel");
        }


        public static void WriteErrorLogEntry(bool bOnlyInDebugMode, Func<string> funcStrMessage)
        {
            WriteErrorLogEntry(bOnlyInDebugMode, funcStrMessage, "DefaultLogChannel");
        }


        public static void WriteLogEntry(bool bOnlyInDebugMode, Func<string> funcStrMessage, string strChannel)
        {
            // Copying the delegate into a local first keeps a concurrent unassignment from causing
            // a null call between the check and the invoke.
            Action<Func<string>, string, bool> tmpCopy = WriteLogEntryHandlerWithChannel;

            // In this case, the log entry must not be passed at all.
            if (bOnlyInDebugMode)
                tmpCopy = null;

            if (tmpCopy != null)
                tmpCopy(funcStrMessage, strChannel, false);
        }


        public static void WriteErrorLogEntry(bool bOnlyInDebugMode, Func<string> funcStrMessage, string strChannel)
        {
            Action<Func<string>, string, bool> tmpCopy = WriteLogEntryHandlerWithChannel;

            // In this case, the log entry must not be passed at all.
            if (bOnlyInDebugMode)
                tmpCopy = null;

            if (tmpCopy != null)
                tmpCopy(funcStrMessage, strChannel, true);
        }

        public static Action<Func<string>, string, bool> WriteLogEntryHandlerWithChannel;
    }
}
