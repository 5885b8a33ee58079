using Ralvelix.Auto.Contract.Configuration;

namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// 메타 커넥션 해당 CONTEXT 기본이 무었인지를 정의한다.
    /// </summary>
    public interface IConnectionContext
    {
        /// <summary>
        /// Connection Name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Meta Connection Type
        /// </summary>
        string Type { get; }

        /// <summary>
        /// 메타 커넥션이 연결되어 있는지의 상태
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// 연결의 상태를 오픈 상태로 한다.
        /// </summary>
        bool Open();

        /// <summary>
        /// 연결의 상태를 닫혀을 상태로 한다.
        /// </summary>
        /// <returns></returns>
        bool Close();
        
        /// <summary>
        /// Error 정보
        /// </summary>
        Error ErrorMessage { get; } 

        /// <summary>
        /// Settings the connection was created with; read-only through this interface.
        /// </summary>
        ConnectionConfigure Configuration { get; }
    }

}
