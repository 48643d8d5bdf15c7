using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using System.Collections.Generic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services
{
    /// <summary>
    /// Abstract class defines public API to get information for a specific device.
    /// </summary>
    public abstract class DeviceInfoService
    {
        #region Variables

        /// <summary>
        /// Each list is filled once by its Create method on first access and then the same instance
        /// is returned, so callers share and can modify it.
        /// </summary>
        private List<ConnectionType> _supportedConnectionTypes;
        private List<DataObjectType> _supportedDataObjectTypes;
        private List<DevicePortInfo> _supportedDevicePortInfos;

        #endregion

        #region Abstract members

        /// <summary>
        /// Creates a list of supported communication types.
        /// </summary>
        protected abstract List<ConnectionType> CreateSupportedConnectionTypes();

        /// <summary>
        /// Creates a list of supported DataObjects.
        /// </summary>
        protected abstract List<DataObjectType> CreateSupportedDataObjectTypes();

        /// <summary>
        /// Creates a list of supported fieldbus ports.
        /// </summary>
        protected abstract List<DevicePortInfo> CreateDevicePortInfos();

        #endregion

        #region Properties

        /// <summary>
        /// Returns the product variant.
        /// </summary>
        public ProductVariant ProductVariant { get; }

        /// <summary>
        /// Returns the supported communication types for a specific device.
        /// </summary>
        public List<ConnectionType> SupportedConnectionTypes => _supportedConnectionTypes ?? (_supportedConnectionTypes = CreateSupportedConnectionTypes());

        /// <summary>
        /// Returns the supported DataObjects for a specific device.
        /// </summary>
        public List<DataObjectType> SupportedDataObjectTypes => _supportedDataObjectTypes ?? (_supportedDataObjectTypes = CreateSupportedDataObjectTypes());

        /// <summary>
        /// Returns the supported fieldbus ports for a specific device.
        /// </summary>
        public List<DevicePortInfo> DevicePortInfos => _supportedDevicePortInfos ?? (_supportedDevicePortInfos = CreateDevicePortInfos());

        /// <summary>
        /// Returns the embedded device.
        /// </summary>
        public EmbeddedVersion EmbeddedVersion { get; protected set; }

        /// <summary>
        /// The variant number is taken from the embedded version, so embeddedVersion must not be
        /// null.
        /// </summary>
        protected DeviceInfoService(ProductType productType, EmbeddedVersion embeddedVersion)
        {
            ProductVariant = new ProductVariant(productType, embeddedVersion.VariantNumber);
            EmbeddedVersion = embeddedVersion;
        }

        #endregion
    }
}
