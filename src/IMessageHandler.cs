/*
 * Empty marker interface extended by the PCIM, PLC and SECS handler contracts.
 */
namespace Ralvelix.Auto.Contract
{
    public interface IMessageHandler
    {
    }
}
