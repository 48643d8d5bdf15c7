/*
 * Submits service cases and their file attachments to the cloud API through the client obtained
 * from the base provider. Creating a case turns every outcome into a CloudResultAddServiceCase:
 * success carries the returned id and an Ok response code. Each exception type is caught from most
 * to least specific, so the response code, the invalid serial numbers, or the raw response or
 * message end up in the result together with the exception. Uploading a file is a separate call
 * that takes a service-case id as a parameter and reports only a result code plus exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Cloud.Provider.Interfaces;
using Alrinia.Common.Cloud.Provider.Results;
using Alrinia.Common.Cloud.Provider.V2.Client;
using FileParameter = Alrinia.Common.Cloud.Provider.DataContracts.FileParameter;

namespace Alrinia.Common.Cloud.Provider.V2
{
  public class CloudProviderV2ServiceCase : CloudProviderV2, ICloudProviderServiceCase
  {

    public CloudProviderV2ServiceCase(Func<Task<string>> getToken, string baseUrl = null) : base(getToken, baseUrl)
    {
   
    }

    public async Task<CloudResultAddServiceCase> PostAddServiceCaseAsync(ServiceCaseParam serviceCaseParam, CancellationToken ct = default(CancellationToken))
    {
      try
      {
        // Unlike the other calls here, the client is requested with 30000 passed in, and
        // ReadResponseAsString is switched on before posting.
        var client = await GetCloudClientAsync(30000);
        client.ReadResponseAsString = true;
        // The value returned by the post becomes the Id of the OK result; the four leading
        // arguments go as null and both flags as true.
        var result = await client.PostAddservicecaseAsync(null, null, null,null,true, true, serviceCaseParam, ct);
        return new CloudResultAddServiceCase(ECloudResult.OK, FileResponseCodeCode.Ok, result);
      }
      catch (ApiException<ServiceCaseResponse> ex1)
      {
        var fileResponseCode = ex1.Result.ResponseCode.Code;
        // A typed service-case error keeps the server's response code and puts the raw response
        // text in ServerErrors as its only entry; Id and InvalidSerialNumbers stay null.
        var result = new CloudResultAddServiceCase(GetError(ex1), ex1.Result.ResponseCode.Code, null, null, new List<string>() { ex1.Response});
      
        result.Exception = ex1;
        return result;
      }

      catch (ApiException<ServiceCaseBadRequestResponse> ex2)
      {
        // A bad-request error copies the invalid serial numbers into a new list and has no
        // response code; the raw response text is still kept as the single server error.
        var result = new CloudResultAddServiceCase(GetError(ex2), null, null, ex2.Result.InvalidSerialNumbers.ToList(), new List<string>() { ex2.Response });
        result.Exception = ex2;
        return result;
      }
      catch (ApiException ex)
      {
        // Reached only for API errors that neither typed catch above matched, since catch clauses
        // are tried in order; only the raw response text is kept.
        var result = new CloudResultAddServiceCase(GetError(ex), null, null, null, new List<string>() { ex.Response });
        result.Exception = ex;
        return result;
      }
      catch (Exception ex)
      {
        // Non-API failures, including those raised while getting the client, use the exception
        // message as the single server error.
        var result = new CloudResultAddServiceCase(GetError(ex), null, null, null, new List<string>() { ex.Message });
        result.Exception = ex;
        return result;
      }
    }

    /// <summary>
    /// Uploads one file for a device and service case, sending the stream under the given name; any
    /// failure becomes an error result carrying the exception.
    /// </summary>
    public async Task<CloudResult> PostUploadFileAsync(string deviceId, string serviceCaseId, string fileName, Stream stream, CancellationToken ct = default(CancellationToken))
    {
      try
      {
        var client = await GetCloudClientAsync();
        // The stream is wrapped in a FileParameter and is neither rewound nor disposed here, so
        // the caller keeps ownership of it and must position it before the call.
        await client.PostUploadfileAsync(deviceId, serviceCaseId, fileName, false, new DataContracts.FileParameter(stream, fileName), ct);
        return new CloudResult(ECloudResult.OK);
      }
      catch (Exception ex)
      {
        return new CloudResult(GetError(ex)) { Exception = ex };
      }
    }

   
  }
}
