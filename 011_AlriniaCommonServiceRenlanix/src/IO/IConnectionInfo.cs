namespace Alrinia.Common.Service.Renlanix.IO
{
    public interface IConnectionInfo
    {
    }
}
