namespace PLCBuilder.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return null;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return default;
            }
            set
            {
            }
        }

        internal static string GetText001() => default;

        internal static string GetText002() => default;

        internal static string GetText003() => default;

        internal static string GetText004() => default;

        internal static string GetText005() => default;

        internal static string GetText006() => default;

        internal static string GetText007() => default;

        internal static string GetText008() => default;

        internal static string GetText009() => default;

        internal static string GetText010() => default;

        internal static string GetText011() => default;

        internal static string GetText012() => default;

        internal static string GetText013() => default;

        internal static string GetText014() => default;

        internal static string GetText015() => default;

        internal static string GetText016() => default;

        internal static string GetText017() => default;

        internal static string GetText018() => default;

        internal static string GetText019() => default;

        internal static string GetText020() => default;

        internal static string GetText021() => default;

        internal static string GetText022() => default;

        internal static string GetText023() => default;

        internal static string GetText024() => default;

        internal static string GetText025() => default;

        internal static string GetText026() => default;

        internal static string GetText027() => default;

        internal static string GetText028() => default;

        internal static string GetText029() => default;

        internal static string GetText030() => default;

        internal static string GetText031() => default;

        internal static string GetText032() => default;

        internal static string GetText033() => default;

        internal static string GetText034() => default;

        internal static string GetText035() => default;

        internal static string GetText036() => default;

        internal static string GetText037() => default;

        internal static string GetText038() => default;

        internal static string GetText039() => default;

        internal static string GetText040() => default;

        internal static string GetText041() => default;

        internal static string GetText042() => default;

        internal static string GetText043() => default;

        internal static string GetText044() => default;

        internal static string GetText045() => default;

        internal static string GetText046() => default;

        internal static string GetText047() => default;

        internal static string GetText048() => default;

        internal static string GetText049() => default;

        internal static string GetText050() => default;

        internal static string GetText051() => default;

        internal static string GetText052() => default;

        internal static string GetText053() => default;

        internal static string GetText054() => default;

        internal static string GetText055() => default;

        internal static string GetText056() => default;

        internal static string GetText057() => default;

        internal static string GetText058() => default;

        internal static string GetText059() => default;

        internal static string GetText060() => default;

        internal static string GetText061() => default;

        internal static string GetText062() => default;

        internal static string Error => default;

        internal static string GetText063() => default;

        internal static string GetText064() => default;

        internal static string GetText065() => default;

        internal static string GetText066() => default;

        internal static string GetText067() => default;

        internal static string GetText068() => default;

        internal static string GetText069() => default;

        internal static string GetText070() => default;

        internal static string GetText071() => default;

        internal static string GetText072() => default;

        internal static string GetText073() => default;

        internal static string GetText074() => default;

        internal static string GetText075() => default;

        internal static string GetText076() => default;

        internal static string GetText077() => default;

        internal static string GetText078() => default;

        internal static string GetText079() => default;

        internal static string GetText080() => default;

        internal static string GetText081() => default;

        internal static string GetText082() => default;

        internal static string GetText083() => default;

        internal static string GlobalFunc => default;

        internal static string GetText084() => default;

        internal static string GetText085() => default;

        internal static string GetText086() => default;

        internal static string GetText087() => default;

        internal static string GetText088() => default;

        internal static string GetText089() => default;

        internal static string GetText090() => default;

        internal static string GetText091() => default;

        internal static string GetText092() => default;

        internal static string GetText093() => default;

        internal static string GetText094() => default;

        internal static string GetText095() => default;

        internal static string GetText096() => default;

        internal static string GetText097() => default;

        internal static string GetText098() => default;

        internal static string GetText099() => default;

        internal static string Language => default;

        internal static string GetText100() => default;

        internal static string GetText101() => default;

        internal static string GetText102() => default;

        internal static string GetText103() => default;

        internal static string GetText104() => default;

        internal static string GetText105() => default;

        internal static string GetText106() => default;

        internal static string Module => default;

        internal static string GetText107() => default;

        internal static string Monitor => default;

        internal static string GetText108() => default;

        internal static string GetText109() => default;

        internal static string GetText110() => default;

        internal static string GetText111() => default;

        internal static string GetText112() => default;

        internal static string GetText113() => default;

        internal static string GetText114() => default;

        internal static string GetText115() => default;

        internal static string GetText116() => default;

        internal static string GetText117() => default;

        internal static string GetText118() => default;

        internal static string GetText119() => default;

        internal static string GetText120() => default;

        internal static string GetText121() => default;

        internal static string GetText122() => default;

        internal static string GetText123() => default;

        internal static string GetText124() => default;

        internal static string GetText125() => default;

        internal static string GetText126() => default;

        internal static string GetText127() => default;

        internal static string GetText128() => default;

        internal static string GetText129() => default;

        internal static string GetText130() => default;

        internal static string GetText131() => default;

        internal static string GetText132() => default;

        internal static string GetText133() => default;

        internal static string GetText134() => default;

        internal static string GetText135() => default;

        internal static string GetText136() => default;

        internal static string GetText137() => default;

        internal static string GetText138() => default;

        internal static string GetText139() => default;

        internal static string GetText140() => default;

        internal static string GetText141() => default;

        internal static string GetText142() => default;

        internal static string GetText143() => default;

        internal static string GetText144() => default;

        internal static string Project => default;

        internal static string GetText145() => default;

        internal static string GetText146() => default;

        internal static string GetText147() => default;

        internal static string GetText148() => default;

        internal static string GetText149() => default;

        internal static string GetText150() => default;

        internal static string GetText151() => default;

        internal static string GetText152() => default;

        internal static string GetText153() => default;

        internal static string GetText154() => default;

        internal static string GetText155() => default;

        internal static string GetText156() => default;

        internal static string GetText157() => default;

        internal static string GetText158() => default;

        internal static string GetText159() => default;

        internal static string GetText160() => default;

        internal static string GetText161() => default;

        internal static string GetText162() => default;

        internal static string GetText163() => default;

        internal static string GetText164() => default;

        internal static string GetText165() => default;

        internal static string GetText166() => default;

        internal static string GetText167() => default;

        internal static string GetText168() => default;

        internal static string GetText169() => default;

        internal static string GetText170() => default;

        internal static string GetText171() => default;

        internal static string GetText172() => default;

        internal static string GetText173() => default;

        internal static string GetText174() => default;

        internal static string GetText175() => default;

        internal static string GetText176() => default;

        internal static string GetText177() => default;

        internal static string GetText178() => default;

        internal static string Station => default;

        internal static string GetText179() => default;

        internal static string GetText180() => default;

        internal static string GetText181() => default;

        internal static string GetText182() => default;

        internal static string GetText183() => default;

        internal static string GetText184() => default;

        internal static string GetText185() => default;

        internal static string GetText186() => default;

        internal static string GetText187() => default;

        internal static string GetText188() => default;

        internal static string GetText189() => default;

        internal static string GetText190() => default;

        internal static string GetText191() => default;

        internal static string GetText192() => default;

        internal static string GetText193() => default;

        internal static string GetText194() => default;

        internal static string GetText195() => default;

        internal static string GetText196() => default;

        internal static string GetText197() => default;

        internal static string GetText198() => default;

        internal static string GetText199() => default;

        internal static string GetText200() => default;

        internal static string GetText201() => default;

        internal static string GetText202() => default;

        internal static string GetText203() => default;

        internal static string GetText204() => default;

        internal static string GetText205() => default;

        internal static string GetText206() => default;

        internal static string GetText207() => default;

        internal static string GetText208() => default;

        internal static string GetText209() => default;

        internal static string GetText210() => default;

        internal static string GetText211() => default;

        internal static string GetText212() => default;

        internal static string GetText213() => default;

        internal static string GetText214() => default;

        internal static string GetText215() => default;

        internal static string GetText216() => default;

        internal static string GetText217() => default;

        internal static string GetText218() => default;

        internal static string GetText219() => default;

        internal static string PCU07D => default;

        internal static string YbB218 => default;

        internal static string EEA1AW => default;

        internal static string YK67JI => default;

        internal static string QrD654 => default;

        internal static string AF08IC => default;

        internal static string C8D9NC => default;

        internal static string XBF88M => default;

        internal static string NI5A79 => default;

        internal static string V4797W => default;

        internal static string F09A4X => default;

        internal static string EF07PK => default;

        internal static string FD4633 => default;

        internal static string FC7DYQ => default;
    }
}
