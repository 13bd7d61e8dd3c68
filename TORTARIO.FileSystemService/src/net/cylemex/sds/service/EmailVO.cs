namespace TORTARIO.FileSystemService.net.cylemex.sds.service {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class EmailVO {
        
        private string[] emailToField;
        
        private string[] emailCCField;
        
        private string[] emailBCCField;
        
        private string emailSubjectTextField;
        
        private string emailReplyToField;
        
        private string emailBodyTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmailTo")]
        public string[] EmailTo {
            get {
                return this.emailToField;
            }
            set {
                this.emailToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmailCC")]
        public string[] EmailCC {
            get {
                return this.emailCCField;
            }
            set {
                this.emailCCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EmailBCC")]
        public string[] EmailBCC {
            get {
                return this.emailBCCField;
            }
            set {
                this.emailBCCField = value;
            }
        }
        
        /// <remarks/>
        public string EmailSubjectText {
            get {
                return this.emailSubjectTextField;
            }
            set {
                this.emailSubjectTextField = value;
            }
        }
        
        /// <remarks/>
        public string EmailReplyTo {
            get {
                return this.emailReplyToField;
            }
            set {
                this.emailReplyToField = value;
            }
        }
        
        /// <remarks/>
        public string EmailBodyText {
            get {
                return this.emailBodyTextField;
            }
            set {
                this.emailBodyTextField = value;
            }
        }
    }
}
