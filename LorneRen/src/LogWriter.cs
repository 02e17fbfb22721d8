using System;
using System.Collections.Generic;
using Windows.Storage;
using Windows.Foundation.Diagnostics;
using System.IO;

namespace LorneRen
{
    //The following is a wrapper object.
    //We wrap this stuff up so in the future we could support other types of systems.
    public class LogWriter
    {
        /// <summary>
        /// Call this first before any other log functions
        /// Allows us to initialize objects we need in a asynchronous way prior to logging any events for the first time.
        /// </summary>
        public static void Initialize()
        {
            //Create a new logging session, this encapsulates a singular run of our application.
            m_logSession = new LoggingSession("MainLogSession");

            //We also keep track of which folder the logs are stored in, make sure that actually exists.
            String strFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BelriNor\\Logs";
            // GetFolderFromPathAsync needs an existing path, so the folder is created first;
            // CreateDirectory does nothing if it already exists.
            Directory.CreateDirectory(strFolder);
            // The lookup is waited for, so m_storeFolder is set before the first StoreLog saves into
            // this folder.
            m_storeFolder = StorageFolder.GetFolderFromPathAsync(strFolder).GetAwaiter().GetResult();   //This is a resource in the new WinRT framework
        }

        /// <summary>
        /// Used to write a log entry with a custom, user-made channel
        /// The channel is used to categorize the logs.
        /// </summary>
        public static void WriteLogEntryWithChannel(Func<String> strMessage, String strChannel, bool bIsError)
        {
            // Any exception below, including one thrown by the message delegate or by a save, is
            // caught here and not passed on to the caller.
            try
            {
                //Only has the scope of this function
                LoggingChannel channel;
                //Check to see if we have already initialized a logging channel to handle this specific category yet
                lock (m_syncLock)
                {
                    if (m_mapActiveLogChannels.TryGetValue(strChannel, out channel) == false)
                    {
                        // Each channel name gets one channel, made on first use and reused after that.
                        // Keys are case-sensitive, so "Net" and "net" get separate channels.
                        channel = new LoggingChannel(strChannel);
                        m_mapActiveLogChannels.Add(strChannel, channel);
                        m_logSession.AddLoggingChannel(channel);
                    }
                }

                //Now we write the log entry to the channel
                String strValue = strMessage(); //The function is just a way to defer operations, specifically string formatting.
                LoggingLevel lLevel = LoggingLevel.Information;
                if (bIsError == true)
                {
                    lLevel = LoggingLevel.Error;
                }
                //Call our log channel to write the message.
                channel.LogMessage(strValue, lLevel);

                //If we are writing an error, make sure we get it stored this instant.
                if (bIsError == true)
                {
                    // Saves the whole session right away, under a new time-stamped file name.
                    StoreLog();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Waits on the thread that calls it until the file has been written.
        /// </summary>
        public static void StoreLog()
        {
            //prepare the first token of the file-name.
            String strData = DateTime.Now.ToString("yyyy.MM.dd-HH.mm.ss.ffff.");

            // Saves the log session to a file on the disk.
            m_logSession.SaveToFileAsync(m_storeFolder, strData + "MainLog.log.etl").AsTask().Wait();
        }

        private static LoggingSession m_logSession = null;

        private static StorageFolder m_storeFolder = null;  //Specifies where we are storing the event logs.
        private static object m_syncLock = new object();
        private static Dictionary<String, LoggingChannel> m_mapActiveLogChannels = new Dictionary<string, LoggingChannel>();
    }
}
