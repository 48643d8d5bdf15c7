/*
 * Immutable pair passed to FsmObex.HandleStateReached: the reporting state, whose runtime type
 * selects the event, and an optional payload object.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Fsm
{
    internal struct ObexResponse
    {
        internal readonly object State;
        internal readonly object ObexObject;

        internal ObexResponse(object state, object obxObj)
        {
            State = state;
            ObexObject = obxObj;
        }
    }
}
