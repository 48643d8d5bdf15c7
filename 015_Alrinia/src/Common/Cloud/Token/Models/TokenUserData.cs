namespace Alrinia.Common.Cloud.Token.Models
{
  /// <summary>
  /// User profile read from the claims of an access token (see AlriniaTokenHelper).
  /// </summary>
  public class TokenUserData
  {
    public string ID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public string Street { get; set; }
    public string City { get; set; }
    public string Country { get; set; }
    public string UserName { get; set; }
    public string PostalCode { get; set; }
    public string Company { get; set; }
    public string CustomerNumber { get; set; }
  }
}
