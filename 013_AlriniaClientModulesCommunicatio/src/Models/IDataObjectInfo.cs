namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models
{
    /// <summary>
    /// A data object addressed by its identifier ("TTT_N") with its value, result and status.
    /// </summary>
    public interface IDataObjectInfo
    {
        string Identifier { get; set; }

        int IdNumber { get; set; }

        DataObjectIdType IdType { get; set; }

        byte[] Value { get; set; }

        byte Result { get; set; }

        byte Status { get; set; }
    }
}
