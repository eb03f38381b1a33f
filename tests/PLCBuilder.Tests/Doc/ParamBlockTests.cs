/*
 * Checks that the binary block built by ParamDatas carries settings over to another project
 * through ReloadParamDatas. Each test sets fields on one new project and reads them from a second
 * new project that is given the block. Making each project replaces BuildHelper.Instance's current
 * one, which is why the class sits in the WinForms collection.
 */
using MotionController.PLCAPI;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using Xunit;

namespace PLCBuilder.Tests.Doc
{
    /// <summary>
    /// The binary parameter block: what PLC.ParamDatas writes, PLC.ReloadParamDatas reads back.
    /// </summary>
    [Collection("WinForms")]
    public class ParamBlockTests
    {
        private static PLC NewProject()
        {
            Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
            return BuildHelper.Instance.PLC;
        }

        private static PLC Reload(byte[] block)
        {
            // A second new project starts from defaults, so a value set on the first shows up here
            // only if the block carried it.
            PLC back = NewProject();
            Assert.True(back.ReloadParamDatas(block));
            return back;
        }

        [Fact]
        public void PortAndAnalogSettingsComeBack()
        {
            PLC plc = NewProject();
            PLCMemorySet m = plc.PlcMemorys;
            m.Port1Mtype = 2;
            m.Port2Stype = 1;
            m.ADScale = 3;
            m.AD_Revise[1] = 123;
            m.AD_RunStatus[0] = 1;
            m.DAC_RunStatus = 1;
            m.PulseEvery = 1;

            PLCMemorySet back = Reload(plc.ParamDatas()).PlcMemorys;

            Assert.Equal(2, back.Port1Mtype);
            Assert.Equal(1, back.Port2Stype);
            Assert.Equal(3, back.ADScale);
            Assert.Equal(123, back.AD_Revise[1]);
            // AD_Multiplier and AD_Divisor are not set above; the test pins the values they have
            // after a reload.
            Assert.Equal(25000, back.AD_Multiplier[0]._Value);
            Assert.Equal(2550, back.AD_Divisor[0]);
            Assert.Equal(1, back.DAC_RunStatus);
            Assert.Equal(1, back.PulseEvery);
        }

        [Theory]
        [InlineData(2, 0x100u)]
        [InlineData(0, 0u)]
        public void OutputTablesComeBackAfterTheMemoryAddresses(int ecatMode, uint spmcAddr)
        {
            // The factory's size and address are global, so both are saved and put back in
            // finally. The two cases run with ECAT mode 2 and address 0x100, and with both at 0.
            PLCAPI apis = PLCAPIFactory.Instance();
            int size = apis._spmcPlcSize;
            uint addr = apis._spmcPlcAddr;
            try
            {
                // The size and address are set before NewProject, so the project and its block are
                // built with them.
                apis._spmcPlcSize = 64;
                apis._spmcPlcAddr = spmcAddr;
                PLC plc = NewProject();
                PLCMemorySet m = plc.PlcMemorys;
                m.ECAT_Mode = ecatMode;
                m.OutputControl(3) = 1;
                m.OutputAddress(3) = 5;
                m.W_RegType = 7;
                m.G_X(2) = true;
                m.SMG_Addr(31) = true;

                PLCMemorySet back = Reload(plc.ParamDatas()).PlcMemorys;

                // Output control, address, register type and the G_X and SMG_Addr flags must all
                // read back under both address settings.
                Assert.Equal(1, back.OutputControl(3));
                Assert.Equal(5, back.OutputAddress(3));
                Assert.Equal(7, back.W_RegType);
                Assert.True(back.G_X(2));
                Assert.True(back.SMG_Addr(31));
            }
            finally
            {
                apis._spmcPlcSize = size;
                apis._spmcPlcAddr = addr;
            }
        }
    }
}
