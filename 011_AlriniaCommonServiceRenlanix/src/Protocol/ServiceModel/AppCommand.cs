/*
 * Command objects an application sends to the service, each marked by a numeric CommandId
 * inherited from AppCommand. Fieldbus commands connect, disconnect or discover devices. Data
 * object commands name the object by id and type, and the read, monitoring and write variants set
 * both in their constructors. The write command carries a text value, and its raw variant adds a
 * byte array, so a caller can supply either form.
 */
namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
    public class AppCommand : IAppCommand
    {
        public uint CommandId { get; set; }
    }
    
    public class AppCommandConnectDevice : AppCommandFieldbus
    {
        public string DeviceName { get; set; }
        public string DeviceAddress { get; set; }
    }

    public class AppCommandDisconnectDevice : AppCommandFieldbus
    {
    }

    /// <summary>
    /// Targets a data object by id only. It derives straight from AppCommand, so it lacks the type
    /// that AppDataObjectCommand carries.
    /// </summary>
    public class AppCommandExecuteCommandParameter : AppCommand
    {
        public string DataObjectId { get; set; }
    }

    /// <summary>
    /// Common base for the device connection and discovery commands. It adds no members, so the
    /// subclass type alone tells these commands apart.
    /// </summary>
    public class AppCommandFieldbus : AppCommand
    {
    }

    public class AppCommandGetUserLevel : AppCommand
    {
    }

    public class AppCommandReadDataObject : AppDataObjectCommand
    {
        public AppCommandReadDataObject(string dataObjectId, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType type)
        {
            DataObjectId = dataObjectId;
            DataObjectType = type;
        }
    }

    public class AppCommandResetUserLevel : AppCommand
    {
    }

    public class AppCommandSetUserLevel : AppCommand
    {
        public byte UserLevel { get; set; }
        public string Password { get; set; }
    }
    
    public class AppCommandStartDiscovery : AppCommandFieldbus
    {
    }

    public class AppCommandStartMonitoring: AppDataObjectCommand
    {
        public AppCommandStartMonitoring(string dataObjectId, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType type)
        {
            DataObjectId = dataObjectId;
            DataObjectType = type;
        }
    }

    public class AppCommandStopDiscovery : AppCommandFieldbus
    {
    }

    public class AppCommandStopMonitoring: AppDataObjectCommand
    {
        public AppCommandStopMonitoring(string dataObjectId, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType type)
        {
            DataObjectId = dataObjectId;
            DataObjectType = type;
        }
    }

    public class AppCommandWriteDataObject : AppDataObjectCommand
    {
        public AppCommandWriteDataObject(string dataObjectId, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType type)
        {
            DataObjectId = dataObjectId;
            DataObjectType = type;
        }

        public string Value { get; set; }
    }

    /// <summary>
    /// Passes id and type to the write command constructor, so the text Value stays available next
    /// to RawValue.
    /// </summary>
    public class AppCommandWriteDataObjectRawValue : AppCommandWriteDataObject
    {
        public AppCommandWriteDataObjectRawValue(string dataObjectId, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType type):
            base(dataObjectId, type)
        {
        }
        public byte[] RawValue { get; set; }
    }



    /// <summary>
    /// The protected parameterless constructor means only subclasses can be built, and each of them
    /// sets DataObjectId and DataObjectType itself.
    /// </summary>
    public class AppDataObjectCommand : AppCommand
    {
        protected AppDataObjectCommand()
        {
        }
        public string DataObjectId { get; set; }
        public  Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType DataObjectType { get; set; }
    }
}
