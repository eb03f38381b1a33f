/*
 * Compares two byte arrays over a given length in the manner of C's memcmp.
 */
namespace PLCBuilder.Doc
{
    public static class BaseData
    {
        /// <summary>
        /// 比较前len个字节：相同为0，a小为负，a大为正；不足len个字节时较短者为小
        /// </summary>
        public static int memcmp(byte[] a, byte[] b, int len)
        {
            for (int i = 0; i < len; i++)
            {
                // E.g. a={1,2}, b={1,2,3}, len 3: at i=2 it returns 2-3 = -1.
                if (i >= a.Length || i >= b.Length)
                    return a.Length - b.Length;
                if (a[i] != b[i])
                    return a[i] - b[i];
            }
            return 0;
        }
    }
}
