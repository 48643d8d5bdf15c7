/*
 * Translates the company enum of the V1 service schema into the client model's company enum, each
 * member to its same-named counterpart.
 */
using System;
using Schema = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;


namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using Client = Alrinia.Common.DeviceWebData.Provider.Models;
    public static class CompanyEnumExtensions
    {
        /// <summary>
        /// Fourteen explicit cases rather than a numeric cast, so the mapping does not depend on
        /// the two enums sharing underlying values.
        /// </summary>
        public static Client.DeviceWebDataCompanyEnum Map(this Schema.CompanyEnum companyEnum)
        {
            // A member added to either enum needs a matching case here, or values of it will
            // throw.
            switch (companyEnum)
            {
                case Schema.CompanyEnum.WM:
                    return Client.DeviceWebDataCompanyEnum.WM;
                case Schema.CompanyEnum.SCB:
                    return Client.DeviceWebDataCompanyEnum.SCB;
                case Schema.CompanyEnum.SCM:
                    return Client.DeviceWebDataCompanyEnum.SCM;
                case Schema.CompanyEnum.AUMAFRANCE:
                    return Client.DeviceWebDataCompanyEnum.AUMAFRANCE;
                case Schema.CompanyEnum.ALRINIA:
                    return Client.DeviceWebDataCompanyEnum.ALRINIA;
                case Schema.CompanyEnum.PRISANIA:
                    return Client.DeviceWebDataCompanyEnum.PRISANIA;
                case Schema.CompanyEnum.PRIDATRA:
                    return Client.DeviceWebDataCompanyEnum.PRIDATRA;
                case Schema.CompanyEnum.WOF:
                    return Client.DeviceWebDataCompanyEnum.WOF;
                case Schema.CompanyEnum.SCK:
                    return Client.DeviceWebDataCompanyEnum.SCK;
                case Schema.CompanyEnum.SOLMELOR:
                    return Client.DeviceWebDataCompanyEnum.SOLMELOR;
                case Schema.CompanyEnum.GFC:
                    return Client.DeviceWebDataCompanyEnum.GFC;
                case Schema.CompanyEnum.ALRINIA1:
                    return Client.DeviceWebDataCompanyEnum.ALRINIA1;
                case Schema.CompanyEnum.PRIDATRA1:
                    return Client.DeviceWebDataCompanyEnum.PRIDATRA1;
                case Schema.CompanyEnum.PRISANIA1:
                    return Client.DeviceWebDataCompanyEnum.PRISANIA1;
                default:
                    // Any value without a case, including a number cast to the enum that names no
                    // member, throws ArgumentOutOfRangeException carrying that value.
                    throw new ArgumentOutOfRangeException(nameof(companyEnum), companyEnum, null);
            }
        }
    }
}
