namespace Ralvelix.Auto.Contract.SECS
{
    /// <summary>
    /// A SECS connection that sends, replies, and looks up transactions.
    /// </summary>
    public interface ISECSContext : IConnectionContext, IConnectionContextExtensions
    {
        /// <summary>
        /// SEMI 메시지 전송
        /// </summary>
        bool SendMessage(MessageObject msg);
        /// <summary>
        /// SEMI 메시지 전송
        /// </summary>
        bool SendMessageByName(string msgName);

        /// <summary>
        /// SEMI 메시지 응답
        /// </summary>
        bool ReplyMessage(MessageObject msg);
        /// <summary>
        /// SECS 트랜잭션 가져오기
        /// </summary>
        SECSMessageObject GetTransaction(int stream, int function, long msgId = 0, string msgName = "");
    }
}
