/*
 * Loads one set of ERP values from whichever source the constructor received, turns it into
 * ERPValue rows, and exposes them sorted by ID with two counts for display. Each constructor
 * stores exactly one source (article, lifecycle event or order position) and builds the window
 * title from it. When the view loads, OnViewLoaded tests the sources in a fixed order (article
 * first, then lifecycle event, then order position). It awaits that source's read and maps the
 * result through one of the ToERPValues overloads. IsBusy is raised at the start of the load and
 * cleared at the end and on each early return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic.Model;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.Common.DataService.Firmware;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.ERP.Download
{
    public class ERPValuesViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Only one of these four source fields is set per instance; the others stay null, and
        /// OnViewLoaded branches on which one is non-null.
        /// </summary>
        private readonly ERPLifecycleEvent _lifecycleEvent;
        /// <summary>
        /// Set only by the lifecycle-event constructor; it selects between config parameters and
        /// measure values.
        /// </summary>
        private readonly ERPValueType _valueTypeToDownload;
        private readonly ERPCharacteristicArticle _article;
        private readonly ERPOrderPosition _orderPosition;
        private List<ERPValue> _characteristics;
        private string _title;
        private int _parameterCount;
        private int _valueCount;
        private bool _originFromDelivery;

        public List<ERPValue> Characteristics
        {
            get { return _characteristics; }
            set { Set(ref _characteristics, value); }
        }

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public int ParameterCount
        {
            get { return _parameterCount; }
            set { Set(ref _parameterCount, value); }
        }

        public int ValueCount
        {
            get { return _valueCount; }
            set { Set(ref _valueCount, value); }
        }

        public bool OriginFromDelivery
        {
            get { return _originFromDelivery; }
            set { Set(ref _originFromDelivery, value); }
        }

        public ERPValuesViewModel(ERPCharacteristicArticle article)
        {
            _article = article;
            // The article constructor's title reads "characteristics text - article name - serial
            // number".
            Title = SoftwareTexts.T_ERPCharacteristicsViewModel_ProductCharacteristics + " - " + article.Name + " - " + article.Article.SerialNumber;

            // True only when the current characteristics are requested but the article reports
            // none; the other constructors leave it false.
            OriginFromDelivery = article.Current && !article.Article.HasCurrentCharacteristics;
        }

        public ERPValuesViewModel(ERPLifecycleEvent lifecycleEvent, ERPValueType valueTypeToDownload)
        {
            _valueTypeToDownload = valueTypeToDownload;
            _lifecycleEvent = lifecycleEvent;
            // ConfigParameter gets the dataset prefix; every other value, including MeasureValues,
            // gets the measure-values prefix.
            var prefix = valueTypeToDownload == ERPValueType.ConfigParameter ? SoftwareTexts.T_Ribbon_Dataset : SoftwareTexts.T_ERPDownloadWindow_MeasureValues;
            Title = prefix + " - " + lifecycleEvent.ActionType + " - " + lifecycleEvent.Article.SerialNumber;
        }

        public ERPValuesViewModel(ERPOrderPosition orderPosition)
        {
            _orderPosition = orderPosition;
            Title = SoftwareTexts.T_ERPCharacteristicsViewModel_ProductCharacteristics + " - " + orderPosition.OrderNumber + " - " + orderPosition.ArticleName;
        }

        /// <summary>
        /// Declared async void, so the caller does not wait for it; results reach the view later
        /// through the Set change notifications on the properties.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            this.IsBusy = true;

            IList<ERPValue> characteristics;
            // Article.Current chooses between the current characteristics and the delivery
            // characteristics; both paths read first and then map the transformed list.
            if (_article != null && _article.Current)
            {
                await _article.Article.ReadCharacteristicsCurrentTransformedAsync();
                characteristics = ToERPValues(_article.Article.ArticleCharacteristicsCurrentTransformed);
            }
            else if (_article != null && !_article.Current)
            {
                await _article.Article.ReadCharacteristicsDeliveryTransformedAsync();
                characteristics = ToERPValues(_article.Article.ArticleCharacteristicsDeliveryTransformed);
            }
            else if (_lifecycleEvent != null)
            {
                switch (_valueTypeToDownload)
                {
                    case ERPValueType.ConfigParameter:
                        await _lifecycleEvent.ReadConfigParamValues();
                        characteristics = ToERPValues(_lifecycleEvent.ConfigParamValues);
                        break;
                    case ERPValueType.MeasureValues:
                        await _lifecycleEvent.ReadMeasureValues();
                        characteristics = ToERPValues(_lifecycleEvent.MeasureValues);
                        break;
                    // For any other value type, Characteristics stays null and both counts stay at
                    // zero.
                    default:
                        IsBusy = false;
                        return;
                }
            }
            else if (_orderPosition != null)
            {
                await _orderPosition.ReadCharacteristicsTransformedAsync();
                characteristics = ToERPValues(_orderPosition.OrderCharacteristicsTransformed);
            }
            else
            {
                // With no source set, nothing is loaded and the properties keep their defaults.
                IsBusy = false;
                return;
            }

            // The rows are sorted by ID, while the counts are taken from the unsorted list; both
            // hold the same rows. Example: rows (ID "A", Value "5"), (ID "B", Value " ") and (ID
            // null, Value "x") give ParameterCount 2 and ValueCount 2, because blank or
            // whitespace-only text is not counted.
            Characteristics = characteristics.OrderBy(x => x.ID).ToList();
            ParameterCount = characteristics.Count(x => !String.IsNullOrWhiteSpace(x.ID));
            ValueCount = characteristics.Count(x => !String.IsNullOrWhiteSpace(x.Value));

            IsBusy = false;
        }

        /// <summary>
        /// Maps each field one-to-one: ERPId becomes ID, and Name, Value and ValueDescription are
        /// copied as they are.
        /// </summary>
        private static IList<ERPValue> ToERPValues(IEnumerable<ERPConfigParamValue> values)
        {
            return values.Select(x => new ERPValue(x.ERPId, x.Value, x.Name, x.ValueDescription)).ToList();
        }

        /// <summary>
        /// The measure name becomes the ID and the value keeps its unit. Description is the third
        /// argument, so it lands in Name, and ValueDescription stays null.
        /// </summary>
        private static IList<ERPValue> ToERPValues(IEnumerable<ERPMeasureValue> values)
        {
            return values.Select(x => new ERPValue(x.Name, x.ValueWithUnit, x.Description)).ToList();
        }

        private async Task CheckValuesTest()
        {
            Dictionary<string, string> values = Characteristics.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToDictionary(x => x.ID, x => x.Value);

            foreach(var characteristic in values)
            {
                System.Diagnostics.Debug.WriteLine($"Key: {characteristic.Key}, Value: {characteristic.Value}");
            }

            var orderNumber = _article != null ? _article.Article.SerialNumber : _lifecycleEvent?.Article.SerialNumber;
            var serialNumber = _orderPosition != null ? _orderPosition.OrderNumber : _article != null ? _article.Article.OrderNumber : _lifecycleEvent?.Article.OrderNumber;
            var type = _article != null ? _article.Article.ProductType : _orderPosition?.ProductType ?? _lifecycleEvent?.Article.ProductType;

            var updatedFirmware = _article != null ? await _article.Article.ReadFirmwareVersion(true) : _orderPosition != null ? await _orderPosition.ReadFirmwareVersion() : _lifecycleEvent != null ?
                await _lifecycleEvent.Article.ReadFirmwareVersion(true) : null;

            EmbeddedVersion.GetVersionAndVariantFromFirmware(updatedFirmware, out var version, out var variant);

            string filePath;
            if (type == ProductType.AC2)
                filePath = @"W:\EE\Z049301_AC2_GESAMT\Version_99.99.99\XML\DoorsExportfileP56.xml";
            else if (type == ProductType.CXM)
                filePath = @"W:\EE\Z132820_CXM_GESAMT\01_Standard\Version_01-99.99.99\XML\DoorsExportfileP178.xml";
            else if (type == ProductType.SAX && variant == 2)
                filePath = @"W:\EE\Z128549_SAX_GESAMT\02_Safety\Version_02-99.99.99\XML\DoorsExportfileP173_02.xml";
            else if (type == ProductType.SAX)
                filePath = @"W:\EE\Z128549_SAX_GESAMT\01_Standard\Version_01-99.99.99\XML\DoorsExportfileP173.xml";
            else if (type == ProductType.SGM)
                filePath = @"W:\EE\Z049328_SGM_GESAMT\Version_99.99.99\XML\DoorsExportfileP70.xml";
            else
                return;

            await RenlanixDataDefinitionCheckService.CheckValuesAsync(filePath, values);
        }
    }
}
