/*
 * Handler contract that receives the PLC context and the block data to process.
 */
namespace Ralvelix.Auto.Contract.PLC
{
    public interface IPLCEventHandler : IMessageHandler
    {
        void Execute(IPLCContext context, PLCData data);
    }
}
