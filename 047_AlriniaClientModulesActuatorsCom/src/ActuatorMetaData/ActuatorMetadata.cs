/*
 * Plain mutable holder for an actuator's display name, serial number and order number, filled
 * either through the three-argument constructor or by setting the properties after the empty one.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.ActuatorMetaData
{
    public class ActuatorMetadata : IActuatorMetadata
    {
        #region Constructors

        /// <summary>
        /// Leaves all three strings null until they are set.
        /// </summary>
        public ActuatorMetadata()
        {
        }

        public ActuatorMetadata(string displayName, string serialNumber, string orderNo)
        {
            DisplayName = displayName;
            SerialNumber = serialNumber;
            OrderNo = orderNo;
        }
        #endregion

        #region Properties

        public string SerialNumber { get; set; }

        public string OrderNo { get; set; }

        public string DisplayName { get; set; }
        #endregion
    }
}
