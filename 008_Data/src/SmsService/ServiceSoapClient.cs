namespace Data.SmsService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {

        public ServiceSoapClient() {
        }

        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendHttpSMSResponse ServiceSoap.SendHttpSMS(SendHttpSMSRequest request) {
            return base.Channel.SendHttpSMS(request);
        }
        
        public string SendHttpSMS(
                    string UserName, 
                    string Password, 
                    string ToNumbers, 
                    string Message, 
                    SmsLanguage Language, 
                    string SenderName, 
                    UserType UserAccountType) {
            SendHttpSMSRequest inValue = new SendHttpSMSRequest();
            inValue.Body = new SendHttpSMSRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.Password = Password;
            inValue.Body.ToNumbers = ToNumbers;
            inValue.Body.Message = Message;
            inValue.Body.Language = Language;
            inValue.Body.SenderName = SenderName;
            inValue.Body.UserAccountType = UserAccountType;
            SendHttpSMSResponse retVal = ((ServiceSoap)(this)).SendHttpSMS(inValue);
            return retVal.Body.SendHttpSMSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SendHttpSMSResponse> ServiceSoap.SendHttpSMSAsync(SendHttpSMSRequest request) {
            return base.Channel.SendHttpSMSAsync(request);
        }
        
        public System.Threading.Tasks.Task<SendHttpSMSResponse> SendHttpSMSAsync(
                    string UserName, 
                    string Password, 
                    string ToNumbers, 
                    string Message, 
                    SmsLanguage Language, 
                    string SenderName, 
                    UserType UserAccountType) {
            SendHttpSMSRequest inValue = new SendHttpSMSRequest();
            inValue.Body = new SendHttpSMSRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.Password = Password;
            inValue.Body.ToNumbers = ToNumbers;
            inValue.Body.Message = Message;
            inValue.Body.Language = Language;
            inValue.Body.SenderName = SenderName;
            inValue.Body.UserAccountType = UserAccountType;
            return ((ServiceSoap)(this)).SendHttpSMSAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostHttpSMSResponse ServiceSoap.PostHttpSMS(PostHttpSMSRequest request) {
            return base.Channel.PostHttpSMS(request);
        }
        
        public string PostHttpSMS(
                    string UserName, 
                    string Password, 
                    string ToNumbers, 
                    string Message, 
                    SmsLanguage Language, 
                    UserType UserAccountType) {
            PostHttpSMSRequest inValue = new PostHttpSMSRequest();
            inValue.Body = new PostHttpSMSRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.Password = Password;
            inValue.Body.ToNumbers = ToNumbers;
            inValue.Body.Message = Message;
            inValue.Body.Language = Language;
            inValue.Body.UserAccountType = UserAccountType;
            PostHttpSMSResponse retVal = ((ServiceSoap)(this)).PostHttpSMS(inValue);
            return retVal.Body.PostHttpSMSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostHttpSMSResponse> ServiceSoap.PostHttpSMSAsync(PostHttpSMSRequest request) {
            return base.Channel.PostHttpSMSAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostHttpSMSResponse> PostHttpSMSAsync(
                    string UserName, 
                    string Password, 
                    string ToNumbers, 
                    string Message, 
                    SmsLanguage Language, 
                    UserType UserAccountType) {
            PostHttpSMSRequest inValue = new PostHttpSMSRequest();
            inValue.Body = new PostHttpSMSRequestBody();
            inValue.Body.UserName = UserName;
            inValue.Body.Password = Password;
            inValue.Body.ToNumbers = ToNumbers;
            inValue.Body.Message = Message;
            inValue.Body.Language = Language;
            inValue.Body.UserAccountType = UserAccountType;
            return ((ServiceSoap)(this)).PostHttpSMSAsync(inValue);
        }
    }
}
