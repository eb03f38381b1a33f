/*
 * These tests cover DataBuffer's 16-bit word storage seen both as words and as bits. Bit address n
 * is bit n % 16 of word n / 16. Reads and writes past the end are refused with false and leave the
 * output untouched. A buffer saved as XML and read back with the DataBitPack type comes out as a
 * DataBitPack with the same words.
 */
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using MotionController;
using Xunit;

namespace PLCBuilder.Tests.MotionControllerTests
{
    public class DataBufferTests
    {
        [Fact]
        public void BitsAndWordsShareTheSameStorage()
        {
            DataBuffer buf = new DataBuffer(4);
            BitArray bits = new BitArray(3);
            bits[0] = true;
            bits[2] = true;
            Assert.True(buf.SetValues(17, bits));           // bits 17 and 19 of the buffer: word 1
            // Bit 17 is bit 1 of word 1 and bit 19 is bit 3, so word 1 = 2 + 8 = 0x000A.
            Assert.Equal((ushort)0x000A, buf[1]);

            ushort[] words = null;
            Assert.True(buf.GetValues(1, 2, ref words));
            Assert.Equal(new ushort[] { 0x000A, 0 }, words);

            // Word 2 gets its top bit, 0x8000, and word 3 its lowest, 0x0001.
            Assert.True(buf.SetValues(2, 2, new ushort[] { 0x8000, 0x0001 }));
            BitArray read = null;
            Assert.True(buf.GetValues(47, 2, ref read));    // bit 15 of word 2, bit 0 of word 3
            Assert.True(read[0]);
            Assert.True(read[1]);
        }

        [Fact]
        public void OutOfRangeReadsAndWritesAreRefused()
        {
            DataBuffer buf = new DataBuffer(2);
            ushort[] words = null;
            BitArray bits = null;
            // A 2-word buffer has words 0 and 1, so reading two words from 1 needs word 2 and
            // fails.
            Assert.False(buf.GetValues(1, 2, ref words));
            // The buffer has bits 0 to 31; reading three bits from 30 needs bit 32.
            Assert.False(buf.GetValues(30, 3, ref bits));
            Assert.False(buf.SetValues(32, new BitArray(1)));
            // Writing three words from 0 exceeds two words, and the source has only two.
            Assert.False(buf.SetValues(0, 3, new ushort[2]));
            // A refused read leaves the ref argument null.
            Assert.Null(words);
        }

        /// <summary>
        /// PLCMemory saves its buffer with the buffer's own type and always reads it back as a
        /// DataBitPack.
        /// </summary>
        [Fact]
        public void SavedBufferReadsBackAsDataBitPack()
        {
            DataBuffer buf = new DataBuffer(3);
            buf[0] = 7;
            buf[2] = 0xFFFF;
            string file = Path.Combine(Path.GetTempPath(), "mc_databuffer_" + System.Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (FileStream fs = File.Create(file))
                    new XmlSerializer(buf.GetType(), new[] { buf.GetType() }).Serialize(fs, buf);
                DataBuffer back;
                using (FileStream fs = File.OpenRead(file))
                    back = (DataBuffer)new XmlSerializer(typeof(DataBitPack), new[] { typeof(DataBitPack) }).Deserialize(fs);
                Assert.IsType<DataBitPack>(back);
                Assert.Equal(new ushort[] { 7, 0, 0xFFFF }, back.Words);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
