/*
 * Default ITestApi implementation: Create returns a new instance on each call, PrintInfo logs a
 * fixed marker text and GetInfo returns a fixed text.
 */
using  Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace  Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus.Api
{
    public class TestApi : ITestApi
    {
        public static ITestApi Create()
        {
            return new TestApi();
        }

        public void PrintInfo()
        {
            Logger.WriteInfo(null, "***** Das ist 'PrintInfo' vom Testbus (keine Ableitung) *****");
        }

        public string GetInfo()
        {
            return "***** Das ist 'PrintInfo' vom Testbus (keine Platform) *****";
        }
    }
}
