/*
 * Evaluates a status-report rule for Basic products by passing the snapshot's device configuration
 * and event log through a chain of gates. It returns OK with a reason text at the first gate that
 * rules the condition out, and ErrorPending only when every gate passes. AnalyzeImpl dispatches by
 * revision to AnalyzeImplRev1, which checks the configuration first and opens the event log only
 * once those gates match. It then returns to the configuration for the last two checks. A missing
 * file yields ConfigFileNotAvailable or EventlogFileNotAvailable.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using DynamicData;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{ 
  public class SRR_130_IE_MCM_ACV : SRR_Base 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_130";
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
        return TrafficLightColor.Red;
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
    public SRR_130_IE_MCM_ACV(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules)
    { 
    } 
    /// <summary>
    /// Only revision 1 is handled; any other value, including 0, throws ArgumentOutOfRangeException
    /// instead of returning a result.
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
      // A null PZD_598 is not equal to 0 under lifted comparison, so a missing value falls through
      // to the next gate instead of returning OK.
      UInt32? ieState = deviceConfig.GetNumericValue(598, DataObjectType.ProcessData); 
      if (ieState == 0)
      { 
        return new AnalyzationResult(AnalyzationResultType.OK, "PZD_598 == 0");
      } 
      String ieIndex = deviceConfig.GetStringValue(1164, DataObjectType.OperationData); 
      // The match is exact after upper-casing, including the three spaces. A missing PRM_1164
      // (null) counts as a mismatch.
      if (ieIndex?.ToUpper() != "ACV   01.2")
      { 
        return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1164 != 'ACV   01.2'");
      } 
      SnapshotDetailFileEventLog eventLogFile = this.SnapshotFile.GetDeviceEventLogFile(); 
      if (eventLogFile == null)
      { 
        return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
      } 
      IReadOnlyList<EventBase> eventList = eventLogFile.EventLog.EventListOrdered; 
      EventBase lastOnEvent = eventList.LastOrDefault(x => x.ClassId == 36 && x.CodeId == 1); 
      if (lastOnEvent == null)
      { 
        return new AnalyzationResult(AnalyzationResultType.OK, "Latest system active event not found");
      } 
      // The search starts at the last activation event itself, which has ClassId 36 and cannot
      // match. The hit is therefore the earliest nonzero class 11 code 598 event after the most
      // recent activation.
      EventBase errorEvent = eventList.Skip(eventList.IndexOf(lastOnEvent)).FirstOrDefault(x => x.ClassId == 11 && x.CodeId == 598 && ((IValueEvent)x).Value != 0); 
      if (errorEvent == null)
      { 
        // Reaching here means the gating parameters matched but no nonzero event followed. This
        // case is treated as OK.
        return new AnalyzationResult(AnalyzationResultType.OK, "IE MCM event not found");
      } 
      // The gap is counted in event indices, not time: with the activation at Index 10, an event
      // at Index 13 passes on and one at Index 14 returns OK.
      if (errorEvent.Index - lastOnEvent.Index > 3)
      { 
        return new AnalyzationResult(AnalyzationResultType.OK, "IE MCM event is too far from latest system active event");
      } 
      String article = deviceConfig.GetStringValue(1764, DataObjectType.OperationData); 
      // A null PRM_1764, or one shorter than 8 characters, skips this check; otherwise its
      // upper-cased eighth character must be one of the listed letters.
      if (article != null && article.Length >= 8 && !"HGIQTVWY".Contains(article.ToUpper()[7]))
      { 
        return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1764[7] != 'H' or 'G' or 'I' or 'Q' or 'T' or 'V' or 'W' or 'Y'");
      } 
      // A missing PRM_2798 (null) compares unequal to 0 and also returns OK, so only an explicit 0
      // reaches ErrorPending.
      if (deviceConfig.GetNumericValue(2798, DataObjectType.OperationData) != 0)
      { 
        return new AnalyzationResult(AnalyzationResultType.OK);
      } 
      return new AnalyzationResult(AnalyzationResultType.ErrorPending);
    } 
  } 
} 
