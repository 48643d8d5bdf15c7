using System;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInterfaceInfo;

/// <summary>
/// Points collected for one append to a time line: time stamps and their values.
/// </summary>
public class XyValues
{
    public List<DateTime> XValues { get; set; }

    public List<double> YValues { get; set; }
}
