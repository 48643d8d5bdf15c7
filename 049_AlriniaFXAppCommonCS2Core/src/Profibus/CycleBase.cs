/*
 * Runs a periodic callback on a System.Threading.Timer. Start creates the timer, which fires at
 * once and then every CycleTime milliseconds. Each tick, while the cycle is active, increments
 * Counter and raises CycleEvent on a thread-pool thread. Stop disposes the timer and raises
 * FinishedEvent, and subclasses subscribe to CycleEvent for their per-cycle work.
 */
using System;
using System.CodeDom;
using System.Threading;
using System.Windows.Threading;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public class CycleBase
    {
        public event EventHandler<CycleBase> CycleEvent;
        public event EventHandler<CycleBase> FinishedEvent;

        Timer _timer;
        bool _doStop;

        public bool IsActive { get; private set;  }
        public int CycleTime { get; set; }
        public long Counter { get; set; }

        public CycleBase()
        {
            IsActive = false;
            _doStop = false;
            Counter = 0;
            // CycleTime is read only in Start, so changing it while running has no effect until
            // the next Stop/Start.
            CycleTime = 2000;
        }

        public virtual void Start()
        {
            if (IsActive)
                return;

            IsActive = true;
            _timer = new Timer(CycleTask);
            
            // A due time of 0 makes the first CycleEvent run immediately rather than after one
            // period.
            _timer.Change(0, CycleTime);
        }

        public virtual void Stop()
        {
            if (!IsActive)
                return;
            _doStop = true;
            _doStop = false;
            IsActive = false;

            _timer.Dispose();

            FinishedEvent?.Invoke(this, this);
        }

        void CycleTask(object state)
        {
            if (_doStop)
            {
            }
            else if (IsActive)
            {
                Counter++;
                CycleEvent?.Invoke(this, this);
            }
        }
    }

    public class StateObjClass
    {
        public int Count;
        public StateObjClass()
        {
        }
    }
}
