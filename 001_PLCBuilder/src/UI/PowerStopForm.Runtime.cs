// Piece of the string-hiding runtime that the maker's build tool nested into PowerStopForm. Like its
// stand-in stubs/StringRuntime it holds nothing and does nothing.
namespace PLCBuilder.UI
{
    public partial class PowerStopForm
    {
        private class iNa5HChmvTT74wGgfC
        {
        }
    }
}
