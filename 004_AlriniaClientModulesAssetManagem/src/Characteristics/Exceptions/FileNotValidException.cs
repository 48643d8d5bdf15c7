using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Exceptions
{
    /// <summary>
    /// Thrown when a characteristic (chart) file is of no known chart file type.
    /// </summary>
    public class FileNotValidException : Exception
    {
        public FileNotValidException()
            : base("The characteristic file is not valid.")
        {
        }

        public FileNotValidException(string message)
            : base(message)
        {
        }
    }
}
