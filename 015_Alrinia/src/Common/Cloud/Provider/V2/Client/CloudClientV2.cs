/*
 * Extends the generated HTTP client so that response bodies are read differently. A missing
 * response or body yields a default value instead of an error, and a string result gets the raw
 * body text directly.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Cloud.Provider.V2.Client
{
  public class CloudClientV2 : Alrinia.Client.Modules.Cloud.Common.Logic.Provider.V2.Client.CloudClientV2Generated
  {
    public CloudClientV2(HttpClient httpClient) : base(httpClient)
    {

    }
    protected override async Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(HttpResponseMessage response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, CancellationToken cancellationToken)
    {
      if (response == null || response.Content == null)
      {
        // With no response or no content the result is default(T), which is null for reference
        // types, with empty response text.
        return new ObjectResponseResult<T>(default(T), string.Empty);
      }

      // A string target receives the body text both as its value and as its text; the cast through
      // object is needed because T is only fixed at runtime.
      if (typeof(T) == typeof(string))
      {
        var jsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        return new ObjectResponseResult<T>((T)(object)jsonString, jsonString);
      }

        // Every other type goes to the base reader unchanged.
        return await base.ReadObjectResponseAsync<T>(response, headers, cancellationToken);
    }
  }
}
