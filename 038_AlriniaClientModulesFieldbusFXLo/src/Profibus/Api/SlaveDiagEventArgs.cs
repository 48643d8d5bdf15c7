using System;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    public class SlaveDiagEventArgs : EventArgs
    {
        /// <summary>
        /// Service.
        /// </summary>
        public byte Service { get; private set; }
        /// <summary>
        /// Status, 0 = succeed.
        /// </summary>
        public UInt16 Status { get; private set; }
        /// <summary>
        /// Remote bus address of the slave reporting the diagnosis.
        /// </summary>
        public byte RemAdd { get; private set; }
        /// <summary>
        /// Dummy-Byte, _not used_. Always set to 0.
        /// </summary>
        public byte Dummy { get; private set; }
        /// <summary>
        /// Number of diagnosis entries read. Same as with
        /// FMB_SET_CONFIGURATION_REQ::max_slave_diag_entries.
        /// </summary>
        public  short DiagEntries { get; private set; }
        /// <summary>
        /// Diagnosis data length. If invalid: set to 0.
        /// </summary>
        public UInt16 DiagDataLen { get; private set; }
        /// <summary>
        /// Station status 1 received from the global diagnosis
        /// transfer.
        /// </summary>
        public byte StationStatus1 { get; private set; }
        /// <summary>
        /// Station status 2 received from the global diagnosis
        /// transfer.
        /// </summary>
        public byte StationStatus2 { get; private set; }
        /// <summary>
        /// Station status 3 received from the global diagnosis
        /// transfer.
        /// </summary>
        public byte StationStatus3 { get; private set; }
        /// <summary>
        /// Master address (=255: not available).
        /// </summary>
        public byte MasterAdd { get; private set; }
        /// <summary>
        /// Returned manufacturer ID.
        /// </summary>
        public UInt16 IdentNumber { get; private set; }

        /// <summary>
        /// Only services 3 and 229 fill the fields; any other service leaves everything but Service
        /// at zero, and DiagEntries is only set by 229.
        /// </summary>
        public SlaveDiagEventArgs(ReceiveBlock receiveBlock)
        {
            Service = receiveBlock.Sdb.service;
            switch (receiveBlock.Sdb.service)
            {
                case 3:     // SLAVE DIAG confirmation
                    var conf = new DpSlaveDiagCon(receiveBlock.Data);
                    Status = conf.status;
                    RemAdd = conf.rem_add;
                    Dummy = conf.dummy;
                    DiagDataLen = conf.diag_data_len;
                    StationStatus1 = conf.diag_data.station_status_1;
                    StationStatus2 = conf.diag_data.station_status_2;
                    StationStatus3 = conf.diag_data.station_status_3;
                    MasterAdd = conf.diag_data.master_add;
                    IdentNumber = conf.diag_data.ident_number;
                    break;
                case 229:   // GET SLAVE DIAG confirmation
                    var cf = new DpGetSlaveDiagCon(receiveBlock.Data);
                    Status = cf.status;
                    RemAdd = cf.rem_add;
                    Dummy = cf.dummy;
                    DiagDataLen = cf.diag_data_len;
                    StationStatus1 = cf.station_status_1;
                    StationStatus2 = cf.station_status_2;
                    StationStatus3 = cf.station_status_3;
                    MasterAdd = cf.master_add;
                    IdentNumber = cf.ident_number;
                    DiagEntries = cf.diag_entries;
                    break;
            }
        }
    }
}
