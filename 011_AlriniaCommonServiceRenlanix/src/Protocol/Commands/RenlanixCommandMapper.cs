/*
 * Converts in both directions between app commands and protocol messages. Outgoing commands are
 * matched by type to a message builder, which produces the bytes; these are logged as hex.
 * Incoming messages must hold at least three bytes: the first byte is the response type and is
 * stripped, then the next byte names a function class, is stripped too, and the class built by
 * FunctionClassFactory creates the response. Pending messages yield null, and the stripped data is
 * written back into the message passed in.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.Commands
{
  using System;

  using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
  using Alrinia.Common.Service.Renlanix.IO;
  using Alrinia.Common.Service.Renlanix.Logging;
  using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer;
  using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.CommandBuilder;
  using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ProtocolParts;
  using Alrinia.Common.Service.Renlanix.Protocol.Messages;
  using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

  /// <summary>Renlanix Mapper for Service2.0</summary>
  /// <seealso cref="IDeviceCommandMapper" />
  public class RenlanixCommandMapper : IDeviceCommandMapper<ProtocolMessage, ProtocolMessage>
  {
    /// <summary>
    /// Static, so every mapper shares one logger whose level and appender follow LoggerManager.
    /// </summary>
    private static readonly ILogger Logger = LoggerManager.GetLogger("RenlanixCommandMapper");

    /// <summary>
    /// Value is true when the pairing option "use the BLE Service 2.x message format" is enabled.
    /// </summary>
    public bool IsService2x;

    /// <summary>Maps the command to a protocol message.</summary>
    /// <param name="deviceCommand">The command.</param>
    /// <returns>Protocol message.</returns>
    public ProtocolMessage MapCommandToMessage(IAppCommand deviceCommand)
    {
      var messageBuilder = GetMessageBuilder(deviceCommand);
      var message = messageBuilder.Build(deviceCommand);

      var hexString = IoUtils.ByteArrayToHexString(message.Data);
      Logger.LogDebug("Command mapped to => " + hexString);

      return message;
    }

    private IProtocolMessageBuilder GetMessageBuilder(IAppCommand deviceCommand)
    {
      // Type patterns select the builder; only read and write builders receive the Service 2.x
      // flag.
      switch (deviceCommand)
      {
        case AppCommandReadDataObject _:
          return new ReadDataObjectCommandBuilder() { IsService2X = IsService2x };

        case AppCommandWriteDataObject _:
          return new WriteDataObjectCommandBuilder() { IsService2X = IsService2x };

        case AppCommandStartMonitoring _:
          return new StartMonitoringDataObjectCommandBuilder();

        case AppCommandStopMonitoring _:
          return new StopMonitoringDataObjectCommandBuilder();

        // All three user level commands share one builder.
        case AppCommandSetUserLevel _:
        case AppCommandGetUserLevel _:
        case AppCommandResetUserLevel _:
          return new UserLevelCommandBuilder();

        case AppCommandExecuteCommandParameter _:
          return new ExecuteCommandParameterCommandBuilder();

        case AppCommandMove _:
          return new ExecuteMoveCommandBuilder();

        case AppFtpCommand _:
          return new FileCommandBuilder();

        case AppCommandFieldbus _:
          return new FieldbusCommandBuilder();
      }

      // Reached for any other command type and for null, since a null value matches no type
      // pattern.
      throw new ArgumentException("unknow command");
    }

    /// <summary>Maps the message to command response.</summary>
    /// <param name="message">The message.</param>
    /// <returns>AppResponse.</returns>
    /// <exception cref="ArgumentNullException">
    /// </exception>
    /// <exception cref="ArgumentOutOfRangeException">
    /// </exception>
    public AppResponse MapMessageToCommandResponse(ProtocolMessage message)
    {
      if (message == null)
         throw new ArgumentNullException(nameof(message));

      var hexString = IoUtils.ByteArrayToHexString(message.Data);
      Logger.LogDebug(hexString);

      // Needs at least three bytes: response type, function class and at least one data byte.
      CheckDataInTelegram(message);

      var responseType = RenlanixProtocolHelper.GetResponseType(message);

      var newData = RemoveResponseTypeByte(message.Data);

      // Replaces the caller's data, so the message no longer starts with the response type byte.
      message.Data = newData;

      // Response and Monitoring share one path; any other type byte throws.
      switch (responseType)
      {
        case RenlanixTelegrammServiceType.Response:
        case RenlanixTelegrammServiceType.Monitoring:
          return OnResponseMessage(message);

        case RenlanixTelegrammServiceType.Pending:
          return null;//Message pending

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    private static byte[] RemoveResponseTypeByte(byte[] data)
    {
      return ByteOperations.RemoveFirstByte(data);
    }

    private AppResponse OnResponseMessage(ProtocolMessage message)
    {
      Logger.LogDebug("OnResponseMessage");

      // After the strip, position 0 holds the function class byte.
      var className = RenlanixProtocolHelper.GetRenlanixFunctionClass(message);
      var functionClass = FunctionClassFactory.Create(className);

      // An unknown class gives a null response, and the message keeps its data minus the type byte
      // only.
      if (functionClass == null)
         return null;

      message.Data = RemoveClassByte(message.Data);

      return functionClass.CreateResponseEvent(message);
    }

    private byte[] RemoveClassByte([NotNull] byte[] data)
    {
      if (data == null)
         throw new ArgumentNullException(nameof(data));

      return ByteOperations.RemoveFirstByte(data);
    }

    private void CheckDataInTelegram(ProtocolMessage message)
    {
      if (message.Data == null)
         throw new ArgumentNullException(nameof(message));

      // E.g. data 01 02 passes the null check but throws here with "0102" in the text.
      if (message.Data.Length < 3)
      {
        var dHex = IoUtils.ByteArrayToHexString(message.Data);
        throw new ArgumentOutOfRangeException(nameof(message), "data message too short => " + dHex);
      }
    }

    /// <summary>Logs the device details.</summary>
    /// <param name="message">The message.</param>
    protected static void LogDeviceDetails(ProtocolMessage message)
    {
      // Tag is set outside this class; anything that is not DeviceEventArgs only logs that it is
      // missing.
      var deviceEventArgs = message.Tag as DeviceEventArgs;

      if (deviceEventArgs != null)
      {
        var device = deviceEventArgs.Device;
        Logger.Log("Device: " + device.Name + " / " + device.Address, LogLevel.Debug);
      }
      else
      {
        Logger.Log("device args not set", LogLevel.Debug);
      }
    }
  }
}
