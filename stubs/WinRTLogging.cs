// Replacement for the WinRT logging API (Windows.Storage, Windows.Foundation,
// Windows.Foundation.Diagnostics), which Mono does not have. Written from its callers in
// LorneRen/src (LogWriter.cs; ThreadHelperClass.cs only has `using Windows.Foundation;`),
// with only the members they use.
//
// It really logs: every message a channel logs after it was added to a session is kept by that
// session (time, channel, level, text), and SaveToFileAsync writes all of them so far to a text
// file in the given folder, one line per message:
//     2026-12-14 09:37:55.123<TAB>ChannelName<TAB>Information<TAB>message text
// The text is written as given, so a text with line breaks continues on the next lines.
// (WinRT writes a binary .etl file; this writes UTF-8 text, whatever the file name says.)
// Several threads may log and save at the same time.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Windows.Storage
{
    /// <summary>A folder on disk, known by its path.</summary>
    public sealed class StorageFolder
    {
        private StorageFolder(string path)
        {
            FolderPath = path;
        }

        internal string FolderPath { get; }

        /// <summary>
        /// Completes with the folder at <paramref name="path"/>; faults with
        /// DirectoryNotFoundException if it does not exist (LogWriter creates it first).
        /// </summary>
        public static Task<StorageFolder> GetFolderFromPathAsync(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }
            if (!Directory.Exists(path))
            {
                var tcs = new TaskCompletionSource<StorageFolder>();
                tcs.SetException(new DirectoryNotFoundException("Folder not found: " + path));
                return tcs.Task;
            }
            return Task.FromResult(new StorageFolder(path));
        }
    }
}

namespace Windows.Foundation
{
    /// <summary>A started operation without a result; AsTask gives a Task to wait on.</summary>
    public interface IAsyncAction
    {
        Task AsTask();
    }

    internal sealed class CompletedAction : IAsyncAction
    {
        private readonly Task m_task;

        internal CompletedAction(Task task)
        {
            m_task = task;
        }

        public Task AsTask()
        {
            return m_task;
        }
    }
}

namespace Windows.Foundation.Diagnostics
{
    public enum LoggingLevel
    {
        Information,
        Error,
    }

    /// <summary>A named source of messages. Its messages go to every session it was added to.</summary>
    public sealed class LoggingChannel
    {
        private readonly List<LoggingSession> m_sessions = new List<LoggingSession>();

        public LoggingChannel(string name)
        {
            ChannelName = name;
        }

        internal string ChannelName { get; }

        public void LogMessage(string eventString, LoggingLevel level)
        {
            DateTime time = DateTime.Now;
            LoggingSession[] sessions;
            lock (m_sessions)
            {
                sessions = m_sessions.ToArray();
            }
            foreach (LoggingSession session in sessions)
            {
                session.Record(time, ChannelName, level, eventString);
            }
        }

        internal void AttachTo(LoggingSession session)
        {
            lock (m_sessions)
            {
                if (!m_sessions.Contains(session))
                {
                    m_sessions.Add(session);
                }
            }
        }
    }

    /// <summary>Collects the messages of its channels and saves them to a file on request.</summary>
    public sealed class LoggingSession
    {
        private readonly List<string> m_lines = new List<string>();

        /// <summary>The name only identifies the session for its owner; it is not written.</summary>
        public LoggingSession(string name)
        {
        }

        public void AddLoggingChannel(LoggingChannel loggingChannel)
        {
            if (loggingChannel == null)
            {
                throw new ArgumentNullException(nameof(loggingChannel));
            }
            loggingChannel.AttachTo(this);
        }

        internal void Record(DateTime time, string channel, LoggingLevel level, string text)
        {
            string line = time.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + channel + "\t" + level + "\t" + text;
            lock (m_lines)
            {
                m_lines.Add(line);
            }
        }

        /// <summary>
        /// Writes all messages so far to Path.Combine(folder path, fileName), replacing that file.
        /// The write is done before this returns; a failure is reported through the task.
        /// </summary>
        public IAsyncAction SaveToFileAsync(Windows.Storage.StorageFolder folder, string fileName)
        {
            if (folder == null)
            {
                throw new ArgumentNullException(nameof(folder));
            }
            string[] lines;
            lock (m_lines)
            {
                lines = m_lines.ToArray();
            }
            var tcs = new TaskCompletionSource<bool>();
            try
            {
                File.WriteAllLines(Path.Combine(folder.FolderPath, fileName), lines, new UTF8Encoding(false));
                tcs.SetResult(true);
            }
            catch (Exception exc)
            {
                tcs.SetException(exc);
            }
            return new Windows.Foundation.CompletedAction(tcs.Task);
        }
    }
}
