/*
 * Six connection event kinds with implicit values, so Error is 0.
 */
namespace Ralvelix.Auto.Contract
{
    public enum EventType
    {
       Error, Connected, Disconnected, RECDMessage, Timeout, Warn
    }
}
