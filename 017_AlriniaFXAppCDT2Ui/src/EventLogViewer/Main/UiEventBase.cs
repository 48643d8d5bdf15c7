/*
 * Wraps one event log entry for display and binding. It copies the entry's timestamp, ids, texts
 * and values into change-notifying properties and picks a PlotType for charting. The constructor
 * calls Update at once, and Update can be called again to refresh. Setters raise PropertyChanged
 * only when the value really changes, so a refresh notifies only what differs. TimeStampCorrected
 * is derived as TimeStamp plus TimeSpanToCorrect and is kept in step by both setters. Update
 * decides PlotType in stages: a Bool default, then the command value subtypes, then group events,
 * and last the event class ids 34 to 37. Each later stage overrides the earlier ones.
 */
using System;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.DrvCmd;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main
{
    public class UiEventBase : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// May be null, in which case Update leaves every property at its default.
        /// </summary>
        private readonly EventBase _eventBase;                

        private TimeSpan _timeSpanToCorrect;        
        private PlotTypes _plotType;
        private DateTime _timeStamp;
        private DateTime _timeStampCorrected;
        private TimeSpan _period;
        private int _index;
        private int _overallIndex;
        private int _upTimeIndex;
        private bool _isSealedStorage;
        private string _eventClassText;
        private string _eventCodeText;
        private int _eventClassId;
        private int _eventCodeId;
        private string _eventData;
        private EventGroups _eventGroup;
        private double _eventDataValue;
        private string _eventDataUnit;                
        private EventStatus _eventStatus;
        private string _eventStatusReasonText;
        private string _eventEnumText;
        private bool _isSelected;

        #endregion

        #region Properties

        /// <summary>
        /// This setter neither skips equal values nor raises a notification for itself. It always
        /// recomputes TimeStampCorrected, which notifies only when the result differs. For example,
        /// a TimeStamp of 10:00 and an offset of +2 h gives 12:00.
        /// </summary>
        public TimeSpan TimeSpanToCorrect
        {
            get => _timeSpanToCorrect;
            set
            {
                _timeSpanToCorrect = value;
                TimeStampCorrected = TimeStamp + value;
            }
        }
        
        public PlotTypes PlotType
        {
            get => _plotType;
            set
            {
                if (value == _plotType)
                    return;

                _plotType = value;

                RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// TimeStampCorrected is recomputed with the current offset. The result is therefore the
        /// same whether the offset or the timestamp is set first.
        /// </summary>
        public DateTime TimeStamp
        {
            get => _timeStamp;
            set
            {
                if (value == _timeStamp)
                    return;

                _timeStamp = value;
                RaisePropertyChanged();
                TimeStampCorrected = TimeStamp + _timeSpanToCorrect;
            }
        }

        /// <summary>
        /// Private so that TimeStamp and TimeSpanToCorrect are the only writers, which keeps the
        /// sum consistent.
        /// </summary>
        public DateTime TimeStampCorrected
        {
            get => _timeStampCorrected;
            private set
            {
                if (value == _timeStampCorrected)
                    return;

                _timeStampCorrected = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// PeriodString is computed on each read, so it is notified here together with Period.
        /// Update never sets Period.
        /// </summary>
        public TimeSpan Period
        {
            get => _period;
            set
            {
                if (value == _period)
                    return;

                _period = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(PeriodString));
            }
        }

        public string PeriodString => DateTimeHelper.ToStringDHMS(Period, true);
        
        public int Index
        {
            get => _index;
            set
            {
                if (value == _index)
                    return;

                _index = value;

                RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Update sets only Index. OverallIndex and UpTimeIndex stay as other code sets them.
        /// </summary>
        public int OverallIndex
        {
            get => _overallIndex;
            set
            {
                if (value == _overallIndex)
                    return;

                _overallIndex = value;

                RaisePropertyChanged();
            }
        }

        public int UpTimeIndex
        {
            get => _upTimeIndex;
            set
            {
                if (value == _upTimeIndex)
                    return;

                _upTimeIndex = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Filled from the event's ReadOnly flag.
        /// </summary>
        public bool IsSealedStorage
        {
            get => _isSealedStorage;
            set
            {
                if (value == _isSealedStorage)
                    return;

                _isSealedStorage = value;

                RaisePropertyChanged();
            }
        }

        public string EventClassText
        {
            get => _eventClassText;
            set
            {
                if (value == _eventClassText)
                    return;

                _eventClassText = value;

                RaisePropertyChanged();
            }
        }

        public string EventCodeText
        {
            get => _eventCodeText;
            set
            {
                if (value == _eventCodeText)
                    return;

                _eventCodeText = value;

                RaisePropertyChanged();
            }
        }

        public int EventClassId
        {
            get => _eventClassId;
            set
            {
                if (value == _eventClassId)
                    return;

                _eventClassId = value;

                RaisePropertyChanged();
            }
        }

        public int EventCodeId
        {
            get => _eventCodeId;
            set
            {
                if (value == _eventCodeId)
                    return;

                _eventCodeId = value;

                RaisePropertyChanged();
            }
        }

        public string EventData
        {
            get => _eventData;
            set
            {
                if (value == _eventData)
                    return;

                _eventData = value;

                RaisePropertyChanged();
            }
        }

        public EventGroups EventGroup
        {
            get => _eventGroup;
            set
            {
                if (value == _eventGroup)
                    return;

                _eventGroup = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Holds either the command's normalized value or a group event's value multiplied by its
        /// scale factor.
        /// </summary>
        public double EventDataValue
        {
            get => _eventDataValue;
            set
            {
                if (value == _eventDataValue)
                    return;

                _eventDataValue = value;

                RaisePropertyChanged();
            }
        }

        public string EventDataUnit
        {
            get => _eventDataUnit;
            set
            {
                if (value == _eventDataUnit)
                    return;

                _eventDataUnit = value;

                RaisePropertyChanged();
            }
        }
        
        public EventStatus EventStatus
        {
            get => _eventStatus;
            set
            {
                if (value == _eventStatus)
                    return;

                _eventStatus = value;

                RaisePropertyChanged();
            }
        }
        
        public string EventStatusReasonText
        {
            get => _eventStatusReasonText;
            set
            {
                if (value == _eventStatusReasonText)
                    return;

                _eventStatusReasonText = value;

                RaisePropertyChanged();
            }
        }

        public string EventEnumText
        {
            get => _eventEnumText;
            set
            {
                if (value == _eventEnumText)
                    return;

                _eventEnumText = value;

                RaisePropertyChanged();
            }
        }        

        /// <summary>
        /// Pure UI state that Update never changes.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected)
                    return;

                _isSelected = value;

                RaisePropertyChanged();
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Update runs immediately, so all values are filled before the object is bound.
        /// </summary>
        public UiEventBase(EventBase eventBase)
        {
            _eventBase = eventBase;
            
            Update();
        }
        
        #endregion

        #region Public methods

        /// <summary>
        /// Values such as EventStatus and EventEnumText are only assigned in type-specific
        /// branches. On a repeated call they keep their earlier value unless a branch assigns them
        /// again.
        /// </summary>
        public void Update()
        {
            if (_eventBase == null)
                return;

            try
            {
                TimeStamp = _eventBase.TimeStamp;
                Index = _eventBase.Index;
                IsSealedStorage = _eventBase.ReadOnly;
                EventClassId = _eventBase.ClassId;
                EventCodeId = _eventBase.CodeId;
                EventClassText = _eventBase.ClassIdText;
                EventCodeText = _eventBase.CodeIdText;
                EventData = _eventBase.Data;

                // PlotType and unit are reset on every call, before the branches below may
                // override them.
                PlotType = PlotTypes.Bool;
                EventDataUnit = string.Empty;

                if (_eventBase is CommandEvent command)
                {
                    EventStatus = command.Status;
                    EventStatusReasonText = command.ReasonText;
                }

                // These are separate ifs, not an else chain, so an event matching more than one
                // type check gets every matching branch applied in order.
                if (_eventBase is CommandValueEvent commandValue)
                {
                    EventDataValue = commandValue.ValueNormalized;

                    // The first matching case wins, so setpoint commands are checked before move
                    // commands. Any other command value event falls to the default.
                    switch (_eventBase)
                    {
                        case SetpointDrvCommandEvent setpointDrvCommandEvent:
                            EventEnumText = setpointDrvCommandEvent.MoveCommandName;
                            PlotType = PlotTypes.SetPoint;
                            break;
                        case MoveDrvCommandEvent moveDrvCommandEvent:
                            EventEnumText = moveDrvCommandEvent.MoveCommandName;
                            PlotType = PlotTypes.Enum;
                            break;
                        default:
                        {
                            if (commandValue.IsEnum)
                            {
                                // The text before the first semicolon becomes EventEnumText, and
                                // Data without a semicolon is used whole. For example, "Closed;2"
                                // gives "Closed". A null Data throws here and ends Update through
                                // the catch below.
                                var enumArray = commandValue.Data.Split(';');
                                if (enumArray.Length > 0)
                                {
                                    EventEnumText = enumArray[0];
                                }
                        
                                PlotType = PlotTypes.Enum;
                            }

                            break;
                        }
                    }
                }

                if (_eventBase is GroupEvent groupEvent)
                {
                    // Shown scaled. For example, Value 250 with ScalFactor 0.1 gives 25.
                    EventDataValue = groupEvent.Value * groupEvent.ScalFactor;

                    if (groupEvent.IsIntegerWithRange)
                    {
                        PlotType = PlotTypes.Numeric;
                        EventDataUnit = groupEvent.Unit;
                    }

                    // Checked after the integer-range case. If both flags are true, Enum wins
                    // while the unit set above is kept.
                    if (groupEvent.IsEnum)
                    {
                        var enumArray = groupEvent.Data.Split(';');
                        if (enumArray.Length > 0)
                        {
                            EventEnumText = enumArray[0];
                        }

                        PlotType = PlotTypes.Enum;
                    }

                    EventStatus = groupEvent.Status;
                    EventStatusReasonText = groupEvent.ReasonText;
                }

                // Runs last and overrides any PlotType chosen above. Class ids other than 34 to 37
                // keep the type from the earlier stages.
                if (EventClassId == 34)
                {
                    PlotType = PlotTypes.Parameter;
                }
                else if (EventClassId == 35)
                {
                    PlotType = PlotTypes.Unlocks;
                }
                else if (EventClassId == 36)
                {
                    PlotType = PlotTypes.System;
                }
                else if (EventClassId == 37)
                {
                    PlotType = PlotTypes.Simulation;
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        #endregion
    }
}
