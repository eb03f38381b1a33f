/*
 * Collects small helpers: soft-element parameters from the current PLC with a fallback range, new
 * arrays, unique names, string constants, XML file save and load, and text translation through
 * LanguageSupport. The XML pair writes with the object's runtime type and reads with T, so the
 * same extraTypes are needed on both sides for derived types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using MotionController;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 通用帮助方法
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 软元件的参数（范围、锁存区）；当前PLC参数中没有该软元件时取寄存器的全部范围
        /// </summary>
        public static SoftElemParam GetSoftElemParam(RegType regType)
        {
            PLC plc = BuildHelper.Instance.PLC;
            if (plc != null && plc.Param != null && plc.Param.SoftElems != null)
            {
                // The first entry for the register type wins if several exist.
                foreach (SoftElemParam p in plc.Param.SoftElems)
                {
                    if (p.Regs == regType)
                        return p;
                }
            }
            // 没有设定的软元件按字寄存器区的大小(Word0~Word3999)
            int end = 3999;
            // A fallback is built anew on each call; no PLC or no matching entry both end here.
            return SoftElemParam.Create(regType.ToString(), regType, DataFormat.Word, 0, 0, end, false, 0, end, 0, end);
        }

        /// <summary>
        /// 新建数组
        /// </summary>
        public static T[] NewArray<T>(int length)
        {
            return new T[length];
        }

        /// <summary>
        /// 生成不与names重复的名称：baseName加从start开始的序号
        /// </summary>
        public static string CreateDuplicateName(string baseName, List<string> names, int start)
        {
            // E.g. base "Prog", names {Prog1, Prog2}, start 1 gives "Prog3"; the result always has
            // a number.
            int i = start;
            while (names.Contains(baseName + i))
                i++;
            return baseName + i;
        }
    }

    /// <summary>
    /// 字符串常量与帮助方法
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 主程序名
        /// </summary>
        public const string MainFuncName = "主程序";

        /// <summary>
        /// 共享扫描程序名
        /// </summary>
        public const string ScanFuncName = "共享扫描";

        public static string Arr2Str(string[] arr, string separator)
        {
            return string.Join(separator, arr);
        }
    }

    public static class Global
    {
        /// <summary>
        /// Carriage return plus line feed.
        /// </summary>
        public const string LF = "\r\n";
    }

    /// <summary>
    /// XML文件读写
    /// </summary>
    public static class XMLHelper
    {
        public static bool XmlSerializeToFile(object obj, string path, Type[] extraTypes)
        {
            // extraTypes lets derived types inside obj be written.
            XmlSerializer xs = new XmlSerializer(obj.GetType(), extraTypes);
            // An existing file is overwritten.
            using (StreamWriter sw = new StreamWriter(path))
            {
                xs.Serialize(sw, obj);
            }
            // Always true; any failure throws instead.
            return true;
        }

        /// <summary>
        /// 文件不存在或不可读时返回default(T)
        /// </summary>
        public static T XmlDeserializeFromFile<T>(string path, Type[] extraTypes)
        {
            // A missing file gives default(T), null for reference types.
            if (!File.Exists(path))
                return default(T);
            // Only InvalidOperationException, which XmlSerializer raises for malformed content,
            // becomes default(T); other exceptions, such as IO errors, reach the caller.
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(T), extraTypes);
                using (StreamReader sr = new StreamReader(path))
                {
                    return (T)xs.Deserialize(sr);
                }
            }
            catch (InvalidOperationException)
            {
                return default(T);
            }
        }
    }

    public static class LanguageHelper
    {
        public static string ML(string text)
        {
            return MotionController.LanguageSupport.Instance.GetTran(text, text);
        }
    }
}
