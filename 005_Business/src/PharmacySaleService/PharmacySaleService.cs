namespace Business.PharmacySaleService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/PharmacySaleService", ConfigurationName="PharmacySaleService.PharmacySaleService")]
    public interface PharmacySaleService {
        
        // CODEGEN: Generating message contract since the wrapper name (notifyPharmacySaleRequest) of message notifyPharmacySaleRequest does not match the default value (notifyPharmacySale)
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySal" +
            "eRequest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySal" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySal" +
            "e/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyPharmacySaleResponse notifyPharmacySale(notifyPharmacySaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySal" +
            "eRequest", ReplyAction="http://dtts.sfda.gov.sa/PharmacySaleService/PharmacySaleService/notifyPharmacySal" +
            "eResponse")]
        System.Threading.Tasks.Task<notifyPharmacySaleResponse> notifyPharmacySaleAsync(notifyPharmacySaleRequest request);
    }
}
