using Ralvelix.Auto.Contract.Configuration;

namespace Ralvelix.Auto.Contract.Middleware
{
    /// <summary>
    /// MQ or RV 송수신메시지의 primary, transcationId, waitReply를 설정하기 위한 접점 공통 Interface
    /// </summary>
    public interface IMidContext
    {
        /// <summary>
        /// Sets the message ID, transaction ID, and the primary and waitReply flags for the next
        /// exchange over MQ or RV.
        /// </summary>
        void SetMessageProperties(string msgId, string transactionId, bool isPrimary, bool waitReply);
    }
}
