namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Services
{
    public enum EPredefinedSetting
    {
        Undefined,
        SlowProcess,
        MidProcess,
        FastProcess,
    }
}
