/*
 * Carries the outcome of a parameter read: the per-object responses plus an error flag and
 * message, which default to no error.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Service.Base.Results
{
    public class DoReadAllParametersResult
    {
        public List<ResponseReadDataObject> ReadDataObjectsList { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }

        public DoReadAllParametersResult(List<ResponseReadDataObject> readDataObjectsList, bool hasError = false,
            string errorMessage = null)
        {
            // A null list becomes an empty one, so ReadDataObjectsList is never null right after
            // construction.
            ReadDataObjectsList = readDataObjectsList ?? new List<ResponseReadDataObject>();
            HasError = hasError;
            ErrorMessage = errorMessage;
        }
    }
}
