namespace TORTARIO.FileSystemService.net.cylemex.sds.service {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class Document {
        
        private DocumentTypeType documentTypeField;
        
        private ArchiSigType archiSigField;
        
        private ArchivableType archivableField;
        
        private Field[] fieldsField;
        
        /// <remarks/>
        public Document() {
            this.archiSigField = ArchiSigType.@false;
            this.archivableField = ArchivableType.@false;
        }
        
        /// <remarks/>
        public DocumentTypeType DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        /// <remarks/>
        public ArchiSigType ArchiSig {
            get {
                return this.archiSigField;
            }
            set {
                this.archiSigField = value;
            }
        }
        
        /// <remarks/>
        public ArchivableType Archivable {
            get {
                return this.archivableField;
            }
            set {
                this.archivableField = value;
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
