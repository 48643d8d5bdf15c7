/*
 * Records the outcome of an app rating prompt: a star count and how the user responded.
 */
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
{
    [DisplayName("Application Rate")]
    public class ApplicationRateEvent : EventBase
    {
        /// <summary>
        /// Held as text and passed through unchanged, so no range check applies here.
        /// </summary>
        [DisplayName("Star Count")]
        public string StarCount { get; set; }
        
        [DisplayName("Rating Result")]
        public RatingResult RatingResult { get; set; }
        
        public ApplicationRateEvent(string starCount, RatingResult ratingResult) : base("ApplicationRateEvent")
        {
            StarCount = starCount;
            RatingResult = ratingResult;
        }
        
        /// <summary>
        /// RatingResult goes out by name, for example "RateUsLater", and StarCount goes out exactly
        /// as given.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                { "StarCount", StarCount },
                { "RatingResult", RatingResult.ToString() }
            };
        }
    }
}
