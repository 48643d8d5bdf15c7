/*
 * Message types sent through the messenger within the event log viewer, each carrying one payload:
 * filtered rows, the shared chart X range, legend check states, selected rows or an export
 * request.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Handler;
using SciChart.Data.Model;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

/// <summary>
/// Common base of the viewer's messages, so they all share the AlriniaMessage type.
/// </summary>
public class EventLogViewerMessage : AlriniaMessage
{
    #region Constructors

    public EventLogViewerMessage()
    {
    }

    #endregion
}

internal class EventLogViewerMessageDataFiltered : EventLogViewerMessage
{
    #region Properties

    public List<UiEventBase> FilteredData { get; }

    #endregion

    #region Constructors

    public EventLogViewerMessageDataFiltered(List<UiEventBase> data) => FilteredData = data;

    #endregion
}

internal class EventLogViewerMessageSharedXVisibleRange : EventLogViewerMessage
{
    #region Properties

    /// <summary>
    /// Typed as IRange; receivers such as the motor analysis check that it is a DateRange before
    /// using it.
    /// </summary>
    public IRange Range { get; }

    #endregion

    #region Constructors

    public EventLogViewerMessageSharedXVisibleRange(IRange range) => Range = range;

    #endregion
}

internal class EventLogViewerMessageAnnotationCheckBoxClicked : EventLogViewerMessage
{
    #region Properties

    public Dictionary<EventIdentifier, bool> LegendStates { get; }

    #endregion

    #region Constructors

    public EventLogViewerMessageAnnotationCheckBoxClicked(Dictionary<EventIdentifier, bool> legendStates) => LegendStates = legendStates;

    #endregion
}

internal class EventLogViewerMessageRowSelectionChanged : EventLogViewerMessage
{
    #region Properties

    public List<UiEventBase> SelectedItems { get; }

    #endregion

    #region Constructors

    public EventLogViewerMessageRowSelectionChanged(List<UiEventBase> selectedItems) => SelectedItems = selectedItems;

    #endregion
}

internal class EventLogViewerMessageExportTable : EventLogViewerMessage
{
    #region Properties

    public string FileName { get; }

    /// <summary>
    /// Flag passed unchanged to whichever receiver performs the export, together with the target
    /// file name.
    /// </summary>
    public bool ExportCompleteTable { get; }

    #endregion

    #region Constructors

    public EventLogViewerMessageExportTable(string fileName, bool exportCompleteTable)
    {
        FileName = fileName;
        ExportCompleteTable = exportCompleteTable;
    }

    #endregion
}
