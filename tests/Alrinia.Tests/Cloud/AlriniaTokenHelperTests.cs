using System;
using System.Text;
using Alrinia.Common.Cloud.Token.Helper;
using Alrinia.Common.Cloud.Token.Models;
using Xunit;

namespace Alrinia.Tests.Cloud
{
    public class AlriniaTokenHelperTests
    {
        private static string B64(string json) =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        /// <summary>An unsigned JWT with the given payload, as the token endpoint's claims carry it.</summary>
        private static string Jwt(string payload) => B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64(payload) + ".";

        [Fact]
        public void UserRights_AreReadFromSplitHexClaimsInBitOrder()
        {
            string token = Jwt("{\"ALRINIA_UMS_USERRIGHTSCLAIM_2\":\"0F\",\"ALRINIA_UMS_USERRIGHTSCLAIM_1\":\"500\",\"exp\":4102444800}");

            Assert.Equal(new long[] { 2, 4, 17, 18, 19, 20 }, AlriniaTokenHelper.GetUserRightsFromToken("Bearer " + token));
        }

        [Fact]
        public void UserData_ExpiryAndVerification_AreReadFromClaims()
        {
            long past = DateTimeOffset.UtcNow.AddMinutes(-5).ToUnixTimeSeconds();
            var token = new TokenResponse
            {
                AccessToken = Jwt("{\"oid\":\"u1\",\"given_name\":\"Ada\",\"emails\":\"ada@example.org\"," +
                                  "\"extension_CustomerNumber\":\"C100-FLAGS\",\"extension_IsValidated\":\"true\",\"exp\":" + past + "}"),
                RefreshToken = ""
            };

            TokenUserData data = AlriniaTokenHelper.GetUserDataFromAccessToken(token);

            Assert.Equal("u1", data.ID);
            Assert.Equal("Ada", data.FirstName);
            Assert.Equal("C100", data.CustomerNumber);
            Assert.True(AlriniaTokenHelper.GetEmailVerificationState(token));
            Assert.True(AlriniaTokenHelper.IsTokenExpired(token));
            Assert.True(AlriniaTokenHelper.IsRefreshTokenExpired(token));
        }
    }
}
