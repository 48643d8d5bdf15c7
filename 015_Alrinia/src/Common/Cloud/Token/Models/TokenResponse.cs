using System.Text.Json.Serialization;

namespace Alrinia.Common.Cloud.Token.Models
{
  /// <summary>
  /// The token answer of the OAuth 2.0 token endpoint (Azure AD B2C).
  /// </summary>
  public class TokenResponse
  {
    [JsonPropertyName("access_token")]
    public string AccessToken { get; set; }

    [JsonPropertyName("refresh_token")]
    public string RefreshToken { get; set; }
  }
}
