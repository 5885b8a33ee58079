/*
 * Checks PLCData item access by name and by position on a two-item block whose values are padded
 * with spaces, and the exceptions thrown for an unknown name or a bad index.
 */
using System;
using Ralvelix.Auto.Contract.PLC;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    public class PLCDataTests
    {
        private static PLCData Block()
        {
            PLCData block = new PLCData("EQP1", "GlassInfo");
            block.ItemCollection.Add("GlassID", " G01 ");
            block.ItemCollection.Add("SlotNo", " 7 ");
            return block;
        }

        [Fact]
        public void ItemsReadByNameAndByPositionTrimmed()
        {
            PLCData block = Block();

            Assert.Equal("G01", block.GetItemStr("GlassID"));
            Assert.Equal(7, block.GetItemInt("SlotNo"));
            // GetItem returns the raw padded value, while the Str and Int getters trim it, so " 7
            // " reads as 7.
            Assert.Equal(" G01 ", block.GetItem(0));
            Assert.Equal("G01", block.GetItemStr(0));
            Assert.Equal(7, block.GetItemInt(1));
            // ToString lists the header fields and then each item as name: trimmed value, each
            // followed by a comma and a space, including the last one.
            Assert.Equal("EQPName: EQP1, EventName: , Prefix:,Name: GlassInfo, GlassID: G01, SlotNo: 7, ", block.ToString());
        }

        [Fact]
        public void UnknownNameAndPositionOutOfRangeThrow()
        {
            PLCData block = Block();

            // Failures throw a plain Exception whose message carries the key or index. A negative
            // index is rejected in the same way as one past the end.
            Assert.Equal("Key Lot Not Found", Assert.Throws<Exception>(() => block.GetItemStr("Lot")).Message);
            Assert.Equal("Inx 2 Out of Range", Assert.Throws<Exception>(() => block.GetItem(2)).Message);
            Assert.Equal("Inx -1 Out of Range", Assert.Throws<Exception>(() => block.GetItemInt(-1)).Message);
        }
    }
}
