/*
 * Profiles code sections over a timed window. RunTestCycleAsync starts a shared stopwatch and
 * enables capture for the given seconds. During that window callers bracket work with
 * IndicateBeginOfCodeSection, which records a start time and returns an index, and with
 * IndicateEndOfCodeSection on that index, which fills in the duration. GetResultsAndReset then
 * produces one semicolon-separated line per section ID. It calls Reset, which clears the list and
 * stopwatch while indexes keep counting, so indexes from an earlier cycle are rejected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace BelriNorPortableLib
{
    public class ProcessingTimeLogger
    {
        private static DateTime m_timeTestEnd;
        private static object m_syncLock = new object();
        private static List<ExecutionInstance> m_aCodeSectionExecutions = new List<ExecutionInstance>();
        private static Stopwatch m_stopWatch = new Stopwatch();
        /// <summary>
        /// Index the next Begin call hands out; it never decreases, not even across Reset.
        /// </summary>
        private static int m_nNextExecutionInstance = 0;
        private static int m_nFirstExecutionInstance = 0;
        /// <summary>
        /// Gates recording: outside a capture window Begin returns -1 and End does nothing.
        /// </summary>
        private static bool m_bIsCapturing = false;

        private class ExecutionInstance
        {
            public string SectionID;
            public long BeginTimeStampMs;
            public long DurationTimeStampMs;
            public bool IsAlreadyExtracted;
        }

        public static async Task<List<string>> RunTestCycleAsync(int nForSeconds)
        {
            List<string> arrStrResults = new List<string>();

            // Reset leaves the stopwatch stopped at zero, so each cycle's timestamps count from
            // its start.
            m_stopWatch.Start();
            m_bIsCapturing = true;
            await Task.Delay(TimeSpan.FromSeconds(nForSeconds));
            m_bIsCapturing = false;

            // Results are taken once the delay ends; sections not ended by then report a duration
            // of 1.
            arrStrResults = GetResultsAndReset();

            return arrStrResults;
        }


        public static int IndicateBeginOfCodeSection(string strSectionID)
        {
            int nExecutionInstanceReturn = -1;

            if (m_bIsCapturing)
            {
                ExecutionInstance instance = new ExecutionInstance();
                instance.SectionID = strSectionID;
                instance.BeginTimeStampMs = m_stopWatch.ElapsedMilliseconds;
                instance.IsAlreadyExtracted = false;

                lock (m_syncLock)
                {
                    // Example: with first index 5 and two entries already stored, this call
                    // returns 7 and stores the entry at position 2.
                    nExecutionInstanceReturn = m_nNextExecutionInstance;
                    m_aCodeSectionExecutions.Add(instance);
                    // Indexes keep counting across Reset; an entry's position is its index less the
                    // index of the first entry after the last Reset.
                    m_nNextExecutionInstance = m_nFirstExecutionInstance + m_aCodeSectionExecutions.Count;
                }
            }

            return nExecutionInstanceReturn;
        }


        public static void IndicateEndOfCodeSection(int nExecutionInstance)
        {
            if (m_bIsCapturing && nExecutionInstance >= 0)
            {
                ExecutionInstance instance = null;
                lock (m_syncLock)
                {
                    // An index handed out before the last Reset lies below the first entry's index.
                    if (nExecutionInstance >= m_nFirstExecutionInstance && nExecutionInstance - m_nFirstExecutionInstance < m_aCodeSectionExecutions.Count)
                    {
                        instance = m_aCodeSectionExecutions[nExecutionInstance - m_nFirstExecutionInstance];
                    }
                }
                if (instance != null)
                {
                    // Written outside the lock; an entry that is never ended keeps duration 0.
                    instance.DurationTimeStampMs = m_stopWatch.ElapsedMilliseconds - instance.BeginTimeStampMs;
                }
            }
        }

        /// <summary>
        /// Returns all gathered results and resets the results.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetResultsAndReset()
        {
            List<string> arrStrResults = new List<string>();

            // Capturing is off while the results are extracted and after the cycle.
            m_bIsCapturing = false;

            lock (m_syncLock)
            {
                long nBeginTime;
                long nDuration;
                int nExecutionsCount = m_aCodeSectionExecutions.Count;

                // Let it loop top to bottom.
                // If a code section had been reentered, calculate a special time series line
                for (int nExecution = 0; nExecution < nExecutionsCount; nExecution++)
                {
                    ExecutionInstance instance = m_aCodeSectionExecutions[nExecution];
                    if (instance.IsAlreadyExtracted == false)
                    {
                        // Marking entries as extracted stops those folded into an earlier
                        // section's line from producing a line of their own.
                        instance.IsAlreadyExtracted = true;

                        nBeginTime = instance.BeginTimeStampMs;
                        // Durations below 1 ms, including sections never ended, are reported as 1.
                        nDuration = Math.Max(1, instance.DurationTimeStampMs);

                        string strLine = instance.SectionID + ";" + nBeginTime + ";" + nDuration;

                        // For the duration of calculation.
                        long nCalculationEndTimeStamp = instance.BeginTimeStampMs + nDuration;

                        // Now check, if there had been found a re-usage of this codesection. 
                        for (int nNextExecution = nExecution + 1; nNextExecution < nExecutionsCount; nNextExecution++)
                        {
                            ExecutionInstance subInstance = m_aCodeSectionExecutions[nNextExecution];
                            if (subInstance.IsAlreadyExtracted == false && subInstance.SectionID.Equals(instance.SectionID))
                            {
                                subInstance.IsAlreadyExtracted = true;

                                // The begin time is calculated as offset from previous end of calculation.
                                nBeginTime = subInstance.BeginTimeStampMs - nCalculationEndTimeStamp;
                                nDuration = Math.Max(1, subInstance.DurationTimeStampMs);

                                // A repeat appends its gap since the previous run ended, then its
                                // duration. Section A at 0 for 3 ms and again at 10 for 2 ms gives
                                // A;0;3;7;2.
                                strLine += ";" + nBeginTime + ";" + nDuration;

                                // For the next frame.
                                nCalculationEndTimeStamp = subInstance.BeginTimeStampMs + nDuration;
                            }
                        }

                        arrStrResults.Add(strLine);
                    }
                }
            }

            // After Reset, indexes handed out in this cycle fall below the new first index, and
            // End ignores them.
            Reset();

            return arrStrResults;
        }


        public static void Reset()
        {
            lock (m_syncLock)
            {
                // Stopwatch.Reset stops the watch and zeroes the elapsed time.
                m_stopWatch.Reset();
                m_aCodeSectionExecutions.Clear();
                m_nFirstExecutionInstance = m_nNextExecutionInstance;
            }
        }
    }
}
