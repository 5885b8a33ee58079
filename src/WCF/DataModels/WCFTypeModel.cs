/*
 * Serializable type name that is resolved to a Type on first request and cached for later calls.
 */
using System;
using System.Runtime.Serialization;

namespace Ralvelix.Auto.Contract.WCF.DataModels
{
    [DataContract]
    public class WCFTypeModel
    {
        [DataMember]
        public string T { get; set; }

        private Type tp = null;
        public Type GetTp()
        {
            if (tp == null)
            {
                // Type.GetType searches the calling assembly and the core library unless T is
                // assembly-qualified; a failed lookup returns null, and since null is not cached
                // it is retried on the next call.
                tp = Type.GetType(T);
            }
            return tp;
        }
    }
}
