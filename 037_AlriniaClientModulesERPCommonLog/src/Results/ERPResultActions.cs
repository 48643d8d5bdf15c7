/*
 * Result of an actions lookup. The first constructor is for failures and leaves Actions null,
 * while the second carries the list without an exception.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Results
{
    public class ERPResultActions : ERPResult
    {
        public IReadOnlyList<ERPAction> Actions { get; }

        public ERPResultActions(ERPError error, Exception ex = null) : base(error, ex)
        {
        }

        public ERPResultActions(ERPError error, IReadOnlyList<ERPAction> actions) : base(error)
        {
            Actions = actions;
        }
    }
}
