namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions
{
    /// <summary>
    /// One data object entry of a data definition file (parameter, process datum or channel), as read
    /// by the data object factory.
    /// </summary>
    public interface IFileDataObjectRenlanix
    {
        string Id { get; }

        string Name { get; }

        /// <summary>
        /// Renlanix data type code (see DataTypeRenlanix).
        /// </summary>
        ushort Type { get; }

        /// <summary>
        /// Id of the value list the entry refers to; empty when it has none.
        /// </summary>
        string RefType { get; }

        ushort Unit { get; }

        ushort ScalFactor { get; }

        string ValueMin { get; }

        string ValueMax { get; }

        string DefaultValue { get; }

        ushort ReadAccess { get; }

        ushort WriteAccess { get; }

        uint StorageLocation { get; }

        byte PrimaryMemory { get; }
    }
}
