// The rest of the client that the service reference of PharmacySaleService generates (its contract stands in
// PharmacySaleService.cs): the request and reply types, the message contracts and the client class.
namespace Business.PharmacySaleService {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService")]
    public partial class pharmacySaleServiceRequest : object, System.ComponentModel.INotifyPropertyChanged {
    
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
    
        private System.DateTime pRESCRIPTIONDATEField;
    
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=2)]
        public System.DateTime PRESCRIPTIONDATE {
            get {
                return this.pRESCRIPTIONDATEField;
            }
            set {
                this.pRESCRIPTIONDATEField = value;
                this.RaisePropertyChanged("PRESCRIPTIONDATE");
            }
        }
    
        private product[] pRODUCTLISTField;
    
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService")]
    public partial class pharmacySaleServiceResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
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
    public partial class notifyPharmacySaleRequest {
    
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService", Order=0)]
        public pharmacySaleServiceRequest pharmacySaleServiceRequest;
    
        public notifyPharmacySaleRequest() {
        }
    
        public notifyPharmacySaleRequest(pharmacySaleServiceRequest pharmacySaleServiceRequest) {
            this.pharmacySaleServiceRequest = pharmacySaleServiceRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class notifyPharmacySaleResponse {
    
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService", Order=0)]
        public pharmacySaleServiceResponse pharmacySaleServiceResponse;
    
        public notifyPharmacySaleResponse() {
        }
    
        public notifyPharmacySaleResponse(pharmacySaleServiceResponse pharmacySaleServiceResponse) {
            this.pharmacySaleServiceResponse = pharmacySaleServiceResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface PharmacySaleServiceChannel : PharmacySaleService, System.ServiceModel.IClientChannel {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PharmacySaleServiceClient : System.ServiceModel.ClientBase<PharmacySaleService>, PharmacySaleService {
    
        public PharmacySaleServiceClient() {
        }
    
        public PharmacySaleServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
    
        public PharmacySaleServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
    
        public PharmacySaleServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        notifyPharmacySaleResponse PharmacySaleService.notifyPharmacySale(notifyPharmacySaleRequest request) {
            return base.Channel.notifyPharmacySale(request);
        }
    
        public pharmacySaleServiceResponse notifyPharmacySale(pharmacySaleServiceRequest pharmacySaleServiceRequest) {
            notifyPharmacySaleRequest inValue = new notifyPharmacySaleRequest();
            inValue.pharmacySaleServiceRequest = pharmacySaleServiceRequest;
            notifyPharmacySaleResponse retVal = ((PharmacySaleService)(this)).notifyPharmacySale(inValue);
            return retVal.pharmacySaleServiceResponse;
        }
    
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<notifyPharmacySaleResponse> PharmacySaleService.notifyPharmacySaleAsync(notifyPharmacySaleRequest request) {
            return base.Channel.notifyPharmacySaleAsync(request);
        }
    }
}
