/*
 * Flattens a slave diagnosis reply into read-only properties for SlaveDiagEvent. The constructor
 * copies the service code and parses Data with DpSlaveDiagCon for DP_SLAVE_DIAG or
 * DpGetSlaveDiagCon for DP_GET_SLAVE_DIAG. In the first layout the station status fields are
 * nested in diag_data, and only the second supplies DiagEntries. For any other service every
 * property except Service stays at its default of zero.
 */
using System;
using Alrinia.FX.App.Common.CS2.Core.Profibus.Softing.Structs;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api;
using Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Softing.Structs;

namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public class SlaveDiagEventArgs : EventArgs
    {
        public Byte Service { get; private set; }

        public UInt16 Status { get; private set; }

        public Byte RemAdd { get; private set; }

        public Byte Dummy { get; private set; }

        public Int16 DiagEntries { get; private set; }

        public UInt16 DiagDataLen { get; private set; }

        public Byte StationStatus1 { get; private set; }
        public Byte StationStatus2 { get; private set; }
        public Byte StationStatus3 { get; private set; }
        public Byte MasterAdd { get; private set; }
        public UInt16 IdentNumber { get; private set; }

        public SlaveDiagEventArgs(ReceiveBlock receiveBlock)
        {
            this.Service = receiveBlock.Sdb.service;

            // The two service checks are independent ifs, and a service code matches at most one
            // of them.
            if (receiveBlock.Sdb.service == (uint)Softing.Definitions.DpDefs.DP_SLAVE_DIAG)
            {
                var diag = new DpSlaveDiagCon(receiveBlock.Data);
                this.Status = diag.status;
                RemAdd = diag.rem_add;
                Dummy = diag.dummy;
                DiagDataLen = diag.diag_data_len;
                StationStatus1 = diag.diag_data.station_status_1;
                StationStatus2 = diag.diag_data.station_status_2;
                StationStatus3 = diag.diag_data.station_status_3;
                MasterAdd = diag.diag_data.master_add;
                IdentNumber = diag.diag_data.ident_number;
            }

            // DiagEntries is set only here, so it is always 0 for DP_SLAVE_DIAG replies.
            if (receiveBlock.Sdb.service == (uint)Softing.Definitions.DpDefs.DP_GET_SLAVE_DIAG)
            {
                var diag = new DpGetSlaveDiagCon(receiveBlock.Data);
                this.Status = diag.status;
                RemAdd = diag.rem_add;
                Dummy = diag.dummy;
                DiagDataLen = diag.diag_data_len;
                StationStatus1 = diag.station_status_1;
                StationStatus2 = diag.station_status_2;
                StationStatus3 = diag.station_status_3;
                MasterAdd = diag.master_add;
                IdentNumber = diag.ident_number;
                DiagEntries = diag.diag_entries;
            }
        }
    }
}
