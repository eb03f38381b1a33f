/*
 * Reg builds a ParamData for a register type, an address and a CLR type, with that type's default
 * display format. A 32-bit value is written to a simulator station and read back as two 16-bit
 * words and as a whole. A station whose simulator is closed must get no helper. One stored value
 * is shown in different formats. ConvertMonitorParamView must keep the earlier value when new text
 * does not parse or does not fit.
 */
using System;
using DeviceSimulator;
using MotionController;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI;
using Xunit;

namespace PLCBuilder.Tests.Monitor
{
    /// <summary>
    /// Values of watched registers: how they are shown, typed in, written to the device and read back.
    /// </summary>
    public class MonitorValueTests
    {
        static ParamData Reg(RegType reg, int add, Type t)
        {
            ParamData pm = new ParamData(add);
            pm.reg1 = reg;
            pm.DataType = t;
            pm.DataFormat = MonitorParam.GetDefaultDataFormat(t);
            return pm;
        }

        [Fact]
        public void DoubleWordIsReadBackAsTwoWordsOfTheDevice()
        {
            // Each test opens its own station number, so a helper lookup cannot find another
            // test's device.
            Simulator sim = new Simulator(71);
            Assert.True(sim.Open());
            try
            {
                ParamData dword = Reg(RegType.D, 200, typeof(int));
                dword.SetValueString(dword.DataFormat, "70000");
                Assert.True(sim.WriteOutputPin(dword));

                MonitorHelper mh = MonitorHelper.GetStationMonitorHelper(71);
                ParamData low = Reg(RegType.D, 200, typeof(short));
                ParamData high = Reg(RegType.D, 201, typeof(short));
                ParamData again = Reg(RegType.D, 200, typeof(int));
                Assert.True(mh.SyncReadObject(low));
                Assert.True(mh.SyncReadObject(high));
                Assert.True(mh.SyncReadObject(again));
                // 70000 is 0x11170: the low word 0x1170 = 4464 is in D200 and the high word 1 is
                // in D201, while reading D200 as an int joins them again.
                Assert.Equal("4464", low.GetValueString(low.DataFormat));
                Assert.Equal("1", high.GetValueString(high.DataFormat));
                Assert.Equal("70000", again.GetValueString(again.DataFormat));
            }
            finally
            {
                sim.Close();
            }
        }

        [Fact]
        public void NoHelperForAStationWithoutAnOpenDevice()
        {
            Simulator sim = new Simulator(72);
            Assert.True(sim.Open());
            sim.Close();
            // After Close, no helper is returned for that station.
            Assert.Null(MonitorHelper.GetStationMonitorHelper(72));
        }

        [Fact]
        public void ValueIsShownInTheFormatOfTheRow()
        {
            ParamData word = Reg(RegType.D, 0, typeof(short));
            word.SetValueString(ParamDataFormat.INT16S, "-1");
            // -1 stored as a signed 16-bit value is 0xFFFF, which reads as 65535 in the unsigned
            // format; the format is applied on reading.
            Assert.Equal("65535", word.GetValueString(ParamDataFormat.INT16U));

            ParamData bit = Reg(RegType.M, 3, typeof(bool));
            bit.SetValueString(bit.DataFormat, "1");
            // A bit set from the text "1" has RawValue 1.
            Assert.Equal(1, bit.RawValue);
            Assert.Equal("1", bit.GetValueString(bit.DataFormat));
        }

        [Fact]
        public void TextThatDoesNotParseKeepsTheValue()
        {
            MonitorParam mp = new MonitorParam(0, typeof(short));
            mp.ParamReg.DataFormat = ParamDataFormat.INT16S;
            // The results for "abc" and for "70000" (beyond a short's 32767) are the "12" from
            // this first call, so the order of these calls matters.
            Assert.Equal("12", ParamData.ConvertMonitorParamView(mp, "12"));
            Assert.Equal("12", ParamData.ConvertMonitorParamView(mp, "abc"));
            Assert.Equal("12", ParamData.ConvertMonitorParamView(mp, "70000"));
        }
    }
}
