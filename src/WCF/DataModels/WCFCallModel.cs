using System;

namespace Ralvelix.Auto.Contract.WCF.DataModels
{
    /// <summary>
    /// 서비스 정보를 호출하기 위한 상세 호출 객체
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class WCFCallModel
    {
        /// <summary>
        /// A new call always gets a fresh GUID ID; a deserialized call keeps its sender's ID.
        /// </summary>
        public WCFCallModel()
        {
            // GUID text, for example in the 8-4-4-4-12 hex form, so each call can be told apart.
            ID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 라우팅 키
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string RouteKey { get; set; }

        /// <summary>
        /// 서비스 Key
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ServiceName { get; set; }

        /// <summary>
        /// 메소드 이름
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Method { get; set; }

        /// <summary>
        /// Args 입력 방법
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public object[] Args { get; set; }

        /// <summary>
        /// Id Key 자동셋팅
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ID { get; set; }
    }
}
