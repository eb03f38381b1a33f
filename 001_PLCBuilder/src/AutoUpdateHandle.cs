/*
 * An empty static class whose static constructor runs one external initialization call.
 */
namespace PLCBuilder
{
    internal static class AutoUpdateHandle
    {
        static AutoUpdateHandle()
        {
            fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.p3S5Ck2XSy();
        }
    }
}
