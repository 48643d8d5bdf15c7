/*
 * Contract for the test API: log an info text or return it.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus.Api
{
    public interface ITestApi
    {
        void PrintInfo();
        string GetInfo();
    }
}
