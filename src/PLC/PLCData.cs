/*
 * Holds one PLC data block: equipment and block names, an optional block prefix, a trigger event
 * name, and the items keyed by name. Items can be read by key or by position, as raw objects,
 * trimmed strings or parsed integers. A missing key or an index out of range throws a plain
 * Exception rather than returning a default. Positional reads follow the order in which the
 * dictionary enumerates its values, so they only make sense when that order is known to the
 * caller.
 */
using Ralvelix.Connection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.PLC
{
    public class PLCData
    {
        private string blockPrefix = "";
        /// <summary>
        /// ItemCollection has a private setter, so callers fill the dictionary each constructor
        /// creates instead of replacing it.
        /// </summary>
        public PLCData() { ItemCollection = new Dictionary<string, object>(); }

        public PLCData(string eqpName, string blockName)
        {
            this.EQPName = eqpName;
            Name = blockName;
            ItemCollection = new Dictionary<string, object>();
        }

        /// <summary>
        /// 重要： device与plc之间通讯约定,如device的名称,在plcblock之前使用指定名+PLCContext提供
        /// </summary>
        public string EQPName { get; set; }
        /// <summary>
        /// Trigger Block
        /// </summary>
        public string EventName { get; set; }

        public Dictionary<string, object> ItemCollection { get; private set; }

        /// <summary>
        /// PLC data blck name (data block must in Contract)extended by BlockPrefix like: A_aaa
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// PLC Data Block Prefix 数据块前缀 允许获取PLC端数据块时获取不同名称的数据块数据 
        /// </summary>
        public string BlockPrefix
        {
            get
            {
                return blockPrefix;
            }
            set
            {
                blockPrefix = value;
            }
        }

        /// <summary>
        /// 需要在此声明Message的属性,方便上层调用程序辨别
        /// </summary>
        public bool IsBitData { get; set; }

        #region GetItem methods only can be used in DataBlock's Event (Not PLCMessage Message)
        public object GetItem(string key)
        {
            // Checked before indexing so the thrown message names the missing key instead of a
            // KeyNotFoundException.
            if (ItemCollection.ContainsKey(key))
            {
                return ItemCollection[key];
            }
            else
                throw new Exception("Key "+key+" Not Found");
        }
        public string GetItemStr(string key)
        {
            // A null item throws at ToString; whitespace is trimmed, so " 42 " reads as "42".
            return GetItem(key).ToString().Trim();
        }
        public int GetItemInt(string key)
        {
            // int.Parse uses the current culture; it throws FormatException for text such as "" or
            // "4.2" and OverflowException beyond the int range.
            return int.Parse(GetItemStr(key));
        }

        public object GetItem(int inx)
        {
            // Copies all values into a new list on every call, so each positional read costs time
            // in proportion to the item count.
            List<object> objList=ItemCollection.Values.ToList();
            // Example: with three items, index 2 is the last valid one, and index 3 or -1 throws
            // "Inx 3 Out of Range" or "Inx -1 Out of Range".
            if (inx >= 0 && inx < objList.Count)
            {
                return objList[inx];
            }
            else
                throw new Exception("Inx "+inx +" Out of Range");
        }

        public string GetItemStr(int inx)
        {
            return GetItem(inx).ToString().Trim();
        }

        public int GetItemInt(int inx)
        {
            return int.Parse(GetItemStr(inx));
        }

        #endregion

        /// <summary>
        /// Example output: "EQPName: E1, EventName: T1, Prefix:,Name: B1, K: 5, "; a null item
        /// value throws here.
        /// </summary>
        public override string ToString()
        {
            //Refactor:纯粹为了Debug方便
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("EQPName: {0}, ",EQPName);
            sb.AppendFormat("EventName: {0}, ",EventName);
            sb.AppendFormat("Prefix:{0},",BlockPrefix);
            sb.AppendFormat("Name: {0}, ", Name);
            foreach (KeyValuePair<string,object> kvp in this.ItemCollection)
            {
                sb.AppendFormat("{0}: {1}, ",kvp.Key,kvp.Value.ToString().Trim());
            }
            return sb.ToString();
        }
    }
}
