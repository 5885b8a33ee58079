using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// Resolves implementation types and named connection contexts; CommonContexts forwards its
    /// static calls here.
    /// </summary>
    public partial interface IApplicationContext
    {
        /// <summary>
        /// Get the Class Name by type
        /// </summary>
        string GetImplementClass(Type type);

        /// <summary>
        /// Get the specifi Class Name by type and Keyword 
        /// </summary>
        string GetImplementClassBy(Type type,string key);

    }
}
