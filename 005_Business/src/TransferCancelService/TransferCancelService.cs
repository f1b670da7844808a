namespace Business.TransferCancelService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/TransferCancelService", ConfigurationName="TransferCancelService.TransferCancelService")]
    public interface TransferCancelService {
        
        // CODEGEN: Generating message contract since the wrapper name (notifyTransferCancelRequest) of message notifyTransferCancelRequest does not match the default value (notifyTransferCancel)
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTransferC" +
            "ancelRequest", ReplyAction="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTransferC" +
            "ancelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTransferC" +
            "ancel/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyTransferCancelResponse notifyTransferCancel(notifyTransferCancelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTransferC" +
            "ancelRequest", ReplyAction="http://dtts.sfda.gov.sa/TransferCancelService/TransferCancelService/notifyTransferC" +
            "ancelResponse")]
        System.Threading.Tasks.Task<notifyTransferCancelResponse> notifyTransferCancelAsync(notifyTransferCancelRequest request);
    }
}
