/*
 * Flags an actuator red when its name is listed in an embedded end-of-service spreadsheet and that
 * row has both an end-of-production date and an end-of-service date. Check loads the workbook into
 * a DataTable once per instance. It then finds the first row whose first column matches the
 * normalised name and builds an EndOfServiceObject with localised texts. AnalyzeImplRev1 stores
 * that object, so GetTextCustomer and GetTextService, called after an analysis, return its texts.
 * Before any analysis, or when no row produced an object, both return an empty string.
 */
using System.Collections.Generic;
using System;
using System.Data;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_56_EndOfService : SRR_Base
	{
	    public SRR_56_EndOfService(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
	        : base(statusReportRuleConfigs, subRules)
	    {
	    }

		public override string ID
		{
			get { return "SRR_56"; }
		}

		public override uint LatestRevision
		{
			get { return 1; }
		}

		public override TrafficLightColor CustomerColor
		{
			get { return TrafficLightColor.Red; }
		}

		public override TrafficLightColor ServiceColor
		{
			get { return TrafficLightColor.Red; }
		}

		public override ProductType[] ValidProducts { get; } = { ProductType.Sa, ProductType.Saex, ProductType.Sar, ProductType.Sareh,  ProductType.Saeh, ProductType.Saro };

		/// <summary>
		/// Filled on the first Check call and reused by later calls on the same instance. It stays
		/// null if the resource could not be loaded, so the next call tries the load again.
		/// </summary>
		private DataTable _eoSEoPDataTable;
		private EndOfServiceObject _lastEndOfServiceObject;

		/// <summary>
		/// The language argument is not used, because the text was already localised and filled in
		/// when Check built the object; the same holds for GetTextService.
		/// </summary>
		public override string GetTextCustomer(LanguageType langType)
		{
			return _lastEndOfServiceObject?.CustomerText ?? string.Empty;
		}

		public override string GetTextService(LanguageType langType, AnalyzationResult dummy)
		{
			return _lastEndOfServiceObject?.ServiceText ?? string.Empty;
		}

		public AnalyzationResult Check(string actuatorName, out EndOfServiceObject endOfServiceObject)
		{
			endOfServiceObject = null;

			if (string.IsNullOrWhiteSpace(actuatorName))
			{
				return new AnalyzationResult(AnalyzationResultType.ActuatorNameNotDefined);
			}

			if (_eoSEoPDataTable==null)
			{
				var stream =
					EmbeddedResourceLoader.LoadResource(typeof(SRR_56_EndOfService), "EndOfService.xlsx");
				if (stream==null)
				{
					// Returns null rather than an AnalyzationResult, and the table is left unset.
					return null;
				}

				_eoSEoPDataTable = ExcelHelperNPOI.ReadExcel(stream);
			}

			var colTyps = _eoSEoPDataTable.Columns[0];
			// Both the argument and each cell are trimmed, uppercased and stripped of every space,
			// so " sa 12 " matches a cell holding "SA12".
			actuatorName = actuatorName.Trim().ToUpper().Replace(" ","");
			foreach (DataRow row in _eoSEoPDataTable.Rows)
			{
				if (row[colTyps].ToString().Trim().ToUpper().Replace(" ", "") != actuatorName)
				{
					continue;
				}
				var end_of_production = row[1].ToString();
				var end_of_service = row[2].ToString();
				// A listed actuator with either date blank counts as OK and gets no object. The
				// loop stops at the first matching row, so later rows with the same name are never
				// read.
				if (string.IsNullOrWhiteSpace(end_of_production) || string.IsNullOrWhiteSpace(end_of_service))
				{
					return new AnalyzationResult(AnalyzationResultType.OK);
				}
				var substitute_product = row[3].ToString();
				// Columns 0 to 4 are read by position. DateTime.Parse uses the current culture and
				// throws FormatException if a cell does not hold a date.
				var endOfServiceDate = DateTime.Parse(end_of_service);
				endOfServiceObject = new EndOfServiceObject
				{
					Id = row[0].ToString(),
					EndOfProduction = DateTime.Parse(end_of_production),
					EndOfService = endOfServiceDate,
					SubstitudeProduct = substitute_product,
					ProductType = row[4].ToString(),
					CustomerColor = StatusReportRuleConfigSRR.CustomerColor,
					CustomerText = SubstituteTexts(LocalizationServiceSRR.Instance.GetText(StatusReportRuleConfigSRR.CustomerTextId), endOfServiceDate, substitute_product),
					ServiceColor = StatusReportRuleConfigSRR.ServiceColor,
					ServiceText = SubstituteTexts(LocalizationServiceSRR.Instance.GetText(StatusReportRuleConfigSRR.ServiceTextId), endOfServiceDate, substitute_product)
				};
				return new AnalyzationResult(AnalyzationResultType.ErrorPending);
			}

			return new AnalyzationResult(AnalyzationResultType.OK);
		}

		protected override AnalyzationResult AnalyzeImpl(uint revision)
		{
			switch (revision)
			{
				case 1:
					return AnalyzeImplRev1();

				default:
					throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
			}
		}

		private AnalyzationResult AnalyzeImplRev1()
		{
			var retVal = Check(ActuatorName, out var endOfServiceObject);
			_lastEndOfServiceObject = endOfServiceObject;
			return retVal;
		}

		private static string SubstituteTexts(string originalText, DateTime endOfServiceDate, string substitudeProduct)
		{
			// The "d" format writes the date in the current culture's short date pattern. Text
			// that lacks a placeholder passes through unchanged.
			return originalText.Replace("$Spalte_C_End_of_Service$", endOfServiceDate.ToString("d")).Replace("$Spalte_D_Substitude_Product$", substitudeProduct);
		}
	}
}
