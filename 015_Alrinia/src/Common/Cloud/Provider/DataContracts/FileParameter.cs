namespace Alrinia.Common.Cloud.Provider.DataContracts
{
    /// <summary>
    /// A file sent as one part of a multipart/form-data request. The stream is read when the
    /// request is sent and is not disposed by the client.
    /// </summary>
    public partial class FileParameter
    {
        public FileParameter(System.IO.Stream data)
            : this(data, null, null)
        {
        }

        public FileParameter(System.IO.Stream data, string fileName)
            : this(data, fileName, null)
        {
        }

        public FileParameter(System.IO.Stream data, string fileName, string contentType)
        {
            Data = data;
            FileName = fileName;
            ContentType = contentType;
        }

        public System.IO.Stream Data { get; private set; }

        public string FileName { get; private set; }

        public string ContentType { get; private set; }
    }
}
