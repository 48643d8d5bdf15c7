namespace Alrinia.Common.DeviceWebData.Provider.Results
{
    /// <summary>
    /// Common part of every call result: the outcome, and whether it is a failure.
    /// </summary>
    public abstract class DeviceWebDataResult
    {
        protected DeviceWebDataResult(DeviceWebDataResultType readResultType)
        {
            ReadResultType = readResultType;
        }

        public DeviceWebDataResultType ReadResultType { get; }

        /// <summary>
        /// Any outcome other than OK is an error.
        /// </summary>
        public bool HasError => ReadResultType != DeviceWebDataResultType.OK;
    }
}
