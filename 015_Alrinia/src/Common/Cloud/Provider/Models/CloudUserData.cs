namespace Alrinia.Common.Cloud.Provider.Models
{
  /// <summary>
  /// App-side user profile (see UserDataMapper). NewPassword is only sent on registration.
  /// </summary>
  public class CloudUserData
  {
    public string Id { get; set; }
    public string Title { get; set; }
    public string Surname { get; set; }
    public string GivenName { get; set; }
    public string Street { get; set; }
    public string City { get; set; }
    public string ZipCode { get; set; }
    public string Company { get; set; }
    public string Country { get; set; }
    public string CustomerNumber { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }
    public string Language { get; set; }
    public string NewPassword { get; set; }
    public CloudUserLimits UserLimits { get; set; }
  }
}
