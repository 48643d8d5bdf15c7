/*
 * Provides one shared, lazily created localization service for process data texts. It is built on
 * the Excel-based base service with the resource file name "ProcessData" and the fallback language
 * "en".
 */
using System;
using Alrinia.Client.Modules.Core.Common.Logic.Excel;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
  public class LocalizationServiceProcessData : LocalizationServiceExcel
  {
    private static LocalizationServiceProcessData _instance;

    /// <summary>
    /// Private, so instances can be obtained only through Instance.
    /// </summary>
    private LocalizationServiceProcessData(Type typeOfAssemblyWithExcel, string resourceInitialFileName,
      string fallbackLanguageCode) : base(typeOfAssemblyWithExcel, resourceInitialFileName, fallbackLanguageCode)
    {
    }

    public static LocalizationServiceProcessData Instance =>
      _instance ??= new LocalizationServiceProcessData(typeof(ProcessDataResourceConstants), "ProcessData", "en");
  }
}
