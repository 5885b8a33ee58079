/*
 * SECS handler contract and its event kinds; each Execute call carries the context, which event
 * occurred, and the message.
 */
namespace Ralvelix.Auto.Contract.SECS
{
    public interface ISECSMessageHandler : IMessageHandler
    {
        void Execute(ISECSContext context, ESECSEventType eventType, SECSMessageObject data);
    }

    public enum ESECSEventType
    {
        Error, Connected, Disconnected, PrimaryRcvd, PrimarySend, SecondaryRcvd, SecondarySend
    }
}
