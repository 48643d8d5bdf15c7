/*
 * Translates user profiles between CloudUserData and three API shapes: CreateUserParam for
 * registration, UserParam for profile updates, and User as read from the server. Field names
 * differ in the create shape, where Street, ZipCode and Email pair with StreetAddress, PostalCode
 * and MailAddress. Which fields travel depends on the shape: only the create mapping carries
 * NewPassword, only UserParam and User carry Id and Company, and only User brings UserLimits.
 */
using Alrinia.Common.Cloud.Provider.DataContracts;
using Alrinia.Common.Cloud.Provider.Models;

namespace Alrinia.Common.Cloud.Provider.V2.Mapper
{
  public static class UserDataMapper
  {
    /// <summary>
    /// Create User Param
    /// </summary>
    public static CloudUserData Map(this CreateUserParam value)
    {
      // Reverse of the registration mapping; Id, Company and UserLimits stay unset on the result.
      return new CloudUserData()
      {
        Title = value.Title,
        Surname = value.Surname,
        GivenName = value.GivenName,
        Street = value.StreetAddress,
        City = value.City,
        ZipCode = value.PostalCode,
        Country = value.Country,
        CustomerNumber = value.CustomerNumber,
        Phone = value.Phone,
        Email = value.MailAddress,
        Language = value.Language,
        NewPassword = value.NewPassword
      };
    }


    /// <summary>
    /// Create User Param
    /// </summary>
    public static CreateUserParam MapToCreateUserParam(this CloudUserData value)
    {
      // Used when registering, so Id and Company are not sent while NewPassword is.
      return new CreateUserParam()
      {
        Title = value.Title,
        Surname = value.Surname,
        GivenName = value.GivenName,
        StreetAddress = value.Street,
        City = value.City,
        PostalCode = value.ZipCode,
        Country = value.Country,
        CustomerNumber = value.CustomerNumber,
        Phone = value.Phone,
        MailAddress = value.Email,
        Language = value.Language,
        NewPassword = value.NewPassword
      };
    }

    /// <summary>
    /// User Param
    /// </summary>
    public static UserParam MapToUserParam(this CloudUserData value)
    {
      // Carries Id and Company but never NewPassword, so a profile update sent through this
      // mapping does not include a password.
      return new UserParam()
      {
        Id = value.Id,
        Title = value.Title,
        Surname = value.Surname,
        GivenName = value.GivenName,
        Street = value.Street,
        City = value.City,
        ZipCode = value.ZipCode,
        Company = value.Company,
        Country = value.Country,
        CustomerNumber = value.CustomerNumber,
        Phone = value.Phone,
        Email = value.Email,
        Language = value.Language,
      };
    }

    /// <summary>
    /// Map MapToUserParam
    /// </summary>
    public static CloudUserData Map(this UserParam value)
    {
      // Mirror of MapToUserParam; NewPassword and UserLimits stay unset.
      return new CloudUserData()
      {
        Id = value.Id,
        Title = value.Title,
        Surname = value.Surname,
        GivenName = value.GivenName,
        Street = value.Street,
        City = value.City,
        ZipCode = value.ZipCode,
        Company = value.Company,
        Country = value.Country,
        CustomerNumber = value.CustomerNumber,
        Phone = value.Phone,
        Email = value.Email,
        Language = value.Language,
      };
    }


    /// <summary>
    /// Map MapUser
    /// </summary>
    public static CloudUserData Map(this User value)
    {
      // UserLimits is converted through UserLimitsMapper, which reads the limits object without a
      // null check, so a user without limits throws here.
      return new CloudUserData()
      {
        Id = value.Id,
        Title = value.Title,
        Surname = value.Surname,
        GivenName = value.GivenName,
        Street = value.Street,
        City = value.City,
        ZipCode = value.ZipCode,
        Company = value.Company,
        Country = value.Country,
        CustomerNumber = value.CustomerNumber,
        Phone = value.Phone,
        Email = value.Email,
        Language = value.Language,
        UserLimits = value.UserLimits.Map() 
      };
    }
  }
}
