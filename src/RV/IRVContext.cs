using Ralvelix.Auto.Contract.Configuration;
using Ralvelix.Auto.Contract.Middleware;

namespace Ralvelix.Auto.Contract.RV
{
    /// <summary>
    /// RV Context 정보
    /// </summary>
    public interface IRVContext : IConnectionContext, IConnectionContextExtensions, IMidContext
    {
        /// <summary>
        /// RV 메시지 전송
        /// </summary>
        void Send(RVMessageObject msg);

        /// <summary>
        /// RV Request 전송
        /// </summary>
        void SendRequest(RVMessageObject msg);

        /// <summary>
        /// RV Reply 전송
        /// </summary>
        void SendReply(RVMessageObject msg);

        /// <summary>
        /// Connection 설정 정보 셋팅
        /// </summary>
        RVConfiguration ConnConfiguration { get; }
    }
}
