using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Xunit;

namespace Alrinia.Tests.CommunicationBase
{
    public class RequestTests
    {
        [Fact]
        public void LoggedPasswordRequestsShowNoPassword()
        {
            var change = new RequestChangeUserLevelPassword(3, "old-secret", "new-secret").ToString();
            var login = new RequestSetUserLevel(3, "login-secret").ToString();

            Assert.DoesNotContain("secret", change);
            Assert.DoesNotContain("secret", login);
            Assert.Contains("\"UserLevel\":3", change);
        }
    }
}
