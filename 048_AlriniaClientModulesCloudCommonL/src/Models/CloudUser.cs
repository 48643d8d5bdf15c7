/*
 * Holds the signed-in cloud user's session. It posts credential or refresh-token forms to the
 * configured OAuth endpoint and keeps the returned token in memory and, through the optional token
 * service, in storage. From that token it derives the rights, restrictions, user data and
 * email-verified flag. Each successful login creates a cloud provider object that pulls its access
 * token back through this class, so the data, mail, password and account calls depend on an
 * earlier LogInAsync or LogInWithToken. Expired tokens are refreshed on demand, and per-API scoped
 * tokens are obtained by refresh-token exchange and cached under a semaphore. Changes to rights,
 * restrictions, data and login flags raise events, and a failed login clears the session through
 * LogOut.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Configuration;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Services;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.Cloud.Provider;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.Models;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Common.Cloud.Token.Helper;
using Alrinia.Common.Cloud.Token.Models;
using Enums_EUserRestriction = Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums.EUserRestriction;
using Enums_EUserRight = Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums.EUserRight;

namespace Alrinia.Client.Modules.Cloud.Common.Logic.User.Models
{
    public class CloudUser
    {
        /// <summary>
        /// Created by each successful login and replaced by the next one. Methods that need it
        /// return Broken while it is still null. LogOut does not reset it.
        /// </summary>
        private ICloudProviderUser _cloudProviderUser;
        private List<Enums_EUserRight> _userRights;
        private List<Enums_EUserRestriction> _userRestrictions;
        private List<Enums_EUserRight> _defaultRights;
        /// <summary>
        /// In-memory token from the last successful OAuth response. Only the login helper writes it
        /// and LogOut clears it, and rights and user data are read from it.
        /// </summary>
        private TokenResponse _token;
        private CloudUserData _userData;
        private readonly AzureB2CConfig _config;
        /// <summary>
        /// Optional persistence for the serialized token. When it is null, tokens live only in
        /// memory and LogInWithToken returns NotLoggedIn.
        /// </summary>
        private readonly TokenService _tokenService;
        private bool _isEmailVerified;
        private bool _isAuthenticated;

        /// <summary>
        /// Raised with the current IsAuthorized value whenever IsAuthenticated or IsEmailVerified
        /// actually changes. A handler can therefore get false twice in a row, e.g. when a login
        /// authenticates an unverified user and later the session is dropped.
        /// </summary>
        public event EventHandler<bool> AuthorizationChanged;
        public event EventHandler PermissionStatusChanged;
        public event EventHandler UserRightsChanged;
        public event EventHandler UserDataChanged;

        public CloudUserData UserData
        {
            get => _userData;
            private set
            {
                // Object.Equals is true for two nulls, so clearing already-empty data raises
                // nothing. For two non-null values the outcome depends on CloudUserData's own
                // Equals.
                if (Equals(_userData, value))
                {
                    return;
                }

                _userData = value;
                UserDataChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public List<Enums_EUserRight> UserRights
        {
            get => _userRights;
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a
                // freshly built list with the same contents still raises both events, while
                // assigning null over null raises none.
                if (Equals(_userRights, value))
                {
                    return;
                }

                _userRights = value;
                // PermissionStatusChanged is raised before UserRightsChanged, and both run after
                // the new list is stored.
                PermissionStatusChanged?.Invoke(this, EventArgs.Empty);
                UserRightsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public List<Enums_EUserRight> DefaultRights
        {
            get => _defaultRights;
            private set
            {
                if (Equals(_defaultRights, value))
                {
                    return;
                }

                _defaultRights = value;
                PermissionStatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public List<Enums_EUserRestriction> UserRestrictions
        {
            get => _userRestrictions;
            private set
            {
                if (Equals(_userRestrictions, value))
                {
                    return;
                }

                _userRestrictions = value;
                PermissionStatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsEmailVerified
        {
            get => _isEmailVerified;
            private set
            {
                if (_isEmailVerified == value)
                {
                    return;
                }

                _isEmailVerified = value;
                AuthorizationChanged?.Invoke(this, IsAuthorized);
            }
        }

        public bool IsAuthenticated
        {
            get => _isAuthenticated;
            private set
            {
                if (_isAuthenticated == value)
                {
                    return;
                }

                _isAuthenticated = value;
                AuthorizationChanged?.Invoke(this, IsAuthorized);
            }
        }

        /// <summary>
        /// True only while both flags hold; a successful login whose token reports an unverified
        /// email leaves this false.
        /// </summary>
        public bool IsAuthorized => IsEmailVerified && IsAuthenticated;

        // Scoped tokens are acquired via OAuth 2.0 refresh-token exchange flow.
        private readonly Dictionary<string, TokenResponse> _scopedTokens = new Dictionary<string, TokenResponse>();
        /// <summary>
        /// Admits one caller at a time to the scoped-token cache check and exchange, so a second
        /// concurrent request for a scope waits and then finds the first caller's cached token.
        /// </summary>
        private readonly SemaphoreSlim _scopedTokenLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// No network or storage access happens here; the user stays unauthenticated until a login
        /// method runs.
        /// </summary>
        public CloudUser(AzureB2CConfig config, TokenService tokenService = null)
        {
            _config = config;
            _tokenService = tokenService;
        }

        /// <summary>
        /// Try to login using saved authentication token/refresh token
        /// </summary>
        public async Task<ECloudResult> LogInWithToken()
        {
            // Without a token service this is null and the method reports NotLoggedIn.
            byte[] tokenBytes = _tokenService?.LoadToken();
            if (tokenBytes == null || tokenBytes.Length == 0)
            {
                return ECloudResult.NotLoggedIn;
            }

            var readToken = Encoding.UTF8.GetString(tokenBytes);
            // Deserialisation sits inside the try below, so a corrupt saved token returns Broken.
            try
            {
                var token = JsonSerializer.Deserialize<TokenResponse>(readToken);
                // Only the saved refresh token is used, and the access token is replaced by
                // whatever the refresh returns. A saved refresh token that has already expired
                // returns TokenExpired without a request.
                var result = await LogInWithRefreshTokenAsync(token);
                if (result.Result == ECloudResult.Ok)
                {
                    // Replaces the provider the login helper already created, with the same
                    // access-token getter.
                    _cloudProviderUser = CloudProviderFactory.CreateUserProvider(GetAccessTokenAsync);
                }

                return result.Result;
            }
            catch (Exception)
            {
                return ECloudResult.Broken;
            }
        }

        /// <summary>
        /// Returns the current token, null if not logged in yet
        /// </summary>
        public TokenResponse GetToken()
        {
            // Reads the persisted copy, not the in-memory _token. An empty or corrupt saved value
            // makes the deserializer throw a JsonException, which is not caught here.
            var savedToken = _tokenService?.LoadToken();
            if (savedToken != null)
            {
                string readToken = Encoding.UTF8.GetString(savedToken);
                return JsonSerializer.Deserialize<TokenResponse>(readToken);
            }

            return null;
        }

        /// <summary>
        /// Try to login
        /// </summary>
        public async Task<ECloudResult> LogInAsync(string username, string password)
        {
            // http request parameters
            if (username == null || password == null) { return ECloudResult.InvalidUsernameOrPassword; }

            try
            {
                // Password-grant form with key names taken from configuration. The indexer syntax
                // means two equal key names keep the later value instead of throwing.
                var requestMessageDictionary = new Dictionary<string, string>
                {
                    [_config.UsernameHeader] = username,
                    [_config.PasswordHeader] = password,
                    [_config.GrantTypeHeader] = _config.GrantTypePasswordHeader,
                    [_config.ResponseTypeHeader] = _config.ResponseTypeTokenHeader,
                    [_config.ClientIdHeader] = _config.ClientId,
                    [_config.ScopeHeader] = _config.ScopeAuthHeader
                };

                // Any failure inside the helper ends in LogOut, which also deletes the saved
                // token, so a wrong password drops a previous session too.
                return await LoginAndUpdateRightsAndDataAsync(requestMessageDictionary);
            }
            catch (OperationCanceledException ex)
            {
                Log.Error(ex);
                return ECloudResult.Timeout;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return ECloudResult.Broken;
            }
        }

        /// <summary>
        /// Reset all data from logged in user if any
        /// </summary>
        public void LogOut()
        {
            // Clears memory and storage together. IsEmailVerified keeps its value, but
            // IsAuthorized still turns false through IsAuthenticated. The properties are cleared
            // last, so their event handlers already find the token and cache empty.
            _token = null;
            _tokenService?.Delete();
            _scopedTokens.Clear();
            UserData = null;
            DefaultRights = null;
            UserRights = null;
            UserRestrictions = null;
            IsAuthenticated = false;
        }

        /// <summary>
        /// Get current authentication token/automatically refreshes it if required
        /// </summary>
        public async Task<string> GetAccessTokenAsync()
        {
            // Returns an empty string rather than null when there is no session or the refresh
            // failed.
            var token = await GetTokenAndRefreshIfRequired();
            return token?.AccessToken ?? string.Empty;
        }

        /// <summary>
        /// Get the access token for a specific API scope.
        /// Uses OAuth 2.0 refresh-token exchange flow:
        /// one login request to the identity provider with scopes [base scope + requested scope] makes
        /// the requested user tokens available via the refresh token exchange endpoint.
        /// Scoped tokens are cached and only refreshed when required (i.e. not found or expired).
        /// Falls back to the default token when apiScope is empty.
        /// </summary>
        public async Task<string> GetAccessTokenAsync(string apiScope)
        {
            // Whitespace-only scopes count as empty and get the primary token.
            if (string.IsNullOrWhiteSpace(apiScope))
            {
                // No scope: use default/primary token
                return await GetAccessTokenAsync();
            }

            var primaryToken = await GetTokenAndRefreshIfRequired();
            // The primary token is refreshed first, so an expired session is logged out before any
            // scoped exchange. Without a refresh token no exchange is possible.
            if (primaryToken?.RefreshToken == null)
            {
                return string.Empty;
            }

            await _scopedTokenLock.WaitAsync();
            try
            {
                // Return cached scoped token if still valid
                if (_scopedTokens.TryGetValue(apiScope, out TokenResponse cached) &&
                    !AlriniaTokenHelper.IsTokenExpired(cached))
                {
                    // Cache hit: no network call while the scoped token has not expired.
                    return cached.AccessToken;
                }

                // An expired cached entry supplies its own refresh token, which takes precedence.
                // Only the first request for a scope, or one after eviction, uses the primary
                // refresh token.
                var refreshToken = cached?.RefreshToken ?? primaryToken.RefreshToken;

                // Exchange refresh token for an access token scoped to the requested API (OAuth2 refresh token exchange)
                var scopedToken = await ExchangeRefreshTokenForScopeAsync(refreshToken, apiScope);
                if (scopedToken?.AccessToken == null)
                {
                    // A failed exchange evicts the entry, so the next call starts again from the
                    // primary refresh token.
                    _scopedTokens.Remove(apiScope);
                    return string.Empty;
                }

                _scopedTokens[apiScope] = scopedToken;
                return scopedToken.AccessToken;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return string.Empty;
            }
            finally
            {
                // Released in finally, so early returns and exceptions never leave the semaphore
                // held, which would block every later scoped request.
                _scopedTokenLock.Release();
            }
        }

        /// <summary>
        /// Get user data async and refreshes user rights
        /// </summary>
        public async Task<CloudResult> ReadUserData(CancellationToken ct = default)
        {
            try
            {
                // Only UserData is refreshed here; rights and restrictions are left untouched.
                if (!IsAuthenticated)
                {
                    return new CloudResult(ECloudResult.NotLoggedIn);
                }

                if (_cloudProviderUser == null)
                {
                    return new CloudResult(ECloudResult.Broken);
                }

                CloudResultGetUserData getUserResult = await _cloudProviderUser.GetUserDataAsync(ct);

                // NOTE: Would be better to just logout here (or at least update the login state) as the token has
                //       to be outdated if the user cant be read with that token anymore. But this function is also used
                //       while checking the outdated login state.
                if (getUserResult.Result != ECloudResult.Ok)
                {
                    // Clearing UserData raises UserDataChanged when data was present, so listeners
                    // see a failed read as lost data.
                    UserData = null;
                    return new CloudResult(getUserResult.Result);
                }

                UserData = getUserResult.UserData;

                // The derived result object is returned as is, so callers can still reach the user
                // data it carries.
                return getUserResult;
            }
            catch (Exception)
            {
                return new CloudResult(ECloudResult.Broken);
            }
        }

        public async Task<CloudResult> UpdateUserDataAsync(CloudUserData userData, CancellationToken ct = default)
        {
            try
            {
                if (!IsAuthenticated)
                {
                    return new CloudResult(ECloudResult.NotLoggedIn);
                }

                if (_cloudProviderUser == null)
                {
                    return new CloudResult(ECloudResult.Broken);
                }

                CloudResult result = await _cloudProviderUser.UpdateUserDataAsync(userData, ct);
                if (result.Result == ECloudResult.Ok)
                {
                    // After a successful update the data is read back, so the returned result and
                    // UserData reflect what the server reports rather than the argument.
                    return await ReadUserData(ct);
                }

                // Only the result code is kept; anything else the provider's result carries is
                // dropped.
                return new CloudResult(result.Result);
            }
            catch (Exception)
            {
                return new CloudResult(ECloudResult.Broken);
            }
        }

        public async Task<CloudResult> ResendVerificationMailAsync(CancellationToken ct = default)
        {
            // There is no IsAuthenticated check. A user who has never logged in has
            // IsEmailVerified false and reaches the provider check, which returns Broken.
            if (IsEmailVerified)
            {
                return new CloudResult(ECloudResult.EmailAlreadyVerified);
            }

            if (_cloudProviderUser == null)
            {
                return new CloudResult(ECloudResult.Broken);
            }

            CloudResult resendResult = await _cloudProviderUser.ResendVerificationMailAsync(ct);

            return resendResult;
        }

        public async Task<CloudResult> DeleteUserAccountAsync(CancellationToken ct = default)
        {
            if (_cloudProviderUser == null)
            {
                return new CloudResult(ECloudResult.Broken);
            }

            // The token, saved token and local state stay in place whatever the outcome.
            CloudResult deleteResult = await _cloudProviderUser.DeleteUserAccountAsync(ct);

            return deleteResult;
        }

        public async Task<CloudResult> ChangeUserPasswordAsync(string currentPassword, string newPassword)
        {
            if (_cloudProviderUser == null)
            {
                return new CloudResult(ECloudResult.Broken);
            }

            // Provider exceptions are not caught here, unlike in ReadUserData.
            CloudResult changeResult = await _cloudProviderUser.ChangeUserPasswordAsync(currentPassword, newPassword);

            return changeResult;
        }

        public async Task<CloudResult> ResetPasswordAsync(string userMail)
        {
            if (_cloudProviderUser == null)
            {
                return new CloudResult(ECloudResult.Broken);
            }

            // A provider exists only after a login in this instance, so a reset without one
            // returns Broken.
            CloudResult changeResult = await _cloudProviderUser.ResetPasswordAsync(userMail);

            return changeResult;
        }

        public Task<CloudResult> UpdateRightsAndUserDataAsync(CancellationToken ct = default)
        {
            // Runs synchronously and returns a completed task. Everything is read from the
            // in-memory _token, with no network call.
            if (!IsEmailVerified)
            {
                return Task.FromResult(new CloudResult(ECloudResult.EmailNotVerified));
            }

            // Restrictions and rights are filtered from the same rights list, each keeping only
            // values defined in its own enum. For input 1 and 5, with 1 defined only as a right
            // and 5 only as a restriction, UserRights is [1] and UserRestrictions is [5]. Each
            // assignment is a new list, so the permission events fire on every call.
            DefaultRights = GetUserRightList(AlriniaTokenHelper.GetDefaultRightsFromToken(_token));
            UserRestrictions = GetRestrictionList(AlriniaTokenHelper.GetUserRightsFromToken(_token));
            UserRights = GetUserRightList(AlriniaTokenHelper.GetUserRightsFromToken(_token));
            UserData = ConvertUserData(AlriniaTokenHelper.GetUserDataFromAccessToken(_token));
            return Task.FromResult(new CloudResult(ECloudResult.Ok));
        }

        private CloudUserData ConvertUserData(TokenUserData tokenUserData)
        {
            if (tokenUserData == null)
            {
                return null;
            }

            // Renames FirstName to GivenName, LastName to Surname and PostalCode to ZipCode; the
            // other fields copy across by name.
            CloudUserData newUserData = new CloudUserData
            {
                Id = tokenUserData.ID,
                GivenName = tokenUserData.FirstName,
                Surname = tokenUserData.LastName,
                Email = tokenUserData.Email,
                City = tokenUserData.City,
                Street = tokenUserData.Street,
                Country = tokenUserData.Country,
                Company = tokenUserData.Company,
                ZipCode = tokenUserData.PostalCode,
                CustomerNumber = tokenUserData.CustomerNumber,
            };

            return newUserData;
        }

        public async Task<TokenResponse> GetTokenAndRefreshIfRequired()
        {
            try
            {
                // A null _token means no session, and null is returned without looking at storage;
                // LogInWithToken is the path that loads a saved token.
                if (_token != null)
                {
                    // Check if the received token is expired
                    if (AlriniaTokenHelper.IsTokenExpired(_token))
                    {
                        // On failure the login path calls LogOut, and an expired refresh token
                        // logs out here; both null _token, so null is returned below.
                        var refreshResult = await LogInWithRefreshTokenAsync(_token);
                        if (refreshResult.Result == ECloudResult.TokenExpired)
                        {
                            // On TokenExpired no request ran, so this call is what clears the
                            // session and the saved token.
                            LogOut();
                        }
                    }

                    return _token; // token should have been updated by LogInWithRefreshTokenAsync
                }
            }
            catch (Exception)
            {
                // Any exception during the refresh ends the session entirely, including the saved
                // token.
                LogOut();
                return null;
            }

            return null;
        }

        /// <summary>
        /// Try to login with a refresh token
        /// </summary>
        private async Task<CloudResult> LogInWithRefreshTokenAsync(TokenResponse token)
        {
            if (token == null)
            {
                return new CloudResult(ECloudResult.NotLoggedIn);
            }

            // Checked locally, so an expired refresh token costs no network request.
            if (AlriniaTokenHelper.IsRefreshTokenExpired(token))
            {
                return new CloudResult(ECloudResult.TokenExpired);
            }

            // http request parameters
            var parameters = new Dictionary<string, string>
            {
                [_config.GrantTypeHeader] = _config.GrantTypeRefreshTokenHeader,
                [_config.RefreshTokenHeader] = token.RefreshToken
            };

            // On success the helper re-derives rights and data, and its ECloudResult is wrapped
            // for the caller.
            var resultLogin = await LoginAndUpdateRightsAndDataAsync(parameters);
            return new CloudResult(resultLogin);
        }

        /// <summary>
        /// Exchanges a refresh token for an access token scoped to the requested API using the OAuth 2.0 refresh token exchange flow.
        /// Requests access to the requested scope while still retaining the base scopes for refreshing user data.
        /// </summary>
        private async Task<TokenResponse> ExchangeRefreshTokenForScopeAsync(string refreshToken, string apiScope)
        {
            if (string.IsNullOrWhiteSpace(refreshToken) || string.IsNullOrWhiteSpace(apiScope))
            {
                return null;
            }

            var httpClient = new HttpClient();
            // A request that exceeds five seconds throws, and the catch below turns it into null.
            httpClient.Timeout = TimeSpan.FromSeconds(5);

            // SecurityProtocol is a static, process-wide setting, so this assignment also affects
            // other connections that honour it.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                // For apiScope "orders.read" the sent scope is "openid offline_access
                // orders.read". offline_access requests a refresh token, which the cache later
                // reuses for this scope.
                string combinedScope = "openid offline_access " + apiScope;
                var requestParameters = new Dictionary<string, string>
                {
                    [_config.GrantTypeHeader] = _config.GrantTypeRefreshTokenHeader,
                    [_config.ClientIdHeader] = _config.ClientId,
                    [_config.RefreshTokenHeader] = refreshToken,
                    [_config.ScopeHeader] = combinedScope
                };

                HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(_config.OAuthUrl, new FormUrlEncodedContent(requestParameters));
                // Any non-200 status, including a rejected refresh token, yields null, which the
                // caller treats as a failed exchange and evicts.
                if (httpResponseMessage.StatusCode != HttpStatusCode.OK)
                {
                    return null;
                }

                var json = await httpResponseMessage.Content.ReadAsStringAsync();
                // _token and IsAuthenticated are not touched; scoped tokens live only in the
                // caller's cache.
                return JsonSerializer.Deserialize<TokenResponse>(json);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Try to login with passed in user or refresh token dict
        /// </summary>
        private async Task<ECloudResult> LoginAndUpdateRightsAndDataAsync(Dictionary<string, string> dict)
        {
            var httpClient = new HttpClient();
            httpClient.Timeout = TimeSpan.FromSeconds(5); // make sure we don't get blocked 

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                // Set to false before the request so the finally block logs out on every path that
                // misses the success branch. During a refresh this raises
                // AuthorizationChanged(false), and a successful response raises it again.
                IsAuthenticated = false;

                HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(_config.OAuthUrl, new FormUrlEncodedContent(dict));
                // A 400 is reported as bad credentials, also for a refresh request whose refresh
                // token was rejected.
                if (httpResponseMessage.StatusCode == HttpStatusCode.BadRequest)
                {
                    // Invalid request
                    return ECloudResult.InvalidUsernameOrPassword;
                }
                else if (httpResponseMessage.StatusCode != HttpStatusCode.OK)
                {
                    return ECloudResult.Broken;
                }

                var json = await httpResponseMessage.Content.ReadAsStringAsync();
                // A JSON null body gives null and falls through to NotLoggedIn; malformed JSON
                // throws and becomes Broken.
                _token = JsonSerializer.Deserialize<TokenResponse>(json);

                if (_token != null)
                {
                    // Save the new token/refresh token
                    _tokenService?.SaveToken(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(_token)));

                    IsAuthenticated = true;
                    // IsAuthenticated is set before the verification flag, so the handler of the
                    // first AuthorizationChanged still sees the old verification state.
                    IsEmailVerified = AlriniaTokenHelper.GetEmailVerificationState(_token);

                    // The provider receives this class's access-token getter instead of a token
                    // string, so its requests go through the refresh and expiry handling here.
                    _cloudProviderUser = CloudProviderFactory.CreateUserProvider(GetAccessTokenAsync);

                    // The session stays authenticated but unauthorized, and rights and data from
                    // an earlier login in this session are left as they were.
                    if (!IsEmailVerified)
                    {
                        // Email not verified yet, return early, we cant get user data or rights yet anyway
                        return ECloudResult.EmailNotVerified;
                    }

                    await UpdateRightsAndUserDataAsync();
                    return ECloudResult.Ok;
                }

                return ECloudResult.NotLoggedIn;
            }
            catch (HttpRequestException)
            {
                // Network failures are reported as offline, but IsAuthenticated is still false, so
                // the finally block logs out and deletes the saved token.
                return ECloudResult.OfflineFailed;
            }
            catch (WebException)
            {
                return ECloudResult.OfflineFailed;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return ECloudResult.Broken;
            }
            finally
            {
                // Runs after every return above; only the paths that set IsAuthenticated to true
                // escape the logout.
                if (!IsAuthenticated)
                {
                    LogOut();
                }
            }
        }

        /// <summary>
        /// Values not defined in the rights enum are dropped silently. A null list throws from
        /// ForEach, which the login helper reports as Broken.
        /// </summary>
        private static List<Enums_EUserRight> GetUserRightList(List<long> longRights)
        {
            var userRightList = new List<Enums_EUserRight>();

            longRights.ForEach(x =>
            {
                if (Enum.IsDefined(typeof(Enums_EUserRight), x))
                {
                    userRightList.Add((Enums_EUserRight)x);
                }
            });

            return userRightList;
        }

        /// <summary>
        /// Same filter as GetUserRightList, but checked against the restriction enum.
        /// </summary>
        private static List<Enums_EUserRestriction> GetRestrictionList(List<long> longRights)
        {
            var userRightList = new List<Enums_EUserRestriction>();

            longRights.ForEach(x =>
            {
                if (Enum.IsDefined(typeof(Enums_EUserRestriction), x))
                {
                    userRightList.Add((Enums_EUserRestriction)x);
                }
            });

            return userRightList;
        }
    }
}
