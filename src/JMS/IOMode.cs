namespace Ralvelix.Auto.Contract.JMS
{
    /// <summary>
    /// MessageObject에서 정의하는 동기, 비동기를 구분하기 위한 값
    /// </summary>
    public enum IOMode
    {
        /// <summary>
        /// 동기(전송하고 응답을 받아야함-SendMessage())
        /// </summary>
        Synchronous = 0,

        /// <summary>
        /// 비동기(전송만 하고 끝냄-AsyncSendMessage())
        /// </summary>
        Asynchronous = 1
    }
}
