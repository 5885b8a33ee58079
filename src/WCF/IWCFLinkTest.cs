/*
 * Parameterless request-reply WCF operation; a call that completes shows the channel works.
 */
using System.ServiceModel;

namespace Ralvelix.Auto.Contract.WCF
{
    [ServiceContract]
    public interface IWCFLinkTest
    {
        [OperationContract]
        void LinkTest();
    }
}
