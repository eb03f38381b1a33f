/*
 * Holds the mailbox section of a device description as plain objects that XmlSerializer maps to
 * and from XML. DeviceTypeMailbox has one optional child per protocol plus two flag attributes,
 * and the AoE, EoE and CoE classes carry lists of init commands with their own option attributes.
 * All state sits in private backing fields behind get/set pairs that do no checking, so values are
 * stored exactly as set or read and no call order applies. Optional boolean and integer attributes
 * without a default are paired with an XmlIgnore'd ...Specified flag, which the serializer sets
 * when it reads the attribute and checks before writing it. Flags marked DefaultValue(false) are
 * instead left out whenever they are false.
 */
namespace EtherCatConfig.Doc {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeviceTypeMailbox {
        
        /// <summary>
        /// The protocol and vendor children below are optional elements: a null reference writes no
        /// element, and a child missing from the input stays null, so callers must null-check each
        /// one before use.
        /// </summary>
        private DeviceTypeMailboxAoE aoEField;
        
        private DeviceTypeMailboxEoE eoEField;
        
        private DeviceTypeMailboxCoE coEField;
        
        private DeviceTypeMailboxFoE foEField;
        
        private DeviceTypeMailboxSoE soEField;
        
        private DeviceTypeMailboxVoE voEField;
        
        /// <summary>
        /// VendorSpecific is optional in the same way as the protocol children and is only non-null
        /// when the input contains that element.
        /// </summary>
        private VendorSpecificType vendorSpecificField;
        
        /// <summary>
        /// DataLinkLayer and RealTimeMode use DefaultValue(false) instead of a Specified flag: the
        /// attribute is written only when true, and a missing attribute reads back as false, so
        /// absent and explicit false look the same after a round trip.
        /// </summary>
        private bool dataLinkLayerField;
        
        /// <summary>
        /// Same rule as DataLinkLayer: RealTimeMode="false" is never written.
        /// </summary>
        private bool realTimeModeField;
        
