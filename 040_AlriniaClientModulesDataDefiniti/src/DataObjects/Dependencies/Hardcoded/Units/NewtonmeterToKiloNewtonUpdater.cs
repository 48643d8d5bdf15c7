/*
 * Switches the unit of values in the repository between MomodValue and NM according to the current
 * value of PRM_5520, for MULTIGO products only. Each call to Update subscribes to that parameter's
 * value stream. Every change reads the value as a decimal and relabels each IUnitValue carrying
 * the source unit. The subscription is tied to the inherited CompositeDisposable, so disposing the
 * object stops the switching.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using MoreLinq;
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Dependencies.Hardcoded.Units
{
		public class NewtonmeterToKiloNewtonUpdater : DisposableNotifyObject
		{
				private readonly DataObjectRepositoryRenlanix _repo;

				public NewtonmeterToKiloNewtonUpdater(DataObjectRepositoryRenlanix repo) =>
						_repo = repo;

				public void Update()
				{
						// Nothing is subscribed for other product types or when the repository
						// lacks the parameter, so units stay as loaded.
						if (_repo.ProductVariant.ProductType != ProductType.MULTIGO)
								return;

						var prm5520 = _repo.Get(ParameterId.PRM_5520_ProfoxType.GetIdentifier());

						if (prm5520 == null)
								return;

						prm5520.ValueAbstract.ValueObs
         .GetSubject()
         .Subscribe(_ =>
         {
             var value = prm5520.ValueAbstract.GetValueAsDecimal();

             // A value that cannot be read as a decimal leaves all units unchanged.
             if (value == null)
                 return;

             // Only 3 and 5 select NM; any other number, including 0, converts NM values back to
             // MomodValue. Both directions touch only values that already carry the source unit.
             if (value is 3 or 5)
                 //send momodvalue to nm
                 _repo
                     .GetAll()
                     .Select(x => x.ValueAbstract)
                     .WhereCast<IUnitValue>()
                     .Where(x => x.Unit == UnitTypeBase.MomodValue)
                     .ForEach(x => x.Unit = UnitTypeBase.NM);
             else //send nm to momodvalue
                 _repo
                     .GetAll()
                     .Select(x => x.ValueAbstract)
                     .WhereCast<IUnitValue>()
                     .Where(x => x.Unit == UnitTypeBase.NM)
                     .ForEach(x => x.Unit = UnitTypeBase.MomodValue);
         }).DisposeWith(CompositeDisposable);
				}
		}
}
