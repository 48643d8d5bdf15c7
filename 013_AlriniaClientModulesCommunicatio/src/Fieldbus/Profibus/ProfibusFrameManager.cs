/*
 * Gives FrameManagerBase a Profibus subclass. CRCSize, FrameMinLength and HeaderSize have neither
 * setter nor initializer, so each stays 0. Pack and every parsing override throw
 * NotImplementedException.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Base.FrameManager;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus
{
   public class ProfibusFrameManager : FrameManagerBase
   {
      protected override int CRCSize { get; }
      protected override uint FrameMinLength { get; }
      protected override uint HeaderSize { get; }

      /// <summary>
      /// Profibus traffic does not pass through byte framing:
      /// ProfibusCommunicationManager.SendFrame hands each request straight to the wrapper's read
      /// or write call.
      /// </summary>
      public override byte[] Pack(byte[] data)
      {
         throw new System.NotImplementedException();
      }

      protected override bool IsValidCrc(byte[] frame, byte[] crcBytes)
      {
         throw new System.NotImplementedException();
      }

      protected override int GetFrameLength(byte[] bytes, int startPosition)
      {
         throw new System.NotImplementedException();
      }

      protected override bool CanGetFrameLength(byte[] bytes, int startPosition)
      {
         throw new System.NotImplementedException();
      }

      protected override bool TryGetFirstStartDelimiterPosition(byte[] dataBytes, out int position)
      {
         throw new System.NotImplementedException();
      }
   }
}
