using Alrinia.Common.Cloud.Token.Models;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;

namespace Alrinia.Common.Cloud.Token.Helper
{
    /// <summary>
    /// Provides some helper functions to read claims from an Azure Active Directory B2C token
    /// </summary>
    public static class AlriniaTokenHelper
    {
        /// <summary>
        /// The claim type of the user rights
        /// </summary>
        private const string AUTH_CLAIM_NAME = "ALRINIA_UMS_USERRIGHTSCLAIM";

        /// <summary>
        /// The claim type of the default user rights
        /// </summary>
        private const string DEFAULT_AUTH_CLAIM_NAME = "ALRINIA_UMS_DEFAULT_USERRIGHTSCLAIM";

        /// <summary>
        /// The claim type of the user ID
        /// </summary>
        private const string USER_MAIL_CLAIM_NAME = "name";

        /// <summary>
        /// Claims for shopping identity keys.
        /// Please check https://docs.microsoft.com/en-us/azure/active-directory/develop/reference-claims-mapping-policy-type
        /// </summary>
        private const string CLAIM_OID = "oid";
        private const string CLAIM_GIVEN_NAME = "given_name";
        private const string CLAIM_FAMILY_NAME = "family_name";
        private const string CLAIM_EMAILS = "emails";
        private const string CLAIM_STREET_ADDRESS = "streetaddress";
        private const string CLAIM_CITY = "city";
        private const string CLAIM_COUNTRY = "country";
        private const string CLAIM_POSTAL_CODE = "postalcode";

        /// <summary>
        /// Shopping user extension attributes as claims
        /// </summary>
        private const string CLAIM_EXTENSION_COMPANY = "extension_company";
        private const string CLAIM_EXTENSION_CUSTOMER_NUMBER = "extension_CustomerNumber";
        private const string CLAIM_EXTENSION_IS_VALIDATED = "extension_IsValidated";

        /// <summary>
        /// The bearer prefix.
        /// </summary>
        private const string BEARER_PREFIX = "Bearer";

        /// <summary>
        /// Gets the user rights from a token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>A list of user rights IDs</returns>
        public static List<long> GetUserRightsFromToken(TokenResponse token)
        {
            // A null token throws NullReferenceException here; there is no empty-list fallback.
            return GetUserRightsFromToken(token.AccessToken);
        }

        /// <summary>
        /// Gets the user rights from a token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>A list of user rights IDs</returns>
        public static List<long> GetUserRightsFromToken(string token)
        {
            return GetUserRightsFromHexString(ReadTokenValues(token, AUTH_CLAIM_NAME));
        }

        /// <summary>
        /// Gets the default rights from token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>A list of user rights IDs</returns>
        public static List<long> GetDefaultRightsFromToken(TokenResponse token)
        {
            return ExtractRightsFromToken(token, DEFAULT_AUTH_CLAIM_NAME);
        }
        public static bool GetEmailVerificationState(TokenResponse token)
        {
            // The raw AccessToken is read without TrimToken, so a "Bearer " prefix makes ReadToken
            // throw. Only the exact lowercase value "true" counts as verified.
            JwtSecurityToken jwt = new JwtSecurityTokenHandler().ReadToken(token.AccessToken) as JwtSecurityToken;
            return jwt?.Claims?.FirstOrDefault(x => x.Type == CLAIM_EXTENSION_IS_VALIDATED)?.Value == "true";
        }

