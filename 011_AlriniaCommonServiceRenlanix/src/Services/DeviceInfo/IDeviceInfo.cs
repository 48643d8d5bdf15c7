namespace Alrinia.Common.Service.Renlanix.Services.DeviceInfo
{
    public interface IDeviceInfo
    {
    }
}
