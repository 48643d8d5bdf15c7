/*
 * Builds the concrete system event for a raw record by switching on its event code id. Codes 1 to
 * 13 each map to one specialized event type, and any other code maps to a generic unknown type.
 * Each type receives the same record, class resolver and product type, so callers get an EventBase
 * whose texts come from that subclass. The record and the resolver are both checked for null
 * first, so no event constructor is reached with either missing.
 */
using System;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    static class SystemMessageFactory
    {
        /// <summary>
        /// deviceIdentType is passed unchanged to the chosen event's constructor.
        /// </summary>
        public static EventBase Create(EventLogEvent eventLogEvent, EvtClassNameResolver classNameResolver, ProductType deviceIdentType)
        {
            if (eventLogEvent == null)
                throw new ArgumentNullException("eventLogEvent");
            if (classNameResolver == null)
                throw new ArgumentNullException("classNameResolver");

            EventBase result;
            // Dispatch uses only the code id and does not check the class id, so the record is
            // taken as a system event as given.
            switch (eventLogEvent.EvtCodeId)
            {
                // Each case block creates exactly one event and breaks, so codes never fall
                // through to one another.
                case 1:
                    {
                        //new SysStart
                        result = new System.SysStartEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 2:
                    {
                        //new clockchanged
                        result = new System.ClockChangedEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }

                case 3:
                    {
                        //new datechanged
                        result = new System.DateChangedEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 4:
                    {
                        //new download
                        result = new System.DownloadEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 5:
                    {
                        //new eventfilter
                        result = new System.EvtFilterEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 6:
                    {
                        //new operatingdatareset
                        result = new System.OperatingDataResetEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 7:
                    {
                        //new poweron
                        result = new System.PowerOnEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 8:
                    {
                        //new resetCharacteristic
                        result = new System.ResetCharacteristicsEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 9:
                    {
                        //new savechararacteristics
                        result = new System.SaveCharacteristicsEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }

                case 10:
                    {
                        result = new System.SetEndPositionEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 11:
                    {
                        result = new System.MaintananceResetEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 12:
                    {
                        result = new System.NandFatalErrorEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                case 13:
                    {
                        result = new System.USBConnectionStatusEvent(eventLogEvent, classNameResolver, deviceIdentType);
                        break;
                    }
                // Any other code, such as 0 or 14, yields UnknownSystemEvent, so the switch never
                // leaves result unassigned.
                default:
                    result = new System.UnknownSystemEvent(eventLogEvent, classNameResolver, deviceIdentType);
                    break;
            }
            // Every branch assigns result, so the method never returns null.
            return result;
        }
    }
}
