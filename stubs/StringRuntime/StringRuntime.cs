// Stand-in for the string-hiding runtime that the maker's build tool puts into the program.
// It decodes nothing: its calls run, and every hidden string reads as no text.
namespace F6SW3qPyY7MJtL5FcJ
{
    public static class iogIwyVIoZ6K0UVmEQ
    {
        public static void W6tRu7Hz6DQrb()
        {
        }
    }
}

namespace fLgtuei5dlwlJ5rD1q
{
    public static class xvAiXa37KEJw5WNKtc
    {
        public static void p3S5Ck2XSy()
        {
        }

        public static string DnU599nStT(int id)
        {
            return string.Empty;
        }
    }
}
