/*
 * WCF contract that lets clients subscribe to or unsubscribe from named event operations, register
 * under a name, and probe the server link. Each operation is request-reply, since none is marked
 * one-way.
 */
using Ralvelix.Auto.Contract.WCF.DataModels;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Ralvelix.Auto.Contract.WCF
{
    /// <summary>
    /// 구독 요청 처리를 위한 인터페이스 정의
    /// </summary>
    [ServiceContract]
    public interface ISubscriptionService
    {
        [OperationContract]
        void Subscribe(string eventOperation, bool mainClient);

        [OperationContract]
        void SubscribeWithId(string name);

        [OperationContract]
        void Unsubscribe(string eventOperation);

        [OperationContract]
        void ServerLinkTest();
    }
}
