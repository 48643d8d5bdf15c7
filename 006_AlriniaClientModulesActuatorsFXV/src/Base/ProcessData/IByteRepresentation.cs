namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData
{
    /// <summary>
    /// One row of a process data image: a caption and the value of one or more bytes.
    /// </summary>
    public interface IByteRepresentation
    {
        string TextId { get; }

        string Text { get; }

        bool IsReadOnly { get; set; }
    }

    /// <summary>
    /// A row that takes exactly one byte of the image.
    /// </summary>
    public interface ISingleByteRepresentation : IByteRepresentation
    {
        void SetValue(byte value);
    }
}
