using System.Collections.Generic;

namespace BelriNorPortableLib
{
    /// <summary>
    /// The mean of the last N samples. Thread-safe, as timers on pool threads feed and read it.
    /// </summary>
    public class SimpleMovingAverage
    {
        private readonly object m_syncLock = new object();
        private readonly Queue<double> m_aSamples = new Queue<double>();
        private readonly int m_nWindowSize;

        public SimpleMovingAverage(int nWindowSize)
        {
            m_nWindowSize = nWindowSize;
        }

        /// <summary>
        /// Adds a sample, drops the oldest beyond the window, and returns the new mean.
        /// </summary>
        public double GetSmoothedValue(double fSample)
        {
            lock (m_syncLock)
            {
                m_aSamples.Enqueue(fSample);
                while (m_aSamples.Count > m_nWindowSize)
                {
                    m_aSamples.Dequeue();
                }

                return GetSmoothedValue();
            }
        }

        /// <summary>
        /// Returns the mean of the stored samples, or 0 before the first sample.
        /// </summary>
        public double GetSmoothedValue()
        {
            lock (m_syncLock)
            {
                double fSum = 0;
                foreach (double fSample in m_aSamples)
                {
                    fSum += fSample;
                }

                return (m_aSamples.Count > 0) ? (fSum / m_aSamples.Count) : 0;
            }
        }
    }
}
