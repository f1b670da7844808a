/*
 * Defines the SOAP message types for an SMS send request. SendHttpSMSRequest is an unwrapped
 * message whose single body member, SendHttpSMSRequestBody, carries the user name, password,
 * recipients, text, language, sender name and account type.
 */
namespace Data.SmsService {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendHttpSMSRequest {
        
        /// <summary>
        /// With IsWrapped=false, the body is written directly as the SendHttpSMS element, with no
        /// extra wrapper element around it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendHttpSMS", Namespace="http://www.waselny.ae/", Order=0)]
        public Data.SmsService.SendHttpSMSRequestBody Body;
        
        public SendHttpSMSRequest() {
        }
        
        public SendHttpSMSRequest(Data.SmsService.SendHttpSMSRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.waselny.ae/")]
    public class SendHttpSMSRequestBody {
        
        /// <summary>
        /// Order fixes the element sequence from 0 to 6. EmitDefaultValue=false leaves a null
        /// string field out of the message entirely.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string UserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Password;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ToNumbers;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Message;
        
        /// <summary>
        /// Language and UserAccountType lack EmitDefaultValue=false, so they are always sent, even
        /// at their default enum value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public Data.SmsService.SmsLanguage Language;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string SenderName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public Data.SmsService.UserType UserAccountType;
        
        public SendHttpSMSRequestBody() {
        }
        
        /// <summary>
        /// Copies all seven values into the fields without checks; null strings are accepted and
        /// then omitted from the message.
        /// </summary>
        public SendHttpSMSRequestBody(string UserName, string Password, string ToNumbers, string Message, Data.SmsService.SmsLanguage Language, string SenderName, Data.SmsService.UserType UserAccountType) {
            this.UserName = UserName;
            this.Password = Password;
            this.ToNumbers = ToNumbers;
            this.Message = Message;
            this.Language = Language;
            this.SenderName = SenderName;
            this.UserAccountType = UserAccountType;
        }
    }
}
