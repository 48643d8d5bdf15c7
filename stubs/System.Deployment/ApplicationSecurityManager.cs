// Stand-in for the .NET Framework ClickOnce trust store (System.Security.Policy.ApplicationSecurityManager).
using System.Collections.Generic;

namespace System.Security.Policy
{
    // ClickOnce's store of trusted applications (System.Security.Policy.ApplicationSecurityManager)
    // does not exist on .NET 10 either; trusts added here last for this process only.
    public static class ApplicationSecurityManager
    {
        public static List<System.Security.Policy.ApplicationTrust> UserApplicationTrusts { get; } = new List<System.Security.Policy.ApplicationTrust>();
    }
}
