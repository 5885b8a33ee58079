using System.IO;
using System.Xml.Serialization;
using Ralvelix.Auto.Contract.Configuration;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    public class ConfigurationTests
    {
        private static T Read<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void RVConfigReadsSubjectsWithTheirFields()
        {
            RVConfig config = Read<RVConfig>(
                "<RVConnection><Name>RV1</Name><Service>7500</Service><Network>lo</Network><Daemon>tcp:7500</Daemon>"
                + "<TargetSubjectList><RVSubject><Subject>EQP.TGT</Subject><Timeout>30</Timeout></RVSubject></TargetSubjectList>"
                + "<ListenSubjectList><RVSubject><Subject>EQP.LSN</Subject><Timeout>10</Timeout><FieldNameList>"
                + "<FieldName><Name>LOTID</Name><NickName>Lot</NickName></FieldName><FieldName><Name>QTY</Name></FieldName>"
                + "</FieldNameList></RVSubject></ListenSubjectList></RVConnection>");

            Assert.Equal(EnumConnectionType.RV, config.ConnectionType);
            Assert.Equal(new[] { "RV1", "7500", "lo", "tcp:7500" }, new[] { config.Name, config.Service, config.Network, config.Daemon });
            Assert.Equal("EQP.TGT", config.TargetSubjectList[0].Subject);
            Assert.Equal("30", config.TargetSubjectList[0].Timeout);
            Assert.Empty(config.TargetSubjectList[0].FieldNameList);
            RVSubject listen = Assert.Single(config.ListenSubjectList);
            Assert.Equal("EQP.LSN", listen.Subject);
            Assert.Equal("10", listen.Timeout);
            Assert.Equal(2, listen.FieldNameList.Count);
            Assert.Equal("LOTID", listen.FieldNameList[0].Name);
            Assert.Equal("Lot", listen.FieldNameList[0].NickName);
            Assert.Equal("QTY", listen.FieldNameList[1].Name);
        }
    }
}
