namespace TORTARIO.FileSystemService.net.cylemex.sds.service {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class ArchiveVO {
        
        private ArchiveNameType archiveNameField;
        
        private Document documentField;
        
        private Field[] fieldsField;
        
        /// <remarks/>
        public ArchiveNameType ArchiveName {
            get {
                return this.archiveNameField;
            }
            set {
                this.archiveNameField = value;
            }
        }
        
        /// <remarks/>
        public Document Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fields", IsNullable=true)]
        public Field[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
    }
}
