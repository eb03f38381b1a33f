using System;

namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// ParamData as a watched variable (monitor windows, interrupt bindings): its name, data type,
    /// current value, display format and note, and the value's form in the device.
    /// </summary>
    public partial class ParamData
    {
        // 监视变量：数据类型、当前值、显示格式和注释
        private Type dataType = typeof(short);
        private object dataValue;
        private ParamDataFormat dataFormat = ParamDataFormat.Normal;
        private string note = "";
        private string varName;

        /// <summary>
        /// A register operand at address add of the Variable region, read as a 16-bit word.
        /// </summary>
        public ParamData(int add)
            : this()
        {
            add1 = add;
        }

        /// <summary>
        /// A variable at index add of the project's tables, of the given type; path is the
        /// project's folder that holds the tables.
        /// </summary>
        public ParamData(int add, Type dataType, string path)
            : this(add)
        {
            this.dataType = dataType;
        }

        /// <summary>
        /// 变量名
        /// </summary>
        public string VarName
        {
            get { return varName; }
            set { varName = value; }
        }

        /// <summary>
        /// 显示名：the variable's name, or the register and address such as "D100".
        /// </summary>
        public string StrView
        {
            get { return string.IsNullOrEmpty(varName) ? reg1.ToString() + add1 : varName; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Type DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// DataType as it is kept in the project file.
        /// </summary>
        public string DataTypeName
        {
            get { return dataType == null ? null : dataType.FullName; }
            set { dataType = string.IsNullOrEmpty(value) ? null : Type.GetType(value); }
        }

        public object DataValue
        {
            get { return dataValue; }
            set { dataValue = value; }
        }

        public ParamDataFormat DataFormat
        {
            get { return dataFormat; }
            set { dataFormat = value; }
        }

        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        /// <summary>
        /// 16-bit words the value takes in the device: 1 for a bit or word, 2 for a double word or
        /// float, 4 for 64-bit values.
        /// </summary>
        public int WordCount
        {
            get
            {
                switch (Type.GetTypeCode(dataType))
                {
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                    case TypeCode.Single:
                        return 2;
                    case TypeCode.Int64:
                    case TypeCode.UInt64:
                    case TypeCode.Double:
                        return 4;
                    default:
                        return 1;
                }
            }
        }

        /// <summary>
        /// The value as the device holds it: its bits, low word first.
        /// </summary>
        public long RawValue
        {
            get { return ToRaw(dataValue, dataType); }
        }

        public void SetRawValue(long raw)
        {
            dataValue = FromRaw(raw, dataType);
        }

        /// <summary>
        /// A copy of the operand and of its watch data (ParamData(ParamData) copies the operand
        /// only).
        /// </summary>
        public ParamData Clone()
        {
            return (ParamData)MemberwiseClone();
        }

        public void IncreaseValue(double step)
        {
            object v = ConvertParamDataToValue(GetValueString(dataValue, typeof(double)), typeof(double));
            dataValue = Convert.ChangeType((double)v + step, dataType == typeof(bool) ? typeof(double) : dataType);
            if (dataType == typeof(bool))
                dataValue = (double)dataValue != 0;
        }

        /// <summary>
        /// Takes a value typed in the display format; text that does not parse leaves the value as
        /// it was.
        /// </summary>
        public void SetValueString(ParamDataFormat fmt, string s)
        {
            Type t = FormatType(fmt, dataType);
            object v = ConvertParamDataToValue(s, t);
            if (v != null)
                dataValue = FromRaw(ToRaw(v, t), dataType);
        }

        public string GetValueString(ParamDataFormat fmt)
        {
            return GetValueString(dataValue, dataType, fmt);
        }

        /// <summary>
        /// The value as text of type t; no value reads as 0.
        /// </summary>
        public static string GetValueString(object value, Type t)
        {
            return ValueText(FromRaw(ToRaw(value, t), t));
        }

        /// <summary>
        /// The value of type t shown in the format: the same bits read as the format's type, e.g.
        /// a short -1 in INT16U shows 65535.
        /// </summary>
        public static string GetValueString(object value, Type t, ParamDataFormat fmt)
        {
            if (value == null)
                return "";
            return ValueText(FromRaw(ToRaw(value, t), FormatType(fmt, t)));
        }

        /// <summary>
        /// Parses text into a value of type t ("1"/"0" or true/false for a bit); null when it does
        /// not parse.
        /// </summary>
        public static object ConvertParamDataToValue(string s, Type t)
        {
            if (string.IsNullOrWhiteSpace(s) || t == null)
                return null;
            s = s.Trim();
            try
            {
                if (t == typeof(bool))
                {
                    if (s == "1" || s == "0")
                        return s == "1";
                    return bool.Parse(s);
                }
                return Convert.ChangeType(s, t, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return null;
            }
            catch (OverflowException)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes the row's text as the register's new value and gives it back as the register
        /// shows it; a row without a register keeps its text.
        /// </summary>
        public static string ConvertMonitorParamView(MonitorParam mp, string s)
        {
            if (mp == null || mp.ParamReg == null)
                return s;
            mp.ParamReg.SetValueString(mp.ParamReg.DataFormat, s);
            return mp.ParamReg.GetValueString(mp.ParamReg.DataFormat);
        }

        internal static Type FormatType(ParamDataFormat fmt, Type t)
        {
            switch (fmt)
            {
                case ParamDataFormat.Bit: return typeof(bool);
                case ParamDataFormat.INT16S: return typeof(short);
                case ParamDataFormat.INT16U: return typeof(ushort);
                case ParamDataFormat.INT32S: return typeof(int);
                case ParamDataFormat.INT32U: return typeof(uint);
                case ParamDataFormat.F32:
                case ParamDataFormat.F4: return typeof(float);
                default: return t;
            }
        }

        static string ValueText(object v)
        {
            if (v is bool)
                return (bool)v ? "1" : "0";
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        static long ToRaw(object v, Type t)
        {
            if (v == null)
                return 0;
            if (v.GetType() != t)
                v = t == typeof(bool) ? (object)(Convert.ToDouble(v) != 0) : Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return (bool)v ? 1 : 0;
                case TypeCode.Single: return BitConverter.ToInt32(BitConverter.GetBytes((float)v), 0) & 0xFFFFFFFFL;
                case TypeCode.Double: return BitConverter.DoubleToInt64Bits((double)v);
                case TypeCode.UInt64: return (long)(ulong)v;
                default: return Convert.ToInt64(v);
            }
        }

        static object FromRaw(long raw, Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return (raw & 1) != 0;
                case TypeCode.Byte: return (byte)raw;
                case TypeCode.SByte: return (sbyte)raw;
                case TypeCode.Int16: return (short)raw;
                case TypeCode.UInt16: return (ushort)raw;
                case TypeCode.Int32: return (int)raw;
                case TypeCode.UInt32: return (uint)raw;
                case TypeCode.Single: return BitConverter.ToSingle(BitConverter.GetBytes((int)raw), 0);
                case TypeCode.UInt64: return (ulong)raw;
                case TypeCode.Double: return BitConverter.Int64BitsToDouble(raw);
                default: return raw;
            }
        }
    }
}
