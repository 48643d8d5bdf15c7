/*
 * Adds GetName for ERPArticleType values; Enum.GetName returns the member's name, or null when the
 * value matches no member.
 */
using System;
using Alrinia.Common.General.Actuator;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public static class ArticleTypeExtensions
    {
        public static string GetName(this ERPArticleType erpArticleType)
        {
            return Enum.GetName(typeof(ERPArticleType), erpArticleType);
        }
    }
}
