/*
 * Keeps the min and max of a set of dependent data objects in step with the selected item of an
 * enumeration value. DataObjectWithLimits turns the selected item's position in its selectable
 * list into a row of a LimitsPair table that an ILimitsProvider supplies. DataObjectLimitsUpdater
 * applies that row to the dependents as soon as it is built. It then subscribes to the trigger
 * objects' value observables and applies the row again each time the combined stream emits. The
 * provider classes hold the parameter ids, trigger ids and tables for nominal operating time and
 * nominal speed.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using DynamicData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.Hardcoded.DynamicLimits
{
    /// <summary>
    /// Groups, for one kind of limit, the string ids of the dependent parameters, of the parameters
    /// whose changes refresh the limits, and of the enumeration parameter that picks the row,
    /// together with the table provider; nothing in these classes resolves the ids to data objects.
    /// </summary>
    public abstract class DataObjectLimitsDataProvider
    {
        public abstract IList<string> DependentParameters { get; }
        public abstract IList<string> UpdateTriggers { get; }
        public abstract string NominalValueParameterId { get; }
        public abstract ILimitsProvider LimitsProvider { get; }
    }

    public class DataObjectLimitsUpdater : IDisposable
    {

        private readonly DataObjectWithLimits _dataObjectWithLimits;
        private readonly IList<DataObject> _triggers;
        private readonly List<DataObject> _dependentDataObjects;
        /// <summary>
        /// Holds the combined trigger subscription; it is replaced on registration and released by
        /// Dispose.
        /// </summary>
        private IDisposable _subscription;

        public DataObjectLimitsUpdater(DataObjectWithLimits dataObject, IList<DataObject> dependentDataObjects, IList<DataObject> triggers)
        {
            // Only dependentDataObjects and dataObject are checked; a null triggers list is
            // accepted here and makes RegisterDataObjectTrigger throw when it enumerates it.
            if (dependentDataObjects == null) throw new ArgumentNullException(nameof(dependentDataObjects));

            _dataObjectWithLimits = dataObject ?? throw new ArgumentNullException(nameof(dataObject));
            _triggers = triggers;
            // ToList takes a snapshot, so later changes to the caller's list do not change which
            // objects get updated, and it provides List.ForEach.
            _dependentDataObjects = dependentDataObjects.ToList();
            // Registering from the constructor means the limits are in force as soon as the
            // updater exists.
            RegisterDataObjectTrigger();
        }

        public void Dispose()
        {
            _subscription?.Dispose();
        }

        private void RegisterDataObjectTrigger()
        {
            // Releases any earlier subscription, so registering again does not leave two
            // subscriptions updating the same objects.
            _subscription?.Dispose();
            // Applies the current limits at once, so dependents have bounds even before any
            // trigger observable emits.
            SetDefaultMinAndMaxValues();
            var triggerPropertyObservables = new List<IObservable<Unit>>();
            foreach (var trigger in _triggers)
            {
                triggerPropertyObservables.Add(trigger.ValueAbstract.ValueObs.GetSubject());
            }

            // CombineLatest first emits after every trigger observable has emitted once, then on
            // each later emission of any of them; the emitted values are ignored and the row is
            // read again from the enumeration's current selection.
            _subscription = triggerPropertyObservables
                .CombineLatest()
                .Select(_ => _dataObjectWithLimits.GetCurrentValueCorrespondingLimits())
                .Subscribe(UpdateLimitsOfDataObject);
        }

        private void UpdateLimitsOfDataObject(LimitsPair limits)
        {
            _dependentDataObjects.ForEach(y =>
            {
                // Dependents whose value cannot take a min and max are skipped without error.
                if (!(y.ValueAbstract is INumericMinMaxUpdater valueWithMinMax)) return;
                valueWithMinMax.SetMinAndMax(limits.MinValue, limits.MaxValue);
            });
        }

        private void SetDefaultMinAndMaxValues()
        {
            var defaultLimit = _dataObjectWithLimits.GetCurrentValueCorrespondingLimits();
            UpdateLimitsOfDataObject(defaultLimit);
        }
    }

    public class DataObjectWithLimits
    {
        public DataObjectValueEnum DataObjectValue { get; }

        public ILimitsProvider LimitsProvider { get; }


        public DataObjectWithLimits(DataObjectValueEnum dataObject, ILimitsProvider limitsProvider)
        {
            if (limitsProvider == null) throw new ArgumentNullException(nameof(limitsProvider));
            DataObjectValue = dataObject ?? throw new ArgumentNullException(nameof(dataObject));

            // The table needs at least one row per selectable item so that every index has a row;
            // extra rows are allowed. With the four-row operating-time table, four items pass and
            // five throw. The check uses the table returned at construction time.
            if (dataObject.SelectableValueList.SelectableItems.Count > limitsProvider.GetLimits().Count)
                throw new ArgumentException("Invalid number of elements in referenced value list");

            LimitsProvider = limitsProvider;
        }

        public LimitsPair GetCurrentValueCorrespondingLimits()
        {
            // With no selection, the item matching the default value stands in.
            var currentValueItem = DataObjectValue.SelectedValue ?? DataObjectValue.GetItem(DataObjectValue.ValueDefault);
            // For example, selecting the third item gives index 2, which in the operating-time
            // table yields min "30"... rather row 2, min "240" and max "2400". An item not found
            // gives -1, and indexing the list with it throws.
            var index = this.DataObjectValue.SelectableValueList.SelectableItems.IndexOf(currentValueItem);
            return LimitsProvider.GetLimits()[index];
        }
    }

    /// <summary>
    /// Both bounds are kept as strings and passed unchanged to SetMinAndMax.
    /// </summary>
    public class LimitsPair
    {
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
    }

    /// <summary>
    /// Rows are in the same order as the enumeration's selectable items, since the row is picked by
    /// item index.
    /// </summary>
    public class NominalOperatingTimeLimitPairsProvider : ILimitsProvider
    {
        //---Min---Max      
        //30		300
        //120		1200
        //240		2400
        //360		3600

        private IList<LimitsPair> NominalOperatingTimeLimitsPairs { get; } = new List<LimitsPair> { new LimitsPair { MaxValue = "300", MinValue = "30" }, new LimitsPair { MaxValue = "1200", MinValue = "120" }, new LimitsPair { MaxValue = "2400", MinValue = "240" }, new LimitsPair { MaxValue = "3600", MinValue = "360" }, };
        /// <summary>
        /// The same list instance is returned on every call.
        /// </summary>
        public IList<LimitsPair> GetLimits()
        {
            return NominalOperatingTimeLimitsPairs;
        }
    }

    /// <summary>
    /// Here the enumeration parameter is the only trigger, so limits change only when the nominal
    /// operating-time selection changes.
    /// </summary>
    public class NominalOperatingTimeLimitsProvider : DataObjectLimitsDataProvider
    {
        public override IList<string> DependentParameters { get; } = ParameterIds;

        public override string NominalValueParameterId { get; } = NominalValueParameterObjectId;

        public override IList<string> UpdateTriggers { get; } = new List<string> { NominalValueParameterObjectId };

        public override ILimitsProvider LimitsProvider { get; } = new NominalOperatingTimeLimitPairsProvider();

        /// <summary>
        /// A public static mutable list; DependentParameters refers to this same instance, so
        /// changes made to it show in every provider.
        /// </summary>
        public static IList<string> ParameterIds = new List<string>
  {
  //REG: begin
  "PRM_5127",
   "PRM_5128",
   "PRM_5129",
   "PRM_5130",
   "PRM_5131",
   "PRM_5132",
   "PRM_5134",
   "PRM_5135",
   //REG: end

   "PRM_5139",
   "PRM_5254",

   //OTD: Beginn
   "PRM_5296",
   "PRM_5297",
   "PRM_5298",
   "PRM_5299",
   "PRM_5300",
   "PRM_5301",
   "PRM_5302",
   "PRM_5303",
   "PRM_5304",
   "PRM_5305",
   "PRM_5306",
   "PRM_5307",
   "PRM_5308",
   "PRM_5309",
   "PRM_5310",
   "PRM_5311",
   //Ende OTD

   "PRM_5323",
   "PRM_5324",

   //sw -5383 5384
   "PRM_5383",
   "PRM_5384", 

   "PRM_5333",
   "PRM_5334",
  };

        /// <summary>
        /// Serves as both the row-selecting parameter and the sole update trigger.
        /// </summary>
        public static string NominalValueParameterObjectId = "PRM_5136";
    }

    /// <summary>
    /// Picks one of two four-row tables depending on the given enumeration value, so the row index
    /// stays valid whichever table is in use.
    /// </summary>
    public class NominalSpeedLimitsPairsProvider : ILimitsProvider
    {
        //---Min---Max      
        //6		60
        //12	120
        //24	240
        //84	9
      private IList<LimitsPair> NominalSpeedLimitsPairs { get; } = new List<LimitsPair> { new LimitsPair { MaxValue = "60", MinValue = "6" }, new LimitsPair { MaxValue = "120", MinValue = "12" }, new LimitsPair { MaxValue = "240", MinValue = "24" }, new LimitsPair { MaxValue = "9", MinValue = "84" }, };

      //---Min---Max      
      //6		60
      //12	108
      //24	216
      //84	9
      private IList<LimitsPair> NominalSpeedLimitsPairsEx { get; } = new List<LimitsPair> { new LimitsPair { MaxValue = "60", MinValue = "6" }, new LimitsPair { MaxValue = "108", MinValue = "12" }, new LimitsPair { MaxValue = "216", MinValue = "24" }, new LimitsPair { MaxValue = "9", MinValue = "84" }, };

        private readonly DataObjectValueEnum _exDevice;

        public NominalSpeedLimitsPairsProvider(DataObjectValueEnum exDevice)
        {
            _exDevice = exDevice ?? throw new ArgumentNullException(nameof(exDevice));
        }

        public IList<LimitsPair> GetLimits()
        {
            if (IsExDevice() == false)
                return NominalSpeedLimitsPairs;
            return NominalSpeedLimitsPairsEx;
        }

        private bool IsExDevice()
        {
            // Only an exact value of 1 selects the second table; any other value selects the
            // first.
            return _exDevice.Value == 1;
        }
    }

    public class NominalSpeedLimitsProvider : DataObjectLimitsDataProvider
    {
        private const string ExVersParameterId = "PRM_3156";
        public override ILimitsProvider LimitsProvider { get; }

        public override IList<string> DependentParameters { get; } = ParameterIds;

        public override string NominalValueParameterId { get; } = NominalParameterObjectId;

        /// <summary>
        /// The second trigger makes a change of that parameter recompute the limits, so the switch
        /// between the two tables takes effect at once.
        /// </summary>
        public override IList<string> UpdateTriggers { get; } = new List<string> { NominalParameterObjectId, ExVersParameterId };

        /// <summary>
        /// The table provider is passed in because the speed tables depend on another data object,
        /// which this class does not create.
        /// </summary>
        public NominalSpeedLimitsProvider(ILimitsProvider limitsProvider)
        {
            LimitsProvider = limitsProvider ?? throw new ArgumentNullException(nameof(limitsProvider));
        }

        public static string NominalParameterObjectId = "PRM_5114";
        /// <summary>
        /// Exposes the private constant id to callers outside the class.
        /// </summary>
        public static string ExVersionParameterId { get; } = ExVersParameterId;

        public static IList<string> ParameterIds = new List<string>
  {
    //REG
   "PRM_5103",
   "PRM_5106",
   "PRM_5107",
   "PRM_5108",
   "PRM_5125",
   "PRM_5126",
   "PRM_5111",
   "PRM_5112",
   "PRM_5116",
   "PRM_5253",

   //OTD
   "PRM_5280",
   "PRM_5281",
   "PRM_5282",
   "PRM_5283",
   "PRM_5284",
   "PRM_5285",
   "PRM_5286",
   "PRM_5287",
   "PRM_5288",
   "PRM_5289",
   "PRM_5290",
   "PRM_5291",
   "PRM_5292",
   "PRM_5293",
   "PRM_5294",
   "PRM_5295",

   "PRM_5321",
   "PRM_5322",

   //sw -5380 5381
   "PRM_5380",
   "PRM_5381",

   "PRM_5331",
   "PRM_5332",
  };
    }
}
