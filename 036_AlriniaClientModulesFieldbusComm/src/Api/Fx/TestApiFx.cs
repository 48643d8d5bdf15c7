/*
 * Implements ITestApi with one fixed German marker text: PrintInfo logs it with no source object,
 * and GetInfo returns that same text.
 */
using  Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace  Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus.Api.Fx
{
    class TestApiFx : ITestApi
    {
        public void PrintInfo()
        {
            Logger.WriteInfo(null, "***** Das ist 'PrintInfo' vom Testbus Api.FX *****");
        }

        public string GetInfo()
        {
            return "***** Das ist 'PrintInfo' vom Testbus Api.FX *****";
        }
    }
}
