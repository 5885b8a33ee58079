/*
 * Handler contract that receives the PCIM context and the message to process.
 */
namespace Ralvelix.Auto.Contract.PCIM
{
    public interface IPCIMMessageHandler : IMessageHandler
    {
        void Execute(IPCIMContext context, PCIMMessageObject data);
    }
}
