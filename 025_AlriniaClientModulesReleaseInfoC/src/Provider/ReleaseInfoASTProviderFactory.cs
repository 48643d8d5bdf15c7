using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider.V1;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Provider;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider
{
    /// <summary>
    /// release info provider factory
    /// </summary>
    public static class ReleaseInfoASTProviderFactory
    {
        /// <summary>
        /// Creates the specified release info provider version.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="token">The token.</param>
        /// <returns>
        /// release info provider
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">version - Release info version {version} not supported!</exception>
        public static ReleaseInfoProvider Create(ReleaseInfoApiVersion version, Func<Task<string>> token)
        {
            // Maps an API version to its provider. Callers must handle a null result for None.
            switch (version)
            {
                // None means no provider is wanted, so null is returned instead of an exception.
                case ReleaseInfoApiVersion.None: return null;
                // The token getter is passed on uncalled.
                case ReleaseInfoApiVersion.V1: return new ReleaseInfoASTProviderV1(token);
                // Any enum value without its own case, including values cast from integers, is
                // rejected here.
                default: throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }
    }
}
