/*
 * Configures one sampled curve, with its name, visibility, colour, source register and data type,
 * and decodes its samples from a buffer of 16-bit words. ParseData reads the words for one value
 * at a ref index and advances it, so callers can decode consecutive values from one buffer by
 * passing the same index on.
 */
using System;
using System.Drawing;

namespace PLCBuilder.Doc.Oscillo
{
    public class OscilloGraph
    {
        private string mName;
        private bool mIsShow;
        private Color mCrCurve;
        private RegAddress mReg;
        private PickDataType mDataType;
        public OscilloGraph()
        {

        }

        public string Name
        {
            get { return this.mName; }
            set { mName = value; }
        }

        public bool IsShow
        {
            get { return this.mIsShow; }
            set { this.mIsShow = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Color CrCurve
        {
            get { return this.mCrCurve; }
            set { mCrCurve = value; }
        }



        /// <summary>
        /// XML序列化时自动转换的颜色旋转变量
        /// </summary>
        [System.Xml.Serialization.XmlElement("BackColor")]
        public int CrCurveArgb
        {
            // The round trip keeps the ARGB value but not a colour's name, so Color.Red comes back
            // unequal to Color.Red under Color's equality.
            get { return this.mCrCurve.ToArgb(); }
            set { this.mCrCurve = Color.FromArgb(value); }
        }

        public RegAddress Reg
        {
            get { return this.mReg; }
            set { mReg = value; }
        }

        public PickDataType DataType
        {
            get { return this.mDataType; }
            set { mDataType = value; }
        }

        /// <summary>
        /// Uses the enum's integer value times two, so a data type whose value is 1 counts as 2
        /// bytes.
        /// </summary>
        public int GetDataByteSize()
        {
            return Convert.ToInt32(this.DataType)*2;
        }

        public override string ToString()
        {
            return string.Format(" {0}", this.Name);
        }

        /// <summary>
        /// Formats the parsed double with the default double-to-string conversion and advances
        /// index exactly as ParseData does.
        /// </summary>
        public string ParseData2String(ushort[] datas, ref int index)
        {
            return "" + ParseData(datas, ref index);
        }

        /// <summary>
        /// Each case reads from index and advances it past the words it used. An unlisted data type
        /// returns 0 and leaves index unchanged, and reading past the array throws.
        /// </summary>
        public double ParseData(ushort[] datas, ref int index)
        {
            switch (this.DataType)
            {
                case PickDataType.D0:
                    return datas[index++];
                case PickDataType.D1:
                    // Treats the word as a signed 16-bit value scaled by 1/100: 100 gives 1.00,
                    // and 0xFFFF gives 655.35 - 655.36 = -0.01.
                    double d1 = ((datas[index] & 0x8000) == 0) ?
                        (datas[index] / 100.0) : ((datas[index] / 100.0) - 655.36);
                    index++;
                    return d1;
                case PickDataType.D2:
                    double d2 = ((datas[index] & 0x8000) == 0) ?
                    (datas[index] / 10.0) : ((datas[index] / 10.0) - 6553.6);
                    index++;
                    return d2;
                case PickDataType.C0:
                    // The first word is the high half: words 0x0001 and 0x0002 give 65538 as an
                    // unsigned value.
                    uint value4 = datas[index++];
                    value4 <<= 16;
                    value4 += datas[index++];
                    return value4;
                case PickDataType.C1:
                    uint value5 = datas[index++];
                    value5 <<= 16;
                    value5 += datas[index++];
                    // Casting through int makes the 32-bit value signed: words 0xFFFF, 0xFF9C
                    // become -100, then -1.00.
                    return ((double)(int)value5 / 100);
                case PickDataType.C2:
                    uint value6 = datas[index++];
                    value6 <<= 16;
                    value6 += datas[index++];
                    return ((double)(int)value6 / 10);
                case PickDataType.B0:
                    // Any nonzero word reads as 1, and each B case consumes one word.
                    return datas[index++] != 0 ? 1 : 0;
                case PickDataType.B1:
                    return datas[index++] != 0 ? 1 : 0;
                case PickDataType.B2:
                    return datas[index++] != 0 ? 1 : 0;
            }
            return 0;
        }
    }
}
