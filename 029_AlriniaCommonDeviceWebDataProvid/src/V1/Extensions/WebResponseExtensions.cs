namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;

    /// <summary>
    /// The web response extensions.
    /// </summary>
    public static class WebResponseExtensions
    {
        /// <summary>
        /// Gets the response content async.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns>A task with a result.</returns>
        public static async Task<byte[]> GetResponseContentAsync(this WebResponse response)
        {
            using (var stream = response.GetResponseStream())
            {
                // For a seekable stream, the buffer is sized once from Length and filled in place.
                if (stream.CanSeek)
                {
                    var buffer = new byte[stream.Length];
                    var totalBytesRead = 0;
                    do
                    {
                        var bytesRead = await stream.ReadAsync(buffer, totalBytesRead, buffer.Length - totalBytesRead);
                        totalBytesRead += bytesRead;
                    }
                    while (totalBytesRead < stream.Length);

                    return buffer;
                }

                // A non-seekable stream has no known length, so it is copied into a growing memory
                // buffer.
                using (var memstream = new MemoryStream())
                {
                    await stream.CopyToAsync(memstream);

                    return memstream.ToArray();
                }
            }
        }

        /// <summary>
        /// Gets the response content async as string.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns>A task with a result.</returns>
        public static async Task<string> GetResponseContentStringAsync(this WebResponse response)
        {
            using (var stream = response.GetResponseStream())
            using (var reader = new StreamReader(stream))
            {
                // StreamReader decodes as UTF-8 unless a byte-order mark names another encoding.
                // The response content type is not consulted.
                return await reader.ReadToEndAsync();
            }
        }
    }
}
