namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using System;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    using Newtonsoft.Json;

    /// <summary>
    /// The web request extensions.
    /// </summary>
    public static class WebRequestExtensions
    {
        /// <summary>
        /// Gets the response async.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>A task with a result.</returns>
        public static async Task<WebResponse> GetResponseAsync(this WebRequest request, CancellationToken ct)
        {
            Task<WebResponse> responseTask;

            // A token that can never be cancelled skips the registration and uses the plain path
            // below.
            if (ct.CanBeCanceled)
            {
                // Cancelling the token aborts the request. The registration is disposed once the
                // call ends, so a later cancellation cannot abort a finished request.
                using (ct.Register(request.Abort))
                {
                    try
                    {
                        responseTask = request.GetResponseAsync();
                        await responseTask.ConfigureAwait(false);
                        return await responseTask;
                    }
                    catch (WebException)
                    {
                        // An abort shows up as a WebException. It is turned into
                        // TaskCanceledException only when the token was actually cancelled, so
                        // genuine network errors still come out as WebException.
                        if (ct.IsCancellationRequested)
                        {
                            throw new TaskCanceledException();
                        }
                        throw;
                    }
                }
            }



            // This path cannot be cancelled. It ends only when the request completes or fails.
            responseTask = request.GetResponseAsync();
            await responseTask.ConfigureAwait(false);
            return await responseTask;
        }

        /// <summary>
        /// Sets the json content async.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="value">The value.</param>
        /// <returns>A task.</returns>
        public static async Task SetJsonContentAsync(this WebRequest request, object value)
        {
            // The content type must be set before the request stream is opened, because headers
            // cannot change after that.
            request.ContentType = "application/json";
            using (var stream = await request.GetRequestStreamAsync())
            {
                // The value is sent as indented JSON. Objects that refer back to themselves are
                // left out instead of causing a serializer error.
                var valuestring = JsonConvert.SerializeObject(value, Formatting.Indented, new JsonSerializerSettings
                    {
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                    });

                // GetBytes adds no byte-order mark, so the body is plain UTF-8 JSON.
                var buffer = Encoding.UTF8.GetBytes(valuestring);

                stream.Write(buffer, 0, buffer.Length);
            }
        }
    }
}
