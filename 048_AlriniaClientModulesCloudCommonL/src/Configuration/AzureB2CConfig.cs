/*
 * Holds the endpoint, client id and OAuth form field names and values that the login code posts to
 * the token endpoint. The base class exposes them read-only, with protected setters, so only a
 * subclass can fill them in. The cloud variant fixes every value in its constructor except the
 * client id and the API part of the auth scope.
 */
namespace Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration
{
    /// <summary>
    /// Abstraction to get Azure B2C config for cloud and local instances
    /// </summary>
    public abstract class AzureB2CConfig
    {
        public string ClientId { get; protected set; }
        public string OAuthUrl { get; protected set; }

        /// <summary>
        /// Some pairs hold the same text in two roles: GrantTypeHeader is the form key, and the
        /// GrantType...Header values are what goes under it. PasswordHeader is likewise a key,
        /// while GrantTypePasswordHeader is a grant type value.
        /// </summary>
        public string GrantTypeHeader { get; protected set; }
        public string GrantTypePasswordHeader { get; protected set; }
        public string GrantTypeRefreshTokenHeader { get; protected set; }

        public string UsernameHeader { get; protected set; }
        public string PasswordHeader { get; protected set; }
        public string ResponseTypeHeader { get; protected set; }
        public string ResponseTypeTokenHeader { get; protected set; }
        public string ClientIdHeader { get; protected set; }
        public string ScopeHeader { get; protected set; }
        public string ScopeAuthHeader { get; protected set; }
        public string RefreshTokenHeader { get; protected set; }
    }

    public class AzureB2CConfigCloud : AzureB2CConfig
    {
        /// <summary>
        /// Both arguments are stored or combined as given, with no null check.
        /// </summary>
        public AzureB2CConfigCloud(string clientId, string scopeAuthHeader)
        {
            ClientId = clientId;
            OAuthUrl = @"https://identity.example/directory.example/oauth2/v2.0/token?p=b2c_1_ropc";
            GrantTypeHeader = @"grant_type";
            GrantTypePasswordHeader = @"password";
            GrantTypeRefreshTokenHeader = @"refresh_token";
            UsernameHeader = @"username";
            PasswordHeader = @"password";
            ResponseTypeHeader = @"response_type";
            ResponseTypeTokenHeader = @"token";
            ClientIdHeader = @"client_id";
            ScopeHeader = @"scope";
            // Example: scopeAuthHeader "X" gives "openid offline_access X". A null argument leaves
            // just the prefix followed by a trailing space.
            ScopeAuthHeader = "openid offline_access " + scopeAuthHeader;
            RefreshTokenHeader = @"refresh_token";
        }
    }
}
