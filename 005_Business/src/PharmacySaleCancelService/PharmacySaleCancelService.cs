namespace Business.PharmacySaleCancelService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleCancelService", ConfigurationName="PharmacySaleCancelService.PharmacySaleCancelService")]
    public interface PharmacySaleCancelService {
        
        // CODEGEN: Generating message contract since the wrapper name (notifyPharmacySaleCancelRequest) of message notifyPharmacySaleCancelRequest does not match the default value (notifyPharmacySaleCancel)
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/notifyPharma" +
            "cySaleCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/notifyPharma" +
            "cySaleCancelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/notifyPharma" +
            "cySaleCancel/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyPharmacySaleCancelResponse notifyPharmacySaleCancel(notifyPharmacySaleCancelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/notifyPharma" +
            "cySaleCancelRequest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleCancelService/PharmacySaleCancelService/notifyPharma" +
            "cySaleCancelResponse")]
        System.Threading.Tasks.Task<notifyPharmacySaleCancelResponse> notifyPharmacySaleCancelAsync(notifyPharmacySaleCancelRequest request);
    }
}
