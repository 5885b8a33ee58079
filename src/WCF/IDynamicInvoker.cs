/*
 * Request-reply WCF contract that takes a call description (route, service, method, arguments, ID)
 * and returns a string.
 */
using Ralvelix.Auto.Contract.WCF.DataModels;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Ralvelix.Auto.Contract.WCF
{
    [ServiceContract]
    public interface IDynamicInvoker
    {
        [OperationContract]
        string Invoke(WCFCallModel model);
    }
}
