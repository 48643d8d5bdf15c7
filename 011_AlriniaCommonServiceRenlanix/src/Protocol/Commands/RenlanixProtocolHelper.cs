namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
  using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
  using Alrinia.Common.Service.Renlanix.Protocol.Messages;

  /// <summary>RenlanixProtocolHelper.</summary>
  internal static class RenlanixProtocolHelper
  {
    /// <summary>Gets the type of the response.</summary>
    /// <param name="message">The message.</param>
    /// <returns>.</returns>
    public static RenlanixTelegrammServiceType GetResponseType(this ProtocolMessage message)
    {
      // The first byte is cast straight to the enum, so a value with no named member passes
      // through here and reaches the default branch in the mapper. Null Data yields Unknow.
      return (message.Data != null)
        ? (RenlanixTelegrammServiceType) message.Data[0]
        : RenlanixTelegrammServiceType.Unknow;
    }

    /// <summary>Gets the renlanix function class.</summary>
    /// <param name="message">The message.</param>
    /// <param name="pos">The position.</param>
    /// <returns></returns>
    public static RenlanixFunctionClass GetRenlanixFunctionClass(this ProtocolMessage message, int pos = 0)
    {
      // pos defaults to 0 because callers have already stripped the response-type byte, which puts
      // the class byte at the front.
      return (message.Data != null)
        ? (RenlanixFunctionClass) message.Data[pos]
        : RenlanixFunctionClass.Unknown;
    }
  }
}
