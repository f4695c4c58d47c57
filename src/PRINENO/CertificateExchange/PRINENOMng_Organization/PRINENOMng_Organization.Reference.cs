namespace PRINENO.CertificateExchange.PRINENOMng_Organization {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void Invoke_Organization_CreateCompletedEventHandler(object sender, Invoke_Organization_CreateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void Invoke_Organization_Package_CreateCompletedEventHandler(object sender, Invoke_Organization_Package_CreateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void Invoke_Organization_Transfer_To_EDICompletedEventHandler(object sender, Invoke_Organization_Transfer_To_EDICompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void Organization_Get_ISIDOC_Public_CertificateCompletedEventHandler(object sender, Organization_Get_ISIDOC_Public_CertificateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    public delegate void Organization_Set_ISIDOC_B2C_CertificateCompletedEventHandler(object sender, Organization_Set_ISIDOC_B2C_CertificateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Invoke_Organization_CreateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal Invoke_Organization_CreateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Invoke_Organization_Package_CreateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal Invoke_Organization_Package_CreateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Invoke_Organization_Transfer_To_EDICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal Invoke_Organization_Transfer_To_EDICompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Organization_Get_ISIDOC_Public_CertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal Organization_Get_ISIDOC_Public_CertificateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Organization_Set_ISIDOC_B2C_CertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal Organization_Set_ISIDOC_B2C_CertificateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
