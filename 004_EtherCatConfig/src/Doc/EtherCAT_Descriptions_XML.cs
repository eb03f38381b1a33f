using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EtherCatConfig.Doc
{
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class VendorType
    {
        private string idField;
        private NameType[] nameField;
        private NameType[] commentField;
        private NameType[] urlField;
        private string descriptionURLField;

        private object itemField;

        private ItemChoiceType itemElementNameField;

        private VendorSpecificType vendorSpecificField;

        private string uniqueNameField;
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlElement("Name")]
        public NameType[] Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElement("Comment")]
        public NameType[] Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }
        [XmlElement("URL")]
        public NameType[] URL
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
        public string DescriptionURL
        {
            get
            {
                return this.descriptionURLField;
            }
            set
            {
                this.descriptionURLField = value;
            }
        }
        [XmlElement("Image16x14", typeof(string))]
        [XmlElement("ImageFile16x14", typeof(string))]
        [XmlElement("ImageData16x14", typeof(byte[]), DataType = "hexBinary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlIgnore()]
        public ItemChoiceType ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }

        public VendorSpecificType VendorSpecific
        {
            get
            {
                return this.vendorSpecificField;
            }
            set
            {
                this.vendorSpecificField = value;
            }
        }
        [XmlAttribute()]
        public string UniqueName
        {
            get
            {
                return this.uniqueNameField;
            }
            set
            {
                this.uniqueNameField = value;
            }
        }
    }
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class NameType
    {

        private string lcIdField;
        private string valueField;

        public NameType()
        {
            this.lcIdField = "1033";
        }

        [XmlAttribute(DataType = "integer")]
        [DefaultValue("1033")]
        public string LcId
        {
            get
            {
                return this.lcIdField;
            }
            set
            {
                this.lcIdField = value;
            }
        }

        [XmlText()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class ModuleType
    {
        private ModuleTypeType typeField;
        private NameType[] nameField;
        private PdoType[] rxPdoField;
        private PdoType[] txPdoField;
        private PdoType[] safetyParaMappingField;
        private ModuleTypeMailbox mailboxField;
        private ProfileType profileField;
        private string dcOpModeNameField;

        private object itemField;

        private ItemChoiceType6 itemElementNameField;

        private VendorSpecificType vendorSpecificField;

        public ModuleTypeType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlElement("Name")]
        public NameType[] Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElement("RxPdo")]
        public PdoType[] RxPdo
        {
            get
            {
                return this.rxPdoField;
            }
            set
            {
                this.rxPdoField = value;
            }
        }

        [XmlElement("TxPdo")]
        public PdoType[] TxPdo
        {
            get
            {
                return this.txPdoField;
            }
            set
            {
                this.txPdoField = value;
            }
        }
        [XmlElement("SafetyParaMapping")]
        public PdoType[] SafetyParaMapping
        {
            get
            {
                return this.safetyParaMappingField;
            }
            set
            {
                this.safetyParaMappingField = value;
            }
        }
        public ModuleTypeMailbox Mailbox
        {
            get
            {
                return this.mailboxField;
            }
            set
            {
                this.mailboxField = value;
            }
        }

        public ProfileType Profile
        {
            get
            {
                return this.profileField;
            }
            set
            {
                this.profileField = value;
            }
        }

        public string DcOpModeName
        {
            get
            {
                return this.dcOpModeNameField;
            }
            set
            {
                this.dcOpModeNameField = value;
            }
        }

        [XmlElement("Image16x14", typeof(string))]
        [XmlElement("ImageFile16x14", typeof(string))]
        [XmlElement("ImageData16x14", typeof(byte[]), DataType = "hexBinary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlIgnore()]
        public ItemChoiceType6 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }

        public VendorSpecificType VendorSpecific
        {
            get
            {
                return this.vendorSpecificField;
            }
            set
            {
                this.vendorSpecificField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable()]
    [XmlType(AnonymousType = true)]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class ModuleTypeType
    {

        private string moduleIdentField;

        private string moduleClassField;

        private int modulePdoGroupField;

        private bool modulePdoGroupFieldSpecified;

        private bool sRA_ParameterSupportedField;

        private bool sRA_ParameterSupportedFieldSpecified;

        private string valueField;

        [XmlAttribute()]
        public string ModuleIdent
        {
            get
            {
                return this.moduleIdentField;
            }
            set
            {
                this.moduleIdentField = value;
            }
        }

        [XmlAttribute()]
        public string ModuleClass
        {
            get
            {
                return this.moduleClassField;
            }
            set
            {
                this.moduleClassField = value;
            }
        }

        [XmlAttribute()]
        public int ModulePdoGroup
        {
            get
            {
                return this.modulePdoGroupField;
            }
            set
            {
                this.modulePdoGroupField = value;
            }
        }

        [XmlIgnore()]
        public bool ModulePdoGroupSpecified
        {
            get
            {
                return this.modulePdoGroupFieldSpecified;
            }
            set
            {
                this.modulePdoGroupFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool SRA_ParameterSupported
        {
            get
            {
                return this.sRA_ParameterSupportedField;
            }
            set
            {
                this.sRA_ParameterSupportedField = value;
            }
        }

        [XmlIgnore()]
        public bool SRA_ParameterSupportedSpecified
        {
            get
            {
                return this.sRA_ParameterSupportedFieldSpecified;
            }
            set
            {
                this.sRA_ParameterSupportedFieldSpecified = value;
            }
        }

        [XmlText()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [GeneratedCode("xsd", "4.0.30319.33440")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class PdoType
    {
        private PdoTypeIndex indexField;
        private NameType[] nameField;
        private PdoTypeExclude[] excludeField;
        private PdoTypeEntry[] entryField;
        private int[] excludedSmField;
        private bool fixedField;
        private bool fixedFieldSpecified;
        private bool mandatoryField;
        private bool mandatoryFieldSpecified;
        private bool virtualField;
        private bool virtualFieldSpecified;
        private int smField;
        private bool smFieldSpecified;
        private int suField;
        private bool suFieldSpecified;
        private int pdoOrderField;
        private bool pdoOrderFieldSpecified;
        private int oSFacField;
        private bool oSFacFieldSpecified;
        private int oSMinField;
        private bool oSMinFieldSpecified;
        private int oSMaxField;
        private bool oSMaxFieldSpecified;
        private int oSIndexIncField;
        private bool oSIndexIncFieldSpecified;
        private bool overwrittenByModuleField;
        private bool overwrittenByModuleFieldSpecified;
        private bool sRA_ParameterField;
        private bool sRA_ParameterFieldSpecified;
        private string safetyPdoTypeField;
        private int safetyConnNumberField;
        private bool safetyConnNumberFieldSpecified;

        public PdoTypeIndex Index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
            }
        }

        [XmlElement("Name")]
        public NameType[] Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElement("Exclude")]
        public PdoTypeExclude[] Exclude
        {
            get
            {
                return this.excludeField;
            }
            set
            {
                this.excludeField = value;
            }
        }
        [XmlElement("Entry")]
        public PdoTypeEntry[] Entry
        {
            get
            {
                return this.entryField;
            }
            set
            {
                this.entryField = value;
            }
        }

        [XmlElement("ExcludedSm")]
        public int[] ExcludedSm
        {
            get
            {
                return this.excludedSmField;
            }
            set
            {
                this.excludedSmField = value;
            }
        }

        [XmlAttribute()]
        public bool Fixed
        {
            get
            {
                return this.fixedField;
            }
            set
            {
                this.fixedField = value;
            }
        }

        [XmlIgnore()]
        public bool FixedSpecified
        {
            get
            {
                return this.fixedFieldSpecified;
            }
            set
            {
                this.fixedFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool Mandatory
        {
            get
            {
                return this.mandatoryField;
            }
            set
            {
                this.mandatoryField = value;
            }
        }

        [XmlIgnore()]
        public bool MandatorySpecified
        {
            get
            {
                return this.mandatoryFieldSpecified;
            }
            set
            {
                this.mandatoryFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool Virtual
        {
            get
            {
                return this.virtualField;
            }
            set
            {
                this.virtualField = value;
            }
        }

        [XmlIgnore()]
        public bool VirtualSpecified
        {
            get
            {
                return this.virtualFieldSpecified;
            }
            set
            {
                this.virtualFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public int Sm
        {
            get
            {
                return this.smField;
            }
            set
            {
                this.smField = value;
            }
        }

        [XmlIgnore()]
        public bool SmSpecified
        {
            get
            {
                return this.smFieldSpecified;
            }
            set
            {
                this.smFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public int Su
        {
            get
            {
                return this.suField;
            }
            set
            {
                this.suField = value;
            }
        }

        [XmlIgnore()]
        public bool SuSpecified
        {
            get
            {
                return this.suFieldSpecified;
            }
            set
            {
                this.suFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public int PdoOrder
        {
            get
            {
                return this.pdoOrderField;
            }
            set
            {
                this.pdoOrderField = value;
            }
        }

        [XmlIgnore()]
        public bool PdoOrderSpecified
        {
            get
            {
                return this.pdoOrderFieldSpecified;
            }
            set
            {
                this.pdoOrderFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public int OSFac
        {
            get
            {
                return this.oSFacField;
            }
            set
            {
                this.oSFacField = value;
            }
        }

        [XmlIgnore()]
        public bool OSFacSpecified
        {
            get
            {
                return this.oSFacFieldSpecified;
            }
            set
            {
                this.oSFacFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public int OSMin
        {
            get
            {
                return this.oSMinField;
            }
            set
            {
                this.oSMinField = value;
            }
        }

        [XmlIgnore()]
        public bool OSMinSpecified
        {
            get
            {
                return this.oSMinFieldSpecified;
            }
            set
            {
                this.oSMinFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public int OSMax
        {
            get
            {
                return this.oSMaxField;
            }
            set
            {
                this.oSMaxField = value;
            }
        }

        [XmlIgnore()]
        public bool OSMaxSpecified
        {
            get
            {
                return this.oSMaxFieldSpecified;
            }
            set
            {
                this.oSMaxFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public int OSIndexInc
        {
            get
            {
                return this.oSIndexIncField;
            }
            set
            {
                this.oSIndexIncField = value;
            }
        }

        [XmlIgnore()]
        public bool OSIndexIncSpecified
        {
            get
            {
                return this.oSIndexIncFieldSpecified;
            }
            set
            {
                this.oSIndexIncFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool OverwrittenByModule
        {
            get
            {
                return this.overwrittenByModuleField;
            }
            set
            {
                this.overwrittenByModuleField = value;
            }
        }

        [XmlIgnore()]
        public bool OverwrittenByModuleSpecified
        {
            get
            {
                return this.overwrittenByModuleFieldSpecified;
            }
            set
            {
                this.overwrittenByModuleFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public bool SRA_Parameter
        {
            get
            {
                return this.sRA_ParameterField;
            }
            set
            {
                this.sRA_ParameterField = value;
            }
        }

        [XmlIgnore()]
        public bool SRA_ParameterSpecified
        {
            get
            {
                return this.sRA_ParameterFieldSpecified;
            }
            set
            {
                this.sRA_ParameterFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public string SafetyPdoType
        {
            get
            {
                return this.safetyPdoTypeField;
            }
            set
            {
                this.safetyPdoTypeField = value;
            }
        }

        [XmlAttribute()]
        public int SafetyConnNumber
        {
            get
            {
                return this.safetyConnNumberField;
            }
            set
            {
                this.safetyConnNumberField = value;
            }
        }

        [XmlIgnore()]
        public bool SafetyConnNumberSpecified
        {
            get
            {
                return this.safetyConnNumberFieldSpecified;
            }
            set
            {
                this.safetyConnNumberFieldSpecified = value;
            }
        }
    }
}