        /// <remarks/>
        public DeviceTypeMailboxAoE AoE {
            get {
                return this.aoEField;
            }
            set {
                this.aoEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxEoE EoE {
            get {
                return this.eoEField;
            }
            set {
                this.eoEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxCoE CoE {
            get {
                return this.coEField;
            }
            set {
                this.coEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxFoE FoE {
            get {
                return this.foEField;
            }
            set {
                this.foEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxSoE SoE {
            get {
                return this.soEField;
            }
            set {
                this.soEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxVoE VoE {
            get {
                return this.voEField;
            }
            set {
                this.voEField = value;
            }
        }
        
        /// <remarks/>
        public VendorSpecificType VendorSpecific {
            get {
                return this.vendorSpecificField;
            }
            set {
                this.vendorSpecificField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool DataLinkLayer {
            get {
                return this.dataLinkLayerField;
            }
            set {
                this.dataLinkLayerField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool RealTimeMode {
            get {
                return this.realTimeModeField;
            }
            set {
                this.realTimeModeField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeviceTypeMailboxAoE {
        
        /// <summary>
        /// Serialized as repeated InitCmd elements placed directly inside AoE, with no wrapping
        /// list element; a null array writes none.
        /// </summary>
        private DeviceTypeMailboxAoEInitCmd[] initCmdField;
        
        /// <summary>
        /// AdsRouter has no default, so it is written only while AdsRouterSpecified is true;
        /// setting AdsRouter to true without also setting the flag loses the value when the object
        /// is saved.
        /// </summary>
        private bool adsRouterField;
        
        /// <summary>
        /// Set to true by the serializer when the AdsRouter attribute is present in the input,
        /// which lets a reader tell an absent attribute from an explicit false.
        /// </summary>
        private bool adsRouterFieldSpecified;
        
        /// <summary>
        /// Same pairing as AdsRouter: GenerateOwnNetId is emitted only when
        /// GenerateOwnNetIdSpecified is true.
        /// </summary>
        private bool generateOwnNetIdField;
        
        /// <summary>
        /// The serializer sets this on reading; code that builds a new object must set it itself if
        /// GenerateOwnNetId is to be saved.
        /// </summary>
        private bool generateOwnNetIdFieldSpecified;
        
        /// <summary>
        /// Same pairing again with InitializeOwnNetIdSpecified; the three flags are independent, so
        /// any subset of the three attributes may appear.
        /// </summary>
        private bool initializeOwnNetIdField;
        
        private bool initializeOwnNetIdFieldSpecified;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public DeviceTypeMailboxAoEInitCmd[] InitCmd {
            get {
                return this.initCmdField;
            }
            set {
                this.initCmdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdsRouter {
            get {
                return this.adsRouterField;
            }
            set {
                this.adsRouterField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdsRouterSpecified {
            get {
                return this.adsRouterFieldSpecified;
            }
            set {
                this.adsRouterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GenerateOwnNetId {
            get {
                return this.generateOwnNetIdField;
            }
            set {
                this.generateOwnNetIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenerateOwnNetIdSpecified {
            get {
                return this.generateOwnNetIdFieldSpecified;
            }
            set {
                this.generateOwnNetIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool InitializeOwnNetId {
            get {
                return this.initializeOwnNetIdField;
            }
            set {
                this.initializeOwnNetIdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InitializeOwnNetIdSpecified {
            get {
                return this.initializeOwnNetIdFieldSpecified;
            }
            set {
                this.initializeOwnNetIdFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeviceTypeMailboxAoEInitCmd {
        
        /// <summary>
        /// Each init command may list several Transition elements, written inline without a wrapper
        /// and omitted when the array is null.
        /// </summary>
        private DeviceTypeMailboxAoEInitCmdTransition[] transitionField;
        
        /// <summary>
        /// Marked hexBinary, so each byte is written as two hex digits in the Data text; bytes 0x01
        /// and 0xAB become 01AB, and a null array omits the element.
        /// </summary>
        private byte[] dataField;
        
        /// <summary>
        /// Plain child element; null writes no Comment element, and an absent one reads back as
        /// null.
        /// </summary>
        private string commentField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Transition")]
        public DeviceTypeMailboxAoEInitCmdTransition[] Transition {
            get {
                return this.transitionField;
            }
            set {
                this.transitionField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeviceTypeMailboxEoE {
        
        private DeviceTypeMailboxEoEInitCmd[] initCmdField;
        
        /// <summary>
        /// The IP, MAC and TimeStamp flags rely on DefaultValue(false) rather than Specified flags:
        /// each attribute is written only when true and reads back false when missing.
        /// </summary>
        private bool ip;
        
        private bool mac;
        
        private bool timeStamp;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public DeviceTypeMailboxEoEInitCmd[] InitCmd {
            get {
                return this.initCmdField;
            }
            set {
                this.initCmdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool IP {
            get {
                return this.ip;
            }
            set {
                this.ip = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool MAC {
            get {
                return this.mac;
            }
            set {
                this.mac = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool TimeStamp {
            get {
                return this.timeStamp;
            }
            set {
                this.timeStamp = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeviceTypeMailboxEoEInitCmd {
        
        /// <summary>
        /// Repeated Transition elements inline, handled as in the AoE init command.
        /// </summary>
        private DeviceTypeMailboxEoEInitCmdTransition[] transitionField;
        
        /// <summary>
        /// Type has neither a Specified flag nor a default, so it is always written, as 0 if never
        /// set, and reads back as 0 when the element is missing.
        /// </summary>
        private int typeField;
        
        /// <summary>
        /// hexBinary text as in the AoE Data element; null omits the element.
        /// </summary>
        private byte[] dataField;
        
        /// <summary>
        /// Plain child element; null writes no Comment element.
        /// </summary>
        private string commentField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Transition")]
        public DeviceTypeMailboxEoEInitCmdTransition[] Transition {
            get {
                return this.transitionField;
            }
            set {
                this.transitionField = value;
            }
        }
        
        /// <remarks/>
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeviceTypeMailboxCoE {
        
        /// <summary>
        /// Repeated Object elements written directly inside CoE with no wrapper; null writes none.
        /// </summary>
        private DeviceTypeMailboxCoEObject[] objectField;
        
        /// <summary>
        /// Repeated InitCmd elements, handled the same way as Object.
        /// </summary>
        private DeviceTypeMailboxCoEInitCmd[] initCmdField;
        
        /// <summary>
        /// Each boolean attribute from SdoInfo through DiagHistory is paired with its own
        /// ...Specified flag; the attribute is written only when that flag is true, and the
        /// serializer sets the flag when it reads the attribute.
        /// </summary>
        private bool sdoInfoField;
        
        /// <summary>
        /// Reads back false when the SdoInfo attribute is absent, even though SdoInfo itself is
        /// also false then.
        /// </summary>
        private bool sdoInfoFieldSpecified;
        
        /// <summary>
        /// The three Pdo flags and their Specified partners are independent, so PdoAssign may be
        /// emitted while PdoConfig is left out.
        /// </summary>
        private bool pdoAssignField;
        
        private bool pdoAssignFieldSpecified;
        
        private bool pdoConfigField;
        
        private bool pdoConfigFieldSpecified;
        
        private bool pdoUploadField;
        
        private bool pdoUploadFieldSpecified;
        
        /// <summary>
        /// CompleteAccess follows the same rule: false with CompleteAccessSpecified true writes
        /// CompleteAccess="false", while false with the flag unset writes nothing.
        /// </summary>
        private bool completeAccessField;
        
        private bool completeAccessFieldSpecified;
        
        /// <summary>
        /// A string attribute needs no Specified flag: a null EdsFile writes no attribute and an
        /// absent one reads back as null.
        /// </summary>
        private string edsFileField;
        
        /// <summary>
        /// As an int, a DS402Channels of 0 could not on its own be told apart from a missing
        /// attribute; DS402ChannelsSpecified decides whether the value is written, so 0 with the
        /// flag set writes DS402Channels="0".
        /// </summary>
        private int dS402ChannelsField;
        
        /// <summary>
        /// Left false when the attribute is missing, in which case DS402Channels stays 0 and should
        /// not be read as a real count.
        /// </summary>
        private bool dS402ChannelsFieldSpecified;
        
        /// <summary>
        /// SegmentedSdo follows the same Specified pairing as SdoInfo.
        /// </summary>
        private bool segmentedSdoField;
        
        private bool segmentedSdoFieldSpecified;
        
        /// <summary>
        /// DiagHistory likewise, through DiagHistorySpecified.
        /// </summary>
        private bool diagHistoryField;
        
        private bool diagHistoryFieldSpecified;
        
        /// <summary>
        /// Kept as a string attribute with no parsing, so any text read is stored as is and null
        /// omits the attribute.
        /// </summary>
        private string sdoUploadWithMaxLengthField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Object")]
        public DeviceTypeMailboxCoEObject[] Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public DeviceTypeMailboxCoEInitCmd[] InitCmd {
            get {
                return this.initCmdField;
            }
            set {
                this.initCmdField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SdoInfo {
            get {
                return this.sdoInfoField;
            }
            set {
                this.sdoInfoField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SdoInfoSpecified {
            get {
                return this.sdoInfoFieldSpecified;
            }
            set {
                this.sdoInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PdoAssign {
            get {
                return this.pdoAssignField;
            }
            set {
                this.pdoAssignField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdoAssignSpecified {
            get {
                return this.pdoAssignFieldSpecified;
            }
            set {
                this.pdoAssignFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PdoConfig {
            get {
                return this.pdoConfigField;
            }
            set {
                this.pdoConfigField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdoConfigSpecified {
            get {
                return this.pdoConfigFieldSpecified;
            }
            set {
                this.pdoConfigFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PdoUpload {
            get {
                return this.pdoUploadField;
            }
            set {
                this.pdoUploadField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdoUploadSpecified {
            get {
                return this.pdoUploadFieldSpecified;
            }
            set {
                this.pdoUploadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CompleteAccess {
            get {
                return this.completeAccessField;
            }
            set {
                this.completeAccessField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompleteAccessSpecified {
            get {
                return this.completeAccessFieldSpecified;
            }
            set {
                this.completeAccessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string EdsFile {
            get {
                return this.edsFileField;
            }
            set {
                this.edsFileField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int DS402Channels {
            get {
                return this.dS402ChannelsField;
            }
            set {
                this.dS402ChannelsField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DS402ChannelsSpecified {
            get {
                return this.dS402ChannelsFieldSpecified;
            }
            set {
                this.dS402ChannelsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SegmentedSdo {
            get {
                return this.segmentedSdoField;
            }
            set {
                this.segmentedSdoField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SegmentedSdoSpecified {
            get {
                return this.segmentedSdoFieldSpecified;
            }
            set {
                this.segmentedSdoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DiagHistory {
            get {
                return this.diagHistoryField;
            }
            set {
                this.diagHistoryField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiagHistorySpecified {
            get {
                return this.diagHistoryFieldSpecified;
            }
            set {
                this.diagHistoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string SdoUploadWithMaxLength {
            get {
                return this.sdoUploadWithMaxLengthField;
            }
            set {
                this.sdoUploadWithMaxLengthField = value;
            }
        }
    }
}
