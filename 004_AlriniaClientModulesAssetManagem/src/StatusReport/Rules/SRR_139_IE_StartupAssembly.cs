/*
 * Declares SRR_139 on SRR_Base_ProcData for Basic products, red for both customer and service. All
 * analysis is inherited, because this class adds no analysis method.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{ 
  public class SRR_139_IE_StartupAssembly : SRR_Base_ProcData 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_139";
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
    /// <summary>
    /// Forwards 495 to the base constructor. Together with the ID, it is the only per-rule
    /// difference from SRR_138, which passes 494.
    /// </summary>
    public SRR_139_IE_StartupAssembly(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules, 495)
    { 
    } 
  } 
} 
