/*
 * Maps one element whose own text is kept in Value and whose four optional boolean attributes are
 * each paired with an XmlIgnore'd ...Specified flag. The serializer writes an attribute only when
 * its flag is true and sets the flag when the attribute is read. The class only stores values, so
 * no validation or call order applies.
 */
namespace EtherCatConfig.Doc {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DeviceTypeSU {
        
        /// <summary>
        /// SeparateSu is written only while SeparateSuSpecified is true; setting SeparateSu alone
        /// has no effect on the saved XML.
        /// </summary>
        private bool separateSuField;
        
        /// <summary>
        /// True after reading only when the attribute was present, so false means absent rather
        /// than SeparateSu="false".
        /// </summary>
        private bool separateSuFieldSpecified;
        
        /// <summary>
        /// SeparateFrame uses the same pairing with SeparateFrameSpecified.
        /// </summary>
        private bool separateFrameField;
        
        private bool separateFrameFieldSpecified;
        
        /// <summary>
        /// DependOnInputState uses the same pairing; each flag is independent of the others.
        /// </summary>
        private bool dependOnInputStateField;
        
        private bool dependOnInputStateFieldSpecified;
        
        /// <summary>
        /// FrameRepeatSupport uses the same pairing: false with its flag set writes
        /// FrameRepeatSupport="false".
        /// </summary>
        private bool frameRepeatSupportField;
        
        private bool frameRepeatSupportFieldSpecified;
        
        /// <summary>
        /// XmlText binds Value to the element's own text content rather than to a child element or
        /// attribute; null writes no text.
        /// </summary>
        private string valueField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SeparateSu {
            get {
                return this.separateSuField;
            }
            set {
                this.separateSuField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateSuSpecified {
            get {
                return this.separateSuFieldSpecified;
            }
            set {
                this.separateSuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SeparateFrame {
            get {
                return this.separateFrameField;
            }
            set {
                this.separateFrameField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateFrameSpecified {
            get {
                return this.separateFrameFieldSpecified;
            }
            set {
                this.separateFrameFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnInputState {
            get {
                return this.dependOnInputStateField;
            }
            set {
                this.dependOnInputStateField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnInputStateSpecified {
            get {
                return this.dependOnInputStateFieldSpecified;
            }
            set {
                this.dependOnInputStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FrameRepeatSupport {
            get {
                return this.frameRepeatSupportField;
            }
            set {
                this.frameRepeatSupportField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrameRepeatSupportSpecified {
            get {
                return this.frameRepeatSupportFieldSpecified;
            }
            set {
                this.frameRepeatSupportFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
