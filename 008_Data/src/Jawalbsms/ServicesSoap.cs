namespace Data.Jawalbsms {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Jawalbsms.ServicesSoap")]
    public interface ServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSMS", ReplyAction="*")]
        Data.Jawalbsms.SendSMSResponse SendSMS(Data.Jawalbsms.SendSMSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSMS", ReplyAction="*")]
        System.Threading.Tasks.Task<Data.Jawalbsms.SendSMSResponse> SendSMSAsync(Data.Jawalbsms.SendSMSRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Send_SMS", ReplyAction="*")]
        Data.Jawalbsms.Send_SMSResponse Send_SMS(Data.Jawalbsms.Send_SMSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Send_SMS", ReplyAction="*")]
        System.Threading.Tasks.Task<Data.Jawalbsms.Send_SMSResponse> Send_SMSAsync(Data.Jawalbsms.Send_SMSRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Msg_Status", ReplyAction="*")]
        Data.Jawalbsms.Msg_StatusResponse Msg_Status(Data.Jawalbsms.Msg_StatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Msg_Status", ReplyAction="*")]
        System.Threading.Tasks.Task<Data.Jawalbsms.Msg_StatusResponse> Msg_StatusAsync(Data.Jawalbsms.Msg_StatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBalance", ReplyAction="*")]
        Data.Jawalbsms.GetBalanceResponse GetBalance(Data.Jawalbsms.GetBalanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBalance", ReplyAction="*")]
        System.Threading.Tasks.Task<Data.Jawalbsms.GetBalanceResponse> GetBalanceAsync(Data.Jawalbsms.GetBalanceRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DV", ReplyAction="*")]
        Data.Jawalbsms.DVResponse DV(Data.Jawalbsms.DVRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DV", ReplyAction="*")]
        System.Threading.Tasks.Task<Data.Jawalbsms.DVResponse> DVAsync(Data.Jawalbsms.DVRequest request);
    }
}
