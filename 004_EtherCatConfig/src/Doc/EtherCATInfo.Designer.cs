namespace EtherCatConfig.Doc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("EtherCATInfo", Namespace="", IsNullable=false)]
    public partial class EtherCATInfo {
        
        private string[] itemsField;
        
        private EtherCATInfoVendor vendorField;
        
        private EtherCATInfoDescriptions descriptionsField;
        
        private string versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InfoReference")]
        public string[] InfoReference {
            get {
                return null;
            }
            set {
            }
        }
        
        /// <remarks/>
        public EtherCATInfoVendor Vendor {
            get {
                return null;
            }
            set {
            }
        }
        
        /// <remarks/>
        public EtherCATInfoDescriptions Descriptions {
            get {
                return null;
            }
            set {
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return null;
            }
            set {
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class EtherCATInfoVendor : VendorType {
        
        private int fileVersionField;
        
        private bool fileVersionFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FileVersion {
            get {
                return 0;
            }
            set {
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileVersionSpecified {
            get {
                return false;
            }
            set {
            }
        }
    }
}
