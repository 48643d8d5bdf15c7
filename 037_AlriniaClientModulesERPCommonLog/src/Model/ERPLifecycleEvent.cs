/*
 * Holds one lifecycle record of an article, tied to a service order, and loads its measure values
 * and configuration parameter values through the ERPProvider on demand. Each read happens once: a
 * non-null list marks it as done. A null provider result is stored as an empty list, so a later
 * call does not fetch again. SerialNumber is read through Article, so Article must be set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic.Providers;
using System.Linq;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPLifecycleEvent : ERPBase
    {
        public ERPArticle Article { get; }
        public ERPActionType ActionType { get; }
        public string SerialNumber => Article.SerialNumber;
        public string ServiceOrderNumber { get; }
        /// <summary>
        /// int.Parse throws when ServiceOrderNumber is null or not a plain integer.
        /// </summary>
        public int ServiceOrderNumberAsInt => int.Parse(ServiceOrderNumber);
        public bool IsClosed { get; }
        public System.DateTime CreatedDate { get; }
        /// <summary>
        /// The "G" format uses the current culture's short date with long time.
        /// </summary>
        public string CreatedDateString => $"{CreatedDate:G}";
        public string CreatedBy { get; }
        public System.DateTime ModifiedDate { get; }
        public string ModifiedDateString => $"{ModifiedDate:G}";
        public string ModifiedBy { get; }
        public long LifeCycleId { get; }
        public string FirmwareVersion { get; private set; }
        public IReadOnlyList<ERPMeasureValue> MeasureValues { get; private set; }
        public IReadOnlyList<ERPConfigParamValue> ConfigParamValues { get; private set; }


        public ERPLifecycleEvent(ERPProvider erpProvider, ERPArticle article, 
        ERPActionType actionType, string serviceOrderNumber, bool isClosed, System.DateTime createdDate, string createdBy, System.DateTime modifiedDate, string modifiedBy,
            long lifeCycleId) : base(erpProvider)
        {
            this.Article = article;
            this.ActionType = actionType;
            this.ServiceOrderNumber = serviceOrderNumber;
            this.IsClosed = isClosed;
            this.CreatedDate = createdDate;
            this.CreatedBy = createdBy;
            this.ModifiedDate = modifiedDate;
            this.ModifiedBy = modifiedBy;
            this.LifeCycleId = lifeCycleId;
        }

        public async Task ReadMeasureValues()
        {
            // A list that is already loaded, even an empty one, ends the call without asking the
            // provider.
            if (this.MeasureValues != null)
            {
                return;
            }

            // Only Item2 of the provider's result tuple is used.
            var values = (await this.ERPProvider.ReadMeasureValuesAsync(this)).Item2;
            this.MeasureValues = values ?? new List<ERPMeasureValue>();
        }

        public async Task ReadConfigParamValues()
        {
            if (this.ConfigParamValues != null)
            {
                return;
            }

            var values = (await this.ERPProvider.ReadConfigParamValuesAsync(this)).Item2;
            this.ConfigParamValues = values ?? new List<ERPConfigParamValue>();

            // FirmwareVersion comes from the value whose ParameterID is 1759, or is null if there
            // is none. It stays null until this method has run.
            this.FirmwareVersion = this.ConfigParamValues.FirstOrDefault(x => x.ParameterID == 1759)?.Value;
        }
    }
}
