/*
 * Checks the WCF contracts and data models. Each service interface must yield a valid contract
 * description with the expected operations, and the call model must survive a
 * DataContractSerializer round trip. The last test checks how the invoke and argument models
 * resolve type names.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using Ralvelix.Auto.Contract.WCF;
using Ralvelix.Auto.Contract.WCF.DataModels;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    public class WcfTests
    {
        [Theory]
        [InlineData(typeof(IDynamicInvoker), "Invoke", "")]
        [InlineData(typeof(INotifySubscriber), "Invoke,LCServerAlive", "Invoke,LCServerAlive")]
        [InlineData(typeof(ISubscriptionService), "ServerLinkTest,Subscribe,SubscribeWithId,Unsubscribe", "")]
        [InlineData(typeof(IWCFLinkTest), "LinkTest", "")]
        public void ServiceContractsAreValidWithTheirOperations(Type contract, string operations, string oneWay)
        {
            // GetContract throws on an interface that is not a valid service contract, so reaching
            // the asserts proves the contract is valid.
            ContractDescription description = ContractDescription.GetContract(contract);

            // Names are sorted before joining so the comparison does not depend on declaration
            // order. Only INotifySubscriber declares one-way operations.
            Assert.Equal(operations, string.Join(",", description.Operations.Select(o => o.Name).OrderBy(n => n)));
            Assert.Equal(oneWay, string.Join(",", description.Operations.Where(o => o.IsOneWay).Select(o => o.Name).OrderBy(n => n)));
        }

        [Fact]
        public void CallModelCrossesTheDataContractSerializer()
        {
            WCFCallModel call = new WCFCallModel { ServiceName = "Lot", Method = "Track", Args = new object[] { "L1", 3 } };
            DataContractSerializer serializer = new DataContractSerializer(typeof(WCFCallModel));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, call);
            // The stream is rewound so ReadObject starts at the beginning of the serialized XML.
            stream.Position = 0;

            WCFCallModel copy = (WCFCallModel)serializer.ReadObject(stream);

            // The copy's ID must equal the original's, so the ID travels through serialization
            // rather than being created again on read.
            Assert.Equal(new[] { call.ID, "Lot", "Track" }, new[] { copy.ID, copy.ServiceName, copy.Method });
            // The object array holds a string and an int, and both must come back equal.
            Assert.Equal(call.Args, copy.Args);
        }

        [Fact]
        public void InvokeModelResolvesGenericsAndArgumentTypes()
        {
            WCFInvokeModel invoke = new WCFInvokeModel();
            Assert.False(invoke.IsGeneric());
            // A single generic argument is enough for IsGeneric to return true.
            invoke.GenericArgs.Add(new WCFTypeModel { T = "System.String" });
            Assert.True(invoke.IsGeneric());

            WCFArgModel arg = new WCFArgModel { T = new WCFTypeModel { T = "System.Int32" }, V = "5" };
            Assert.Equal(typeof(int), arg.GetMethodType());
            arg.IsRef = true;
            // IsRef turns the resolved type into its by-reference form, such as a ref or out
            // parameter needs.
            Assert.Equal(typeof(int).MakeByRefType(), arg.GetMethodType());
            // An unknown type name resolves to null instead of throwing.
            Assert.Null(new WCFTypeModel { T = "No.Such.Type" }.GetTp());
        }
    }
}
