/*
 * Drives a Profibus master board through the ProfibusApi interop calls, moving it between
 * operation modes and carrying out acyclic DP and DP-V1 services as well as cyclic I/O image
 * access. Each service builds a TProfiServiceDescr, sends a request struct with Send and then
 * polls Receive until a confirmation with the same service number arrives, with both steps under
 * _txRxLock. SetOperationMode walks the OperationMode property one step at a time through
 * InitBoard, SetupOperation, the WriteOperationMode calls and the DP-V0/DP-V1 init helpers, and
 * resets the communication when a step fails. The request templates held in fields are filled once
 * by InitDescriptionBlocks and then partly overwritten by each call that uses them.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System;
using System.Threading;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    
    public class ProfibusServices
    {
        #region Members
    private byte _slaveAddr;
        /// <summary>
        /// Raised by CycleProcData_ProcDataEvent, which forwards the incoming ProcDataInfo with
        /// this instance as the sender.
        /// </summary>
        public event EventHandler<ProcDataInfo> ProcDataEvent;
        /// <summary>
        /// Raised through OnSlaveDiagEvent when HandleReceive sees a layer 12 block with service 3
        /// or 229.
        /// </summary>
        public event EventHandler<SlaveDiagEventArgs> SlaveDiagEvent;
        /// <summary>
        /// Guards a send together with the receive of its confirmation, so two callers sending at
        /// once do not pick up each other's confirmation.
        /// </summary>
        private readonly object _txRxLock = new object();

        #endregion Members

        #region Properties

        public int ReceiveCycleFactor { get; set; }
        public int ProcDataCycleFactor { get; set; }

        private object _logObj = null;

        public byte SlaveAddr
        {
            get
            {
                return _slaveAddr;
            }
            set
            {
                _slaveAddr = value;
            }
        }

        /// <summary>
        /// Passed to ProfiInit by InitBoard, while DeInitBoard always calls ProfiInit with board 0.
        /// Dispose also writes it to the log.
        /// </summary>
        public byte Boardnumber { get; set; }
        /// <summary>
        /// Current state of the mode machine. It changes only when a step succeeds, when InitBoard
        /// succeeds (Offline), in DeInitBoard (None) and when FinishCommunication succeeds
        /// (Offline). SetOperationMode reads it on every pass to pick the next step.
        /// </summary>
        public OperationMode OperationMode { get; set; } = OperationMode.None;

    #endregion Properties

    #region Description-Objects (Request-Parameters)

    /// <summary>
    /// Request templates filled by InitDescriptionBlocks. The helper methods overwrite single
    /// fields such as rem_add, slot_number or data_len before each call and never restore them, so
    /// a value set by one call stays in the template for the next.
    /// </summary>
    private TFmbSetConfigurationReq _pbSetConfigurationReq;
        private TDpInitMasterReq _pbInitMasterReq;
        /// <summary>
        /// Public, unlike the other templates, so its fields can be changed from outside before
        /// SetupOperation sends it with WriteBusParameter.
        /// </summary>
        public  TFmbSetBusparameterReq _pbSetBusparameterReq;
        private TDpActParamReq _pbActParamReq;
        private TDpSlaveDiagReq _pbSlaveDiagReq;
        private TDpInitiateReq _pbInitiateReq;
        private TDpWriteReq _pbWriteReq;
        private TDpReadReq _pbReadReq;
        private TDpAbortReq _pbAbortReq;
        private TDpDownloadReq _pbDownloadReq;
        private TDpUploadReq _pbUploadReq;
        private TDpGetSlaveParamReq _pbGetSlaveParamReq;

    #endregion Description-Objects (Request-Parameters)




    #region Constructor/Destructor

    /// <summary>
    /// Only fills the request templates. The board stays in OperationMode.None until
    /// SetOperationMode runs InitBoard.
    /// </summary>
    public ProfibusServices()
    {
        InitDescriptionBlocks();
    }

        /// <summary>
        /// Releases the board through DeInitBoard, which also sets OperationMode back to None, and
        /// then logs the board number.
        /// </summary>
        public void Dispose()
    {
        DeInitBoard();
        DebugWriteLine(string.Format("Pofibus Driver (Board = {0}) disposed", Boardnumber));
    }

        #endregion Constructor/Destructor

        #region Services

        /*
         * Remarks:
         * All methods are using the
         * ProfiSndReqRes-Service API-function which internally calls first the
         * ProfiSndReqInd-Service and then the ProfiRcvConRes-Service local.
         *
         */

        public Status GetVersions(out SoftingVersions versions)
    {
            // Builds a SoftingVersions object and hands back its Status. This method itself sends
            // nothing over the bus.
            versions = new SoftingVersions();
            return versions.Status;
    }

    /// <summary>
    /// Polls ProfiRcvConInd without sleeping and accepts the first block of any service whose
    /// Result is non-zero. With the default 500 ms it returns false once the stopwatch passes 500
    /// ms without such a block, and rb then holds the last polled block.
    /// </summary>
    public bool Receive(out ReceiveBlock rb, int timeout = 500)
    {
        rb = null;
        bool hasReceived = false;
        System.Diagnostics.Stopwatch sw = new Stopwatch();
        sw.Start();
        while (!hasReceived && sw.ElapsedMilliseconds < timeout)
        {
                    ProfibusApi.ProfiRcvConInd(out rb);

            // A Result of 0 counts as "nothing arrived", so the loop keeps polling.
            if (rb.Result != 0)
            {
                hasReceived = true;
            }
        }
                sw.Stop();
                return hasReceived;
    }

    /// <summary>
    /// Waits for the confirmation that matches sdb.service. Any other block that arrives in the
    /// meantime is taken from the queue and dropped.
    /// </summary>
    public bool Receive(TProfiServiceDescr sdb, out ReceiveBlock rb, int timeout = -1)
    {
        rb = null;
        int loopCnt = 0;
        bool hasReceived = false;
        Stopwatch sw = new Stopwatch();
        sw.Start();

        // The wait is bounded only by this 30000 ms stopwatch check, so a missing confirmation
        // blocks the caller, and the lock it holds, for up to 30 seconds.
        while (sw.ElapsedMilliseconds < 30000)      // Master-Timeout = 30s
        {
            loopCnt++;
                        ProfibusApi.ProfiRcvConInd(out rb);

            if (rb.Result != 0)
            {
                // Recomputed for each arriving block: a block of another service sets false here
                // and the loop goes on polling.
                hasReceived = sdb.service == rb.Sdb.service; //check the servicetype!!!
            }

            if (hasReceived) break;
        }

        // Any wait longer than 50 ms is logged together with the number of polls it took.
        if (sw.ElapsedMilliseconds > 50)
            DebugWriteLine(string.Format("...long receive duration = {0} loops, {1} ms", loopCnt, sw.ElapsedMilliseconds));

        sw.Stop();


        return hasReceived;
    }

        /// <summary>
        /// ProfiSndReqRes both sends the request and returns an immediate answer block. The
        /// confirmation itself is fetched separately by Receive, except in DpAbort.
        /// </summary>
        private ReceiveBlock Send(TProfiServiceDescr sdb, object reqObj, byte[] reqData = null)
    {
        // C# lock is re-entrant for the same thread, so callers that already hold _txRxLock can
        // call Send without deadlocking.
        lock (_txRxLock)
        {
            ReceiveBlock answer;
                        ProfibusApi.ProfiSndReqRes(sdb, reqObj, reqData, out answer);
            return answer;
        }
    }

    /// <summary>
    /// Raises SlaveDiagEvent for layer 12 diagnostic blocks (services 3 and 229) and returns the
    /// block's Success flag. A null block always returns false. Unless ignoreMissing is set, the
    /// null block is also replaced by a failed block with Result 0, so callers can read rcv
    /// afterwards without a null check.
    /// </summary>
    private bool HandleReceive(ref ReceiveBlock rcv, bool ignoreMissing)
    {
        if (rcv != null)
        {
            if (rcv.Sdb.layer == 12)
            {
                switch (rcv.Sdb.service)
                {
                    case 3:     // C1 SLAVE-DIAG
                        OnSlaveDiagEvent(new SlaveDiagEventArgs(rcv));
                        break;
                    case 229:   // C2 GET SLAVE DIAG
                        OnSlaveDiagEvent(new SlaveDiagEventArgs(rcv));
                        break;
                }
            }
            return rcv.Success;
        }
        else
        {
            if (!ignoreMissing)
            {
                DebugWriteLine("# Kein Empfang!");
                rcv = new ReceiveBlock() { Success = false, Result = 0 };
            }
            return false;
        }
    }

    /// <summary>
    /// Sends service 21 on layer 5 with no request body. If the matching confirmation arrives, the
    /// mode drops to Offline. ResetCommunication relies on this and falls back to DeInitBoard when
    /// it returns false.
    /// </summary>
    private bool FinishCommunication(out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 5,
            service = 21,
            primitive = 0
        };

        DebugWriteLine("### Finish Communication:");
        bool result;
        lock (_txRxLock)
        {
            rcv = Send(sdb, null);
            // Overwrites the block returned by Send, so the caller sees the confirmation, or the
            // last polled block on timeout.
            result = Receive(sdb, out rcv);
        }
        if (result)
        {
            OperationMode = OperationMode.Offline;
        }
        return result;
    }

    /// <summary>
    /// Same pattern as the other service wrappers: build the descriptor, log, then send and wait
    /// for the matching confirmation under one lock.
    /// </summary>
    internal bool SetConfiguration(ref TFmbSetConfigurationReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 5,
            service = 27,
            primitive = 0
        };

        DebugWriteLine("### Set Configuration:");
        DebugWriteObjectInfo(setReq);

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            // The result only tells whether a confirmation with service 27 arrived within 30 s. It
            // does not check rcv.Success or rcv.Result.
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// Sent by SetupOperation after SetConfiguration and before SetBusParameter. It returns true
    /// only when the service 193 confirmation arrives.
    /// </summary>
    internal bool InitDpMaster(ref TDpInitMasterReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 11,
            service = 193,
            primitive = 0
        };

        DebugWriteLine("### Init Master:");
        DebugWriteObjectInfo(setReq);

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// Third step of SetupOperation. It sends the bus timing and baud rate values from
    /// _pbSetBusparameterReq.
    /// </summary>
    internal bool SetBusParameter(ref TFmbSetBusparameterReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 5,
            service = 22,
            primitive = 0
        };

        DebugWriteLine("### Set Bus Parameter:");
        DebugWriteObjectInfo(setReq);

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    ///
    /// </summary>
    /// <param name="setReq"></param>
    /// <param name="rcv"></param>
    /// <returns></returns>
    private bool WriteOperationMode(ref TDpActParamReq setReq, out ReceiveBlock rcv)
    {
        // Sends the activate byte of setReq as service 194. OperationMode is not changed here; the
        // public overload updates it.
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 11,
            service = 194,
            primitive = 0
        };

        DebugWriteLine(string.Format("### Set Operation Mode: 0x{0:X2} ({0})", setReq.activate));
        DebugWriteObjectInfo(setReq);

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// Writes the enum's numeric value into the shared _pbActParamReq template, so OperationMode
    /// values double as the activate codes. For example, Stop is sent as (byte)OperationMode.Stop
    /// with rem_add 0x01 and area_code 0x80 from InitDescriptionBlocks.
    /// </summary>
    public bool WriteOperationMode(OperationMode operationMode)
    {
        _pbActParamReq.activate = (byte)operationMode;
            ReceiveBlock rcv;
            bool r = WriteOperationMode(ref _pbActParamReq, out rcv);
            // The stored mode only advances when the confirmation arrived. On a timeout it keeps
            // its old value, which SetOperationMode then sees as a failed step.
            if (r)
                OperationMode = operationMode;
            return r;
    }
    /// <summary>
    /// Service 26 with no request body. ReadLiveList parses the returned rcv.Data.
    /// </summary>
    internal bool GetLiveList(out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 5,
            service = 26,
            primitive = 0
        };

        DebugWriteLine("### Get Live List:");

        lock (_txRxLock)
        {
            rcv = Send(sdb, null);

            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// -Unterstützt Profibus-Diag für die Client Services
    /// </summary>
    /// <param name="slaveAddr"></param>
    /// <returns></returns>
    public SlaveDiagInfo GetSlaveDiag(byte slaveAddr)
    {
        // Uses a fresh local TDpSlaveDiagReq instead of the _pbSlaveDiagReq field, so only rem_add
        // is set.
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 11,
            service = 3,
            primitive = 0
        };

        // Initialisieren und Parameterisieren
        TDpSlaveDiagReq setReq = new TDpSlaveDiagReq()
        {
            rem_add = slaveAddr
        };

        DebugWriteLine("### Get Slave Diagnostic:");

        lock (_txRxLock)
        {
            ReceiveBlock rcv = Send(sdb, setReq);
            // A failed immediate answer or a missing confirmation both yield a SlaveDiagInfo that
            // carries only the address. Only a received confirmation is parsed from rcv.Data.
            if (!rcv.Success) return new SlaveDiagInfo(slaveAddr);

            if (!Receive(sdb, out rcv))
            {
                return new SlaveDiagInfo(slaveAddr); //status 17;       // Station not ready
            };

            return new SlaveDiagInfo(rcv.Data);
        }

    }

    /// <summary>
    /// DP-V1 services use comm_ref 1, while the setup and download/upload services use comm_ref 0.
    /// WriteInitDpV1 calls this with rem_add set to the slave address.
    /// </summary>
    internal bool InitiateService(ref TDpInitiateReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 1,
            layer = 11,
            service = 64,
            primitive = 0
        };

        DebugWriteLine("### Initialisiere Service (DPV1 bereitstellen):");
        DebugWriteObjectInfo(setReq);

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// dataReq goes to ProfiSndReqRes as the payload that follows the request struct. WriteDpv1
    /// sets setReq.length to its size first.
    /// </summary>
    internal bool DpWrite(ref TDpWriteReq setReq, byte[] dataReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 1,
            layer = 11,
            service = 67,
            primitive = 0
        };

        DebugWriteLine(string.Format("### DPV1-Write (slot = {0}, index = {1}):", setReq.slot_number, setReq.index));

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq, dataReq);
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// Logs through the shared Fieldbus logger instead of DebugWriteLine. The returned data arrives
    /// in rcv.Data of the confirmation.
    /// </summary>
    internal bool DpRead(ref TDpReadReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 1,
            layer = 11,
            service = 66,
            primitive = 0
        };

            Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Logger.WriteInfo(_logObj, string.Format("=> DPV1-Data read (slot = {0}, index = {1}):", setReq.slot_number, setReq.index));
        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            return Receive(sdb, out rcv);
        }
    }

    internal bool DpReadSlaveInfo(ref TDpGetSlaveParamReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 1,
            layer = 11,
            service = 232,
            primitive = 0
        };

        DebugWriteLine("### Slave Info lesen:");
        DebugWriteObjectInfo(setReq);

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// Unlike the other services, this one does not lock or wait for a confirmation. The outcome is
    /// the Success flag of the immediate answer from Send.
    /// </summary>
    internal bool DpAbort(ref TDpAbortReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 1,
            layer = 11,
            service = 65,
            primitive = 0
        };

        DebugWriteLine("### DP-V1 Abort (close slave connection):");

        rcv = Send(sdb, setReq);
        DebugWriteLine(string.Format("DpAbort: result = {0}, success = {1}", rcv.Result, rcv.Success));
        return rcv.Success;
    }

    /// <summary>
    /// Sends the parameter bytes that WriteInitDpV0 produced from a ParameterSetting. The area code
    /// carries the slave address.
    /// </summary>
    internal bool DpDownload(ref TDpDownloadReq setReq, byte[] dataReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 11,
            service = 225,
            primitive = 0
        };

        DebugWriteLine("### Slave Data Download:");
        DebugWriteObjectInfo(setReq);
        // Logs the payload as hex with its length, or "-" with length 0 when no data is given.
        DebugWriteLine(string.Format("    Data [{0}] = {1}", (dataReq != null ? dataReq.Length : 0), (dataReq != null ? BitConverter.ToString(dataReq) : "-")));

        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq, dataReq);
            return Receive(sdb, out rcv);
        }
    }

    /// <summary>
    /// Same send and receive as the other services, but the received data is logged after the lock
    /// is released. With no data the log shows length 0 and "-".
    /// </summary>
    internal bool DpUpload(ref TDpUploadReq setReq, out ReceiveBlock rcv)
    {
        TProfiServiceDescr sdb = new TProfiServiceDescr()
        {
            comm_ref = 0,
            layer = 11,
            service = 226,
            primitive = 0
        };

        DebugWriteLine("### Slave Data Upload:");
        DebugWriteObjectInfo(setReq);

        bool received;
        lock (_txRxLock)
        {
            rcv = Send(sdb, setReq);
            received = Receive(sdb, out rcv);
        }
        DebugWriteLine(string.Format("    Data [{0}] = {1}", rcv.Data?.Length ?? 0, (rcv.Data != null ? BitConverter.ToString(rcv.Data) : "-")));
        return received;
    }

        #endregion Services

        #region Event-Handling

        /// <summary>
        /// Forwards process data to ProcDataEvent subscribers with this instance as the sender
        /// instead of the original sender.
        /// </summary>
        private void CycleProcData_ProcDataEvent(object sender, ProcDataInfo e)
        {
            DebugWriteLine("-Input Data-");

            ProcDataEvent?.Invoke(this, e);
        }

        private void CycleReceive_ReceiveEvent(object sender, CycleReceive e)
        {
        }

        /// <summary>
        /// Virtual, so a derived class can intercept diagnostics. With no subscribers nothing
        /// happens.
        /// </summary>
        protected virtual void OnSlaveDiagEvent(SlaveDiagEventArgs e)
        {
            SlaveDiagEvent?.Invoke(this, e);
        }
        #endregion Event-Handling

        #region General Functions

        /// <summary>
        /// Reinterprets raw bytes as a marshalled struct. The length must match Marshal.SizeOf(T)
        /// exactly: for a 10 byte struct, 9 or 11 bytes both fail.
        /// </summary>
        public bool CopyToStruct<T>(byte[] data, out T structData) where T : new()
    {
        // Obtain the number of bytes required for the structure.
        int sizeOfBytesNeed = Marshal.SizeOf(typeof(T));

        // Verify that the number of bytes contained in the byte array
        // received as parameter matches the number of bytes required by
        // the structure itself.
        if (data.Length != sizeOfBytesNeed)
        {
            // On a length mismatch the caller gets a new T(), so callers such as ReadSlaveInfo
            // read its default field values.
            structData = new T();
            return false;
        }
        else
        {
            // Pin the managed memory while, copy it out the data, then unpin it.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            // Pinning keeps the GC from moving the array while PtrToStructure reads from its raw
            // address.
            structData = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();

            return true;
        }
    }

    #endregion

    #region Debug / Logging Functions
    private void DebugWriteLine(string msg)
    {
            // Each line gets a millisecond timestamp and the runtime type name as a prefix, so a
            // derived class logs under its own name.
            Info.WriteLine(string.Format("[{0:hh:mm:ss.fff}] {1}: {2}", DateTime.Now, this.GetType().Name, msg));
    }

    private void DebugWriteObjectInfo(object obj)
    {
    }

    #endregion Debug / Logging Functions

    #region Profi-Services

    /// <summary>
    /// Steps through modes one transition per loop pass until the target is reached or a step
    /// fails, e.g. None to Operate runs InitBoard, setup plus Stop, DP-V0 init, Clear with slave
    /// wait, then Operate. To Clear or Operate without a parameter setting, Stop goes straight to
    /// Clear.
    /// </summary>
    public bool SetOperationMode(OperationMode mode, byte address = 0, ParameterSetting prmSetting = null)
    {
        // Starting from true lets the loop begin. Any step that returns false ends the loop and
        // triggers ResetCommunication below.
        bool success = true;

        // One transition per pass. For example, Operate to Offline runs Operate to Clear, Clear to
        // Stop (default branch), then Stop to Offline. Stop to None runs Stop to Offline, then
        // Offline to None through DeInitBoard.
        while (success && OperationMode != mode)
        {
            switch (OperationMode)
            {
                case OperationMode.None:
                    success = InitBoard();
                    break;
                case OperationMode.Offline:
                    // DeInitBoard sets OperationMode to None itself and leaves success true, so
                    // the loop ends with the target reached.
                    if (mode == OperationMode.None)
                        DeInitBoard();
                    else
                    {
                        success = SetupOperation();
                        if (success)
                            success = WriteOperationMode(OperationMode.Stop);
                    }
                    break;
                case OperationMode.Stop:
                    switch (mode)
                    {
                        case OperationMode.None:
                        case OperationMode.Offline:
                            // Both None and Offline first go to Offline. A None target then takes
                            // the DeInitBoard step on the next pass.
                            success = WriteOperationMode(OperationMode.Offline);
                            break;
                        case OperationMode.Dpv1:
                            success = WriteInitDpV1(address);
                            break;
                        case OperationMode.Clear when prmSetting == null:
                        case OperationMode.Operate when prmSetting == null:
                            // No parameter setting means no slave to set up, as for the adapter's
                            // own Clear and Operate, so the master goes straight to Clear.
                            success = WriteOperationMode(OperationMode.Clear);
                            break;
                        default:
                            // Reached for the Dpv0 target and for Clear or Operate with a
                            // parameter setting. A successful download puts the mode at Dpv0, from
                            // where the Dpv0 branch continues to Clear.
                            success = WriteInitDpV0(address, prmSetting);
                            break;
                    }
                    break;
                case OperationMode.Dpv1:
                    success = WriteDeInitDpV1();
                    break;
                case OperationMode.Dpv0:
                    switch (mode)
                    {
                        case OperationMode.None:
                        case OperationMode.Offline:
                        case OperationMode.Stop:
                        case OperationMode.Dpv1:
                            // Dpv0 offers no way back to None, Offline, Stop or Dpv1; the request fails
                            // and the communication is reset.
                            success = false;
                            break;
                        case OperationMode.Clear:
                        case OperationMode.Operate:
                            // After Clear the master waits until a slave reports ready. A timeout
                            // there counts as a failed step even though Clear was already written
                            // and OperationMode already shows Clear.
                            success = WriteOperationMode(OperationMode.Clear);
                            if (success)
                                success = WaitForSlaveReady();
                            break;
                    }
                    break;
                case OperationMode.Clear:
                    switch (mode)
                    {
                        case OperationMode.Operate:
                            success = WriteOperationMode(OperationMode.Operate);
                            break;
                        default:
                            // Every target other than Operate leaves Clear through Stop, and the
                            // Stop branch then takes over.
                            success = WriteOperationMode(OperationMode.Stop);
                            break;
                    }
                    break;
                case OperationMode.Operate:
                    // Leaving Operate always goes through Clear first, whatever the target.
                    success = WriteOperationMode(OperationMode.Clear);
                    break;
            }
        }

        // On failure the master tries a normal shutdown to Offline and otherwise releases the
        // board, so the final OperationMode is Offline or None, not the mode in which the step
        // failed.
        if (!success)
            ResetCommunication();

        return success;
    }

    /// <summary>
    /// Changes the shared _pbWriteReq template. The (byte) cast keeps only the low 8 bits of the
    /// length, so in the default unchecked context a 300 byte array would be announced as 44.
    /// </summary>
    public bool WriteDpv1(byte slot, byte index, byte addr, byte[] data)
    {
        ReceiveBlock rcv = null;
        _pbWriteReq.rem_add = addr;
        _pbWriteReq.length = (byte)data.Length;
        _pbWriteReq.slot_number = slot;
        _pbWriteReq.index = index;

        return DpWrite(ref _pbWriteReq, data, out rcv);
    }

    /// <summary>
    /// Always asks for up to 240 bytes. Returns null when DpRead fails and an empty array when the
    /// confirmation has no data.
    /// </summary>
    public byte[] ReadDpv1(byte slot, byte index, byte addr)
    {
        ReceiveBlock rcv = null;
        _pbReadReq.rem_add = addr;
        _pbReadReq.index = index;
        _pbReadReq.length = 240;
        _pbReadReq.slot_number = slot;

        if (!DpRead(ref _pbReadReq, out rcv))
        {
            return null;
        }

        // An empty array here counts as success for WriteDpv1ServiceTelegram, which only tests for
        // null.
        return rcv?.Data ?? new byte[] { };
    }

    /// <summary>
    /// Writes the request to slot 253 index 10 and then reads the answer from slot 253 index 11 of
    /// the same slave. If the write fails, no read is tried and response stays null.
    /// </summary>
    public bool WriteDpv1ServiceTelegram(byte addr, byte[] request, out byte[] response)
    {
        response = null;
        if (WriteDpv1(253, 10, addr, request))
        {
            response = ReadDpv1(253, 11, addr);
        }

        return response != null;
    }

    /// <summary>
    /// Gibt alle Geräteadressen von am Mastersystem angeschlossenen Geräten zurück.
    /// </summary>
    /// <param name="deviceAdresses">Zu durchsuchendes Array an Adressen.</param>
    /// <returns></returns>
    public bool ReadLiveList(out byte[] deviceAdresses)
    {
        // Starts with an empty array so the out value is never null, even when GetLiveList fails.
        deviceAdresses = new byte[] { };
        ReceiveBlock rcv;
        if (!GetLiveList(out rcv))
        {
            return false;
        }

        // Skips a 4 byte header and takes every second byte from there. For example, 10 data bytes
        // give count 3 with the addresses at indexes 4, 6 and 8. Five bytes or fewer give count 0
        // or less and an empty array with a true result.
        int count = (rcv.Data.Length - 4) / 2;
        if (count > 0)
        {
            deviceAdresses = new byte[count];
            int i = 0;
            for (int j = 4; j < rcv.Data.Length; j += 2)
            {
                deviceAdresses[i++] = rcv.Data[j];
            }
        }

        return true;
    }

    /// <summary>
    /// Asks for slave parameter identifier 6 and maps the reply onto TDpSlaveParamSlaveInfo to get
    /// the slave's I/O byte counts and offsets.
    /// </summary>
    public bool ReadSlaveInfo(byte addr, out byte inpCount, out byte outpCount, out ushort inpOffset, out ushort outpOffset)
    {
        bool success = true;
        ReceiveBlock rcv;
        TDpSlaveParamSlaveInfo tlgm = new TDpSlaveParamSlaveInfo();
        _pbGetSlaveParamReq.rem_add = addr;
        _pbGetSlaveParamReq.identifier = 6;
        success = DpReadSlaveInfo(ref _pbGetSlaveParamReq, out rcv);
        if (success)
            success = CopyToStruct<TDpSlaveParamSlaveInfo>(rcv.Data, out tlgm);

        // On any failure the out values come from the default TDpSlaveParamSlaveInfo, so callers
        // must check the return value before using them.
        inpCount = tlgm.number_inputs;
        outpCount = tlgm.number_outputs;
        inpOffset = tlgm.offset_inputs;
        outpOffset = tlgm.offset_outputs;

        return success;
    }
    #endregion Profi-Functions

    #region private helper functions
    /// <summary>
    /// Sends configuration, master init and bus parameters in this order and stops at the first
    /// failure. SetOperationMode calls it on the way from Offline to Stop.
    /// </summary>
    private bool SetupOperation()
    {
        if (!WriteConfiguration())
        {
            return false;
        }
        if (!WriteInitMaster())
        {
            return false;
        }
        if (!WriteBusParameter())
        {
            return false;
        }

        return true;
    }

    private bool WriteConfiguration()
    {
        ReceiveBlock rcv;
        return SetConfiguration(ref _pbSetConfigurationReq, out rcv);
    }

    private bool WriteInitMaster()
    {
        ReceiveBlock rcv;
        return InitDpMaster(ref _pbInitMasterReq, out rcv);
    }

    private bool WriteBusParameter()
    {
        ReceiveBlock rcv;
        return SetBusParameter(ref _pbSetBusparameterReq, out rcv);
    }

    /// <summary>
    /// Does nothing when DP-V1 is already active. Otherwise it sets the slave address in the shared
    /// initiate template and moves the mode to Dpv1 only on a confirmed initiate.
    /// </summary>
    private bool WriteInitDpV1(byte addr)
    {
        if (OperationMode == OperationMode.Dpv1)
        {
            return true;
        }

        _pbInitiateReq.rem_add = addr;
        ReceiveBlock rcv;
        bool success = InitiateService(ref _pbInitiateReq, out rcv);
        if (success)
        {
            OperationMode = OperationMode.Dpv1;
        }
        return success;
    }

    /// <summary>
    /// Returns true without sending when DP-V1 is not active. After a successful abort the mode
    /// falls back to Stop, from where SetOperationMode continues.
    /// </summary>
    private bool WriteDeInitDpV1()
    {
        if (OperationMode != OperationMode.Dpv1)
        {
            return true;
        }

        ReceiveBlock rcv;
        bool success = DpAbort(ref _pbAbortReq, out rcv);
        if (success)
        {
            OperationMode = OperationMode.Stop;
        }
        return success;
    }

    /// <summary>
    /// Skipped when already in Dpv0. prmSetting.GetArray() supplies the download payload, and its
    /// length goes into data_len through a ushort cast.
    /// </summary>
    private bool WriteInitDpV0(byte addr, ParameterSetting prmSetting)
    {
        if (OperationMode == OperationMode.Dpv0)
        {
            return true;
        }

        byte[] data = prmSetting.GetArray();

        // The slave address goes into area_code, while rem_add keeps the value 1 set in
        // InitDescriptionBlocks.
        _pbDownloadReq.area_code = addr;
        _pbDownloadReq.data_len = (ushort)data.Length;
        ReceiveBlock rcv;

        bool success = DpDownload(ref _pbDownloadReq, data, out rcv);
        if (success)
        {
            OperationMode = OperationMode.Dpv0;
        }
        return success;
    }

    private bool WriteDeInitDpV0()
    {
        return true;
    }

    /// <summary>
    /// Uploads 32 bytes for the given address from the master, which is rem_add 1 as its comment
    /// says. The area code holds the slave address, mirroring WriteInitDpV0.
    /// </summary>
    private bool ReadParameterData(byte addr)
    {
        _pbUploadReq.rem_add = 1;   // Master
        _pbUploadReq.area_code = addr;
        _pbUploadReq.data_len = 32;
        ReceiveBlock rcv;
        return DpUpload(ref _pbUploadReq, out rcv);
    }

    /// <summary>
    /// Called by SetOperationMode after a failed step.
    /// </summary>
    private void ResetCommunication()
    {
        ReceiveBlock rcv;
        // normal shutdown.
        if (!FinishCommunication(out rcv))
        {
            // force deallocation of all board resources.
            DeInitBoard();
        }
    }

    /// <summary>
    /// Releases any earlier session first, then tries ProfiInit up to three times. After each
    /// failed try it sleeps 2 s, including after the third, so a board that never answers costs
    /// about 6 s before false is returned.
    /// </summary>
    private bool InitBoard()
    {
        DeInitBoard();

        for (int i = 0; i < 3; i++)
        {
            if (ProfibusApi.ProfiInit(Boardnumber, 1, 1) == 0)
            {
                OperationMode = OperationMode.Offline;
                return true;
            }
            else
            {
                // Blocks the calling thread during the 2 s pause between tries.
                System.Threading.Thread.Sleep(2000);
            }
        }
        return false;
    }

    /// <summary>
    /// Calls ProfiInit with zeros and then ProfiEnd, ignoring both results. OperationMode is set to
    /// None in every case.
    /// </summary>
    private void DeInitBoard()
    {
        ProfibusApi.ProfiInit(0, 0, 0);
        ProfibusApi.ProfiEnd();
        OperationMode = OperationMode.None;
    }

    /// <summary>
    /// Wartet auf das SlaveReady-Telegramm.
    /// </summary>
    /// <returns></returns>
    private bool WaitForSlaveReady()
    {
        // Up to 30 receive rounds of at most 3500 ms each. The first round that receives nothing
        // returns false at once. Blocks that do not match, such as process data or other services,
        // are taken from the queue and dropped.
        for (int i = 0; i < 30; i++)
        {
            DebugWriteLine(string.Format("Waiting for Slave-Ready ... Loop {0}", i + 1));

            ReceiveBlock rb;
            // Ready means a service 229 block with at least 14 data bytes, byte 8 equal to 0 and
            // bit 0x04 set in byte 9.
            if (!Receive(out rb, 3500))
                return false;

            // SlaveDiag
            if ((rb.Sdb.service == 229) && (rb.Data != null) && (rb.Data.Length >= 14) && (rb.Data[8] == 0) && ((rb.Data[9] & 0x04) != 0))
            {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region access to I/O-Image
    /// <summary>
    /// Calculates the offset from the stations address to the input data offset.
    /// </summary>
    /// <param name="addr">Address of station.</param>
    /// <returns></returns>
    private ushort GetOffset(byte addr)
    {
        // Each station gets a 256 byte window in the input image. For example, address 3 gives
        // offset 768.
        return (ushort)(addr * 256);
    }

    /// <summary>
    /// Calculates the offset from the stations address to the output data offset.
    /// </summary>
    /// <param name="addr">Address of station.</param>
    /// <returns></returns>
    private ushort SetOffset(byte addr)
    {
        // Output windows start at 0x8000. Address 0x7F gives 0xFF00, while address 128 or higher
        // exceeds 16 bits and, in the default unchecked context, wraps (128 gives 0).
        return (ushort)(0x8000 + (addr * 256));
    }

    /// <summary>
    /// Reads the input image.
    /// </summary>
    /// <param name="addr">Addresse des Slaves.</param>
    /// <param name="inputData">Eingabebytes.</param>
    /// <returns></returns>
    public bool ReadInputImage(byte addr, out byte[] inputData)
    {
        // Reads the station's full 256 byte input window. Success means ProfiGetData returned 0.
        return ProfibusApi.ProfiGetData(128, out inputData, GetOffset(addr), 256) == 0;
    }

    /// <summary>
    /// Writes the output image.
    /// </summary>
    /// <param name="addr">Slave-Address.</param>
    /// <param name="outpData">Ausgabebytes.</param>
    /// <returns></returns>
    public bool WriteOutputImage(byte addr, byte[] outpData)
    {
        // Writes outpData at the station's output window offset. The length of the write comes
        // from the array itself.
        return ProfibusApi.ProfiSetData(outpData, SetOffset(addr)) == 0;
    }
    #endregion

    #region DescriptionBlocks (Activator)

    /// <summary>
    /// Called by the constructor. Sets the default values of every request template that the
    /// service helpers send later.
    /// </summary>
    internal void InitDescriptionBlocks()
    {
        //// Konfigurieren der PKD
        _pbSetConfigurationReq = new TFmbSetConfigurationReq
        {
            data_buffer_length = 512,
            fms_active = 0,
            dp_active = 0xFF,
            fdl_evt_receiver = 8,
            max_bus_para_len = 128,
            max_number_slaves = 30,
            max_slave_diag_entries = 100,
            max_slave_diag_len = 64,
            max_slave_input_len = 48,
            max_slave_output_len = 32,
            max_slave_para_len = 0x200
        };

        // Master-Eigenschaften
        _pbInitMasterReq = new TDpInitMasterReq
        {
            master_default_address = 0x00,
            master_class2 = 0x00,
            master_class2_name = "Alrinia_TS_CS_Profibus",
            lowest_slave_address = 0x00,
            slave_io_address_mode = 0x00,
            clear_outputs = 0x00,
            auto_remote_services = 0xE0,
            cyclic_data_transfer = 0xFF
        };

        // Profibus-Parameter-Settings
        _pbSetBusparameterReq = new TFmbSetBusparameterReq
        {
            loc_add = 0x00,
            loc_segm = 0xFF,
            baud_rate = 6,        // 6=500 kBit/s, 10=1.5 MBit/s, 15=12 MBit/s
            medium_red = 0x00,
            tsl = 300,      // Slot-Time
            min_tsdr = 11,         // TESD
            max_tsdr = 150,        // 10*WDT-BaseTime
            tqui = 0x00,
            tset = 1,   // 32us
            ttr = 50000,
            g = 10,
            in_ring_desired = 0xFF,
            hsa = 0x7E,
            max_retry_limit = 1
        };

        // Aktivierungsparameter
        _pbActParamReq = new TDpActParamReq
        {
            rem_add = 0x01,
            area_code = 0x80,
            activate = 0x40
        };

        // Initiale Service-Einstellungen für DP-V1
        _pbInitiateReq = new TDpInitiateReq
        {
            rem_add = 0x6F,
            send_timeout = 500,
            features_supported1 = 0x01,
            profile_features_supported1 = 0x00,
            profile_ident_number = 0,
            s_len = 2,
            d_len = 2
        };

        // Konfiguration Schreib-Parameter
        _pbWriteReq = new TDpWriteReq
        {
            rem_add = 0x6F,
            slot_number = 253,
            index = 10,
            length = 15
        };

        // Konfiguration Lese-Parameter für Datastate
        _pbReadReq = new TDpReadReq
        {
            rem_add = 0x6F,
            slot_number = 253,
            index = 11,
            length = 240
        };

        // Ressource des DP-Slave ändern
        _pbAbortReq = new TDpAbortReq
        {
            subnet = 0,
            reason = 0
        };

        // rem_add and add_offset stay as set here. WriteInitDpV0 overwrites only area_code and
        // data_len before each download.
        _pbDownloadReq = new TDpDownloadReq
        {
            rem_add = 1,
            data_len = 1,
            area_code = 0x6F, //Eingangsdaten
            add_offset = 0
        };

        // ReadParameterData overwrites rem_add, area_code and data_len, so only add_offset keeps
        // its value from here.
        _pbUploadReq = new TDpUploadReq
        {
            rem_add = 1,
            data_len = 1,
            area_code = 0x6F, //Eingangsdaten
            add_offset = 0
        };

        // ReadSlaveInfo sets rem_add and identifier again before every request, so these values
        // are only starting points.
        _pbGetSlaveParamReq = new TDpGetSlaveParamReq
        {
            rem_add = 0x6F,
            identifier = 6
        };

    }

        #endregion DescriptionBlocks (Activator)
    }
}
