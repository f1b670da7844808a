// The rest of the client that the service reference of AcceptService generates (its contract stands in
// AcceptService.cs): the request and reply types, the message contracts and the client class.
namespace Business.AcceptService {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService", ConfigurationName="AcceptService.AcceptService")]
    public interface AcceptService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptRequest", ReplyAction="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAccept/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyAcceptResponse notifyAccept(notifyAcceptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptRequest", ReplyAction="http://dtts.sfda.gov.sa/AcceptService/AcceptService/notifyAcceptResponse")]
        System.Threading.Tasks.Task<notifyAcceptResponse> notifyAcceptAsync(notifyAcceptRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService")]
    public partial class faultBean : object, System.ComponentModel.INotifyPropertyChanged {
    
        private string fCField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string FC {
            get {
                return this.fCField;
            }
            set {
                this.fCField = value;
                this.RaisePropertyChanged("FC");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService")]
    public partial class product : object, System.ComponentModel.INotifyPropertyChanged {
    
        private string gTINField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GTIN {
            get {
                return this.gTINField;
            }
            set {
                this.gTINField = value;
                this.RaisePropertyChanged("GTIN");
            }
        }
    
        private string sNField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string SN {
            get {
                return this.sNField;
            }
            set {
                this.sNField = value;
                this.RaisePropertyChanged("SN");
            }
        }
    
        private string bNField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string BN {
            get {
                return this.bNField;
            }
            set {
                this.bNField = value;
                this.RaisePropertyChanged("BN");
            }
        }
    
        private string xDField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string XD {
            get {
                return this.xDField;
            }
            set {
                this.xDField = value;
                this.RaisePropertyChanged("XD");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService")]
    public partial class acceptServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {
    
        private product[] pRODUCTLISTField;
    
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PRODUCT", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public product[] PRODUCTLIST {
            get {
                return this.pRODUCTLISTField;
            }
            set {
                this.pRODUCTLISTField = value;
                this.RaisePropertyChanged("PRODUCTLIST");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService")]
    public partial class acceptServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
        private string nOTIFICATIONIDField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string NOTIFICATIONID {
            get {
                return this.nOTIFICATIONIDField;
            }
            set {
                this.nOTIFICATIONIDField = value;
                this.RaisePropertyChanged("NOTIFICATIONID");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyAcceptRequest {
    
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService", Order=0)]
        public acceptServiceRequest acceptServiceRequest;
    
        public notifyAcceptRequest() {
        }
    
        public notifyAcceptRequest(acceptServiceRequest acceptServiceRequest) {
            this.acceptServiceRequest = acceptServiceRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyAcceptResponse {
    
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/AcceptService", Order=0)]
        public acceptServiceResponse acceptServiceResponse;
    
        public notifyAcceptResponse() {
        }
    
        public notifyAcceptResponse(acceptServiceResponse acceptServiceResponse) {
            this.acceptServiceResponse = acceptServiceResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface AcceptServiceChannel : AcceptService, System.ServiceModel.IClientChannel {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AcceptServiceClient : System.ServiceModel.ClientBase<AcceptService>, AcceptService {
    
        public AcceptServiceClient() {
        }
    
        public AcceptServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
    
        public AcceptServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
    
        public AcceptServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        notifyAcceptResponse AcceptService.notifyAccept(notifyAcceptRequest request) {
            return base.Channel.notifyAccept(request);
        }
    
        public acceptServiceResponse notifyAccept(acceptServiceRequest acceptServiceRequest) {
            notifyAcceptRequest inValue = new notifyAcceptRequest();
            inValue.acceptServiceRequest = acceptServiceRequest;
            notifyAcceptResponse retVal = ((AcceptService)(this)).notifyAccept(inValue);
            return retVal.acceptServiceResponse;
        }
    
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<notifyAcceptResponse> AcceptService.notifyAcceptAsync(notifyAcceptRequest request) {
            return base.Channel.notifyAcceptAsync(request);
        }
    }
}
