/*
 * Finds Profibus slaves from the wrapper's live list and opens or closes MSAC2 connections to
 * them, addressing each slave by its index written as a decimal string. ConnectAsync and
 * DisconnectAsync go through the wrapper shared with ProfibusCommunicationManager, and they touch
 * the base connection table only after the wrapper reports success. DisposeAsync aborts every open
 * connection before disposing the base.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus
{
   public class ProfibusFieldbusManager : FieldbusManager<Device>
   {
      protected readonly ProfibusCommunicationManager _commManager;

      public ProfibusFieldbusManager(ProfibusCommunicationManager commManager)
      {
         _commManager = commManager ?? throw new ArgumentNullException(nameof(commManager));
      }

      protected override async Task DoDiscovery()
      {
         _progress.GetSubject(nameof(DoDiscovery)).OnNext(0);

         // A null live list skips device reporting, but progress still ends at 1 and discovery is
         // marked finished.
         ushort[] deviceIdList = await _commManager.ProfibusWrapper.GetLiveListAsync();
         if (deviceIdList != null)
         {
            for (byte slaveIndex = 0; slaveIndex < deviceIdList.Length; slaveIndex++)
            {
               // A zero entry means no device at that index; an entry 0x1234 at index 5 becomes a
               // Device named "Device 0x1234" with address "5".
               if (deviceIdList[slaveIndex] != 0x00)
               {
                  _deviceFound.OnNext(new Device($"Device 0x{deviceIdList[slaveIndex]:X4}", $"{slaveIndex}"));
               }
            }
         }

         _progress.GetSubject(nameof(DoDiscovery)).OnNext(1);
         _isDiscovering.GetSubject(nameof(DoDiscovery)).OnNext(false);
      }

      protected override ConnectionType ConnectionType => ConnectionType.Profibus;

      /// <summary>
      /// Profibus requests go through the wrapper of the communication manager, not through
      /// queued connection bytes.
      /// </summary>
      protected override void SendRequest(byte[] request, string address)
      {
         throw new NotImplementedException();
      }

      public override async Task<IDeviceConnection> ConnectAsync(string address)
      {
         // The address must parse as a decimal byte, so "5" works but "256" or "0x05" throws.
         if (!byte.TryParse(address, out byte slaveId))
            throw new ArgumentException(nameof(address));

         var reason = await _commManager.ProfibusWrapper.MSAC2Initiate(slaveId);
         // A nonzero reason code from the initiate means failure, and the base connection is then
         // never created.
         if (reason != 0)
         {
            throw new System.Exception($"Connection to slave {address} failed! Reason: 0x{reason:X02}");
         }

         return await base.ConnectAsync(address);
      }

      /// <summary>
      /// Returns null when no connection was registered under the address, although the abort is
      /// still sent.
      /// </summary>
      public async Task<IDeviceConnection> DisconnectAsync(string address)
      {
         // The connection from the base is looked up first, before the abort is sent, and removed
         // once the abort has succeeded.
         FieldbusConnections.TryGetValue(address, out var res);
         if (!byte.TryParse(address, out byte slaveId))
            throw new ArgumentException(nameof(address));

         var reason = await _commManager.ProfibusWrapper.MSAC2Abort(slaveId);
         if (reason != 0)
         {
            throw new System.Exception($"Abort of connection to slave {address} failed! Reason: 0x{reason:X02}");
         }

         // A failed abort throws before this line, so the connection stays registered.
         FieldbusConnections.TryRemove(address, out _);
         return res;
      }

      public override async Task DisposeAsync()
      {
         foreach (var conn in FieldbusConnections)
         {
            // Connections whose address does not parse as a byte are skipped, not aborted.
            if (byte.TryParse(conn.Value.DeviceConnectionInfo.Address, out byte slaveId))
               await _commManager.ProfibusWrapper.MSAC2Abort(slaveId);
         }

         await base.DisposeAsync();
      }
   }
}
