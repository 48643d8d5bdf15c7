/*
 * Builds the firmware-gated feature table for one AC2 actuator product variant.
 * CreateAllFeatureInfos overrides the base service. It starts from the list that
 * CreateBaseFeatureInfos returns and hands that same list to exactly one variant-specific Add
 * method, which appends entries in place. Each entry pairs a FeatureType with a minimum and
 * maximum firmware Version. The variant is fixed at construction and read only when the table is
 * built, while the embedded version goes straight to the base class.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Models;
using Alrinia.Common.DataDefinition.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using ProductVariantAC2 = Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.ProductVariantAC2;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services;

/// <summary>
/// Variant-aware subclass of ActuatorFeatureService; the only thing it shapes itself is the table
/// of entries, and the embedded version it receives is handled by the base.
/// </summary>
public class ActuatorFeatureServiceAC2 : ActuatorFeatureService
{
    /// <summary>
    /// Set once in the constructor and never reassigned; it alone decides which Add method runs in
    /// CreateAllFeatureInfos.
    /// </summary>
    private readonly ProductVariantAC2 _productVariantAc2;

    /// <summary>
    /// The embedded version is forwarded to the base constructor untouched, and this class keeps
    /// only the variant.
    /// </summary>
    public ActuatorFeatureServiceAC2(EmbeddedVersion embeddedVersion, ProductVariantAC2 productVariantAc2)
        : base(embeddedVersion)
    {
        _productVariantAc2 = productVariantAc2;
    }

    /// <summary>
    /// Returns the base entries followed by the selected variant's entries, so the order is base
    /// first, then the additions in the order they are written. Example: for Hydraulic the result
    /// is the base list plus MaintenanceContactor and SetEndpositionsViaTool, both from 4.4.0.
    /// </summary>
    protected override List<TypeVersionInfo<FeatureType>> CreateAllFeatureInfos()
    {
        // A new list is built on every call, so entries appended by an Add method never carry over
        // into a later call or into another variant's table.
        var featureInfos = CreateBaseFeatureInfos();

        // Each of the eight named variants has its own case. The Add methods change featureInfos
        // in place and return nothing, so the list they receive must be the same instance that is
        // returned below.
        switch (_productVariantAc2)
        {
            case ProductVariantAC2.Standard:
                AddStandardFeatures(featureInfos);
                break;
            case ProductVariantAC2.Hydraulic:
                AddHydraulicFeatures(featureInfos);
                break;
            case ProductVariantAC2.MPV:
                AddMpvFeatures(featureInfos);
                break;
            case ProductVariantAC2.LPV:
                AddLpvFeatures(featureInfos);
                break;
            case ProductVariantAC2.SARV:
                AddSarvFeatures(featureInfos);
                break;
            // SARV_MPV and SARV_SRF run only their own methods and not AddSarvFeatures as well.
            // They therefore lack the RemoteControl, end-position and
            // NumberOfRotationsNominalValue entries that SARV adds.
            case ProductVariantAC2.SARV_MPV:
                AddSarvMpvFeatures(featureInfos);
                break;
            case ProductVariantAC2.SARV_SRF:
                AddSarvSrfFeatures(featureInfos);
                break;
            case ProductVariantAC2.SRF:
                AddSrfFeatures(featureInfos);
                break;
            // Reached for any value outside the eight cases, such as an integer cast to the enum
            // that matches no named member; no table is returned and the exception goes to the
            // caller.
            default:
                throw new Exception($"Unknown AC2 product variant");
        }

        // This is the same list instance that the chosen Add method extended.
        return featureInfos;
    }

    /// <summary>
    /// Entries common to every variant. All entries except PasswordLengthOfFour use the inherited
    /// MaxDummyVersion as their upper bound. PasswordLengthOfFour ends at 7.99.99 and
    /// PasswordLengthOfSix starts at 8.0.0, so firmware 7.99.99 falls in the four-character range
    /// and 8.0.0 in the six-character one. Many entries start at 0.0.0.
    /// </summary>
    private List<TypeVersionInfo<FeatureType>> CreateBaseFeatureInfos()
    {
        // The collection initializer keeps the written order, so the base part of the result
        // starts with the five maintenance entries.
        var featureInfos = new List<TypeVersionInfo<FeatureType>>
        {
            new()
            {
                // The five maintenance entries share the 4.4.0 minimum, while later entries have
                // their own thresholds, for example LongTermRecording from 4.3.0 and Simulation
                // from 3.4.1.
                MinFwVersion = new Version(4, 4, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.MaintenanceORing
            },
            new()
            {
                MinFwVersion = new Version(4, 4, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.MaintananceLubricant
            },
            new()
            {
                MinFwVersion = new Version(4, 4, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.MaintenanceMechanics
            },
            new()
            {
                MinFwVersion = new Version(4, 4, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.MaintenanceInterval
            },
            new()
            {
                MinFwVersion = new Version(4, 4, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.MaintenanceResetValues
            },
            new()
            {
                MinFwVersion = new Version(4, 3, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.LongTermRecording
            },
            new()
            {
                MinFwVersion = new Version(3, 4, 1),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.Simulation
            },
            new()
            {
                MinFwVersion = new Version(4, 0, 1),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.ParameterSubscription
            },
            new()
            {
                MinFwVersion = new Version(4, 6, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.CalmedTorqueProcessDataForRemoteControl
            },
            new()
            {
                MinFwVersion = new Version(3, 1, 1),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.LedColorConfiguration
            },
            new()
            {
                MinFwVersion = new Version(1, 0, 2),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.EnableFunction
            },
            new()
            {
                MinFwVersion = new Version(6, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.DisableConnectionMonitoring
            },
            new()
            {
                MinFwVersion = new Version(6, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.ChangePasswordViaServiceInterface
            },
            new()
            {
                MinFwVersion = new Version(1, 0, 2),
                MaxFwVersion = new Version(7, 99, 99),
                Type = FeatureType.PasswordLengthOfFour
            },
            new()
            {
                MinFwVersion = new Version(8, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.PasswordLengthOfSix
            },
            new()
            {
                MinFwVersion = new Version(5, 10, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.SetEndpositionActuatorCounterClockwise
            },
            new()
            {
                MinFwVersion = new Version(1, 0, 2),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.ThermalError
            },
            new()
            {
                MinFwVersion = new Version(6, 9, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.SetMpvHomeport
            },
            new()
            {
                MinFwVersion = new Version(1, 0, 2),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.DriveCommandSelfHolding
            },
            new()
            {
                MinFwVersion = new Version(1, 0, 2),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.IntermediatePositions
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.EventLogFile
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.Characteristics
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.ConfigurationFunction
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.SnapshotFunction
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.LiveView
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.StatusInterface
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.SetDateAndTime
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.RestartDevice
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.TrippingTorque
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.SystemFileCheck
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.DeviceStatus
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.DeviceStatus
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.DeviceLevel
            },
            new()
            {
                MinFwVersion = new Version(6, 8, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.ValidAnswerOnLoginWithCurrentUserLevel
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.TorquePivotPoints
            },
            new()
            {
                MinFwVersion = new Version(6, 9, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.AutoLooseControlOnDeviceLevelOperator
            },
            new()
            {
                MinFwVersion = new Version(1, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.ProcessController
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.HasPhysicalOperationModeSwitch
            },
            new()
            {
                MinFwVersion = new Version(0, 0, 0),
                MaxFwVersion = MaxDummyVersion,
                Type = FeatureType.ResetOfOperationalAndMaintenanceData
            }
        };
        // CreateAllFeatureInfos appends to this list, so it has to stay a mutable List and not a
        // read-only view.
        return featureInfos;
    }

    /// <summary>
    /// Standard gets the widest set of additions. It adds RemoteControl from 1.0.2,
    /// MaintenanceContactor and SetEndpositionsViaTool from 4.4.0, SetEndpositionsWithStroke from
    /// 5.2.0 and NandHealthState from 8.0.0.
    /// </summary>
    private void AddStandardFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        // Here RemoteControl starts at 1.0.2, while SARV adds the same type only from 5.5.0; no
        // other variant adds it.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(1, 0, 2),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.RemoteControl
        });
        // MaintenanceContactor from 4.4.0 is shared with the Hydraulic, MPV and LPV methods. SRF
        // adds it only from 6.1.0, and none of the three SARV variants add it.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(4, 4, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.MaintenanceContactor
        });
        // Stroke-based end positions start later than the tool-based entry below: 5.2.0 against
        // 4.4.0.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(5, 2, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SetEndpositionsWithStroke
        });
        // Same type and 4.4.0 threshold as in AddHydraulicFeatures; SARV adds it only from 5.5.0.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(4, 4, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SetEndpositionsViaTool
        });
        // NandHealthState is added by no other variant, and its 8.0.0 minimum equals that of
        // PasswordLengthOfSix in the base list.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(8, 0, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.NandHealthState
        });
    }

    /// <summary>
    /// Hydraulic adds two entries, both from 4.4.0. Unlike Standard, it gets no RemoteControl,
    /// stroke-based end positions or NandHealthState.
    /// </summary>
    private void AddHydraulicFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(4, 4, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.MaintenanceContactor
        });
        // Matches the Standard threshold for tool-based end positions.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(4, 4, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SetEndpositionsViaTool
        });
    }

    /// <summary>
    /// MPV and LPV add an identical single entry.
    /// </summary>
    private void AddMpvFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(4, 4, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.MaintenanceContactor
        });
    }

    /// <summary>
    /// Same content as AddMpvFeatures but written out separately, so a change to one does not reach
    /// the other.
    /// </summary>
    private void AddLpvFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(4, 4, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.MaintenanceContactor
        });
    }

    /// <summary>
    /// SARV adds four entries from 5.5.0 and SpecialMotors from 5.8.0. A device on 5.6.0 therefore
    /// falls inside the first four ranges but below the SpecialMotors minimum.
    /// </summary>
    private void AddSarvFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        // Of all the variants, only Standard and SARV add RemoteControl, and the two use different
        // minimums.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(5, 5, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.RemoteControl
        });
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(5, 5, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SetEndpositionsWithStroke
        });
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(5, 5, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SetEndpositionsViaTool
        });
        // NumberOfRotationsNominalValue is added only for SARV.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(5, 5, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.NumberOfRotationsNominalValue
        });
        // SpecialMotors appears in all three SARV variants: from 5.8.0 here and in SARV_MPV, and
        // from 6.1.0 in SARV_SRF.
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(5, 8, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SpecialMotors
        });
    }

    /// <summary>
    /// Adds only SpecialMotors and does not call AddSarvFeatures, so the other SARV entries are
    /// absent from this variant's table.
    /// </summary>
    private void AddSarvMpvFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(5, 8, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SpecialMotors
        });
    }

    /// <summary>
    /// Adds the same single type as AddSarvMpvFeatures, but with a later 6.1.0 minimum.
    /// </summary>
    private void AddSarvSrfFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(6, 1, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.SpecialMotors
        });
    }

    /// <summary>
    /// SRF adds MaintenanceContactor with a 6.1.0 minimum, later than the 4.4.0 used by the
    /// Standard, Hydraulic, MPV and LPV methods.
    /// </summary>
    private void AddSrfFeatures(List<TypeVersionInfo<FeatureType>> featureInfos)
    {
        featureInfos.Add(new TypeVersionInfo<FeatureType>
        {
            MinFwVersion = new Version(6, 1, 0),
            MaxFwVersion = MaxDummyVersion,
            Type = FeatureType.MaintenanceContactor
        });
    }
}
