/*
 * Returns a time of day driven by a Stopwatch: the first GetTime call samples DateTime.Now and
 * starts the shared stopwatch, and later calls add its elapsed time to that sample.
 */
using System;
using System.Diagnostics;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    public class AccurateTimer
    {
        private static volatile Stopwatch m_stopWatch = null;
        private static DateTime m_startWatch = DateTime.Now;

        public static DateTime GetTime()
        {
            if (m_stopWatch == null)
            {
                m_stopWatch = new Stopwatch();
                m_startWatch = DateTime.Now;
                m_stopWatch.Start();
            }
            return m_startWatch + m_stopWatch.Elapsed;
        }
    }
}
