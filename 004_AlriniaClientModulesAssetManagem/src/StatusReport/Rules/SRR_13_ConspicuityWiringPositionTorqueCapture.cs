/*
 * Reports ErrorPending when configuration value 1752 equals 1 and the event log holds a class 36
 * code 7 event no more than one minute after a nonzero class 14 code 595 event; otherwise it
 * reports OK. AnalyzeImpl dispatches by revision to AnalyzeImplRev1. That method checks the
 * configuration before opening the event log, so a missing log matters only when the value is 1.
 * The scan keeps a single pending start time, which later start events overwrite and each class 36
 * code 7 event consumes.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{ 
  public class SRR_13_ConspicuityWiringPositionTorqueCapture : SRR_Base 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_13";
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
        return TrafficLightColor.Yellow;
      } 
    } 
    public override ProductType[] ValidProducts
    { 
      get;
    } = new ProductType[]{ ProductType.Basic };
    public SRR_13_ConspicuityWiringPositionTorqueCapture(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules)
    { 
    } 
    /// <summary>
    /// Revision 1 is the only one handled; any other revision throws ArgumentOutOfRangeException.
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
      // An absent value gives MissingValues, and any present value other than 1 gives OK without
      // reading the event log.
      UInt32? setInService = deviceConfig.GetNumericValue(1752, DataObjectType.OperationData); 
      if (!setInService.HasValue)
      { 
        return new AnalyzationResult(AnalyzationResultType.MissingValues);
      } 
      if (setInService != 1)
      { 
        return new AnalyzationResult(AnalyzationResultType.OK);
      } 
      SnapshotDetailFileEventLog eventLogFile = this.SnapshotFile.GetDeviceEventLogFile(); 
      if (eventLogFile == null)
      { 
        return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
      } 
      DateTime? torqueStart = null; 
      TimeSpan maxSpan = TimeSpan.FromMinutes(1); 
      // Scans in list order, so the pending start is the most recent start event not yet consumed
      // by a class 36 code 7 event.
      foreach (EventBase item in eventLogFile.EventLog.EventListOrdered)
      { 
        if (item.ClassId == 14 && item.CodeId == 595 && ((IValueEvent)item).Value != 0)
        { 
          torqueStart = item.TimeStamp; 
        } 
        else if (item.ClassId == 36 && item.CodeId == 7)
        { 
          // Example: a start event 45 seconds earlier is within one minute and returns
          // ErrorPending at once. One 90 seconds earlier fails the test, and the start is cleared
          // so it cannot pair with any later event.
          if (torqueStart.HasValue && (item.TimeStamp - torqueStart) <= maxSpan)
          { 
            return new AnalyzationResult(AnalyzationResultType.ErrorPending);
          } 
          torqueStart = null;
        } 
      } 
      return new AnalyzationResult(AnalyzationResultType.OK);
    } 
  } 
} 
