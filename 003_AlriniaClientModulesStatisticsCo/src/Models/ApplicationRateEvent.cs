/*
 * Records the user's answer to the rating prompt as a star count and a rating result, emitted as
 * two string entries.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    /// <summary>
    /// [Occurs when the user interacted with the review popup. it contains additional information(see below)]
    /// </summary>
    [DisplayName("Application Rate")]
    public class ApplicationRateEvent : EventBase
    {
        /// <summary>
        /// Kept as a string, so any text the caller supplies is passed through without a range
        /// check.
        /// </summary>
        [DisplayName("Star Count")]
        public string StarCount { get; set; }
        
        /// <summary>
        /// The type is nested in ApplicationRateStatistic and is therefore written fully qualified;
        /// ToDictionary emits its member name.
        /// </summary>
        [DisplayName("Rating Result")]
        public Statistics.Common.Logic.ApplicationRateStatistic.RatingResult RatingResult { get; set; }
        
        public ApplicationRateEvent(
            string starCount,
            Statistics.Common.Logic.ApplicationRateStatistic.RatingResult ratingResult)
            : base(nameof(ApplicationRateEvent))
        {
            StarCount = starCount;
            RatingResult = ratingResult;
        }
        
        public override Dictionary<string, string> ToDictionary()
        {
            // The rating result is written with ToString, i.e. its enum member name.
            return new Dictionary<string, string>
            {
                {nameof(StarCount), StarCount},
                {nameof(RatingResult), RatingResult.ToString()}
            };
        }
    }
}
