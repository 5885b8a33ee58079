/*
 * Adds broker middleware data to the base message: source and target subjects, the entity payload,
 * a context object and the event type.
 */
using Ralvelix.Auto.Contract;

namespace Ralvelix.Auto.Contract.Middleware
{
    public class MidMessageObject : MessageObject
    {
        public object EntityObject { get; set; }
        public string TargetSubject { get; set; }
        public string SourceSubject { get; set; }
        public object MessageContext { get; set; }
        public EventType MessageEvent { get; set; }
    }
}
