/*
 * Translates the two generated client enums, OrderCompany and DocumentTypeCompany, into the single
 * model company enum. Each listed member maps to the model member of the same name. A value with
 * no case returns null instead of throwing, which is why the result type is nullable.
 */
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.V2.Client;

namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    public static class CompanyEnumExtensions
    {
        /// <summary>
        /// Matches by member, not by numeric value, so the two enums may order their members
        /// differently without affecting the result.
        /// </summary>
        public static DeviceWebDataCompanyEnum? Map(this OrderCompany companyEnum)
        {
            switch (companyEnum)
            {
                case OrderCompany.WM:
                    return DeviceWebDataCompanyEnum.WM;
                case OrderCompany.SCB:
                    return DeviceWebDataCompanyEnum.SCB;
                case OrderCompany.SCM:
                    return DeviceWebDataCompanyEnum.SCM;
                case OrderCompany.AUMAFRANCE:
                    return DeviceWebDataCompanyEnum.AUMAFRANCE;
                case OrderCompany.ALRINIA:
                    return DeviceWebDataCompanyEnum.ALRINIA;
                case OrderCompany.PRISANIA:
                    return DeviceWebDataCompanyEnum.PRISANIA;
                case OrderCompany.PRIDATRA:
                    return DeviceWebDataCompanyEnum.PRIDATRA;
                case OrderCompany.WOF:
                    return DeviceWebDataCompanyEnum.WOF;
                case OrderCompany.SCK:
                    return DeviceWebDataCompanyEnum.SCK;
                case OrderCompany.HASELHOFER:
                    return DeviceWebDataCompanyEnum.HASELHOFER;
                case OrderCompany.GFC:
                    return DeviceWebDataCompanyEnum.GFC;
                case OrderCompany.ALRINIA1:
                    return DeviceWebDataCompanyEnum.ALRINIA1;
                case OrderCompany.PRIDATRA1:
                    return DeviceWebDataCompanyEnum.PRIDATRA1;
                case OrderCompany.PRISANIA1:
                    return DeviceWebDataCompanyEnum.PRISANIA1;
            }

            // Reached by any value not listed above, such as an undefined number cast to
            // OrderCompany; callers must handle a null company.
            return null;
        }

        /// <summary>
        /// Repeats the OrderCompany table. The two must stay in step: a company added to only one
        /// of them maps to null when it comes from the other source.
        /// </summary>
        public static DeviceWebDataCompanyEnum? Map(this DocumentTypeCompany companyEnum)
        {
            switch (companyEnum)
            {
                case DocumentTypeCompany.WM:
                    return DeviceWebDataCompanyEnum.WM;
                case DocumentTypeCompany.SCB:
                    return DeviceWebDataCompanyEnum.SCB;
                case DocumentTypeCompany.SCM:
                    return DeviceWebDataCompanyEnum.SCM;
                case DocumentTypeCompany.AUMAFRANCE:
                    return DeviceWebDataCompanyEnum.AUMAFRANCE;
                case DocumentTypeCompany.ALRINIA:
                    return DeviceWebDataCompanyEnum.ALRINIA;
                case DocumentTypeCompany.PRISANIA:
                    return DeviceWebDataCompanyEnum.PRISANIA;
                case DocumentTypeCompany.PRIDATRA:
                    return DeviceWebDataCompanyEnum.PRIDATRA;
                case DocumentTypeCompany.WOF:
                    return DeviceWebDataCompanyEnum.WOF;
                case DocumentTypeCompany.SCK:
                    return DeviceWebDataCompanyEnum.SCK;
                case DocumentTypeCompany.HASELHOFER:
                    return DeviceWebDataCompanyEnum.HASELHOFER;
                case DocumentTypeCompany.GFC:
                    return DeviceWebDataCompanyEnum.GFC;
                case DocumentTypeCompany.ALRINIA1:
                    return DeviceWebDataCompanyEnum.ALRINIA1;
                case DocumentTypeCompany.PRIDATRA1:
                    return DeviceWebDataCompanyEnum.PRIDATRA1;
                case DocumentTypeCompany.PRISANIA1:
                    return DeviceWebDataCompanyEnum.PRISANIA1;
            }

            // Reached by any DocumentTypeCompany value not listed above.
            return null;
        }
    }
}
