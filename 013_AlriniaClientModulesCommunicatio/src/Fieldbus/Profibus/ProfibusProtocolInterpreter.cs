/*
 * Implements IProtocolInterpreter for Profibus requests and responses, but both Encode and Decode
 * throw NotImplementedException. ProfibusCommunicationManager passes requests to the wrapper
 * without encoding them.
 */
using System;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Responses;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus
{
   internal class ProfibusProtocolInterpreter : IProtocolInterpreter<Request, Response>
   {
      public byte[] Encode(Request request)
      {
         throw new NotImplementedException();
      }

      public Response Decode(byte[] data)
      {
         throw new NotImplementedException();
      }
   }
}
