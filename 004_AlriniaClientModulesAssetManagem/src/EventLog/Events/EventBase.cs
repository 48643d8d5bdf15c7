/*
 * Wraps one raw event-log record and exposes its timestamp, index, read-only flag, class and code
 * identifiers, plus display texts built by subclasses. The class text defaults to a static lookup
 * by class id. The code text and the data text come from abstract hooks that each subclass
 * implements. The text properties call these hooks on every read, so nothing is cached and any
 * subclass state they use must be ready once construction ends.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events
{
    public abstract class EventBase
    {
        private readonly EvtClassNameResolver _classNameNameResolver;

        /// <summary>
        /// Both the event and the resolver are required, and a null for either throws
        /// ArgumentNullException before the object exists.
        /// </summary>
        protected EventBase(EventLogEvent eventLogEvent, EvtClassNameResolver classNameNameResolver, ProductType productType)
        {
            if (eventLogEvent == null)
                throw new ArgumentNullException("eventLogEvent");

            ProductType = productType;
            _classNameNameResolver = classNameNameResolver ?? throw new ArgumentNullException("classNameNameResolver");

            EventLogEvent = eventLogEvent;
        }

        public ProductType ProductType { get; }

        public EventLogEvent EventLogEvent { get; }

        public DateTime TimeStamp
        {
            get { return EventLogEvent.TimeStamp; }
        }


        public int Index
        {
            get { return EventLogEvent.Index; }
        }

        public bool ReadOnly
        {
            get { return EventLogEvent.ReadOnly; }
        }

        public Enums.EventClasses Class
        {
            // A class id with no matching enum member still casts without error and keeps its
            // numeric value.
            get { return (Enums.EventClasses)ClassId; }
        }

        public ushort ClassId
        {
            get { return EventLogEvent.EvtClassId; }
        }

        public string ClassIdText
        {
            get { return GetClassIdText(); }
        }

        public ushort CodeId
        {
            get { return EventLogEvent.EvtCodeId; }
        }

        public string CodeIdText
        {
            get { return GetCodeIdText(); }
        }

        public string Data
        {
            get { return GetParameter(); }
        }

        protected virtual string GetClassIdText()
        {
            return EvtClassNameResolver.GetEvtClassText(ClassId);
        }

        protected abstract string GetCodeIdText();

        protected string GetText(string objectId)
        {
            return TextHelper.GetText(objectId);
        }

        protected abstract string GetParameter();
    }
}
