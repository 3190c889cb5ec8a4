namespace ConnectionManager.PTSService
{
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUserAccount", WrapperNamespace="", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CreateUserAccountRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string app_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string auth_type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string acc_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string acc_password;
        
        public CreateUserAccountRequest()
        {
        }
        
        public CreateUserAccountRequest(string app_id, string auth_type, string acc_name, string acc_password)
        {
            this.app_id = app_id;
            this.auth_type = auth_type;
            this.acc_name = acc_name;
            this.acc_password = acc_password;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUserAccountResponse", WrapperNamespace="", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CreateUserAccountResponse
    {
        
        public CreateUserAccountResponse()
        {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeUserAccount", WrapperNamespace="", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class ChangeUserAccountRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string app_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string auth_type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string acc_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string acc_changes;
        
        public ChangeUserAccountRequest()
        {
        }
        
        public ChangeUserAccountRequest(string app_id, string auth_type, string acc_name, string acc_changes)
        {
            this.app_id = app_id;
            this.auth_type = auth_type;
            this.acc_name = acc_name;
            this.acc_changes = acc_changes;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeUserAccountResponse", WrapperNamespace="", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class ChangeUserAccountResponse
    {
        
        public ChangeUserAccountResponse()
        {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveUserAccount", WrapperNamespace="", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class RemoveUserAccountRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string app_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string auth_type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string acc_name;
        
        public RemoveUserAccountRequest()
        {
        }
        
        public RemoveUserAccountRequest(string app_id, string auth_type, string acc_name)
        {
            this.app_id = app_id;
            this.auth_type = auth_type;
            this.acc_name = acc_name;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveUserAccountResponse", WrapperNamespace="", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class RemoveUserAccountResponse
    {
        
        public RemoveUserAccountResponse()
        {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Soldevio.AS.Services.v1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ApplicationInfo : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private string app_idField;
        
        private string auth_typeField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string app_id
        {
            get
            {
                return this.app_idField;
            }
            set
            {
                this.app_idField = value;
                this.RaisePropertyChanged("app_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string auth_type
        {
            get
            {
                return this.auth_typeField;
            }
            set
            {
                this.auth_typeField = value;
                this.RaisePropertyChanged("auth_type");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
