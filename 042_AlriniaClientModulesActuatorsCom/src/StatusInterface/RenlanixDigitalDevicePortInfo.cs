/*
 * Describes one digital device port by adding two reactive streams to the base port info. One is
 * the port's polarity, read from a separate enum data object; the other is its current boolean
 * value, read from whichever data object the port currently references. The polarity object is
 * monitored alongside the base monitoring between InitAsync and UnInitAsync. SimulateAsync writes
 * a value into the referenced object and asks it to simulate.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface
{
    public class RenlanixDigitalDevicePortInfo : RenlanixDevicePortInfo, IDigitalDevicePortInfo
    {
        #region Private field

	    private readonly DataObjectRenlanix<DataObjectValueEnum> _polarity;
	    
	    #endregion Private field


	    #region Implementation of IDigitalDevicePortInfo

        public IObservable<Polarity> Polarity { get; }
	    public IObservable<bool?> Value { get; }

        #endregion Implementation of IDigitalDevicePortInfo


        #region Constructor

        public RenlanixDigitalDevicePortInfo(DataDefinitionServiceRenlanix dataDefinitionService, MenuItem menuItem, DataObjectRenlanix<DataObjectValueEnum> signal,
	                                        DataObjectRenlanix<DataObjectValueEnum> polarity, ActuatorFeaturesRenlanix features)
	        : base(dataDefinitionService, menuItem, signal, features)
	    {
	        _polarity = polarity;

            // The polarity object's value must be a DataObjectValueEnum, because the result of the
            // as-cast is dereferenced directly. Its raw list index is mapped by ConvertToPolarity,
            // and the stream is shared among subscribers through ReusableReplay(1) and RefCount.
            Polarity = (_polarity.ValueAbstract as DataObjectValueEnum).ValueBaseObs
                                                                      .GetSubject(nameof(RenlanixDigitalDevicePortInfo))
                                                                      .Select(ConvertToPolarity)
                                                                      .ReusableReplay(1)
                                                                      .RefCount();

            // Switch follows the referenced data object as it changes. A non-null object is
            // expected to hold a DataObjectValueBool (the cast throws otherwise), and its value
            // stream is forwarded. A null reference yields a single null, so subscribers see null
            // while no object is referenced.
            Value = Observable.Switch(ReferencedDataObjectObs.GetSubject(nameof(RenlanixDigitalDevicePortInfo))
                                           .Select(x => x != null ? ((DataObjectValueBool) x.ValueAbstract).ValueBaseObs.GetSubject() : Observable.Return<bool?>(null)))
                                           .ReusableReplay(1)
                                           .RefCount();
        }

        #endregion Constructor


        #region Implementation of DevicePortInfoBase

        public override async Task InitAsync()
	    {
	        await base.InitAsync();
	        // Base initialization runs first, then monitoring of the polarity object starts with
	        // this port as the owner; UnInitAsync stops it with the same owner.
	        await _polarity.StartMonitoringAsync(this);
	    }
	    
	    
	    public override async Task UnInitAsync()
	    {
            await base.UnInitAsync();
	        await _polarity.StopMonitoringAsync(this);
        }
	    
	    
	    /// <summary>
	    /// Returns false when no data object is referenced, and throws InvalidOperationException
	    /// when the referenced object has simulation disabled. Otherwise the value is stored as
	    /// user input before the object is asked to simulate, and the result of that call is
	    /// returned.
	    /// </summary>
	    public async Task<bool> SimulateAsync(bool value)
	    {
	        if (ReferencedDataObject == null)
	        {
	            return false;
	        }

	        if (!ReferencedDataObject.SimulationEnabled)
	        {
	            throw new InvalidOperationException(ReferencedDataObject.ID + " simulation is not enabled");
	        }

	        ((DataObjectValueBool) ReferencedDataObject.ValueAbstract).SetValue(value, OriginOfValue.UserInput);

	        return await ReferencedDataObject.SimulateDataObjectValueAsync();
	    }

	    #endregion Implementation of DevicePortInfoBase


	    #region Private methods

	    /// <summary>
	    /// Maps list index 0 to NormallyClosed and 1 to NormallyOpen; null or any other index, such
	    /// as 2, gives None.
	    /// </summary>
	    private static Polarity ConvertToPolarity(uint? selectedValueListItem)
	    {
#pragma warning disable IDE0066 // Use 'switch' expression
	        switch (selectedValueListItem)
#pragma warning restore IDE0066 // Use 'switch' expression
	        {
	            case 0:
	                return Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface.Polarity.NormallyClosed;

	            case 1:
	                return Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface.Polarity.NormallyOpen;

	            default:
	                return Alrinia.Client.Modules.Actuators.Common.Logic.Base.StatusInterface.Polarity.None;
	        }
	    }

	    #endregion Private methods
    }
}
