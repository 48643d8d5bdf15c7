namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// <summary>
    /// Outcome of a file transfer step; 0 is success, as the device reports it.
    /// </summary>
    public enum StatusCode : uint
    {
        Success = 0,
        NotFound = 1,
    }
}
