/*
 * Message describing a time marker edit, whose constructor also applies the edit to a static
 * marker list shared by all instances. It looks up the marker by Counter, then adds, moves,
 * deletes, selects or unselects it according to the state. For an unknown ID, only Add has any
 * effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

public class EventLogViewerMessageMarkerChanged : EventLogViewerMessage
{
    private static int _idCounter;


    public TimeMarker LastUpdatedMarker { get; }

    public enum MarkerStates { Add, Change, Delete, Select, Unselect }

    public MarkerStates MarkerState { get; }

    /// <summary>
    /// Created lazily on first construction and kept for the lifetime of the process.
    /// </summary>
    public static List<TimeMarker> Markers { get; private set; }

    public EventLogViewerMessageMarkerChanged(int id, DateTime newTimeStamp, MarkerStates markerState)
    {
        Markers ??= [];

        var foundMarker = Markers.FirstOrDefault(x => x.Counter == id);

        if (foundMarker != null)
        {
            LastUpdatedMarker = foundMarker;
        }

        MarkerState = markerState;

        switch (markerState)
        {
            case MarkerStates.Add:
                if (foundMarker == null)
                {
                    // New markers get the next static counter value, starting at 1, regardless of
                    // the id passed in; Add with an existing id just reports that marker.
                    LastUpdatedMarker = new TimeMarker { X = newTimeStamp, Counter = ++_idCounter };
                    Markers.Add(LastUpdatedMarker);
                    id = _idCounter;
                }

                break;
            case MarkerStates.Change:
                if (foundMarker != null)
                {
                    foundMarker.X = newTimeStamp;
            }

                break;
            case MarkerStates.Delete:
                if (foundMarker != null)
                {
                    // After Delete, LastUpdatedMarker still refers to the removed marker.
                    Markers.Remove(Markers.FirstOrDefault(x => x.Counter == id));
                }

                break;
            case MarkerStates.Select:
                if (foundMarker != null)
                {
                    foundMarker.IsSelected = true;
            }

                break;
            case MarkerStates.Unselect:
                if (foundMarker != null)
                {
                    foundMarker.IsSelected = false;
            }

                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
