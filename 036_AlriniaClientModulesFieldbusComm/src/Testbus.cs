/*
 * Test fieldbus driver. Init marks the driver valid, installs TestSettings and sets the response
 * timeout to 500. UpdateAdaptersDerived supplies two named TestAdapter instances, which in turn
 * produce the simulated devices.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus.Api;

namespace  Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus
{
  public class Testbus : FieldbusBase
  {
    #region Properties

    public ITestApi TestApi { get; set; }

    #endregion

    #region init and discover devices

    public Testbus()
    {
    }

    #endregion

    protected override void Init()
    {
      DriverInfo = "Testbus Driver Version 1.2";
      IsDriverValid = true;

      var settings = new TestSettings();
      Settings = settings;

      // Set after Settings is assigned, so the value lands on the new TestSettings instance.
      Settings.ResponseTimeout.Value = 500;
    }

    protected override List<AdapterBase> UpdateAdaptersDerived()
    {
      // Each call returns two new adapter objects with this bus as parent.
      return [new TestAdapter(this) {Name = "Testadapter 1", Description = "Adapter 1 for Demobus"}, new TestAdapter(this) {Name = "Testadapter 2", Description = "Adapter 2 for Demobus"}];
    }
  }
}
