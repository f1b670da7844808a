using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace Data.Jawalbsms
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ServicesSoapClient : ClientBase<ServicesSoap>, ServicesSoap
    {
        public ServicesSoapClient()
        {
        }
        public ServicesSoapClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }
        public ServicesSoapClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }
        public ServicesSoapClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }
        public ServicesSoapClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SendSMSResponse ServicesSoap.SendSMS(SendSMSRequest request)
        {
            return this.Channel.SendSMS(request);
        }

        public ArrayOfString SendSMS(string username, string password, string sender, string Mobile, string Text)
        {
            SendSMSRequest inValue = new SendSMSRequest();
            inValue.Body = new SendSMSRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.Mobile = Mobile;
            inValue.Body.Text = Text;
            SendSMSResponse retVal = ((ServicesSoap)(this)).SendSMS(inValue);
            return retVal.Body.SendSMSResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<SendSMSResponse> ServicesSoap.SendSMSAsync(SendSMSRequest request)
        {
            return this.Channel.SendSMSAsync(request);
        }

        public Task<SendSMSResponse> SendSMSAsync(string username, string password, string sender, string Mobile, string Text)
        {
            SendSMSRequest inValue = new SendSMSRequest();
            inValue.Body = new SendSMSRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.Mobile = Mobile;
            inValue.Body.Text = Text;
            return ((ServicesSoap)(this)).SendSMSAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Send_SMSResponse ServicesSoap.Send_SMS(Send_SMSRequest request)
        {
            return this.Channel.Send_SMS(request);
        }

        public ArrayOfString Send_SMS(string username, string password, string sender, string Mobile, string Text)
        {
            Send_SMSRequest inValue = new Send_SMSRequest();
            inValue.Body = new Send_SMSRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.Mobile = Mobile;
            inValue.Body.Text = Text;
            Send_SMSResponse retVal = ((ServicesSoap)(this)).Send_SMS(inValue);
            return retVal.Body.Send_SMSResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<Send_SMSResponse> ServicesSoap.Send_SMSAsync(Send_SMSRequest request)
        {
            return this.Channel.Send_SMSAsync(request);
        }

        public Task<Send_SMSResponse> Send_SMSAsync(string username, string password, string sender, string Mobile, string Text)
        {
            Send_SMSRequest inValue = new Send_SMSRequest();
            inValue.Body = new Send_SMSRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.sender = sender;
            inValue.Body.Mobile = Mobile;
            inValue.Body.Text = Text;
            return ((ServicesSoap)(this)).Send_SMSAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Msg_StatusResponse ServicesSoap.Msg_Status(Msg_StatusRequest request)
        {
            return this.Channel.Msg_Status(request);
        }

        public ArrayOfString Msg_Status(string username, string password, string Msg_Id)
        {
            Msg_StatusRequest inValue = new Msg_StatusRequest();
            inValue.Body = new Msg_StatusRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.Msg_Id = Msg_Id;
            Msg_StatusResponse retVal = ((ServicesSoap)(this)).Msg_Status(inValue);
            return retVal.Body.Msg_StatusResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<Msg_StatusResponse> ServicesSoap.Msg_StatusAsync(Msg_StatusRequest request)
        {
            return this.Channel.Msg_StatusAsync(request);
        }

        public Task<Msg_StatusResponse> Msg_StatusAsync(string username, string password, string Msg_Id)
        {
            Msg_StatusRequest inValue = new Msg_StatusRequest();
            inValue.Body = new Msg_StatusRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.Msg_Id = Msg_Id;
            return ((ServicesSoap)(this)).Msg_StatusAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetBalanceResponse ServicesSoap.GetBalance(GetBalanceRequest request)
        {
            return this.Channel.GetBalance(request);
        }

        public ArrayOfString GetBalance(string username, string password)
        {
            GetBalanceRequest inValue = new GetBalanceRequest();
            inValue.Body = new GetBalanceRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            GetBalanceResponse retVal = ((ServicesSoap)(this)).GetBalance(inValue);
            return retVal.Body.GetBalanceResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<GetBalanceResponse> ServicesSoap.GetBalanceAsync(GetBalanceRequest request)
        {
            return this.Channel.GetBalanceAsync(request);
        }

        public Task<GetBalanceResponse> GetBalanceAsync(string username, string password)
        {
            GetBalanceRequest inValue = new GetBalanceRequest();
            inValue.Body = new GetBalanceRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            return ((ServicesSoap)(this)).GetBalanceAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DVResponse ServicesSoap.DV(DVRequest request)
        {
            return this.Channel.DV(request);
        }

        public string DV()
        {
            DVRequest inValue = new DVRequest();
            inValue.Body = new DVRequestBody();
            DVResponse retVal = ((ServicesSoap)(this)).DV(inValue);
            return retVal.Body.DVResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<DVResponse> ServicesSoap.DVAsync(DVRequest request)
        {
            return this.Channel.DVAsync(request);
        }

        public Task<DVResponse> DVAsync()
        {
            DVRequest inValue = new DVRequest();
            inValue.Body = new DVRequestBody();
            return ((ServicesSoap)(this)).DVAsync(inValue);
        }
    }
}
