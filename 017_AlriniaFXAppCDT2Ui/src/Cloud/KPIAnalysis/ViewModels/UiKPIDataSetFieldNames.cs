/*
 * Supplies the display texts for the column headers of a KPI data set through one shared, lazily
 * created instance, and raises PropertyChanged whenever a header text changes so that bound views
 * refresh. Calling EnableTextUpdate fills all thirteen headers from LocalizationService and
 * subscribes to its LanguageChanged event, so every later language switch refills them.
 * DisableTextUpdate ends that subscription. Each setter ignores a value equal to the current one,
 * so a refill only raises events for texts that actually differ. The eleven static strings at the
 * end are fixed names that do not change with the language, and none of them matches the two
 * recommendation headers.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.ViewModels
{
    public sealed class UiKPIDataSetFieldNames : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until Instance is first read, which creates the single object and stores it
        /// here.
        /// </summary>
        private static UiKPIDataSetFieldNames _instance = null;

        /// <summary>
        /// Each backing field holds the text most recently written by UpdateTexts. All of them are
        /// null until EnableTextUpdate has run at least once, so anything bound before then shows
        /// no header.
        /// </summary>
        private string _serialNumberHeader;
        private string _deviceTagHeader;
        private string _recommendationServiceHeader;
        private string _recommendationCustomerHeader;
        private string _mostFrequentErrorHeader;
        private string _lastOccurredErrorHeader;
        private string _longestPendingErrorHeader;
        private string _uptimeHeader;
        private string _maxDetectedOperatingModeHeader;
        private string _medianDetectedOperatingModeHeader;
        private string _analyzablePercentageHeader;
        private string _analysisStartHeader;
        private string _analysisEndHeader;


        public static UiKPIDataSetFieldNames Instance
        {
            // The ?? returns the stored instance when there is one; otherwise the assignment
            // inside the parentheses creates it, stores it and returns it.
            get { return _instance ?? (_instance = new UiKPIDataSetFieldNames()); }
        }

        public string SerialNumberHeader
        {
            get { return _serialNumberHeader; }
            set
            {
                // String == compares the text by value, so writing the same text again (or null
                // over null) returns early and raises no event.
                if (value == _serialNumberHeader) return;
                _serialNumberHeader = value;
                // The property name is passed explicitly, which takes precedence over the
                // CallerMemberName default in RaisePropertyChanged. The same pattern repeats in
                // every header setter below.
                RaisePropertyChanged("SerialNumberHeader");
            }
        }

        public string DeviceTagHeader
        {
            get { return _deviceTagHeader; }
            set
            {
                if (value == _deviceTagHeader) return;
                _deviceTagHeader = value;
                RaisePropertyChanged("DeviceTagHeader");
            }
        }

        public string RecommendationServiceHeader
        {
            get { return _recommendationServiceHeader; }
            set
            {
                if (value == _recommendationServiceHeader) return;
                _recommendationServiceHeader = value;
                RaisePropertyChanged("RecommendationServiceHeader");
            }
        }

        public string RecommendationCustomerHeader
        {
            get { return _recommendationCustomerHeader; }
            set
            {
                if (value == _recommendationCustomerHeader) return;
                _recommendationCustomerHeader = value;
                RaisePropertyChanged("RecommendationCustomerHeader");
            }
        }

        public string MostFrequentErrorHeader
        {
            get { return _mostFrequentErrorHeader; }
            set
            {
                if (value == _mostFrequentErrorHeader) return;
                _mostFrequentErrorHeader = value;
                RaisePropertyChanged("MostFrequentErrorHeader");
            }
        }

        public string LastOccurredErrorHeader
        {
            get { return _lastOccurredErrorHeader; }
            set
            {
                if (value == _lastOccurredErrorHeader) return;
                _lastOccurredErrorHeader = value;
                RaisePropertyChanged("LastOccurredErrorHeader");
            }
        }

        public string LongestPendingErrorHeader
        {
            get { return _longestPendingErrorHeader; }
            set
            {
                if (value == _longestPendingErrorHeader) return;
                _longestPendingErrorHeader = value;
                RaisePropertyChanged("LongestPendingErrorHeader");
            }
        }

        public string UptimeHeader
        {
            get { return _uptimeHeader; }
            set
            {
                if (value == _uptimeHeader) return;
                _uptimeHeader = value;
                RaisePropertyChanged("UptimeHeader");
            }
        }

        public string MaxDetectedOperatingModeHeader
        {
            get { return _maxDetectedOperatingModeHeader; }
            set
            {
                if (value == _maxDetectedOperatingModeHeader) return;
                _maxDetectedOperatingModeHeader = value;
                RaisePropertyChanged("MaxDetectedOperatingModeHeader");
            }
        }

        public string MedianDetectedOperatingModeHeader
        {
            get { return _medianDetectedOperatingModeHeader; }
            set
            {
                if (value == _medianDetectedOperatingModeHeader) return;
                _medianDetectedOperatingModeHeader = value;
                RaisePropertyChanged("MedianDetectedOperatingModeHeader");
            }
        }

        public string AnalyzablePercentageHeader
        {
            get { return _analyzablePercentageHeader; }
            set
            {
                if (value == _analyzablePercentageHeader) return;
                _analyzablePercentageHeader = value;
                RaisePropertyChanged("AnalyzablePercentageHeader");
            }
        }

        public string AnalysisStartHeader
        {
            get { return _analysisStartHeader; }
            set
            {
                if (value == _analysisStartHeader) return;
                _analysisStartHeader = value;
                RaisePropertyChanged("AnalysisStartHeader");
            }
        }

        public string AnalysisEndHeader
        {
            get { return _analysisEndHeader; }
            set
            {
                if (value == _analysisEndHeader) return;
                _analysisEndHeader = value;
                RaisePropertyChanged("AnalysisEndHeader");
            }
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// Raised once for each header whose text changed, with that header's property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Constructors
        /// <summary>
        /// Being private, the constructor leaves Instance as the only way to obtain an object of
        /// this class.
        /// </summary>
        private UiKPIDataSetFieldNames()
        {
        }
        #endregion
        #region Translations
        public void EnableTextUpdate()
        {
            // Removing before adding keeps at most one subscription, so repeated EnableTextUpdate
            // calls do not make each language change run UpdateTexts several times. Removing a
            // handler that is not subscribed does nothing.
            LocalizationService.Instance.LanguageChanged -= LanguageChanged;
            LocalizationService.Instance.LanguageChanged += LanguageChanged;
            // Fills the headers right away for the current language rather than waiting for the
            // next LanguageChanged event.
            UpdateTexts();
        }
        public void DisableTextUpdate()
        {
            // After this, the headers keep the texts of the language that was active at the last
            // update until EnableTextUpdate is called again.
            LocalizationService.Instance.LanguageChanged -= LanguageChanged;
        }
        /// <summary>
        /// Ignores the sender and arguments; any language change triggers a full refill.
        /// </summary>
        private void LanguageChanged(object sender, EventArgs e)
        {
            UpdateTexts();
        }
        /// <summary>
        /// Reads every key again on each call and assigns through the setters, which raise
        /// PropertyChanged only for headers whose text differs from before.
        /// </summary>
        private void UpdateTexts()
        {
            // Each key maps to the header whose property it is assigned to. The text comes from
            // LocalizationService for the language that is current at the moment of the call.
            SerialNumberHeader = LocalizationService.Instance.GetText("T_Global_SerialNumber_3919");
            DeviceTagHeader = LocalizationService.Instance.GetText("T_SnapshotCollector_DeviceTag");
            RecommendationServiceHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_RecommendationService");
            RecommendationCustomerHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_Recommendation");
            MostFrequentErrorHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MostFrequentError");
            LastOccurredErrorHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_LastOcurredError");
            LongestPendingErrorHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_LongestPendingError");
            UptimeHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_UptimeWithDescription");
            MaxDetectedOperatingModeHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MaxDetectedOperatingMode");
            MedianDetectedOperatingModeHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_MedianDetectedOperatingMode");
            AnalyzablePercentageHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_Analyzable");
            AnalysisStartHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_AnalyzeStart");
            AnalysisEndHeader = LocalizationService.Instance.GetText("T_KPIAnalysis_AnalyzeEnd");
        }
        #endregion
        #region Helpers -/-
        /// <summary>
        /// With the null-conditional ?.Invoke, no event is raised and no error occurs when nothing
        /// has subscribed. If a caller omits the argument, CallerMemberName supplies the calling
        /// member's name.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// These fixed names are set once when the type is initialized and are the same in every
        /// language, unlike the header properties above. The value "DeviceTAG" is cased differently
        /// from the DeviceTagHeader property, so use the exact strings as they stand.
        /// </summary>
        public static readonly string SerialNumber = "SerialNumber";
        public static readonly string DeviceTAG = "DeviceTAG";
        public static readonly string MostFrequentError = "MostFrequentError";
        public static readonly string LastOccurredError = "LastOccurredError";
        public static readonly string LongestPendingError = "LongestPendingError";
        public static readonly string Uptime = "Uptime";
        public static readonly string MaxDetectedOperatingMode = "MaxDetectedOperatingMode";
        public static readonly string MedianDetectedOperatingMode = "MedianDetectedOperatingMode";
        public static readonly string AnalyzablePercentage = "AnalyzablePercentage";
        public static readonly string AnalysisStart = "AnalysisStart";
        public static readonly string AnalysisEnd = "AnalysisEnd";
    }
}
