/*
 * Classifies article and order position names by product family, generation and configurability
 * using fixed regular expressions. Each Is* check is one Regex.IsMatch call, which finds its
 * pattern anywhere in the name unless the pattern is anchored with ^ or $. The combined methods
 * build on these checks, and where they return an enum, the order of the if chain decides names
 * that match more than one pattern.
 */
using System.Text.RegularExpressions;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model {
    public static class ArticleNameHelper {
        /// <summary>
        /// This is an unanchored alternation, so a name containing any of the four codes matches;
        /// for example, "XSGM10" matches.
        /// </summary>
        private const string SGxActuatorsPattern = "SGC|SGM|SVC|SVM";
        /// <summary>
        /// The name needs TR- followed by 1 to 4 letters and then 1 to 4 digits, so "TR-AB12"
        /// matches but "TR-12" does not.
        /// </summary>
        private const string TigronActuatorsPattern = "TR-[a-zA-Z]{1,4}\\d{1,4}";
        private const string TigronControlPattern = "CWX-TR";
        /// <summary>
        /// This pattern is anchored at the start, so only names beginning with PF match, and
        /// leading whitespace defeats it.
        /// </summary>
        private const string ProfoxActuatorsPattern = "^PF";
        /// <summary>
        /// This pattern is anchored at both ends: the name must start with AC and end with 01.1, so
        /// a trailing space or any suffix after 01.1 fails.
        /// </summary>
        private const string Ac1ControlPattern = "^AC.*01\\.1$";
        private const string MECActuatorPattern = "MEC.*03\\.1";

        private const string Ac2ControlArticlePattern = "AC.*01\\.2";
        /// <summary>
        /// The order position variant also accepts the shorter codes AC2 and ACEXC2 anywhere in the
        /// name.
        /// </summary>
        private const string Ac2ControlOrderPosPattern = "AC.*01\\.2|AC2|ACEXC2";
        
        /// <summary>
        /// The name is trimmed first so that anchored patterns such as ^PF see its real first
        /// character; a null name fails at Trim.
        /// </summary>
        public static bool GetIsConfigurableArticle(string articleName) {
            return IsArticleWithConfigParameters(articleName.Trim());
        }

        public static bool GetIsConfigurableOrderPos(string orderPosName) {
            return IsOrderPosWithConfigParameters(orderPosName.Trim());
        }

        /// <summary>
        /// AC1 is tested first, so a name matching both the AC1 pattern and an AC2 or MEC pattern
        /// gets Gen1. The name is not trimmed here.
        /// </summary>
        public static ArticleGeneration GetControlArticleGeneration(string articleName) {
                if(IsAC1Control(articleName)) {
                    return ArticleGeneration.Gen1;
                } else if(IsMECActuator(articleName) || IsAC2ControlArticle(articleName)) {
                    return ArticleGeneration.Gen2;
                } else {
                    return ArticleGeneration.Invalid;
                }
            
        }

        /// <summary>
        /// The first match wins: a name starting with PF that also contains SGC is PROFOX, and a
        /// name containing both AC2 and SGM is AC2, not SGx.
        /// </summary>
        public static ProductType GetProductTypeFromName(string articleName) {
            if(IsProfoxActuator(articleName)) {
                return ProductType.PROFOX;
            } else if(IsTigronActuator(articleName) || IsTigronControl(articleName)) {
                return ProductType.TIGRON;
            } else if(IsAC2ControlOrderPos(articleName) || IsAC2ControlArticle(articleName)) {
                return ProductType.AC2;
            } else if(IsSGxActuator(articleName)) {
                return ProductType.SGx;
            } else if(IsMECActuator(articleName)) {
                return ProductType.MEC3;
            } else if(IsAC1Control(articleName)) {
                return ProductType.AC1;
            } else {
                return ProductType.Unknown;
            }
        }

        /// <summary>
        /// This checks the same families as the order position check, except that AC2 is recognised
        /// only by the article pattern, so a bare "AC2" code does not make an article configurable.
        /// </summary>
        public static bool IsArticleWithConfigParameters(string articleName) {
            return IsAC2ControlArticle(articleName) || IsSGxActuator(articleName) || IsTigronActuator(articleName) || IsProfoxActuator(articleName) || IsTigronControl(articleName) || IsMECActuator(articleName);
        }

        public static bool IsOrderPosWithConfigParameters(string articleName) {
            return IsAC2ControlOrderPos(articleName) || IsSGxActuator(articleName) || IsTigronActuator(articleName) || IsProfoxActuator(articleName) || IsTigronControl(articleName) || IsMECActuator(articleName);
        }

        /// <summary>
        /// These are the actuator families that carry their own control; AC1, AC2 and Tigron
        /// control names are excluded. GetActuatorArticleGeneration and
        /// CreateOrderInfoFromOrderNumberAsync rely on this check.
        /// </summary>
        public static bool IsActuatorWithEmbeddedControl(string articleName) {
            return IsSGxActuator(articleName) || IsTigronActuator(articleName) || IsProfoxActuator(articleName) || IsMECActuator(articleName);
        }

        public static bool IsTigronControl(string articleName) {
            return Regex.IsMatch(articleName, TigronControlPattern);
        }

        public static bool IsTigronActuator(string articleName) {
            return Regex.IsMatch(articleName, TigronActuatorsPattern);
        }

        public static bool IsProfoxActuator(string articleName) {
            return Regex.IsMatch(articleName, ProfoxActuatorsPattern);
        }

        public static bool IsMECActuator(string articleName) {
            return Regex.IsMatch(articleName, MECActuatorPattern);
        }

        public static bool IsAC2ControlArticle(string articleName) {
            return Regex.IsMatch(articleName, Ac2ControlArticlePattern);
        }

        public static bool IsAC2ControlOrderPos(string articleName) {
            return Regex.IsMatch(articleName, Ac2ControlOrderPosPattern);
        }

        public static bool IsSGxActuator(string articleName) {
            return Regex.IsMatch(articleName, SGxActuatorsPattern);
        }

        public static bool IsAC1Control(string articleName) {
            return Regex.IsMatch(articleName, Ac1ControlPattern);
        }
    }
}
