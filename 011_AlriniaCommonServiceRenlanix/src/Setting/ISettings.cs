namespace Alrinia.Common.Service.Renlanix.Setting
{
    public interface ISettings
    {
    }
}
