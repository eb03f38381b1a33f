/*
 * Checks the motion controller's register types. Every RegType value must fit in seven bits, and
 * register names must be built from a prefix plus an address. A SoftElems must also serialise to
 * bytes in its marshalled field order. The tests only call static helpers and build a fresh
 * SoftElems, so they share no state and can run in any order.
 */
using System;
using System.Runtime.InteropServices;
using MotionController;
using Xunit;

namespace PLCBuilder.Tests.MotionControllerTests
{
    public class RegTypeTests
    {
        /// <summary>
        /// ParamData.RegAdd puts the type in the top byte and ReportAlarmData.WriteReg sets bit 7
        /// on it, so every type must stay below 128.
        /// </summary>
        [Fact]
        public void EveryRegTypeFitsInSevenBits()
        {
            // Enum.GetValues returns each declared member, so adding any RegType of 128 or more
            // makes this fail.
            foreach (RegType r in Enum.GetValues(typeof(RegType)))
                Assert.InRange((int)r, 0, 127);
        }

        [Fact]
        public void RegisterNamesJoinPrefixAndAddress()
        {
            Assert.Equal("X12", CMConfig.GetValueString(RegType.X, 12));
            // Word3999 prints with the prefix "Word" and the given address 365, not with the
            // enum's name; GetSoftRegName uses an upper-case "FLAG" prefix.
            Assert.Equal("Word365", CMConfig.GetValueString(RegType.Word3999, 365));
            Assert.Equal("FLAG3", CMConfig.GetSoftRegName(RegType.Flag, 3));
            // Numeral splits the types: Y gives false, DWord0 gives true.
            Assert.False(RegTypeMap.Numeral(RegType.Y));
            Assert.True(RegTypeMap.Numeral(RegType.DWord0));
        }

        [Fact]
        public void SoftElemsBytesFollowTheMarshalledLayout()
        {
            SoftElems se = new SoftElems();
            se.snmive0_Mpolarity.b = 5;
            se.ad_multiplier[1]._Value = 25000;
            se.alarmCalled.all = new byte[] { 1, 2, 3, 4 };
            byte[] bytes = se.ToByteArray();
            Assert.Equal(Marshal.SizeOf(se), bytes.Length);
            Assert.Equal(5, bytes[0]);
            // The last four bytes must be alarmCalled's array, so it is the final field and
            // marshals to exactly four bytes.
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { bytes[bytes.Length - 4], bytes[bytes.Length - 3], bytes[bytes.Length - 2], bytes[bytes.Length - 1] });
            // 5 single bytes, 2 ints, then the second multiplier: flag byte + int
            int secondMultiplier = 5 + 2 * 4 + 5 + 1;
            // The offset is 5 + 8 + 5 + 1 = 19. The first multiplier takes 5 bytes and the
            // second's flag byte 1 more, so the int is read unaligned and the layout must have no
            // padding.
            Assert.Equal(25000, BitConverter.ToInt32(bytes, secondMultiplier));
        }
    }
}
