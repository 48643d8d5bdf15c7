namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public enum DiagnosisCategory
    {
        Alrinia,
        Namur,
    }
}
