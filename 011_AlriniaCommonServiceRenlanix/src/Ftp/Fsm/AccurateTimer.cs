/*
 * Returns wall-clock time with stopwatch resolution: the first call records DateTime.Now as a base
 * and starts a shared stopwatch, and later calls add its elapsed time to that base.
 */
using System;

namespace Alrinia.Common.Service.Renlanix.Ftp.Fsm
{
    /// <summary>
    /// Delivers a timer with millisec accurancy
    /// </summary>
    public class AccurateTimer
    {
        static volatile System.Diagnostics.Stopwatch m_stopWatch = null;
        static DateTime m_startWatch = DateTime.Now;

        public static DateTime GetTime()
        {
            if (m_stopWatch == null)
            {
                m_stopWatch = new System.Diagnostics.Stopwatch();
                m_startWatch = DateTime.Now;
                m_stopWatch.Start();
            }

            return m_startWatch + m_stopWatch.Elapsed;
        }
    }
}
