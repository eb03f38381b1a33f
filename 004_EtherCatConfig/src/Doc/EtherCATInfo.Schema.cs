// Classes of the ETG EtherCATInfo schema that the other schema files refer to, in the same
// xsd.exe shape: only the elements and attributes the program reads; XmlSerializer skips the
// rest of an ESI file.
namespace EtherCatConfig.Doc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class EtherCATInfoDescriptions {
        
        private EtherCATInfoDescriptionsDevice[] devicesField;
        
        private ModuleType[] modulesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Device", IsNullable=false)]
        public EtherCATInfoDescriptionsDevice[] Devices {
            get {
                return this.devicesField;
            }
            set {
                this.devicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Module", IsNullable=false)]
        public ModuleType[] Modules {
            get {
                return this.modulesField;
            }
            set {
                this.modulesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class EtherCATInfoDescriptionsDevice : DeviceType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceType {
        
        private DeviceTypeType typeField;
        
        private NameType[] nameField;
        
        private NameType[] commentField;
        
        private NameType[] uRLField;
        
        private InfoType infoField;
        
        private string groupTypeField;
        
        private ProfileType[] profileField;
        
        private string[] fmmuField;
        
        private DeviceTypeSM[] smField;
        
        private DeviceTypeSU[] suField;
        
        private PdoType[] rxPdoField;
        
        private PdoType[] txPdoField;
        
        private DeviceTypeMailbox mailboxField;
        
        private SlotType[] slotsField;
        
        private VendorSpecificType vendorSpecificField;
        
        private string physicsField;
        
        /// <remarks/>
        public DeviceTypeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public NameType[] Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Comment")]
        public NameType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("URL")]
        public NameType[] URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
        
        /// <remarks/>
        public InfoType Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        public string GroupType {
            get {
                return this.groupTypeField;
            }
            set {
                this.groupTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public ProfileType[] Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fmmu")]
        public string[] Fmmu {
            get {
                return this.fmmuField;
            }
            set {
                this.fmmuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sm")]
        public DeviceTypeSM[] Sm {
            get {
                return this.smField;
            }
            set {
                this.smField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Su")]
        public DeviceTypeSU[] Su {
            get {
                return this.suField;
            }
            set {
                this.suField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RxPdo")]
        public PdoType[] RxPdo {
            get {
                return this.rxPdoField;
            }
            set {
                this.rxPdoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TxPdo")]
        public PdoType[] TxPdo {
            get {
                return this.txPdoField;
            }
            set {
                this.txPdoField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailbox Mailbox {
            get {
                return this.mailboxField;
            }
            set {
                this.mailboxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Slot", IsNullable=false)]
        public SlotType[] Slots {
            get {
                return this.slotsField;
            }
            set {
                this.slotsField = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Physics {
            get {
                return this.physicsField;
            }
            set {
                this.physicsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeType {
        
        private string productCodeField;
        
        private string revisionNoField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevisionNo {
            get {
                return this.revisionNoField;
            }
            set {
                this.revisionNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeSM {
        
        private string defaultSizeField;
        
        private string startAddressField;
        
        private string controlByteField;
        
        private string enableField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultSize {
            get {
                return this.defaultSizeField;
            }
            set {
                this.defaultSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StartAddress {
            get {
                return this.startAddressField;
            }
            set {
                this.startAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ControlByte {
            get {
                return this.controlByteField;
            }
            set {
                this.controlByteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VendorSpecificType {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PdoTypeIndex {
        
        private bool dependOnSlotField;
        
        private bool dependOnSlotFieldSpecified;
        
        private bool dependOnSlotGroupField;
        
        private bool dependOnSlotGroupFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnSlot {
            get {
                return this.dependOnSlotField;
            }
            set {
                this.dependOnSlotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnSlotSpecified {
            get {
                return this.dependOnSlotFieldSpecified;
            }
            set {
                this.dependOnSlotFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnSlotGroup {
            get {
                return this.dependOnSlotGroupField;
            }
            set {
                this.dependOnSlotGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnSlotGroupSpecified {
            get {
                return this.dependOnSlotGroupFieldSpecified;
            }
            set {
                this.dependOnSlotGroupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PdoTypeExclude {
        
        private bool dependOnSlotField;
        
        private bool dependOnSlotFieldSpecified;
        
        private bool dependOnSlotGroupField;
        
        private bool dependOnSlotGroupFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnSlot {
            get {
                return this.dependOnSlotField;
            }
            set {
                this.dependOnSlotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnSlotSpecified {
            get {
                return this.dependOnSlotFieldSpecified;
            }
            set {
                this.dependOnSlotFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnSlotGroup {
            get {
                return this.dependOnSlotGroupField;
            }
            set {
                this.dependOnSlotGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnSlotGroupSpecified {
            get {
                return this.dependOnSlotGroupFieldSpecified;
            }
            set {
                this.dependOnSlotGroupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EntryType {
        
        private EntryTypeIndex indexField;
        
        private string subIndexField;
        
        private int bitLenField;
        
        private NameType[] nameField;
        
        private NameType[] commentField;
        
        private string dataTypeField;
        
        /// <remarks/>
        public EntryTypeIndex Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public string SubIndex {
            get {
                return this.subIndexField;
            }
            set {
                this.subIndexField = value;
            }
        }
        
        /// <remarks/>
        public int BitLen {
            get {
                return this.bitLenField;
            }
            set {
                this.bitLenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public NameType[] Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Comment")]
        public NameType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class EntryTypeIndex {
        
        private bool dependOnSlotField;
        
        private bool dependOnSlotFieldSpecified;
        
        private bool dependOnSlotGroupField;
        
        private bool dependOnSlotGroupFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnSlot {
            get {
                return this.dependOnSlotField;
            }
            set {
                this.dependOnSlotField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnSlotSpecified {
            get {
                return this.dependOnSlotFieldSpecified;
            }
            set {
                this.dependOnSlotFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnSlotGroup {
            get {
                return this.dependOnSlotGroupField;
            }
            set {
                this.dependOnSlotGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnSlotGroupSpecified {
            get {
                return this.dependOnSlotGroupFieldSpecified;
            }
            set {
                this.dependOnSlotGroupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class PdoTypeEntry : EntryType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ModuleTypeMailbox {
        
        private DeviceTypeMailboxCoE coEField;
        
        private DeviceTypeMailboxSoE soEField;
        
        private bool dataLinkLayerField;
        
        private bool realTimeModeField;
        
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
        public DeviceTypeMailboxSoE SoE {
            get {
                return this.soEField;
            }
            set {
                this.soEField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DataLinkLayer {
            get {
                return this.dataLinkLayerField;
            }
            set {
                this.dataLinkLayerField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProfileType {
        
        private int profileNoField;
        
        private bool profileNoFieldSpecified;
        
        private int addInfoField;
        
        private bool addInfoFieldSpecified;
        
        private string dictionaryFileField;
        
        /// <remarks/>
        public int ProfileNo {
            get {
                return this.profileNoField;
            }
            set {
                this.profileNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProfileNoSpecified {
            get {
                return this.profileNoFieldSpecified;
            }
            set {
                this.profileNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int AddInfo {
            get {
                return this.addInfoField;
            }
            set {
                this.addInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddInfoSpecified {
            get {
                return this.addInfoFieldSpecified;
            }
            set {
                this.addInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string DictionaryFile {
            get {
                return this.dictionaryFileField;
            }
            set {
                this.dictionaryFileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxFoE {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxSoE {
        
        private string[] initCmdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public string[] InitCmd {
            get {
                return this.initCmdField;
            }
            set {
                this.initCmdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxVoE {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxCoEObject {
        
        private string indexField;
        
        private int subIndexField;
        
        private string dataField;
        
        private string commentField;
        
        /// <remarks/>
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public int SubIndex {
            get {
                return this.subIndexField;
            }
            set {
                this.subIndexField = value;
            }
        }
        
        /// <remarks/>
        public string Data {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxCoEInitCmd {
        
        private string[] transitionField;
        
        private string indexField;
        
        private int subIndexField;
        
        private string dataField;
        
        private string commentField;
        
        private bool fixedField;
        
        private bool completeAccessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Transition")]
        public string[] Transition {
            get {
                return this.transitionField;
            }
            set {
                this.transitionField = value;
            }
        }
        
        /// <remarks/>
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public int SubIndex {
            get {
                return this.subIndexField;
            }
            set {
                this.subIndexField = value;
            }
        }
        
        /// <remarks/>
        public string Data {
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
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Fixed {
            get {
                return this.fixedField;
            }
            set {
                this.fixedField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CompleteAccess {
            get {
                return this.completeAccessField;
            }
            set {
                this.completeAccessField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeStateMachine {
        
        private InfoTypeTimeout timeoutField;
        
        /// <remarks/>
        public InfoTypeTimeout Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeMailbox {
        
        private InfoTypeTimeout timeoutField;
        
        /// <remarks/>
        public InfoTypeTimeout Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeTimeout {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypePort {
        
        private string typeField;
        
        private string connectionField;
        
        private string labelField;
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string Connection {
            get {
                return this.connectionField;
            }
            set {
                this.connectionField = value;
            }
        }
        
        /// <remarks/>
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeExecutionUnit {
        
        private string typeField;
        
        private NameType[] nameField;
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public NameType[] Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeEtherCATController {
        
        private string dpramSizeField;
        
        private string smCountField;
        
        private string fmmuCountField;
        
        /// <remarks/>
        public string DpramSize {
            get {
                return this.dpramSizeField;
            }
            set {
                this.dpramSizeField = value;
            }
        }
        
        /// <remarks/>
        public string SmCount {
            get {
                return this.smCountField;
            }
            set {
                this.smCountField = value;
            }
        }
        
        /// <remarks/>
        public string FmmuCount {
            get {
                return this.fmmuCountField;
            }
            set {
                this.fmmuCountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeDeviceFeature {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeElectricalEtherCATpPowerSupply {
        
        private float outputCurrentField;
        
        private bool outputCurrentFieldSpecified;
        
        /// <remarks/>
        public float OutputCurrent {
            get {
                return this.outputCurrentField;
            }
            set {
                this.outputCurrentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutputCurrentSpecified {
            get {
                return this.outputCurrentFieldSpecified;
            }
            set {
                this.outputCurrentFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeElectricalEtherCATpDeviceUP {
        
        private InfoTypeElectricalEtherCATpDeviceUSCurrent currentField;
        
        /// <remarks/>
        public InfoTypeElectricalEtherCATpDeviceUSCurrent Current {
            get {
                return this.currentField;
            }
            set {
                this.currentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeElectricalEtherCATpDeviceUSChannelVoltage {
        
        private float valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        Image16x14,
        
        /// <remarks/>
        ImageData16x14,
        
        /// <remarks/>
        ImageFile16x14,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        
        /// <remarks/>
        Image16x14,
        
        /// <remarks/>
        ImageData16x14,
        
        /// <remarks/>
        ImageFile16x14,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType3 {
        
        /// <remarks/>
        Image16x14,
        
        /// <remarks/>
        ImageData16x14,
        
        /// <remarks/>
        ImageFile16x14,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType6 {
        
        /// <remarks/>
        Image16x14,
        
        /// <remarks/>
        ImageData16x14,
        
        /// <remarks/>
        ImageFile16x14,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeviceTypeMailboxAoEInitCmdTransition {
        
        /// <remarks/>
        PS,
        
        /// <remarks/>
        SO,
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        OP,
        
        /// <remarks/>
        OS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeviceTypeMailboxEoEInitCmdTransition {
        
        /// <remarks/>
        PS,
        
        /// <remarks/>
        SO,
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        OP,
        
        /// <remarks/>
        OS,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum SlotTypeTreeView {
        
        /// <remarks/>
        Collapsed,
        
        /// <remarks/>
        Expanded,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum InfoTypeStationAliasSupported {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum EtherCATPLoadType {
        
        /// <remarks/>
        SwitchingRegulator,
    }

}
