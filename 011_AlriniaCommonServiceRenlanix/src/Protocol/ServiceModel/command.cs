#region Using Statement
#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.ServiceModel
{
}
