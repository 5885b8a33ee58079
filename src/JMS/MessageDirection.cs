namespace Ralvelix.Auto.Contract.JMS
{
    /// <summary>
    /// JMS 전송 방향 정의
    /// </summary>
    public enum MessageDirection
    {
        /// <summary>
        /// IN is 0 and OUT is 1 by declaration order.
        /// </summary>
        IN, OUT 
    }
}
