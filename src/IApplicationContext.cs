using System;
using System.Collections.Generic;
using Ralvelix.Auto.Contract.Configuration;

namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// Central entry point: opens and looks up connections, resolves registered instances, and
    /// creates WCF clients.
    /// </summary>
    public partial interface IApplicationContext
    {
        /// <summary>
        /// Opens one connection by name; OpenAllConnectionContext opens every configured
        /// connection.
        /// </summary>
        IConnectionContext OpenConnection(string name);

        List<IConnectionContext> OpenAllConnectionContext();

        IDbContext CreateDBContext();

        IConnectionContext GetContext(string connId); 

        /// <summary>
        /// 해당 Connection에서 등록된 Type을 추출
        /// </summary>
        T ResolveInstanceByKey<T>(string key);

        /// <summary>
        /// The key is matched loosely here, unlike the exact match in ResolveInstanceByKey; the
        /// matching rule belongs to the implementer.
        /// </summary>
        T ResolveInstanceByFuzzyKey<T>(string key);

        /// <summary>
        /// 해당 Connection에서 등록된 Instance를 추출
        /// </summary>
        T ResolveInstance<T>();

        /// <summary>
        /// List Instance를 반환
        /// </summary>
        /// <returns></returns>
        IList<T> ResolveInstanceList<T>();

        /// <summary>
        /// Type에 의해 등록된 Type을 추출
        /// </summary>
        object ResoloveInstance(Type type);

        /// <summary>
        /// 메시지 핸들러를 해석한다.
        /// </summary>
        T ResolveMessageDispatcher<T>() where T : IMessageDispatcher;


        /// <summary>
        /// Resolves a dispatcher under a key, for when several dispatchers of the same type are
        /// registered.
        /// </summary>
        T ResolveMessageDispatcher<T>(string key) where T : IMessageDispatcher;
        /// <summary>
        /// 웹서비스 인스턴스를 설정에 의해 반환한다.
        /// </summary>
        T GetWCFClientInstance<T>(string endpointName);

        /// <summary>
        /// WCF Service publish
        /// </summary>
        T GetWCFCPublishInstance<T>();

        /// <summary>
        /// WCF Client 구독
        /// </summary>
        T SubscriberWCFService<T>(string endpointName, T instance);

        /// <summary>
        /// Connection 추가
        /// </summary>
        IConnectionContext AddConnection(string name, ConnectionConfig config);

        /// <summary>
        /// Connection 제거
        /// </summary>
        int RemoveConnection(string name);
    }

    /// <summary>
    /// Meta Connection의 Context 처리를 처리하는 Interface이다
    /// </summary>
    public interface IConnectionContextExtensions
    {
        /// <summary>
        /// Connection Configuration Info Setting
        /// </summary>
        bool SetConnectionConfigure(ConnectionConfigure configure);        
    }
}
