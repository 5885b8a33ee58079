namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// 메타 메시지를 처리하기 위한 기능 정의
    /// </summary>
    public interface IMessageDispatcher
    {
        /// <summary>
        /// Called with the source connection so one dispatcher can serve several connections.
        /// </summary>
        void Dispatcher(IConnectionContext context, MessageObject data);
    }
}
