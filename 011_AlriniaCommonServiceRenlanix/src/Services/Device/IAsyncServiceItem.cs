/*
 * A unit of asynchronous service work that can be started or cancelled.
 */
#region Using Statement
#endregion

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public interface IAsyncServiceItem
    {
        void Execute();

        void Cancel();
    }
}
