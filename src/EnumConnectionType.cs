using System;

namespace Ralvelix.Auto.Contract
{
    /// <summary> 
    /// file: Enum.cs 
    /// brief: enumerate types for base and extensions. 
    /// </summary> 

    public enum EnumConnectionType
    {
        /// <summary>
        /// Members after Melsec count up from 0, so inserting a member shifts the number of every
        /// later one.
        /// </summary>
        Melsec = 0,
        CClinkIEBoard,
        EIP,
        SEMI,
        DB,
        MQ,
        WCF,
        STOMP,
        OPENWIRE,
        PCIM,
        RV,
        /// <summary>
        /// UnKnown must stay last so that adding a type does not change its position relative to
        /// the rest.
        /// </summary>
        UnKnown
    }
}
