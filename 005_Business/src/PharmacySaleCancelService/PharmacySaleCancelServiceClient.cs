// The rest of the client that the service reference of PharmacySaleCancelService generates (its contract stands in
// PharmacySaleCancelService.cs): the request and reply types, the message contracts and the client class.
namespace Business.PharmacySaleCancelService {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService")]
    public partial class pharmacySaleCancelServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {
    
        private string tOGLNField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string TOGLN {
            get {
                return this.tOGLNField;
            }
            set {
                this.tOGLNField = value;
                this.RaisePropertyChanged("TOGLN");
            }
        }
    
        private string pRESCRIPTIONIDField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string PRESCRIPTIONID {
            get {
                return this.pRESCRIPTIONIDField;
            }
            set {
                this.pRESCRIPTIONIDField = value;
                this.RaisePropertyChanged("PRESCRIPTIONID");
            }
        }
    
        private product[] pRODUCTLISTField;
    
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService")]
    public partial class pharmacySaleCancelServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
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
    public partial class notifyPharmacySaleCancelRequest {
    
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService", Order=0)]
        public pharmacySaleCancelServiceRequest pharmacySaleCancelServiceRequest;
    
        public notifyPharmacySaleCancelRequest() {
        }
    
        public notifyPharmacySaleCancelRequest(pharmacySaleCancelServiceRequest pharmacySaleCancelServiceRequest) {
            this.pharmacySaleCancelServiceRequest = pharmacySaleCancelServiceRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyPharmacySaleCancelResponse {
    
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService", Order=0)]
        public pharmacySaleCancelServiceResponse pharmacySaleCancelServiceResponse;
    
        public notifyPharmacySaleCancelResponse() {
        }
    
        public notifyPharmacySaleCancelResponse(pharmacySaleCancelServiceResponse pharmacySaleCancelServiceResponse) {
            this.pharmacySaleCancelServiceResponse = pharmacySaleCancelServiceResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface PharmacySaleCancelServiceChannel : PharmacySaleCancelService, System.ServiceModel.IClientChannel {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PharmacySaleCancelServiceClient : System.ServiceModel.ClientBase<PharmacySaleCancelService>, PharmacySaleCancelService {
    
        public PharmacySaleCancelServiceClient() {
        }
    
        public PharmacySaleCancelServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
    
        public PharmacySaleCancelServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
    
        public PharmacySaleCancelServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        notifyPharmacySaleCancelResponse PharmacySaleCancelService.notifyPharmacySaleCancel(notifyPharmacySaleCancelRequest request) {
            return base.Channel.notifyPharmacySaleCancel(request);
        }
    
        public pharmacySaleCancelServiceResponse notifyPharmacySaleCancel(pharmacySaleCancelServiceRequest pharmacySaleCancelServiceRequest) {
            notifyPharmacySaleCancelRequest inValue = new notifyPharmacySaleCancelRequest();
            inValue.pharmacySaleCancelServiceRequest = pharmacySaleCancelServiceRequest;
            notifyPharmacySaleCancelResponse retVal = ((PharmacySaleCancelService)(this)).notifyPharmacySaleCancel(inValue);
            return retVal.pharmacySaleCancelServiceResponse;
        }
    
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<notifyPharmacySaleCancelResponse> PharmacySaleCancelService.notifyPharmacySaleCancelAsync(notifyPharmacySaleCancelRequest request) {
            return base.Channel.notifyPharmacySaleCancelAsync(request);
        }
    }
}
