using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Logger.Common.Logic;
using StorageType = Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.StorageType;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects.Renlanix;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects
{
    /// <summary>
    /// <see cref="DataObject"/> for an Renlanix data object
    /// </summary>
    public class DataObjectRenlanix : DataObject
    {
        #region Members

        public const string DATA_TYPE_NAME = "DataType";

        public const string STORAGE_TYPE_NAME = "StorageType";

        public const string ASSEMBLY_GROUP_NAME = "AssemblyGroup";

        public const string PRIMARY_MEMORY_NAME = "PrimaryMemory";

        /// <summary>
        /// <see cref="IFileDataObjectRenlanix"/>
        /// </summary>
        public IFileDataObjectRenlanix FileDataObject { get; }

        /// <summary>
        /// Set to true if the object is a commando parameter
        /// </summary>
        public bool IsCommandoParameter { get; set; }

        /// <summary>
        /// <see cref="StorageType"/>
        /// </summary>
        public StorageType StorageType { get; private set; }

        /// <summary>
        /// <see cref="AssemblyGroup"/>
        /// </summary>
        public AssemblyGroup AssemblyGroup { get; private set; }

        /// <summary>
        /// <see cref="MemoryValue"/>
        /// </summary>
        public MemoryValue PrimaryMemory { get; private set; }

        public DataType DataType { get; private set; }

        public bool IsOperatingData { get; private set; }

        public ushort ObjectIdNumber { get; private set; }

        public ScaleFactorType ScaleFactorType { get; private set; }

        /// Returns the Renlanix specific data type (IEC-61131-3)
        public DataTypeRenlanix DataTypeRenlanix => (DataTypeRenlanix)FileDataObject.Type;

        private bool _isStatusBad;
        /// Returns whether the value of the data object is bad. Bad values cannot be trusted.
        public bool IsStatusBad
        {
            get => _isStatusBad;

            private set => RaiseAndSetIfChanged(ref _isStatusBad, value);
        }


        /// <summary>
        /// It starts as false, so subscribers get "not good" until the first status byte arrives.
        /// </summary>
        private readonly BehaviorSubjectEx<bool> _isStatusGoodSub = new BehaviorSubjectEx<bool>(false);
        /// Returns whether the value of the data object is good. Good values can be trusted.
        public bool IsStatusGood
        {
            get => _isStatusGoodSub.GetSubject().Value;
            private set
            {
                var lastValue = IsStatusGood;
                _isStatusGoodSub.GetSubject().OnNext(value);

                // The subject publishes every value, even repeated ones, but the property change
                // is raised only when the value actually changes.
                if (value != lastValue)
                {
                    // raise property changed because isStatusGood is a property and not a property subject
                    RaisePropertyChanged();
                }
            }
        }

        public IObservable<bool> IsStatusGoodObs => _isStatusGoodSub.GetSubject().AsObservable();

        private ReadStatus _readStatus = ReadStatus.UNDEF;
        /// Returns the status byte on the read action. This allows a precise evaluation of the status of the data object's value.
        public ReadStatus ReadStatus
        {
            get => _readStatus;
            set => RaiseAndSetIfChanged(ref _readStatus, value);
        }
        #endregion

        #region Constructor

        protected DataObjectRenlanix(DataObjectValue dataObjectValue, 
            ProductType productType, IFileDataObjectRenlanix fileDataObject)
            : base(dataObjectValue, fileDataObject.Name,
                  DataObjectFactoryRenlanix.GetDataObjectType(fileDataObject), productType,
                  Convert.ToInt32(fileDataObject.ReadAccess),
                  Convert.ToInt32(fileDataObject.WriteAccess))
        {
            // If the ID cannot be parsed, the object id number is 0.
            var splitId = DataObjectHelper.Parse(ID);
            this.ObjectIdNumber = splitId?.DataObjectId ?? 0;

            this.FileDataObject = fileDataObject;
            this.StorageType = DataObjectFactoryRenlanix.GetStorageType(fileDataObject);
            this.AssemblyGroup = DataObjectFactoryRenlanix.GetAssemblyGroup(fileDataObject);
            this.DataType = DataObjectFactoryRenlanix.GetDataType(fileDataObject);
            this.ScaleFactorType = DataObjectFactoryRenlanix.GetScaleFactorType(fileDataObject);
            this.PrimaryMemory = (MemoryValue)fileDataObject.PrimaryMemory;
            this.IsOperatingData = DataObjectFactoryRenlanix.IsOperatingData(fileDataObject);

            // check marked action and monitoring flags
            switch (base.DataObjectType)
            {
                case DataObjectType.MonitoringAndMarkedAction:
                case DataObjectType.Monitoring:
                    this.CanMonitor = true;
                    break;
                default:
                    this.CanMonitor = false;
                    break;
            }
        }
        #endregion

        #region Public methods

        public override async Task<bool> WriteValueAsync(CancellationToken cancellationToken = default)
        {
            // This has to be called from here. Otherwise writeService will be null.
            if (IsCommandoParameter && ReadWriteService != null)
            {
                LastWriteError = await ((IDataObjectReadWriteServiceRenlanix)ReadWriteService)
                    .WriteCommandParameterAsync(ID);
                return LastWriteError == Utils.Common.Logic.Communication.CommunicationError.NO_ERROR;
            }
            // The cancellation token is not passed on to the base write.
            return await base.WriteValueAsync();
        }

        /// <summary>
        /// Creates an exact copy of the <see cref="DataObjectRenlanix"/>
        /// </summary>
        /// <returns>copied <see cref="DataObjectRenlanix"/></returns>
        public DataObjectRenlanix CloneWithInitialProperties()
        {
            return new DataObjectRenlanix(ValueAbstract.CloneWithInitialProperties(true), _productType, FileDataObject);
        }

        protected override void OnReadStatusByteChanged(byte? status)
        {
            // Only status 128 counts as good; null and every other byte count as bad, so
            // IsStatusBad is always the opposite of IsStatusGood after a read.
            IsStatusBad = !(status == 128);
            IsStatusGood = status == 128;
            // Status bytes without a matching ReadStatus member, and null, become UNDEF.
            ReadStatus = status != null && Enum.IsDefined(typeof(ReadStatus), (int)status) ?
                (ReadStatus)status : ReadStatus.UNDEF;

        }
        #endregion
    }

    /// <summary>
    /// Generic version of <see cref="DataObjectRenlanix"/> providing type safety
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DataObjectRenlanix<T> : DataObjectRenlanix where T : DataObjectValue
    {
        #region Properties

        /// <summary>
        /// Returns the generic typed value
        /// </summary>
        public T Value => (T)ValueAbstract;
        #endregion

        /// <summary>
        /// Generic <see cref="DataObjectRenlanix"/> constructor
        /// </summary>
        /// <param name="dataObjectValue">Generic value</param>
        /// <param name="productType">ProductType</param>
        /// <param name="fileDataObject"><see cref="IFileDataObjectRenlanix"/></param>
        public DataObjectRenlanix(T dataObjectValue, ProductType productType, IFileDataObjectRenlanix fileDataObject)
        : base(dataObjectValue, productType, fileDataObject)
        {
        }
    }
}
