using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Services;
using Alrinia.Common.Cloud.Provider;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Client.Modules.Cloud.Common.Logic.User
{
    /// <summary>
    /// The program's cloud account: the signed-in <see cref="CloudUser"/> and the registration of
    /// new accounts, which needs no signed-in user.
    /// </summary>
    public class UserService
    {
        public UserService(AzureB2CConfig config, TokenService tokenService)
        {
            CloudUser = new CloudUser(config, tokenService);
        }

        public CloudUser CloudUser { get; }

        /// <summary>
        /// Creates a new cloud account from the entered data. The call is made without a token, as
        /// the user has no account yet.
        /// </summary>
        public async Task<ECloudResult> RegisterUser(CloudUserData cloudUserData, CancellationToken ct = default)
        {
            ICloudProviderUser provider = CloudProviderFactory.CreateUserProvider(() => Task.FromResult<string>(null));
            var result = await provider.RegisterUserAsync(cloudUserData, ct);
            return result.Result;
        }
    }
}
