/*
 * Returns ErrorPending when the snapshot's device config reports firmware older than 6.9.1 and
 * operation parameter 1754 contains "Z137.709/". If the config file is missing or the firmware
 * version cannot be read, the check stops early with its own result type instead of OK.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{ 
  public class SRR_129_HardwareIncompatibility_OSS_BT : SRR_Base 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_129";
      } 
    } 
    public override UInt32 LatestRevision
    { 
      get 
      { 
        return 1;
      } 
    } 
    public override TrafficLightColor CustomerColor
    { 
      get 
      { 
        return TrafficLightColor.Yellow;
      } 
    } 
    public override TrafficLightColor ServiceColor
    { 
      get 
      { 
        return TrafficLightColor.Red;
      } 
    } 
    public override ProductType[] ValidProducts
    { 
      get;
    } = new ProductType[]{ ProductType.Basic };
    public SRR_129_HardwareIncompatibility_OSS_BT(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules)
    { 
    } 
    /// <summary>
    /// Selects the implementation by revision. Only revision 1 exists and any other value throws,
    /// so a new revision needs its own case and method.
    /// </summary>
    protected override AnalyzationResult AnalyzeImpl(UInt32 revision)
    { 
      switch (revision)
      { 
            case 1:
              return AnalyzeImplRev1();
            default:
              throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
          }
        } 
    private AnalyzationResult AnalyzeImplRev1()
    { 
      SnapshotDetailFileDeviceConfig deviceConfig = this.SnapshotFile.GetDeviceConfigFile(); 
      if (deviceConfig == null)
      { 
        return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
      } 
      // A null version is reported as VersionHasWrongFormat rather than being treated as old
      // firmware.
      Version firmwareVersion = deviceConfig.GetFirmwareVersion(); 
      if (firmwareVersion == null)
      { 
        return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
      } 
      String article = deviceConfig.GetStringValue(1754, DataObjectType.OperationData); 
      // Uses System.Version ordering: 6.9.0 or 6.8.12 counts as older and, with an article such as
      // "...Z137.709/...", gives ErrorPending, while 6.9.1 or later gives OK. A null article makes
      // the ?. expression null, which is not == true, so it also gives OK.
      if (firmwareVersion < new Version(6, 9, 1) && article?.Contains("Z137.709/") == true)
      { 
        return new AnalyzationResult(AnalyzationResultType.ErrorPending);
      } 
      return new AnalyzationResult(AnalyzationResultType.OK);
    } 
  } 
} 
