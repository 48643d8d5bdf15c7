/*
 * Polls the receive channel of the Profibus API on every cycle and queues incoming blocks for
 * consumers. Start and Stop attach and detach OnCycleReceive on CycleEvent. Each tick calls
 * ProfiRcvConInd and queues a block with a nonzero result, raising ReceiveEvent or
 * IndicationEvent, or counts the empty tick toward FreeRunEvent. Get waits in RetryDelay steps up
 * to a timeout, taking either the first queued block or the first that answers a given request
 * descriptor.
 */
using System;
using System.Threading;
using Alrinia.FX.App.Common.CS2.Core.Profibus;

using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public class CycleReceive : CycleBase
    {
        public event EventHandler<CycleReceive> ReceiveEvent;
        public event EventHandler<CycleReceive> IndicationEvent;
        public event EventHandler<CycleReceive> FreeRunEvent;

        private int _freeRunCycleTime = 0;
        private int _freeRunCount;
        private int _freeRunCounter;

        public int FreeRunCycleTime
        {
            get { return _freeRunCycleTime; }
            set
            {
                _freeRunCycleTime = value;
                // Gives the number of empty cycles between FreeRunEvents, e.g. 1000 / 150 = 6 by
                // integer division. It uses the CycleTime at the moment of assignment, and a
                // CycleTime of 0 throws DivideByZeroException.
                _freeRunCount = value / CycleTime;
                _freeRunCounter = 0;
            }
        }


        readonly System.Collections.Generic.List<ReceiveBlock> _items = new System.Collections.Generic.List<ReceiveBlock>();
        readonly Object _listLock = new Object();
        readonly Object _recLock = new Object();

        public int Timeout { get; set; } = 1000;
        public int RetryDelay { get; set; } = 40;

        AutoResetEvent eventReceived = new AutoResetEvent(false);

        public bool IsAvailable
        {
            get
            {
                return _items.Count > 0;
            }
        }

        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public CycleReceive()
        {
            _timeoutCount = 0;
        }

        public override void Start()
        {
            DEBUG.WriteLine("Profibus", "XXXXX CycleReceive-Start", DEBUG.Level.Info);

            base.Start();
            // Removing before adding keeps OnCycleReceive attached exactly once even if Start is
            // called repeatedly.
            CycleEvent -= OnCycleReceive;
            CycleEvent += OnCycleReceive;
        }

        public override void Stop()
        {
            DEBUG.WriteLine("Profibus", "XXXXX CycleReceive-Stop", DEBUG.Level.Info);
            CycleEvent -= OnCycleReceive;
            base.Stop();
        }

        public void Add(ReceiveBlock receiveBlock)
        {
            lock (_listLock)
            {
                _items.Add(receiveBlock);
            }
        }

        public void Clear()
        {
            lock (_listLock)
            {
                _items.Clear();
            }
        }

        public void Remove(ReceiveBlock receiveBlock)
        {
            lock (_listLock)
            {
                _items.Remove(receiveBlock);
            }
        }

        /// <summary>
        /// This is the ref target for the descriptor-less Get overload; it is never read because
        /// useSdb is false there.
        /// </summary>
        TProfiServiceDescr _dummySdb;

        public ReceiveBlock Get(ref TProfiServiceDescr sdb, int timeout = -1)
        {
            return Get(ref sdb, timeout, true);
        }

        public ReceiveBlock Get(int timeout = -1)
        {
            return Get(ref _dummySdb, timeout, false);
        }

        /// <summary>
        /// A negative timeout falls back to Timeout. With Timeout 1000 and RetryDelay 40 the loop
        /// sleeps 25 times (eTime reaches 1000) and looks up 26 times, while a timeout of 0 makes a
        /// single attempt. The calling thread is blocked while waiting.
        /// </summary>
        ReceiveBlock Get(ref TProfiServiceDescr sdb, int timeout, bool useSdb)
        {
            if (timeout < 0)
                timeout = Timeout;

            int eTime = 0;
            ReceiveBlock rcv = useSdb ? Find(ref sdb) : GetFirst();

            while ((rcv == null) && (eTime < timeout))
            {
                System.Threading.Thread.Sleep(RetryDelay);
                eTime += RetryDelay;
                rcv = useSdb ? Find(ref sdb) : GetFirst();
            }
            return rcv;
        }

        ReceiveBlock GetFirst()
        {
            ReceiveBlock rcv = null;
            lock (_listLock)
            {
                if (IsAvailable)
                {
                    rcv = _items[0];
                    _items.Remove(rcv);
                }
            }
            return rcv;
        }

        /// <summary>
        /// The search runs under _listLock, and the removal goes through Remove, which takes the
        /// lock again after it is released.
        /// </summary>
        ReceiveBlock Find(ref TProfiServiceDescr sdb, bool doRemove = true)
        {
            ReceiveBlock rcv = null;
            lock (_listLock)
            {
                foreach (var e in _items)
                {
                    if (IsMatching(ref sdb, e))
                    {
                        rcv = e;
                        break;
                    }
                }
            }
            if ((rcv != null) && doRemove)
                Remove(rcv);
            return rcv;
        }

        /// <summary>
        /// A block matches when comm_ref and service equal the request's, its layer is the
        /// confirmation layer for the request's layer, and its primitive is 1. For example, a
        /// layer-5 request only matches layer-8 blocks.
        /// </summary>
        static bool IsMatching(ref TProfiServiceDescr sdb, ReceiveBlock receiveBlock)
        {
            byte confLayer = GetConfLayer(sdb.layer);
            if (receiveBlock.Sdb.comm_ref == sdb.comm_ref &&
                receiveBlock.Sdb.layer == confLayer &&
                receiveBlock.Sdb.service == sdb.service &&
                receiveBlock.Sdb.primitive == 1)
                return true;
            return false;
        }

        static byte GetConfLayer(byte reqLayer)
        {
            switch (reqLayer)
            {
                case 5: return 8;
                case 11: return 12;
                // Any request layer other than 5 or 11 maps to 0xFF, so its requests match only
                // blocks on layer 0xFF.
                default: return 0xFF;
            }
        }

        int _timeoutCount;


        void OnCycleReceive(object sender, CycleBase e)
        {
            if (!IsActive)
                return;

            ReceiveBlock rcv = TryReceive();
            // Result is the raw return code of the receive call, where 0 counts as an empty cycle
            // and any other code is treated as a received block.
            if (rcv.Result != 0)
            {
                // Primitive-2 blocks raise IndicationEvent instead of ReceiveEvent.
                if (rcv.Sdb.primitive == 2)
                {
                    // Das Diagnosetelegramm (slave_diag.ind) wird nicht gelistet!
                    if (rcv.Sdb.service != 19)
                        Add(rcv);
                    IndicationEvent?.Invoke(this, this);
                }
                else
                {
                    Add(rcv);
                    ReceiveEvent?.Invoke(this, this);
                }
            }
            else
            {
                _freeRunCounter++;
                // If _freeRunCount is 0 (FreeRunCycleTime unset or below CycleTime), every empty
                // cycle raises FreeRunEvent.
                if (_freeRunCounter >= _freeRunCount)
                {
                    _freeRunCounter = 0;
                    FreeRunEvent?.Invoke(this, this);
                }
            }
        }

        ReceiveBlock TryReceive()
        {
            lock (_recLock)
            {
                // _recLock serializes receive calls, and the return code is carried in rcv.Result
                // rather than checked here.
                ProfibusApi.ProfiRcvConInd(out ReceiveBlock rcv);
                return rcv;
            }
        }
    }
}
