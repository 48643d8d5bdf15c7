namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// DP-V0 slave parameter set, downloaded to the master for the slave before data exchange.
    /// </summary>
    public class ParameterSetting
    {
        private readonly byte[] _data;

        public ParameterSetting(byte[] data)
        {
            _data = data ?? new byte[0];
        }

        /// <summary>
        /// The parameter set as the bytes of the download request.
        /// </summary>
        public byte[] GetArray()
        {
            return (byte[])_data.Clone();
        }
    }
}
