using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Diagnostics.SymbolStore;
using EnvDTE;
using System.Security;
using System.Security.Permissions;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Microsoft.Software.Factories.Glidepath
{ 	
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class GPMulti {
        
        private GPMultiItem[] itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public GPMultiItem[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GPMultiItem {
        
        private string configField;
        
        private string undoField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string undo {
            get {
                return this.undoField;
            }
            set {
                this.undoField = value;
            }
        }
    }
}
