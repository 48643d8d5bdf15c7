/*
 * Collects actuator family factories into one container through chained Add calls and returns that
 * container as a single IActuatorFactory; Build hands out the same instance, so Add calls made
 * after Build still change the returned factory.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.Factory;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Factory;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Factory
{
    public class ActuatorFactoryBuilder
    {
        /// <summary>
        /// One container per builder, shared by every Add call and by Build.
        /// </summary>
        private readonly ActuatorFactoryContainer _container = new ActuatorFactoryContainer();

        public ActuatorFactoryBuilder AddImatic(string dataDefinitionPath = null)
        {
            _container.AddFactory(new ImaticActuatorsFactory(dataDefinitionPath));

            return this;
        }

        /// <summary>
        /// A null cachePath reaches the Renlanix factory unchanged, as a null dataDefinitionPath
        /// does for iMatic.
        /// </summary>
        public ActuatorFactoryBuilder AddRenlanix(string cachePath = null)
        {
            _container.AddFactory(new RenlanixActuatorsFactory(cachePath));

            return this;
        }

        public ActuatorFactoryBuilder AddSeven()
        {
            _container.AddFactory(new SevenActuatorsFactory());

            return this;
        }

        public IActuatorFactory Build()
        {
            return _container;
        }
    }
}
