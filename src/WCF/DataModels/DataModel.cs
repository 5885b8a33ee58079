/*
 * WCF data contracts that describe a remote method call and its data. WCFInvokeModel names an
 * interface and a method, lists WCFArgModel arguments, and may carry generic type arguments. Each
 * argument holds a type model, a string value and a by-ref flag. GetMethodType turns an argument
 * into the Type used for a method parameter, applying MakeByRefType for ref arguments. WCFData and
 * ContractData carry a request ID, a name, key/value inputs and a string result, and
 * WCFResultModel pairs typed data with string arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ralvelix.Auto.Contract.WCF.DataModels
{
#region ArgModel/CallModel
    [DataContract]
    public class WCFArgModel
    {
        [DataMember]
        public WCFTypeModel T { get; set; }
        [DataMember]
        public string V { get; set; }
        [DataMember]
        public bool IsRef { get; set; }

        public Type GetMethodType()
        {
            // Example: T naming System.Int32 with IsRef true gives Int32&, the type reflection
            // reports for a ref or out int parameter.
            if (IsRef)
                return GetTp().MakeByRefType();
            else
                return GetTp();
        }
        public Type GetTp()
        {
            // Returns null when the type name cannot be resolved, and GetMethodType then throws on
            // MakeByRefType for ref arguments.
            return T.GetTp();
        }
    }

    [DataContract]
    public class WCFInvokeModel
    {
        [DataMember]
        public string InterfaceName { get; set; }
        [DataMember]
        public string FuncName { get; set; }
        [DataMember]
        public List<WCFArgModel> Args { get; set; }
        [DataMember]
        public List<WCFTypeModel> GenericArgs { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors, so deserialized instances have these
        /// lists only when the data contains them.
        /// </summary>
        public WCFInvokeModel()
        {
            Args = new List<WCFArgModel>();
            GenericArgs = new List<WCFTypeModel>();
        }

        public bool IsGeneric()
        {
            // Example: a call to a method such as Get<int> carries one GenericArgs entry and so
            // counts as generic; Args is not checked.
            return GenericArgs.Count > 0;
        }
    }
#endregion

    /// <summary>
    /// Call By Thread (1:1)
    /// </summary>
    [DataContract]
    public class WCFData
    {
        public WCFData(string reqID, string reqName)
        {
            RequestID = reqID;
            RequestName = reqName;

            // Inputs start empty and are added as ContractData key/value strings.
            InputArags = new List<ContractData>();
        }
        [DataMember]
        public string RequestID { get; set; }
        [DataMember]
        public string RequestName { get; set; }
        [DataMember]
        public List<ContractData> InputArags { get; set; }
       
        [DataMember]
        public string OutputResult { get; set; }
    }

    /// <summary>
    /// KeyValue use by [DataContract]WCFData.cs
    /// </summary>
    [DataContract]
    public class ContractData
    {
        public ContractData(string key, string value)
        {
            Key = key;
            Value = value;
        }
        [DataMember]
        public string Key { get; set; }
        [DataMember]
        public string Value { get; set; }
    }

    /// <typeparam name="T"></typeparam>
    public class WCFResultModel<T>
    {
        public WCFResultModel()
        {
            Args = new List<string>();
        }
        public T Data { get; set; }
        public List<string> Args { get; set; } 
    }
}
