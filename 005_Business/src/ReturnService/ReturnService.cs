namespace Business.ReturnService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dtts.sfda.gov.sa/ReturnService", ConfigurationName="ReturnService.ReturnService")]
    public interface ReturnService {
        
        // CODEGEN: Generating message contract since the wrapper name (notifyReturnRequest) of message notifyReturnRequest does not match the default value (notifyReturn)
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnRequest", ReplyAction="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(faultBean), Action="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturn/Fault/ServiceError", Name="ServiceError")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        notifyReturnResponse notifyReturn(notifyReturnRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnRequest", ReplyAction="http://dtts.sfda.gov.sa/ReturnService/ReturnService/notifyReturnResponse" +
            "")]
        System.Threading.Tasks.Task<notifyReturnResponse> notifyReturnAsync(notifyReturnRequest request);
    }
}
