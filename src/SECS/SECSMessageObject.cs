/*
 * Base message tagged with a SECS event type.
 */
using Ralvelix.Connection;

namespace Ralvelix.Auto.Contract.SECS
{
    public class SECSMessageObject : MessageObject
    {
        public ESECSEventType SECSEventType { get; set; }
    }
}
