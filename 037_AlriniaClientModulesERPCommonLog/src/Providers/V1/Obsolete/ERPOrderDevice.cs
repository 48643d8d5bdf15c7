/*
 * Describes one device in an order and classifies it from its article name. The constructor trims
 * the serial number and article name. It then derives the product type and whether the device can
 * be configured, and, for actuators and controls only, the article generation. All of these come
 * from ArticleNameHelper checks plus a few rules on the end of the name.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Model;

using System;

using Article = Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#pragma warning disable CS1591

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1.Obsolete
{
    public class ERPOrderDevice
	{
		public string SerialNumber { get; }
		public string ArticleName { get; }
		public string Position { get; }
		/// <summary>
		/// int.Parse throws when Position or OrderNumber is not a plain integer, so these work only
		/// on numeric values.
		/// </summary>
		public int PositionAsInt => int.Parse(Position);
		public ERPArticleType ErpArticleType { get; }
		public string OrderNumber { get; set; }
		public int OrderNumberAsInt => int.Parse(OrderNumber);

		public bool IsConfigurable { get; }

		public ArticleGeneration ArticleGeneration { get; }

		public Article.ProductType ProductType { get; }


		internal ERPOrderDevice(string orderNumber, string serialNumber, string articleName, string position, ERPArticleType erpArticleType)
		{
			OrderNumber = orderNumber;
			// serialNumber and articleName must not be null, because Trim is called on them.
			SerialNumber = serialNumber.Trim();
			ArticleName = articleName.Trim();
			Position = position;
			ErpArticleType = erpArticleType;
			ProductType = GetProductTypeFromName(articleName);
			IsConfigurable = IsConfigurableDevice(erpArticleType, ArticleName);

			// For any other article type, ArticleGeneration is left at the enum's default value.
			if (ErpArticleType == ERPArticleType.Actuator)
			{
				ArticleGeneration = GetActuatorArticleGenerationExt(ArticleName);
			}
			else if (ErpArticleType == ERPArticleType.Control)
			{
				ArticleGeneration = GetControlArticleGenerationExt(ArticleName);
			}
		}

		private Article.ProductType GetProductTypeFromName(string articleName)
		{
			if (ArticleNameHelper.IsProfoxActuator(articleName)) { // Must be the first check: Profox has the same prefix as SGx gen 1!
				return Article.ProductType.PROFOX;
			}
			else if (ArticleNameHelper.IsTigronActuator(articleName)) { // Must be the 2nd check: Tigron has the same prefix as SExC!

				return Article.ProductType.TIGRON;
			}
			else if (ArticleNameHelper.IsAC2ControlArticle(articleName) || ArticleNameHelper.IsAC2ControlOrderPos(articleName)) {
				return Article.ProductType.AC2;
			}
			else if (ArticleNameHelper.IsSGxActuator(articleName)) {
				return Article.ProductType.SGx;
			}
			else if (ArticleNameHelper.IsMECActuator(articleName)) {
				return Article.ProductType.MEC3;
			}
			else if (ArticleNameHelper.IsAC1Control(articleName)) {
				return Article.ProductType.AC1; 
			}
			else {
					return Article.ProductType.Unknown;
			}
		}

		private bool IsConfigurableDevice(ERPArticleType erpArticleType, string articleName)
		{
			// Every control counts as configurable; any other article counts only when its name
			// marks an embedded control.
			return (erpArticleType == ERPArticleType.Control ||
					ArticleNameHelper.IsActuatorWithEmbeddedControl(articleName));
		}

		private static ArticleGeneration GetActuatorArticleGenerationExt(string articleName)
		{
			if (ArticleNameHelper.IsActuatorWithEmbeddedControl(articleName))
			{
				return ArticleGeneration.Gen2;
			}
			//Fallback for variants without A Control
			if (articleName.EndsWith(".2") || articleName.EndsWith(".6"))
			{
				return ArticleGeneration.Gen2;
			}
			if (articleName.EndsWith(".0") || articleName.EndsWith(".1") || articleName.EndsWith(".5"))
			{
				return ArticleGeneration.Gen1;
			}
			return ArticleGeneration.Invalid;
		}

		private static ArticleGeneration GetControlArticleGenerationExt(string articleName)
		{
			// AC1 is checked first and yields Gen1; MEC and AC2 names give Gen2, and anything else
			// gives Invalid.
			if (ArticleNameHelper.IsAC1Control(articleName))
				return ArticleGeneration.Gen1;

			if (ArticleNameHelper.IsMECActuator(articleName) ||
				ArticleNameHelper.IsAC2ControlArticle(articleName) ||
				ArticleNameHelper.IsAC2ControlOrderPos(articleName))
				return ArticleGeneration.Gen2;

			return ArticleGeneration.Invalid;
		}
	}
}
