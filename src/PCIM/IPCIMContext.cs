using Ralvelix.Auto.Contract.Configuration;

namespace Ralvelix.Auto.Contract.PCIM
{
    /// <summary>
    /// A PCIM connection that can send messages and fetch them by command and type.
    /// </summary>
    public interface IPCIMContext : IConnectionContext, IConnectionContextExtensions
    {
        /// <summary>
        /// PCIM 메시지 전송
        /// </summary>
        void SendMessage(PCIMMessageObject msg);

        /// <summary>
        /// PCIM 메시지 쿠기
        /// </summary>
        PCIMMessageObject GetMessage(string cmd, string type);
    }
}