        /// <summary>
        /// Converts a given HEX-value to a list of user rights ID's.
        /// <para>For example the input value "5000F" is converted to
        /// the following list of user rights ID's "2, 4, 17, 18, 19, 20"</para>
        /// </summary>
        /// <param name="hexString">The value in HEX notation</param>
        /// <returns>List of user rights ID's</returns>
        public static List<long> GetUserRightsFromHexString(string hexString)
        {
            // Each hex digit becomes four bits, most significant first, and bit position i (from
            // 1) is right ID i. With "5000F", '5' gives 0101 so IDs 2 and 4 are set, and 'F' gives
            // 1111 in positions 17 to 20.
            List<long> returnList = new List<long>();

            // check given string
            if (string.IsNullOrEmpty(hexString) || hexString.Length >= 256)
            {
                return returnList;
            }

            // convert HEX-value to binary sting
            string binString = string.Join(string.Empty, hexString.Select(
              c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));

            // build list of user rights ID's

            for (int i = 0; i < binString.Length; i++)
            {
                if (binString[i] == '1')
                {
                    returnList.Add(i + 1);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Gets the Shopping user ID from the given token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string GetUserIdFromToken(string token)
        {
            return ReadTokenValue(token, CLAIM_OID);
        }

        /// <summary>
        /// Gets the user mail from token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public static string GetUserMailFromToken(string token)
        {
            return ReadTokenValue(token, USER_MAIL_CLAIM_NAME);
        }

        /// <summary>
        /// Determines whether [is token expired] [the specified token].
        /// </summary>
        /// <param name="token"></param>
        /// <returns>
        ///   <c>true</c> if [is token expired] [the specified token]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsTokenExpired(TokenResponse token)
        {
            // A null response counts as expired. A null AccessToken is not guarded and throws
            // inside the token handler.
            return token == null || IsAccessTokenExpired(token.AccessToken);
        }

        /// <summary>
        /// Determines whether [is access token expired] [the specified token].
        /// </summary>
        /// <param name="token"></param>
        /// <returns>
        ///   <c>true</c> if [is access token expired] [the specified token]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsAccessTokenExpired(string token)
        {
            // ValidTo is in UTC. A token without an exp claim yields DateTime.MinValue and so
            // counts as expired.
            return GetExpiresOnFromAccessToken(token) < DateTime.UtcNow;
        }

        /// <summary>
        /// Gets the expires in.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public static TimeSpan GetExpiresIn(TokenResponse token)
        {
            // A negative result means the token has already expired.
            return GetExpiresOnFromTokenResponse(token) - DateTime.UtcNow;
        }

        /// <summary>
        /// Gets the expires on.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public static DateTime GetExpiresOnFromTokenResponse(TokenResponse token)
        {
            return GetExpiresOnFromAccessToken(token.AccessToken);
        }

        /// <summary>
        /// Gets the expires on.
        /// </summary>
        /// <returns></returns>
        public static DateTime GetExpiresOnFromAccessToken(string token)
        {
            // The signature is not validated; this only decodes the token. Bearer text or braces
            // are not stripped here.
            return new JwtSecurityTokenHandler()
                   .ReadToken(token)
                   .ValidTo;
        }

        /// <summary>
        /// Determines whether refresh token expired.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>
        ///   <c>true</c> if refresh token expired; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsRefreshTokenExpired(TokenResponse token)
        {
            // we have no way to determine if the refresh token is expired or not -> see
            // https://azure.github.io/azure-activedirectory-identitymodel-extensions-for-dotnet/roadmap/Php.html
            // So just check if there is a refreshtoken
            return token == null || string.IsNullOrWhiteSpace(token.RefreshToken);
        }

        /// <summary>
        /// Gets the user data from access token.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static TokenUserData GetUserDataFromAccessToken(TokenResponse token)
        {
            JwtSecurityToken jwt = ReadToken(token.AccessToken);

            // A token that parses but is not a JwtSecurityToken gives null. Malformed input throws
            // from ReadToken before this check.
            if (jwt == null) { return null; }

            TokenUserData data = new TokenUserData();

            // Claim types are matched with culture-aware, case-insensitive comparison. A missing
            // claim leaves the property null, while ReadTokenValue returns an empty string
            // instead.
            data.ID = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_OID, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.FirstName = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_GIVEN_NAME, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.LastName = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_FAMILY_NAME, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.Email = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_EMAILS, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.Street = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_STREET_ADDRESS, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.City = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_CITY, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.Country = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_COUNTRY, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.UserName = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, USER_MAIL_CLAIM_NAME, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;
            data.PostalCode = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_POSTAL_CODE, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;

            /////////
            // Extension attributes
            /////////
            data.Company = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_EXTENSION_COMPANY, StringComparison.CurrentCultureIgnoreCase))?.Value ?? null;

            // we encode some flags in the customer number, so set the customernumber without the rights flags
            data.CustomerNumber = jwt.Claims.FirstOrDefault(c => string.Equals(c.Type, CLAIM_EXTENSION_CUSTOMER_NUMBER, StringComparison.CurrentCultureIgnoreCase))
                                  ?.Value?.Split('-').FirstOrDefault();

            return data;
        }

        /// <summary>
        /// Extracts the rights from token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="claimName">Name of the claim.</param>
        /// <returns>A list of user rights IDs</returns>
        private static List<long> ExtractRightsFromToken(TokenResponse token, string claimName)
        {
            return GetUserRightsFromHexString(ReadTokenValues(token.AccessToken, claimName));
        }

        /// <summary>
        /// Reads the token value.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="claimName">Name of the claim.</param>
        /// <returns></returns>
        private static string ReadTokenValue(string token, string claimName)
        {
            try
            {
                JwtSecurityToken jwt = ReadToken(token);

                // Any error while reading, including a null or malformed token, becomes an empty
                // string, so callers cannot tell a missing claim from a bad token.
                return jwt?.Claims.FirstOrDefault(c => c.Type.ToLower() == claimName.ToLower())?.Value ?? string.Empty;
            }
            catch
            {
                // there was an error -> return empty string
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private static JwtSecurityToken ReadToken(string token)
        {
            string trimmedToken = TrimToken(token);
            return new JwtSecurityTokenHandler().ReadToken(trimmedToken) as JwtSecurityToken;
        }

        /// <summary>
        /// Reads the token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private static string ReadTokenValues(string token, string claimType)
        {
            string trimmedToken = TrimToken(token);

            var jwt = new JwtSecurityTokenHandler().ReadToken(trimmedToken) as JwtSecurityToken;

            if (jwt != null)
            {
                // The rights may be split across several claims whose types contain the claim
                // name. They are sorted by type and joined into one hex string, so the parts must
                // sort into bit order. Because matching is by Contains, the rights claim name also
                // matches the default rights claim, which starts with "ALRINIA_UMS_".
                return string.Concat(jwt.Claims.Where(c => c.Type.Contains(claimType)).OrderBy(x => x.Type).Select(c => c.Value));
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Trims the token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        private static string TrimToken(string token)
        {
            // Every "Bearer", brace and space is removed anywhere in the string, not only a
            // leading prefix. This works because the characters of a compact JWT never include
            // these.
            return token.Replace(BEARER_PREFIX, "").Replace("{", "").Replace("}", "").Replace(" ", "");
        }
    }
}
