/*
 * Holds a block of 16-bit words and reads or writes it either as whole words or as single bits,
 * where bit b lives in word b/16 at position b%16. Every accessor checks its range first. When the
 * request falls outside the buffer it returns false without touching anything, so callers must
 * check the result. The Words array is the only state, and it is what XML serialization writes and
 * reads back. DataBitPack adds only constructors. Export2Csv writes one "title,value" line per
 * word that has a non-null title.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MotionController
{
    /// <summary>
    /// 一段控制器存储区的数据：IntSize 个16位字，可按字或按位读写。
    /// Saved to XML it takes the root name DataBitPack, the form it is read back as.
    /// </summary>
    [Serializable]
    [XmlRoot("DataBitPack")]
    public class DataBuffer
    {
        private ushort[] words;

        public DataBuffer()
            : this(0)
        {
        }

        public DataBuffer(int size)
        {
            // A negative size gives an empty buffer rather than throwing.
            words = new ushort[size < 0 ? 0 : size];
        }

        /// <summary>
        /// 全部数据（供XML保存）
        /// </summary>
        public ushort[] Words
        {
            get { return words; }
            // Null becomes an empty array, so IntSize and the range checks never see a null array.
            set { words = value ?? new ushort[0]; }
        }

        /// <summary>
        /// 字数
        /// </summary>
        [XmlIgnore]
        public int IntSize
        {
            get { return words.Length; }
        }

        public ushort this[int index]
        {
            get { return words[index]; }
            set { words[index] = value; }
        }

        /// <summary>
        /// 读位：从第 offset 位起 count 位。
        /// </summary>
        public bool GetValues(int offset, int count, ref BitArray datas)
        {
            // Bits are counted across the whole buffer, so the limit is words*16; with 2 words
            // offset+count may reach 32. A count of 0 yields an empty BitArray.
            if (offset < 0 || count < 0 || offset + count > words.Length * 16)
                return false;
            BitArray bits = new BitArray(count);
            for (int i = 0; i < count; i++)
            {
                int b = offset + i;
                // Bits are numbered from the least significant end of each word: b=35 reads word
                // 2, bit 3.
                bits[i] = (words[b / 16] & (1 << (b % 16))) != 0;
            }
            // datas is replaced only on success; on failure the caller's BitArray is left as
            // passed.
            datas = bits;
            return true;
        }

        /// <summary>
        /// 写位：从第 offset 位起写入 buffers 的全部位。
        /// </summary>
        public bool SetValues(int offset, BitArray buffers)
        {
            // Nothing is written unless the whole range fits, so a failing call leaves the buffer
            // unchanged.
            if (buffers == null || offset < 0 || offset + buffers.Count > words.Length * 16)
                return false;
            for (int i = 0; i < buffers.Count; i++)
            {
                int b = offset + i;
                // Each bit is set or cleared on its own, so the other bits of the same word keep
                // their values.
                if (buffers[i])
                    words[b / 16] |= (ushort)(1 << (b % 16));
                else
                    words[b / 16] &= (ushort)~(1 << (b % 16));
            }
            return true;
        }

        /// <summary>
        /// 读字：从第 offset 字起 count 字。
        /// </summary>
        public bool GetValues(int offset, int count, ref ushort[] data)
        {
            // These offsets count words, not bits, and offset+count may equal the length; offset 3
            // with count 2 on 5 words is allowed.
            if (offset < 0 || count < 0 || offset + count > words.Length)
                return false;
            ushort[] ret = new ushort[count];
            Array.Copy(words, offset, ret, 0, count);
            data = ret;
            return true;
        }

        /// <summary>
        /// 写字：把 buffers 的前 count 字写到第 offset 字起。
        /// </summary>
        public bool SetValues(int offset, int count, ushort[] buffers)
        {
            // count may be less than buffers.Length, in which case only the first count words are
            // copied; a count beyond either array fails.
            if (buffers == null || offset < 0 || count < 0 || count > buffers.Length || offset + count > words.Length)
                return false;
            Array.Copy(buffers, 0, words, offset, count);
            return true;
        }

        /// <summary>
        /// 导出CSV：每个非空标题一行，标题后接同序号的值。
        /// </summary>
        public bool Export2Csv(string csvFile, string[] titles)
        {
            if (titles == null)
                return false;
            StringBuilder sb = new StringBuilder();
            // Stops at whichever of titles and words is shorter. Word i is always paired with
            // title i, and a null title is skipped without shifting the later pairs.
            for (int i = 0; i < titles.Length && i < words.Length; i++)
            {
                if (titles[i] == null)
                    continue;
                sb.Append(titles[i]);
                sb.Append(',');
                sb.Append(words[i]);
                sb.AppendLine();
            }
            // A file error surfaces as an exception, not as false; an existing file is
            // overwritten.
            File.WriteAllText(csvFile, sb.ToString(), Encoding.UTF8);
            return true;
        }
    }

    /// <summary>
    /// 以位包形式保存的数据区（存储区文件读回的形式）
    /// </summary>
    [Serializable]
    public class DataBitPack : DataBuffer
    {
        public DataBitPack()
        {
        }

        public DataBitPack(int size)
            : base(size)
        {
        }
    }
}
