using Ralvelix.Auto.Contract;

namespace Ralvelix.Auto.Contract.PLC
{
    /// <summary>
    /// A PLC connection that reads and writes blocks described by PLCData.
    /// </summary>
    public interface IPLCContext : IConnectionContext
    {
        /// <summary>
        /// Block의 데이터를 쓴다.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="interval"></param>
        void WriteToPLC(PLCData data, int interval);

        /// <summary>
        /// Block의 데이터를 읽는다.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="interval"></param>
        void ReadFromPLC(PLCData data, int interval);

        /// <summary>
        /// PLC Command를 보낸다.(Command Format과 관련된 Command을 보낸다.)
        /// </summary>
        /// <param name="data"></param>
        void SendCommand(PLCData data);

        /// <summary>
        /// Block의 데이터를 찾는다.
        /// </summary>
        /// <param name="eqpName">설비명</param>
        /// <param name="blockName">블록명</param>
        /// <param name="prefix">블록명 앞단에 추가된 문자열(소스에 화살표 처리되었을때 주로 사용)</param>
        PLCData GetBlock(string eqpName, string blockName, string prefix = "");
    }
}
