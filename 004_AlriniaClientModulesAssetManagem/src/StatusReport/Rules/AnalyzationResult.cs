/*
 * Holds the outcome of one rule analysis: a result type, optional extra text and the rule that
 * produced it. The rule can also be attached after construction through SetRule. ToString renders
 * the type and, when text is present, appends it with line breaks flattened to commas.
 */
using System.Text;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class AnalyzationResult
    {
        public AnalyzationResult(AnalyzationResultType resultType, string additionalInformation = null, SRR_Base rule = null)
        {
            ResultType = resultType;
            AdditionalInformation = additionalInformation;
            SRRRule = rule;
        }

        public SRR_Base SRRRule { get; private set; }

        public AnalyzationResultType ResultType { get; }

        public string AdditionalInformation { get; }

        public void SetRule(SRR_Base srrBase)
        {
            SRRRule = srrBase;
        }

        public override string ToString()
        {
            var sb = new StringBuilder(ResultType + "");

            if (!string.IsNullOrWhiteSpace(AdditionalInformation))
            {
                // Only the platform's Environment.NewLine sequence is replaced; text "a" + NewLine
                // + "b" with type OK gives "OK - a, b".
                sb.Append(" - ").Append(AdditionalInformation.Replace(System.Environment.NewLine, ", "));
            }

            return sb.ToString();
        }
    }
}
