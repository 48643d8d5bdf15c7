/*
 * Default IWebRequestCreate for the V1 provider, forwarding to WebRequest.Create, which picks the
 * request type from the URI scheme.
 */
using System;
using System.Net;

namespace Alrinia.Common.DeviceWebData.Provider.V1
{
    public class HttpRequestCreator : IWebRequestCreate
    {
        public WebRequest Create(Uri uri)
        {
            return WebRequest.Create(uri);
        }
    }
}
