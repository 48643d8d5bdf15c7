/*
 * Result of a company lookup. The failure constructor leaves CompanyInfos null and may keep an
 * exception, while the other stores the list with no exception.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Results
{
    public class ERPResultCompanyInfos : ERPResult
    {
        public IReadOnlyList<ERPCompanyInfo> CompanyInfos { get; }

        public ERPResultCompanyInfos(ERPError error, Exception ex = null):base(error, ex)
        {
        }

        public ERPResultCompanyInfos(ERPError error, IReadOnlyList<ERPCompanyInfo> companyInfos) : base(error)
        {  
            CompanyInfos = companyInfos;
        }
    }
}
