/*
 * Builds a fixed set of named diagnosis catalogs, each holding data objects picked from the list
 * given to the constructor. GetAllCatalogs pairs a localized catalog name with a hard-coded list
 * of ids and hands each list to GetDataObjectsById. That method resolves the ids one at a time
 * through GetDataObjectById and keeps only those found, in list order. An optional limit caps how
 * many ids of each list are examined, and the last catalog also drops some of its id groups
 * whenever a limit is given.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration;

public class ProcDataCatalogFactory
{
    /// <summary>
    /// The pool every id is resolved against. The constructor keeps the caller's list reference
    /// rather than a copy, so later changes to that list change what lookups find.
    /// </summary>
    private readonly List<DataObjectRenlanix> _dataObjects;

    public ProcDataCatalogFactory(List<DataObjectRenlanix> dataObjects)
    {
        _dataObjects = dataObjects;
    }
    /// <summary>
    /// Returns sixteen catalogs in a fixed order, built fresh on each call. With a null limit every
    /// id of every list is examined. With a limit, each GetDataObjectsById call examines at most
    /// that many ids, so a catalog can end up with fewer objects than the limit when ids are
    /// missing from the pool. The attribute marks the method's literals, which are ids, as not
    /// localizable; the displayed names come from SoftwareTexts.
    /// </summary>
    [Localizable(false)]
    public List<ProcDataCatalog> GetAllCatalogs(int? limit = null)
    {
        var procDataCatalogs= new List<ProcDataCatalog>();

        // Objects come out in the order of the id array, not the pool's order. With limit 3, this
        // catalog examines only PZD_2, PZD_117 and PZD_119.
        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_ProfibusDiagnosisFieldbusSignals,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_2","PZD_117","PZD_119","PZD_330","PZD_331",
                    "PZD_332","PZD_333","PZD_576","PZD_578","PZD_577",
                    "PZD_579","PZD_580","PZD_581","PZD_582"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_ProfibusDiagnosisOfFieldbusAndActuatorSignals,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_2","PZD_117","PZD_119","PZD_191","PZD_330",
                    "PZD_331","PZD_332","PZD_333","PZD_109","PZD_270",
                    "PZD_546","PZD_578","PZD_577","PZD_600","PZD_1412",
                    "PZD_1967"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisProfibus,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_2","PZD_117","PZD_119","PZD_191","PZD_330",
                    "PZD_331","PZD_332","PZD_333","PZD_510","PZD_541",
                    "PZD_576","PZD_578","PZD_577","PZD_600","PZD_1412",
                    "PZD_79"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisModbus,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_2","PZD_117","PZD_119","PZD_191","PZD_330",
                    "PZD_331","PZD_332","PZD_333","PZD_510","PZD_541",
                    "PZD_613","PZD_847","PZD_657","PZD_600","PZD_1412",
                    "PZD_79"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisFF,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_2","PZD_117","PZD_119","PZD_191","PZD_330",
                    "PZD_331","PZD_332","PZD_333","PZD_510","PZD_541",
                    "PZD_613","PZD_1035","PZD_657","PZD_600","PZD_1412",
                    "PZD_79"
                }, limit)
            }
        );

        // This list has fifteen ids. Unlike the Modbus, FF and Profinet lists, it has no extra id
        // between PZD_613 and PZD_657.
        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisHart,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_2","PZD_117","PZD_119","PZD_191","PZD_330",
                    "PZD_331","PZD_332","PZD_333","PZD_510","PZD_541",
                    "PZD_613","PZD_657","PZD_600","PZD_1412","PZD_79"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_GeneralFieldbusDiagnosisProfinet,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_2","PZD_117","PZD_119","PZD_191","PZD_330",
                    "PZD_331","PZD_332","PZD_333","PZD_510","PZD_541",
                    "PZD_613","PZD_1663","PZD_657","PZD_600","PZD_1412",
                    "PZD_79"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisForInverterError,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_1611","PZD_1612","PZD_1613","PZD_1782","PZD_1615",
                    "PZD_1616","PZD_1610","PZD_1656","PZD_1617","PZD_1658",
                    "PZD_2","PZD_1117","PZD_11","PZD_1585"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisInCombinationWithMpv,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_1616","PZD_1890","PZD_1362","PZD_1777","PZD_410","PZD_392",
                    "PZD_399","PZD_398","PZD_397","PZD_396","PZD_395","PZD_394",
                    "PZD_393"
                }, limit)
            }
        );

        // Ids with other prefixes, such as PRM_ here or CHN_ below, are matched by the same exact
        // id comparison; the prefix means nothing to the lookup.
        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisOfThePositioner,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_1018","PZD_1019","PZD_258","PZD_259","PZD_445",
                    "PZD_590","PZD_831","PZD_510","PZD_1030","PZD_1031",
                    "PZD_1032","PZD_1033","PZD_2","PZD_1117","PRM_214",
                    "PRM_215"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisOfThePositionerAcv,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_1018","PZD_1019","PZD_258","PZD_259","PZD_445",
                    "PZD_590","PZD_831","PZD_510","PZD_1030","PZD_1031",
                    "PZD_1032","PZD_1033","PZD_2","PZD_1117","PZD_11","PZD_1616"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisForWrongRotationNotification,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_1563","PZD_1339","PZD_1340","PZD_375","PZD_376",
                    "PZD_263","PZD_459","PZD_460","PZD_709","PZD_1117",
                    "PZD_410","PZD_545","PZD_258","PZD_259"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisOfApplicationsWithGearbox,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_258","PZD_259","PZD_410","PZD_117","PZD_119",
                    "PZD_79","PZD_146","PZD_3","PZD_268","PZD_269",
                    "PZD_109","PZD_1013","PZD_174","PZD_2","PZD_7",
                    "CHN_55"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisOfApplicationsInCombinationWithSqAndFqm,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_1593","PZD_1595","PZD_1598","PZD_1626","PZD_1627",
                    "PZD_1628","PZD_1714","PZD_1629","PZD_1630","PZD_410",
                    "PZD_146","PZD_3","PZD_117","PZD_119","PZD_1117",
                    "CHN_55"
                }, limit)
            }
        );

        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisOfApplicationsWithPidRegulator,
                UiDataObjects = GetDataObjectsById(new[]
                {
                    "PZD_824","PZD_709","PZD_821","PZD_1336","PZD_1337",
                    "PZD_817","PZD_734","PZD_819","PZD_275","PZD_403"
                }, limit)
            }
        );


        // This catalog is assembled from separate id groups, and each AddRange call applies the
        // limit on its own. With no limit the order is PZD_500 to PZD_502, PZD_509 to PZD_506,
        // CHN_32 to CHN_39, PZD_366, PZD_368, PZD_672, PZD_673, PZD_2, PZD_1117, which is 24 ids.
        var sliceAtInverterEvaluation = new List<DataObjectRenlanix>();
        sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
            new List<string>
            {
                "PZD_500", "PZD_501", "PZD_505", "PZD_504", "PZD_503", "PZD_502"
            }.AsReadOnly(), limit));
        // The optional groups are skipped whenever any limit is set, whatever its value, so a
        // limited catalog never contains PZD_506 to PZD_509.
        if (!limit.HasValue)
        {
            sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
                new List<string> { "PZD_509", "PZD_508", "PZD_507", "PZD_506" }.AsReadOnly(),
                limit));
        }

        sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
            new List<string> { "CHN_32", "CHN_33", "CHN_34", "CHN_35", "CHN_36", "CHN_37" }.AsReadOnly(),
            limit));
        // Same rule for CHN_38 and CHN_39: with a limit, the channel group stops at CHN_37 at
        // most.
        if (!limit.HasValue)
        {
            sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
                new List<string> { "CHN_38", "CHN_39" }.AsReadOnly(),
                limit));
        }

        // Single-id groups are unaffected by any limit of one or more, because one id is examined
        // before the limit check can break.
        sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
            new List<string> { "PZD_366" }.AsReadOnly(),
            limit));
        if (!limit.HasValue)
        {
            sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
                new List<string> { "PZD_368" }.AsReadOnly(),
                limit));
        }

        sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
            new List<string> { "PZD_672" }.AsReadOnly(),
            limit));
        if (!limit.HasValue)
        {
            sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
                new List<string> { "PZD_673" }.AsReadOnly(),
                limit));
        }

        // Because the limit is applied per group, the catalog total can exceed it. With limit 2,
        // up to PZD_500, PZD_501, CHN_32, CHN_33, PZD_366, PZD_672, PZD_2 and PZD_1117 are
        // examined, which is eight ids.
        sliceAtInverterEvaluation.AddRange(GetDataObjectsById(
            new List<string> { "PZD_2", "PZD_1117" }.AsReadOnly(),
            limit));

        // The assembled list is passed in directly as the catalog's objects.
        procDataCatalogs.Add(
            new ProcDataCatalog
            {
                Name = SoftwareTexts.T_PredefinedDataObjectsCatalog_DiagnosisOfApplicationsWithIoInterface,
                UiDataObjects = sliceAtInverterEvaluation
            }
        );


        // A catalog whose ids all fail to resolve is still returned, with an empty object list.
        return procDataCatalogs;
    }

    /// <summary>
    /// Walks ids by index so the position can be checked against the limit. A new list is returned
    /// on each call, and ids not found in the pool are skipped silently.
    /// </summary>
    private List<DataObjectRenlanix> GetDataObjectsById(IReadOnlyList<string> ids, int? limit)
    {
        var dataObjects = new List<DataObjectRenlanix>();
        for (int i = 0; i < ids.Count; i++)
        {
            var id = ids[i];
            // Each id costs a full scan of the pool; see GetDataObjectById.
            var dataObject = GetDataObjectById(id);
            if (dataObject != null)
            {
                dataObjects.Add(dataObject);
            }

            // The check runs after the lookup and counts ids examined, not objects found. With
            // limit 2 and ids [A, B, C] where A is missing, only A and B are examined, so the
            // result holds just B. A limit of zero or less still examines the first id, because
            // the break comes only after index 0 is processed.
            if (limit.HasValue && i + 1 >= limit)
            {
                break;
            }
        }

        return dataObjects;
    }


    private DataObjectRenlanix GetDataObjectById(string identifier)
    {
        // SingleOrDefault returns null when no pool entry has this id, which callers treat as
        // "skip". It throws InvalidOperationException when two or more entries share the id, and
        // that exception propagates out of GetAllCatalogs.
        return _dataObjects.SingleOrDefault(x => x.ID == identifier);
    }
}
