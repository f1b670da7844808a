using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Business.TransferService
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/TransferService")]
public class faultBean : object, System.ComponentModel.INotifyPropertyChanged {
    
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

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName) {
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dtts.sfda.gov.sa/TransferService")]
public class productResponse : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string gTINField;
    
    private string sNField;
    
    private string bNField;
    
    private System.DateTime xDField;
    
    private bool xDFieldSpecified;
    
    private string rCField;
    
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
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Order=3)]
    public System.DateTime XD {
        get {
            return this.xDField;
        }
        set {
            this.xDField = value;
            this.RaisePropertyChanged("XD");
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool XDSpecified {
        get {
            return this.xDFieldSpecified;
        }
        set {
            this.xDFieldSpecified = value;
            this.RaisePropertyChanged("XDSpecified");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
    public string RC {
        get {
            return this.rCField;
        }
        set {
            this.rCField = value;
            this.RaisePropertyChanged("RC");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName) {
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
}
