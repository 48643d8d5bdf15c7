/*
 * Wraps a request/confirmation service API for a Profibus master. Each service method fills a
 * TProfiServiceDescr with a communication reference, a layer and a service code, and hands it to
 * ProfibusApi.ProfiSndReqRes together with an optional request structure and data bytes. It then
 * takes the next block from the CycleReceive queue through Receive. Every received block passes
 * through HandleReceive, which raises SlaveDiagEvent for slave-diagnosis services on layer 12.
 * Cyclic process data runs separately in CycleProcData, whose event is forwarded as ProcDataEvent
 * and whose Read and Write back ReadData and WriteData.
 */
using System;
using System.Runtime.InteropServices;
using Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs;
using Alrinia.FX.App.Common.CS2.Core.Profibus;

using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public class ProfibusServices
    {
        public event EventHandler<ProcDataInfo> ProcDataEvent;
        public event EventHandler<SlaveDiagEventArgs> SlaveDiagEvent;

        public int ReceiveCycleFactor { get; set; }
        public int ProcDataCycleFactor { get; set; }

        private byte _slaveAddr;
        /// <summary>
        /// Setting the address also copies it into CycleProcData, so the cyclic process-data
        /// exchange targets the same slave as this object reports.
        /// </summary>
        public byte SlaveAddr
        {
            get { return _slaveAddr; }
            set
            {
                _slaveAddr = value;
                CycleProcData.SlaveAddr = value;
            }
        }

        public CycleReceive CycleReceive { get; set; } = new CycleReceive();

        /// <summary>
        /// Replacing this instance after construction leaves the constructor's cycle time and event
        /// subscription on the old object.
        /// </summary>
        public CycleProcData CycleProcData { get; set; } = new CycleProcData();

        /// <summary>
        /// Monitor locks are reentrant, so service methods can hold this lock around Send and
        /// Receive while Send takes it again on the same thread without blocking.
        /// </summary>
        readonly object _txRxLock = new object();

        /// <summary>
        /// Sets both cycle times and subscribes to both cyclic sources before any caller can use
        /// the object.
        /// </summary>
        public ProfibusServices()
        {
            CycleProcData.CycleTime = 1000;
            CycleProcData.ProcDataEvent += CycleProcData_ProcDataEvent;
            CycleReceive.CycleTime = 150;
            CycleReceive.ReceiveEvent += CycleReceive_ReceiveEvent;
        }

        /// <summary>
        /// Stops both cyclic sources and then detaches the handlers the constructor attached. The
        /// class declares no IDisposable, so callers must invoke this explicitly.
        /// </summary>
        public void Dispose()
        {
            CycleProcData.Stop();
            CycleReceive.Stop();

            CycleProcData.ProcDataEvent -= CycleProcData_ProcDataEvent;
            CycleReceive.ReceiveEvent -= CycleReceive_ReceiveEvent;
        }

        /// <summary>
        /// No service request is sent here; the status is whatever the freshly constructed
        /// SoftingVersions object carries.
        /// </summary>
        public Status GetVersions(out SoftingVersions versions)
        {
            versions = new SoftingVersions();
            return versions.Status;
        }

        /// <summary>
        /// The default timeout of -1 is passed on to CycleReceive.Get. A timeout of exactly 0 marks
        /// a poll, so a missing block is neither logged nor replaced and rcv may stay null.
        /// </summary>
        public Boolean Receive(out ReceiveBlock rcv, int timeout = -1)
        {
            rcv = CycleReceive.Get(timeout);
            return HandleReceive(ref rcv, timeout == 0);
        }

        /// <summary>
        /// Sends one request and returns the block produced by the API call; the lock keeps it from
        /// interleaving with another service exchange on this instance.
        /// </summary>
        ReceiveBlock Send(TProfiServiceDescr sdb, object reqObj, Byte[] reqData = null)
        {
            ReceiveBlock result;
            lock (_txRxLock)
            {
                ProfibusApi.ProfiSndReqRes(sdb, reqObj, reqData, out result);
            }

            return result;
        }

        /// <summary>
        /// For a block on layer 12 with a slave-diagnosis service code, subscribers are notified
        /// before the block's Success flag is returned. Blocks on other layers or services are
        /// returned unchanged without an event.
        /// </summary>
        private bool HandleReceive(ref ReceiveBlock rcv, bool ignoreMissing)
        {
            if (rcv != null)
            {
                if (rcv.Sdb.layer == 12)
                {
                    switch (rcv.Sdb.service)
                    {
                        case Softing.Definitions.DpDefs.DP_SLAVE_DIAG:
                        case Softing.Definitions.DpDefs.DP_GET_SLAVE_DIAG:
                            OnSlaveDiagEvent(new SlaveDiagEventArgs(rcv));
                            break;

                        default:
                            break;
                    }
                }

                return rcv.Success;
            }
            // When not polling, a missing block becomes a failure block with Result 0, so callers
            // that read rcv afterwards get an object rather than null.
            if (!ignoreMissing)
            {
                DebugWriteLine("# Kein Empfang!", DEBUG.Level.Warning);
                rcv = new ReceiveBlock() { Success = false, Result = 0 };
            }

            return false;
        }

        /// <summary>
        /// Service methods follow the same pattern: build the descriptor, log, then send and
        /// receive under the lock. The block returned by Send is replaced by the one Receive
        /// delivers, so the caller sees the received confirmation and its Success flag.
        /// </summary>
        internal bool FinishCommunication(out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 5,
                service = Softing.Definitions.FmbDefs.FMB_EXIT
            };

            DebugWriteLine("### Finish Communication:", DEBUG.Level.Info);

            lock (_txRxLock)
            {
                rcv = Send(sdb, null);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }

        /// <summary>
        /// Sends the configuration structure as the request object on layer 5.
        /// </summary>
        internal bool SetConfiguration(ref TFmbSetConfigurationReq setReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 5,
                service = Softing.Definitions.FmbDefs.FMB_SET_CONFIGURATION
            };
            DebugWriteLine("### Set Configuration:", DEBUG.Level.Info);
            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);

            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }

        /// <summary>
        /// Management services on layer 5 and DP services on layer 11 both use communication
        /// reference 0 here; only the slave services further down use 1.
        /// </summary>
        internal bool InitDpMaster(ref TDpInitMasterReq setReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_INIT_MASTER
            };

            DebugWriteLine("### Init Master:", DEBUG.Level.Info);
            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);
            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }

        #region XXXXX


        /// <summary>
        /// Same send-then-receive sequence as SetConfiguration, with the bus-parameter structure as
        /// the request object.
        /// </summary>
        internal bool SetBusParameter(ref TFmbSetBusparameterReq setReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 5,
                service = Softing.Definitions.FmbDefs.FMB_SET_BUSPARAMETER
            };
            DebugWriteLine("### Set Bus Parameter:", DEBUG.Level.Info);
            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);

            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }

        #endregion

        internal bool SetOperationMode(ref TDpActParamReq setReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_ACT_PARAM_LOC
            };

            // Logs activate both as two hex digits and as a number, for example 192 appears as
            // "0xC0 (192)".
            DebugWriteLine($"### Set Operation Mode: 0x{setReq.activate.ToString("X2")} ({setReq.activate})", DEBUG.Level.Info);
            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);
            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }


        #region XXXXX

        /// <summary>
        /// The first received block may belong to another service. If its service code differs from
        /// the live-list request, exactly one more block is read and its result returned; no
        /// further blocks are checked.
        /// </summary>
        internal bool GetLiveList(out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 5,
                service = Softing.Definitions.FmbDefs.FMB_GET_LIVE_LIST
            };

            DebugWriteLine("### Get Live List:", DEBUG.Level.Info);

            lock (_txRxLock)
            {
                rcv = Send(sdb, null);

                // profi_rcv_con_ind
                var res = Receive(out rcv);

                if (rcv.Sdb.service == sdb.service)
                    return res;

                return Receive(out rcv);
            }
        }

        /// <summary>
        /// Returns null when the send fails. Otherwise the next received block is read and its Data
        /// wrapped, even when that receive reports failure.
        /// </summary>
        public SlaveDiagInfo GetSlaveDiag(byte slaveAddr)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_SLAVE_DIAG
            };
            var setReq = new TDpSlaveDiagReq()
            {
                rem_add = slaveAddr
            };

            DebugWriteLine("### Get Slave Diagnose:", DEBUG.Level.Info);
            lock (_txRxLock)
            {
                var rcv = Send(sdb, setReq);
                if (!rcv.Success)
                    return null;

                // profi_rcv_con_ind
                Receive(out rcv);
                // If the receive timed out, HandleReceive has substituted a failure block, so Data
                // comes from that substitute.
                return new SlaveDiagInfo(rcv.Data);
            }
        }


        /// <summary>
        /// Uses communication reference 1, as do the read, write, slave-parameter and abort
        /// services below.
        /// </summary>
        internal bool InitiateService(ref TDpInitiateReq setReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 1,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_INITIATE
            };

            DebugWriteLine("### Initialisiere Service (DPV1 bereitstellen):", DEBUG.Level.Info);
            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);
            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }


        /// <summary>
        /// dataReq travels alongside the request structure as the third argument to the API call.
        /// </summary>
        internal bool DpWrite(ref TDpWriteReq setReq, Byte[] dataReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 1,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_WRITE
            };

            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq, dataReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }

        /// <summary>
        /// The data read is expected in the received block rather than in setReq.
        /// </summary>
        internal bool DpRead(ref TDpReadReq setReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 1,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_READ
            };

            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }

        /// <summary>
        /// Sends a slave-parameter request and returns the outcome of the following receive.
        /// </summary>
        internal bool DpReadSlaveInfo(ref TDpGetSlaveParamReq setReq, out ReceiveBlock rcv) // d.h. DP_GET_SLAVE_PARAM
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 1,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_GET_SLAVE_PARAM
            };

            DebugWriteLine("### Slave Info lesen:", DEBUG.Level.Info);
            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);
            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }

        }

        /// <summary>
        /// Unlike the other services, no receive follows the send, and the outer lock is not taken;
        /// Send still locks for the API call itself. The returned flag is the Success of the send
        /// block.
        /// </summary>
        internal bool DpAbort(ref TDpAbortReq setReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 1,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_ABORT
            };
            DebugWriteLine("### Slave Verbindung schliessen:", DEBUG.Level.Info);


            rcv = Send(sdb, setReq);

            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);

            DebugWriteLine($"DpAbort: result = {rcv.Result}, success = {rcv.Success}", DEBUG.Level.Info);
            return rcv.Success;
        }

        /// <summary>
        /// Local download on communication reference 0, with dataReq sent as extra data.
        /// </summary>
        internal bool DpDownload(ref TDpDownloadReq setReq, Byte[] dataReq, out ReceiveBlock rcv)
        {
            // profi_snd_req_res
            var sdb = new TProfiServiceDescr()
            {
                comm_ref = 0,
                layer = 11,
                service = Softing.Definitions.DpDefs.DP_DOWNLOAD_LOC
            };

            DebugWriteLine("### Slave Data Download:", DEBUG.Level.Info);
            DebugWriteObjectInfo(setReq, DEBUG.Level.Info);
            // Logs the data length and a hyphen-separated hex dump; for example, bytes 0x01 and
            // 0x02 give "Data [2] = 01-02", and null gives "Data [0] = -".
            DebugWriteLine($"    Data [{dataReq?.Length ?? 0}] = {(dataReq != null ? BitConverter.ToString(dataReq) : "-")}", DEBUG.Level.Info);
            lock (_txRxLock)
            {
                rcv = Send(sdb, setReq, dataReq);

                // profi_rcv_con_ind
                return Receive(out rcv);
            }
        }
        #endregion

        #region Copy functions

        /// <summary>
        /// Both copy functions delegate directly to CycleProcData, so their success depends
        /// entirely on its Read and Write.
        /// </summary>
        public Boolean ReadData(out Byte[] inpData)
        {
            return CycleProcData.Read(out inpData);
        }

        public Boolean WriteData(byte[] outpData)
        {
            return CycleProcData.Write(outpData);
        }

        #endregion

        /// <summary>
        /// Re-raises the cyclic input-data event with this object as sender, so subscribers never
        /// see the CycleProcData instance.
        /// </summary>
        private void CycleProcData_ProcDataEvent(object sender, ProcDataInfo e)
        {
            DebugWriteLine("-Input Data-", DEBUG.Level.Info);

            ProcDataEvent?.Invoke(this, e);
        }

        private void CycleReceive_ReceiveEvent(object sender, CycleReceive e)
        {
        }

        /// <summary>
        /// Virtual so that a derived class can intercept diagnosis notifications before or instead
        /// of raising the event.
        /// </summary>
        protected virtual void OnSlaveDiagEvent(SlaveDiagEventArgs e)
        {
            SlaveDiagEvent?.Invoke(this, e);
        }

        /// <summary>
        /// Copies the contents of an unsigned byte array to a structure.
        /// </summary>
        /// <typeparam name="T">A structure that will recieve the contents of the byte array.</typeparam>
        /// <param name="data">A source byte array.</param>
        /// <param name="structData">A resulting structure.</param>
        /// <returns><c>true</c> there is no error, otherwise false</returns>
        public Boolean CopyToStruct<T>(Byte[] data, out T structData)
            where T : new()
        {
            var size = Marshal.SizeOf(typeof(T));
            // The byte count must equal the marshalled size exactly. For example, a 6-byte array
            // against an 8-byte structure yields a default T and false, and a longer array is
            // rejected too.
            if (data.Length != size)
            {
                structData = new T();
                return false;
            }

            // Constructs a handle from the source buffer for conversion to a structure.
            var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            // The array is pinned so the garbage collector cannot move it while PtrToStructure
            // copies from its address.
            structData = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            handle.Free();
            return true;
        }

        #region Debug
        /// <summary>
        /// Every message goes to IoLogger.Debug whatever level is passed. The timestamp uses a
        /// 12-hour clock ("hh"), so morning and evening times look the same.
        /// </summary>
        private void DebugWriteLine(string msg, DEBUG.Level level = DEBUG.Level.Info)
        {
            Alrinia.Common.Service.Renlanix.IO.IoLogger.Debug($"[{DateTime.Now:hh:mm:ss.fff}]" + this.GetType().Name + ": " + msg);
        }

        private void DebugWriteObjectInfo(object obj, DEBUG.Level level = DEBUG.Level.Info)
        {
        }
        #endregion
    }
}
