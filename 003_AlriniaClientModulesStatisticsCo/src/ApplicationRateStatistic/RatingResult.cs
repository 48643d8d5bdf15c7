/*
 * Lists the outcomes of an app rating prompt, each with a label; Undefined holds 0, so an unset
 * RatingResult reads as Undefined.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.ApplicationRateStatistic
{ 
    public enum RatingResult
    {
        [DisplayName("Undefined")]
        Undefined = 0,
        [DisplayName("Rate Feedback")]
        RateFeedback = 1,
        [DisplayName("Rate Store")]
        RateStore = 2,
        [DisplayName("Rate Later")]
        RateLater = 3,
        [DisplayName("No Rate")]
        NoRate = 4
    }
}
