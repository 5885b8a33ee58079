using Ralvelix.Auto.Contract.WCF.DataModels;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Ralvelix.Auto.Contract.WCF
{
    /// <summary>
    /// A callback contract that subscribers implement.
    /// </summary>
    [ServiceContract]
    public interface INotifySubscriber
    {
        /// <summary>
        /// 실제로 WCF 서비스의 서버로 선언되는 WCF 서비스 객체
        /// </summary>
        object Instance { get; set; }


        /// <summary>
        /// One-way operations return no reply, so the sender never sees a failure inside the
        /// subscriber.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void LCServerAlive(bool heartbeat);

        [OperationContract(IsOneWay = true)]
        void Invoke(WCFCallModel model);
    }
}
