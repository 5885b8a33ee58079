/*
 * Static entry point that hands connection lookups and instance resolution to the
 * IApplicationContext stored in ApplicationContext. The typed getters fetch a connection context
 * by name and return it only when its runtime type implements the requested interface. A name that
 * belongs to a different kind of connection therefore yields null rather than an exception.
 * ApplicationContext must be assigned before any method here is called, because every method
 * dereferences it.
 */
using Ralvelix.Auto.Contract.PLC;
using Ralvelix.Auto.Contract.SECS;
using Ralvelix.Connection;
using System.Collections.Generic;

namespace Ralvelix.Auto.Contract
{
    public class CommonContexts
    {
        public static IApplicationContext ApplicationContext { get; set; }

        public static string LogPathRoot { get; set; }

        #region All Entity Objects

        #region Physical connection context get Methods
        public static IPLCContext GetPLCContextByName(string name)
        {
            IConnectionContext connCtx = ApplicationContext.GetContext(name);
            // A null context returns null, and so does one whose type does not implement
            // IPLCContext, so callers must null-check the result.
            if (connCtx != null && typeof(IPLCContext).IsAssignableFrom(connCtx.GetType()))
                return connCtx as IPLCContext;
            else
                return null;
        }

        public static ISECSContext GetSECSContextByName(string name)
        {
            IConnectionContext connCtx = ApplicationContext.GetContext(name);
            // Same check as the PLC getter: a context that does not implement ISECSContext comes
            // back as null.
            if (connCtx != null && typeof(ISECSContext).IsAssignableFrom(connCtx.GetType()))
                return connCtx as ISECSContext;
            else
                return null;
        }

        public static IConnectionContext GetContext(string name)
        {
            return ApplicationContext.GetContext(name);
        }
        #endregion

        #region All ResolveTypes
        /// <summary>
        /// Create instance by type or keyword
        /// </summary>
        public static T ResolveInstance<T>()
        {
            return ApplicationContext.ResolveInstance<T>();
        }

        public static IList<T> ResolveInstanceList<T>()
        {
            return ApplicationContext.ResolveInstanceList<T>();
        }

        public static object ResolveInstance(System.Type type)
        {
            // Calls the interface member under the spelling it declares, ResoloveInstance.
            return ApplicationContext.ResoloveInstance(type);
        }

        public static T ResolveInstance<T>(string key)
        {
            return ApplicationContext.ResolveInstanceByKey<T>(key);
        }
        #endregion
       
        #endregion
    }
}
