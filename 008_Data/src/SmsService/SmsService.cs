namespace Data.SmsService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SmsLanguage", Namespace="http://www.waselny.ae/")]
    public enum SmsLanguage : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Arabic = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        English = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserType", Namespace="http://www.waselny.ae/")]
    public enum UserType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Admin = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.waselny.ae/", ConfigurationName="SmsService.ServiceSoap")]
    public interface ServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.waselny.ae/SendHttpSMS", ReplyAction="*")]
        Data.SmsService.SendHttpSMSResponse SendHttpSMS(Data.SmsService.SendHttpSMSRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.waselny.ae/SendHttpSMS", ReplyAction="*")]
        System.Threading.Tasks.Task<Data.SmsService.SendHttpSMSResponse> SendHttpSMSAsync(Data.SmsService.SendHttpSMSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.waselny.ae/PostHttpSMS", ReplyAction="*")]
        Data.SmsService.PostHttpSMSResponse PostHttpSMS(Data.SmsService.PostHttpSMSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.waselny.ae/PostHttpSMS", ReplyAction="*")]
        System.Threading.Tasks.Task<Data.SmsService.PostHttpSMSResponse> PostHttpSMSAsync(Data.SmsService.PostHttpSMSRequest request);
    }
}
