/*
 * MVVM Light notification message whose notification text is always "BestFit". Its constructors
 * forward an optional sender and target to the base.
 */
using GalaSoft.MvvmLight.Messaging;
namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Messages;

internal class BestFitMessage : NotificationMessage
{
    private const string BestFit = nameof(BestFit);

    public BestFitMessage()
        : base(BestFit)
    {
    }

    public BestFitMessage(object sender)
        : base(sender, BestFit)
    {
    }

    public BestFitMessage(object sender, object target)
        : base(sender, target, BestFit)
    {
    }
}
