// Message contracts of the SmsService SOAP client: the SendHttpSMS response and the
// PostHttpSMS request and response, next to the SendHttpSMS request in Reference.cs.
namespace Data.SmsService {

    /// <summary>
    /// With IsWrapped false no extra wrapper element is written, so the Body member below is itself
    /// the PostHttpSMS element inside the SOAP body.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PostHttpSMSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostHttpSMS", Namespace="http://www.waselny.ae/", Order=0)]
        public Data.SmsService.PostHttpSMSRequestBody Body;

        public PostHttpSMSRequest() {
        }

        public PostHttpSMSRequest(Data.SmsService.PostHttpSMSRequestBody Body) {
            this.Body = Body;
        }
    }

    /// <summary>
    /// The DataContractSerializer writes these members in their Order values (UserName, Password,
    /// ToNumbers, Message, Language, UserAccountType) instead of alphabetically.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.waselny.ae/")]
    public class PostHttpSMSRequestBody {
        /// <summary>
        /// EmitDefaultValue false leaves the element out when the string is null, so an unset
        /// UserName, Password, ToNumbers or Message is sent as absent rather than as a nil element.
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
        /// Language and UserAccountType keep the default EmitDefaultValue, so they are always
        /// written, even when they hold their enum's default value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public Data.SmsService.SmsLanguage Language;

        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public Data.SmsService.UserType UserAccountType;

        public PostHttpSMSRequestBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PostHttpSMSResponse {
        /// <summary>
        /// As in the request, the PostHttpSMSResponse element of the reply is read straight into
        /// Body, with no wrapper around it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostHttpSMSResponse", Namespace="http://www.waselny.ae/", Order=0)]
        public Data.SmsService.PostHttpSMSResponseBody Body;

        public PostHttpSMSResponse() {
        }

        public PostHttpSMSResponse(Data.SmsService.PostHttpSMSResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.waselny.ae/")]
    public class PostHttpSMSResponseBody {
        /// <summary>
        /// If the reply has no result element, PostHttpSMSResult stays null, so a caller can get
        /// null here as well as text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string PostHttpSMSResult;

        public PostHttpSMSResponseBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendHttpSMSResponse {
        /// <summary>
        /// This has the same unwrapped layout as PostHttpSMSResponse, for the SendHttpSMSResponse
        /// element, and SendHttpSMSResult is also null when the reply omits it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendHttpSMSResponse", Namespace="http://www.waselny.ae/", Order=0)]
        public Data.SmsService.SendHttpSMSResponseBody Body;

        public SendHttpSMSResponse() {
        }

        public SendHttpSMSResponse(Data.SmsService.SendHttpSMSResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.waselny.ae/")]
    public class SendHttpSMSResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SendHttpSMSResult;

        public SendHttpSMSResponseBody() {
        }
    }

}
