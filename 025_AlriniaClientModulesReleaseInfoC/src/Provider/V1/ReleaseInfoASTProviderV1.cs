using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider.V1.Client;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Mapper;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Models;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Provider;
using Alrinia.Client.Modules.ReleaseInfo.Common.Logic.Base.Results;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Modules.ReleaseInfo.Common.Logic.AST.Provider.V1
{
    /// <summary>
    /// release info provider version 1 which is based on an AST legacy server with AST balance token
    /// </summary>
    public class ReleaseInfoASTProviderV1 : ReleaseInfoProvider
    {
        /// <summary>
        /// Base URL of your target Server.
        /// </summary>
        public override string BaseUrl => "https:\\\\mm.vendor.example";

        /// <summary>
        /// Timeout in milli seconds
        /// </summary>
        protected override int DefaultTimeoutInMilliSeconds => 60000; // set timeout to 60 seconds

        /// <summary>
        /// Initializes a new instance of the <see cref="ReleaseInfoASTProviderV1"/> class.
        /// </summary>
        /// <param name="getToken">The token getter.</param>
        public ReleaseInfoASTProviderV1(Func<Task<string>> getToken)
            : base(getToken)
        {
        }

        /// <summary>
        /// Gets the versions overview.<see cref="GetVersionsOverviewAsync"/>
        /// </summary>
        /// <returns>
        /// release info result.
        /// </returns>
        public override async Task<ReleaseInfoResultVersionOverview> GetVersionsOverviewAsync(string productClientTag, string languageType, CancellationToken ct)
        {
            // get http client and set timeout
            ReleaseInfoASTClient client = await GetReleaseInfoASTClient();
            // The request runs inside InvokeAndGetResult, so failures come back as a result type,
            // not as an exception. The mapping lambda must therefore handle a default (null)
            // response on every non-success path.
            return await this.InvokeAndGetResult(() => client.GetVersionOverviewAsync(productClientTag, languageType, ct), // function
                (resultType, httpStatus, ex, response) =>
                {
                    // error result
                    if (resultType != ReleaseInfoResultType.Success)
                    {
                        // On any error the response is default(TIn), so it must not be touched
                        // here. Only the type, the status and the exception are carried.
                        return new ReleaseInfoResultVersionOverview(resultType, httpStatus, ex);
                    }

                    // success
                    return new ReleaseInfoResultVersionOverview(resultType, response.ProductClientTag,
                        response.Versions.Select(x =>
                            new ReleaseInfoVersion(this, languageType, x.VersionId, x.VersionName, x.HasArtefact, x.State, x.Description, x.ReleasedOn?.LocalDateTime)).ToList(), httpStatus, ex);
                });
        }

        /// <summary>
        /// Gets the version.<see cref="GetVersionAsync"/>
        /// </summary>
        /// <param name="productClientTag">product client tag, e.g. SIM400</param>
        /// <param name="versionName">version name, e.g. 3.0.1.113</param>
        /// <returns>
        /// release info result.
        /// </returns>
        public override async Task<ReleaseInfoResultVersion> GetVersionAsync(string productClientTag, string versionName, string languageType, CancellationToken ct)
        {
            // get http client and set timeout
            ReleaseInfoASTClient client = await GetReleaseInfoASTClient();
            // Same pattern as the overview call. x is only valid when resultType is Success.
            return await this.InvokeAndGetResult(() => client.GetVersionAsync(productClientTag, versionName, languageType, ct), // function
                (resultType, httpStatus, ex, x) =>
                {
                    // error result
                    if (resultType != ReleaseInfoResultType.Success)
                    {
                        // x is null on this path, so the result is built only from the error data.
                        return new ReleaseInfoResultVersion(resultType, httpStatus, ex);
                    }

                    // success
                    return new ReleaseInfoResultVersion(resultType, new ReleaseInfoVersion(this, languageType, x.VersionId, x.VersionName, x.HasArtefact, x.State, x.Description, x.ReleasedOn?.LocalDateTime),
                        httpStatus, ex);
                });
        }

        /// <summary>
        /// Implements GetNotesAsync. <see cref="GetNotesAsync"/>
        /// </summary>
        /// <param name="versionId">(optional) version id</param>
        /// <param name="language">language type as 4 letter name, e.g. en-us</param>
        /// <param name="ct">cancellation token</param>
        /// <returns></returns>
        public override async Task<ReleaseInfoResultNotes> GetNotesAsync(int? versionId, string language, CancellationToken ct)
        {
            // get http client and set timeout
            ReleaseInfoASTClient client = await GetReleaseInfoASTClient();
            return await this.InvokeAndGetResult(() => client.GetNotesOverviewAsync(versionId, language, ct), // function
                (resultType, httpStatus, ex, response) =>
                {
                    // success
                    if (resultType == ReleaseInfoResultType.Success)
                    {
                        // A successful call may still return no body or no notes list. Both cases
                        // give an empty list, so callers never get null notes on success.
                        return new ReleaseInfoResultNotes(resultType, response?.Notes == null ? new List<ReleaseInfoNote>() : response.Notes.Select(x => new ReleaseInfoNote(x.NoteId, x.NoteType, x.Text)).ToList(), httpStatus,
                            ex);
                    }

                    // error result
                    return new ReleaseInfoResultNotes(resultType, httpStatus, ex);
                });
        }

        /// <summary>
        /// Implements UploadArtefactAsync. <see cref="UploadArtefactAsync"/>
        /// </summary>
        /// <param name="versionId">version id</param>
        /// <param name="artefactFilePath">The artefact file path.</param>
        /// <param name="ct">cancellation token</param>
        /// <returns>not implemented</returns>
        public override Task<ReleaseInfoResult> UploadArtefactAsync(int versionId, string artefactFilePath, CancellationToken ct)
        {
            // not implemented
            return Task.FromResult(new ReleaseInfoResult(ReleaseInfoResultType.ErrorNotImplemented));
        }

        /// <summary>
        /// Implements UploadArtefactAsync. <see cref="UploadArtefactAsync"/>
        /// </summary>
        /// <param name="versionId">version id</param>
        /// <param name="artefactFileName">The artefact file name.</param>
        /// <param name="artefactStream">The artefact stream.</param>
        /// <param name="ct">cancellation token</param>
        /// <returns>not implemented</returns>
        public override Task<ReleaseInfoResult> UploadArtefactAsync(int versionId, string artefactFileName, Stream artefactStream, CancellationToken ct)
        {
            // not implemented
            return Task.FromResult(new ReleaseInfoResult(ReleaseInfoResultType.ErrorNotImplemented));
        }

        /// <summary>
        /// Implements DeleteArtefactAsync. <see cref="DeleteArtefactAsync"/>
        /// </summary>
        /// <param name="versionId">version id</param>
        /// <param name="ct">cancellation token</param>
        /// <returns>not implemented</returns>
        public override Task<ReleaseInfoResult> DeleteArtefactAsync(int versionId, CancellationToken ct)
        {
            // not implemented
            return Task.FromResult(new ReleaseInfoResult(ReleaseInfoResultType.ErrorNotImplemented));
        }

        /// <summary>
        /// Implements DownloadArtefactAsync. <see cref="DownloadArtefactAsync"/>
        /// </summary>
        /// <param name="versionId">The version id.</param>
        /// <param name="versionName">Name of the version.</param>
        /// <param name="ct">cancellation token</param>
        /// <returns></returns>
        public override async Task<ReleaseInfoResultArtefact> DownloadArtefactAsync(int versionId, string versionName, CancellationToken ct)
        {
            // get http client and set download artefact specific timeout
            ReleaseInfoASTClient client = await GetReleaseInfoASTClient(600000);
            // Downloads use a 600000 ms (10 minute) timeout instead of the 60 s default, because
            // artefacts can be large. The versionName argument is not sent; it is only attached to
            // the returned artefact.
            return await this.InvokeAndGetResult(() => client.DownloadVersionArtefactAsync(versionId, ct), // function
                (resultType, httpStatus, ex, fileResponse) =>
                {
                    // success
                    if (resultType == ReleaseInfoResultType.Success)
                    {
                        // Unlike the other successes, httpStatus and ex are not passed on here. On
                        // success they are always null anyway.
                        return new ReleaseInfoResultArtefact(
                            ReleaseInfoResultType.Success,
                            new ReleaseInfoArtefact(fileResponse.File, fileResponse.FileDownloadName, versionName));
                    }

                    // error
                    return new ReleaseInfoResultArtefact(resultType, httpStatus, ex);
                });
        }

        /// <summary>
        /// Gets the release information ast client and sets the timeout in milli seconds. <see cref="GetHttpClient"/>
        /// </summary>
        /// <param name="timeOutInMilliSeconds">timeout in milli seconds</param>
        /// <returns></returns>
        private async Task<ReleaseInfoASTClient> GetReleaseInfoASTClient(int? timeOutInMilliSeconds = null)
        {
            // get base url
            string baseUrl = BaseUrl;

            // get http client and set timeout
            HttpClient httpClient = await this.GetHttpClient(timeOutInMilliSeconds);

            // return release info ast client
            return new ReleaseInfoASTClient(baseUrl, httpClient);
        }

        /// <summary>
        /// Invokes the specified function and gets the result.
        /// </summary>
        /// <typeparam name="TIn">function type</typeparam>
        /// <typeparam name="TOut">function result type</typeparam>
        /// <param name="invokeFunction">The invoke function.</param>
        /// <param name="resultFunction">The result function.</param>
        /// <returns></returns>
        private async Task<TOut> InvokeAndGetResult<TIn, TOut>(Func<Task<TIn>> invokeFunction, Func<ReleaseInfoResultType, int?, Exception, TIn, TOut> resultFunction)
        {
            // The result is declared outside the try so that the success mapping runs after the
            // catch blocks. An exception thrown inside resultFunction therefore escapes to the
            // caller instead of being mapped to Error.
            TIn result;
            // Catch order matters. ApiException and TaskCanceledException both derive from
            // Exception and must come before the general catch, or they would never be reached.
            try
            {
                // invoke function and get result
                result = await invokeFunction.Invoke();
            }
            catch (ApiException ex)
            {
                // error mapping, e.g. 401 status code
                return resultFunction.Invoke(ReleaseInfoTypeMapper.Map(ex.StatusCode), ex.StatusCode, ex, default(TIn));
            }
            catch (TaskCanceledException ex)
            {
                // http call timeout
                Log.Error(ex);
                // HttpClient reports its own timeout as TaskCanceledException. Cancelling through
                // ct also ends up here, so a cancelled call is also reported as ErrorTimeout with
                // no HTTP status.
                return resultFunction.Invoke(ReleaseInfoResultType.ErrorTimeout, null, ex, default(TIn));
            }
            catch (Exception ex)
            {
                // unknown error
                Log.Error(ex);
                // No HTTP status is available here, for example for network or deserialization
                // failures, so only the exception is kept.
                return resultFunction.Invoke(ReleaseInfoResultType.Error, null, ex, default(TIn));
            }

            // success
            return resultFunction.Invoke(ReleaseInfoResultType.Success, null, null, result);
        }
    }
}
