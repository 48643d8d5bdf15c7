using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Provider;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.General.ReleaseInfo;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST
{
    /// <summary>
    /// release info service class for release info provider version 1 based on an AST legacy with AST balance token.
    /// </summary>
    public class ReleaseInfoASTService
    {
        /// <summary>
        /// Fixed at construction: always the version 1 provider from the factory, so it is never
        /// null here.
        /// </summary>
        public ReleaseInfoProvider Provider { get; }

        /// <summary>
        /// getToken is passed through to the provider unchanged and is not called here. The
        /// provider decides when the token is fetched.
        /// </summary>
        public ReleaseInfoASTService(Func<Task<string>> getToken)
        {
            // get provider version 1
            Provider = ReleaseInfoASTProviderFactory.Create(ReleaseInfoApiVersion.V1, getToken);
        }

        /// <summary>
        /// Gets the versions overview. <see cref="ReleaseInfoResultVersionOverview"/>
        /// </summary>
        /// <returns>release info result.</returns>
        public Task<ReleaseInfoResultVersionOverview> GetVersionsOverviewAsync(
            ReleaseInfoProductType productType,
            LanguageType languageType,
            CancellationToken ct = default(CancellationToken))
        {
            // get versions overview
            return Provider.GetVersionsOverviewAsync(productType.GetProductClientTag(), languageType.GetCultureFourLetterName(), ct);
        }

        /// <summary>
        /// Gets the version. <see cref="ReleaseInfoResultVersion"/>
        /// </summary>
        /// <param name="versionName">version name, e.g. 3.0.1.113.</param>
        /// <returns>release info result.</returns>
        public Task<ReleaseInfoResultVersion> GetVersionAsync(ReleaseInfoProductType productType, string versionName, LanguageType languageType, CancellationToken ct)
        {
            // get version
            return Provider.GetVersionAsync(productType.GetProductClientTag(), versionName, languageType.GetCultureFourLetterName(), ct);
        }
    }
}
