/*
 * Polls the cyclic process input data of one slave through the Profibus API and hands it to the
 * creating thread. Setting SlaveAddr recomputes the read and write offsets. Each base-class tick
 * reads 256 bytes at the read offset under _inputLock and posts ProcDataEvent through the
 * dispatcher captured at construction. Read returns the latest buffer and fetches fresh data
 * itself only when the cycle is not running.
 */
using System;
using System.Windows.Threading;
using System.Windows;

using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public class ProcDataInfo : EventArgs
    {
        public Byte[] ProcData { get; set; }
    }


    public class CycleProcData : CycleBase
    {
        public event EventHandler<ProcDataInfo> ProcDataEvent;

        readonly Object _inputLock = new Object();
        private byte _slaveAddr;

        public byte SlaveAddr
        {
            get
            {
                return _slaveAddr;
            }
            set
            {
                _slaveAddr = value;
                SetupOffsets();
            }
        }
        private byte[] _inputData;

        private UInt16 setOffset;
        private UInt16 getOffset;

        private Dispatcher MyDispatcher;

        public CycleProcData()
        {
            SlaveAddr = 126;
            // The dispatcher of the constructing thread is captured, so ProcDataEvent handlers run
            // on that thread, not on the timer thread.
            MyDispatcher = Dispatcher.CurrentDispatcher;
            CycleEvent += OnCycleProcData;
        }

        private void SetupOffsets()
        {
            // Example for the default address 126: getOffset = 126 * 256 = 0x7E00 and setOffset =
            // 0x8000 + 0x7E00 = 0xFE00.
            setOffset = (ushort)(0x8000U + (SlaveAddr * 256));
            getOffset = (UInt16)(SlaveAddr * 256);
        }

        public Boolean Read(out Byte[] inpData)
        {
            Boolean success = true;

            if (!IsActive)
                success = ApiRead();

            lock (_inputLock)
            {
                inpData = _inputData;
                // Success also requires a buffer, so this returns false if no read has ever stored
                // data, even when the API call just succeeded.
                success = success && inpData != null;
            }

            return success;
        }

        public Boolean Write(byte[] outpData)
        {
            return (ProfibusApi.ProfiSetData(outpData, setOffset) == 0);
        }

        bool ApiRead()
        {
            lock (_inputLock)
                return (ProfibusApi.ProfiGetData(128, out _inputData, getOffset, 256) == 0);
        }

        void OnCycleProcData(object sender, CycleBase e)
        {
            lock (_inputLock)
            {
                ApiRead();
                MyDispatcher.BeginInvoke(new Action(() =>
                {
                    ProcDataEvent?.Invoke(this, new ProcDataInfo() { ProcData = _inputData });
                    return;
                }));
            }
        }
    }
}
