/*
 * Interface for a source that returns a list of LimitsPair entries on request.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.Hardcoded.DynamicLimits
{
    public interface ILimitsProvider
    {
        IList<LimitsPair> GetLimits();
    }
}
