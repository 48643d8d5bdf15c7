/*
 * Identifies an event either by wrapping a UiEventBase, whose IDs and texts take precedence, or by
 * raw class and code IDs.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public class EventIdentifier
{
    private readonly int _classId;
    private readonly int _codeId;

    /// <summary>
    /// In raw mode the ?? falls through to the stored fields; in wrapped mode those fields stay 0.
    /// </summary>
    public int ClassId => UiEventBase?.EventClassId ?? _classId;
    public int CodeId => UiEventBase?.EventCodeId ?? _codeId;
    private UiEventBase UiEventBase { get; }

    public string ClassText => UiEventBase?.EventClassText ?? EvtClassNameResolver.GetEvtClassText(_classId);
    /// <summary>
    /// No fallback: raw-mode identifiers have a null CodeText, and NameOfClassIdColumnHeader is
    /// null in wrapped mode.
    /// </summary>
    public string CodeText => UiEventBase?.EventCodeText;

    public string NameOfClassIdColumnHeader { get; }

    public EventIdentifier(UiEventBase uiEventBase)
    {
        UiEventBase = uiEventBase;
    }

    public EventIdentifier(int classId, int codeId, string nameOfClassIdColumnHeader = null)
    {
        _classId = classId;
        _codeId = codeId;
        NameOfClassIdColumnHeader = nameOfClassIdColumnHeader;
    }
}
