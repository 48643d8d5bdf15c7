using System;

namespace Alrinia.FX.App.Common.DataService.Firmware.Exceptions
{
    /// <summary>
    /// Thrown when a search expected exactly one directory but found several.
    /// </summary>
    public class MultipleDirectoryException : Exception
    {
        public MultipleDirectoryException(string message) : base(message)
        {
        }
    }
}
