using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Xunit;

namespace Alrinia.Tests.ActuatorsRenlanix
{
    /// <summary>The status service's observer (internal to 042), reached by reflection.</summary>
    public class DeviceStatusObserverTests
    {
        private static DataObjectRenlanix ProcData(string id) =>
            DataObjectFactoryRenlanix.Create(new ProcData { Id = id, Name = id, Type = 3 }, ProductType.AC2, new Dictionary<string, ValueList>());

        [Fact]
        public async Task MonitoredTopEvent_BecomingActive_StartsMonitoringItsSelectedTriggers()
        {
            var top = new DeviceStatusEvent(string.Empty, ProcData("PZD_81"));
            var trigger = new DeviceStatusEvent("PZD_81", ProcData("PZD_12"), false, top) { IsTriggerSelected = true };
            top.AddTrigger(trigger);
            var container = new DeviceStatusEventContainer();
            container.Add(top);
            container.Add(trigger);
            var observerType = typeof(DeviceStatusEvent).Assembly.GetType("Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus.DeviceStatusObserver");
            var observer = Activator.CreateInstance(observerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { container, null }, null);

            await (Task)observerType.GetMethod("MonitorProcDataOn").Invoke(observer, new object[] { "PZD_81" });
            top.State = DeviceStatusEventState.Active;

            var monitored = (IList<string>)observerType.GetField("_monitoredProcData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(observer);
            Assert.Contains("PZD_81-PZD_12", monitored);
        }
    }
}
