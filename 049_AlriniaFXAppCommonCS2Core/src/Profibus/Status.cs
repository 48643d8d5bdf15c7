/*
 * Result code with Ok as 0 and Error as 1.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    public enum Status
    {
        Ok = 0,
        Error = 1
    }
}
