/*
 * Base result holding an ERPError and an optional exception; ErrorText is looked up again through
 * GetText on every read.
 */
using System;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Results
{
    public class ERPResult
    {
        public ERPError Error { get; }

        public string ErrorText => Error.GetText();

        public Exception Exception { get; }

        public ERPResult(ERPError error, Exception ex = null)
        {
            Error = error;
            Exception = ex;
        }
    }
}
