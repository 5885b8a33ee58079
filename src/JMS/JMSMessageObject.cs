/*
 * Middleware message with one extra flag, IsTopic, which marks topic messages and is what
 * TimeoutManager receives as its isTopic argument.
 */
using Ralvelix.Connection;

namespace Ralvelix.Auto.Contract.JMS
{
    public class JMSMessageObject : Contract.Middleware.MidMessageObject
    {
        public JMSMessageObject() { }
        public bool IsTopic { get; set; }
    }
}
