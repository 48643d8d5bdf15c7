/*
 * Holds the shared numeric object id constant named PzdNotUsedObjectId.
 */
namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common.BitViewModels
{
    public class PzdConstants
    {
        public const int PzdNotUsedObjectId = 372;
    }
}
