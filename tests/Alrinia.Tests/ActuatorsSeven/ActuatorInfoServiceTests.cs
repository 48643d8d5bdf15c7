using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Xunit;
using ActuatorInfoService = Alrinia.Client.Modules.Communication.Common.Logic.ActuatorInfoService.ActuatorInfoService;

namespace Alrinia.Tests.ActuatorsSeven
{
    /// <summary>
    /// The combined actuator info service asks the protocol detectors in the order they were added
    /// and takes the first that recognises the device.
    /// </summary>
    public class ActuatorInfoServiceTests
    {
        private sealed class Detector : IActuatorInfoService
        {
            private readonly ActuatorInfo _answer;
            private readonly List<string> _calls;
            private readonly string _name;

            public Detector(string name, ActuatorInfo answer, List<string> calls)
            {
                _name = name;
                _answer = answer;
                _calls = calls;
            }

            public Task<ActuatorInfo> GetActuatorInfoAsync(Stream inStream, Stream outStream)
            {
                _calls.Add(_name);
                return Task.FromResult(_answer);
            }
        }

        private static ActuatorInfo Info(DeviceIdentType type) =>
            new ActuatorInfo("1.0", "1.0", default, 0, type);

        [Fact]
        public async Task FirstDetectorThatKnowsTheDeviceWins_LaterOnesAreNotAsked()
        {
            var calls = new List<string>();
            var seven = Info(DeviceIdentType.Actuator);
            var service = new ActuatorInfoService();
            service.AddService(new Detector("imatic", null, calls));
            service.AddService(new Detector("seven", seven, calls));
            service.AddService(new Detector("renlanix", Info(DeviceIdentType.AC2), calls));

            var info = await service.GetActuatorInfoAsync(Stream.Null, Stream.Null);

            Assert.Same(seven, info);
            Assert.Equal(new[] { "imatic", "seven" }, calls);
        }

        [Fact]
        public async Task NoDetectorKnowsTheDevice_GivesNull_AndADetectorCannotBeAddedTwice()
        {
            var calls = new List<string>();
            var detector = new Detector("imatic", null, calls);
            var service = new ActuatorInfoService();
            service.AddService(detector);

            Assert.Null(await service.GetActuatorInfoAsync(Stream.Null, Stream.Null));
            Assert.Throws<System.InvalidOperationException>(() => service.AddService(detector));
        }
    }
}
