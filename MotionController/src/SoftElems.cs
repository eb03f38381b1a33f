/*
 * Lays out the PLC soft-register block byte for byte, in field order with no padding (Pack = 1),
 * and turns it into a byte array by marshalling. The constructor allocates each fixed-size array
 * at its SizeConst length so that the marshalled data fills the declared layout. Field order is
 * the byte layout, so moving, adding or resizing a field shifts every later offset and changes the
 * total size.
 */
using System;
using System.Runtime.InteropServices;

namespace MotionController
{
    /// <summary>
    /// PLC软寄存器的结构体：下载到控制器的参数块中的固定布局部分。
    /// Its marshalled size is written ahead of it so a reader can refuse a different layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class SoftElems
    {
        /// <summary>
        /// 变量直接使用（不经过变量表）
        /// </summary>
        public const byte FLAGS_DIRECT_VAR = 0x01;

        /// <summary>
        /// Two analog inputs; every per-input array below is sized by this constant.
        /// </summary>
        public const int AIN_COUNT = 2;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ByteVar
        {
            public byte b;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IntVar
        {
            public int all;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct UsageVar
        {
            /// <summary>
            /// With Pack = 1 the int follows the flag byte directly, so each UsageVar takes 5 bytes
            /// instead of 8.
            /// </summary>
            public byte varUsageFlags;
            public int _Value;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Bytes4Var
        {
            /// <summary>
            /// Marshalled inline as four bytes inside the block rather than as a reference.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] all;
        }

        //modbus 极性
        public ByteVar snmive0_Mpolarity;
        public ByteVar snmive0_Spolarity;
        public ByteVar snmive1_Mpolarity;
        public ByteVar snmive1_Spolarity;
        //AD系数
        public ByteVar scaleType;

        //模拟量输入
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = AIN_COUNT)]
        public IntVar[] ain_calib;
        /// <summary>
        /// Each of these arrays is inlined as AIN_COUNT elements: 2 × 5 = 10 bytes for each
        /// UsageVar array, 2 × 4 = 8 for ain_calib and 2 for ad_insert_type.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = AIN_COUNT)]
        public UsageVar[] ad_multiplier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = AIN_COUNT)]
        public UsageVar[] ad_divisor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = AIN_COUNT)]
        public UsageVar[] ad_offset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = AIN_COUNT)]
        public ByteVar[] ad_insert_type;

        //模拟量输出
        public ByteVar dacEn;
        //脉冲当量
        public ByteVar posKind;
        //报警输出
        public Bytes4Var alarmCalled;

        public SoftElems()
        {
            ain_calib = new IntVar[AIN_COUNT];
            ad_multiplier = new UsageVar[AIN_COUNT];
            ad_divisor = new UsageVar[AIN_COUNT];
            ad_offset = new UsageVar[AIN_COUNT];
            ad_insert_type = new ByteVar[AIN_COUNT];
            // alarmCalled is a struct field, so its inner array is set in place here.
            alarmCalled.all = new byte[4];
        }

        /// <summary>
        /// 按结构体布局转成字节
        /// </summary>
        public byte[] ToByteArray()
        {
            // With the fields as declared this is 51 bytes: 5 single bytes, 40 for the analog
            // arrays, 2 more single bytes and 4 for alarmCalled.
            int size = Marshal.SizeOf(this);
            byte[] ret = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                // false because the block was just allocated and holds no earlier structure to
                // release.
                Marshal.StructureToPtr(this, p, false);
                Marshal.Copy(p, ret, 0, size);
            }
            finally
            {
                // Freed in finally so the unmanaged block is released even if marshalling throws.
                Marshal.FreeHGlobal(p);
            }
            return ret;
        }
    }
}
