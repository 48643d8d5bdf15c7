namespace Alrinia.Common.Cloud.Provider.Enums
{
  /// <summary>
  /// Version of the cloud web service a provider talks to.
  /// </summary>
  public enum ECloudWebServiceVersion
  {
    V2 = 2,
  }
}
