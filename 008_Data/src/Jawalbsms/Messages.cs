// Message contracts of the Jawalbsms SOAP client (request and response bodies), as the service
// reference generator writes them for the operations of the service interface.
namespace Data.Jawalbsms {

    /// <summary>
    /// Declares a list of strings that the data contract serializer writes as an ArrayOfString
    /// element, with one child element named string per entry. Every operation except DV returns
    /// its result in this type, so callers can index and count the returned values directly.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }

    /// <summary>
    /// IsWrapped=false means no extra element is added around the body. The element named in
    /// MessageBodyMember (here SendSMS) is the outermost element in the SOAP body, and the fields
    /// of SendSMSRequestBody sit inside it. Every request and response contract below follows this
    /// pattern.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendSMSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendSMS", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.SendSMSRequestBody Body;

        public SendSMSRequest() {
        }

        /// <summary>
        /// Stores the caller's body object by reference. Changes made to that object afterwards,
        /// before the message is sent, will appear in what is serialized.
        /// </summary>
        public SendSMSRequest(Data.Jawalbsms.SendSMSRequestBody Body) {
            this.Body = Body;
        }
    }

    /// <summary>
    /// Order fixes the XML child sequence as username, password, sender, Mobile and Text. Element
    /// names match the field names exactly and are case-sensitive, so renaming a field changes the
    /// wire format. With EmitDefaultValue=false, a field left null is left out of the message
    /// rather than sent empty. For example, leaving sender null produces a SendSMS element with
    /// only four children.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SendSMSRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sender;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Mobile;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Text;

        public SendSMSRequestBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendSMSResponse {
        /// <summary>
        /// On receipt, the SendSMSResponse element in the SOAP body is read into Body. The name
        /// here and the namespace must match the reply exactly, or the body will not be bound.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendSMSResponse", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.SendSMSResponseBody Body;

        public SendSMSResponse() {
        }

        public SendSMSResponse(Data.Jawalbsms.SendSMSResponseBody Body) {
            this.Body = Body;
        }
    }

    /// <summary>
    /// IsRequired is left at its default of false. A reply without a SendSMSResult element
    /// therefore still deserializes, and the field stays null, so check it before reading items.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SendSMSResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Data.Jawalbsms.ArrayOfString SendSMSResult;

        public SendSMSResponseBody() {
        }
    }

    /// <summary>
    /// Send_SMS carries the same five fields as SendSMS but uses its own element name. The two
    /// request types are not interchangeable, because the body element name is what distinguishes
    /// the operations.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Send_SMSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Send_SMS", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.Send_SMSRequestBody Body;

        public Send_SMSRequest() {
        }

        public Send_SMSRequest(Data.Jawalbsms.Send_SMSRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class Send_SMSRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sender;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Mobile;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Text;

        public Send_SMSRequestBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Send_SMSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Send_SMSResponse", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.Send_SMSResponseBody Body;

        public Send_SMSResponse() {
        }

        public Send_SMSResponse(Data.Jawalbsms.Send_SMSResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class Send_SMSResponseBody {
        /// <summary>
        /// Like the SendSMS result, this list stays null when the reply has no Send_SMSResult
        /// element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Data.Jawalbsms.ArrayOfString Send_SMSResult;

        public Send_SMSResponseBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Msg_StatusRequest {
        /// <summary>
        /// The request element is Msg_Status. Its body names the single message to query through
        /// Msg_Id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Msg_Status", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.Msg_StatusRequestBody Body;

        public Msg_StatusRequest() {
        }

        public Msg_StatusRequest(Data.Jawalbsms.Msg_StatusRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class Msg_StatusRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Msg_Id;

        public Msg_StatusRequestBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Msg_StatusResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Msg_StatusResponse", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.Msg_StatusResponseBody Body;

        public Msg_StatusResponse() {
        }

        public Msg_StatusResponse(Data.Jawalbsms.Msg_StatusResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class Msg_StatusResponseBody {
        /// <summary>
        /// The status values come back as an ArrayOfString, so any meaning attached to the
        /// positions in the list is defined by the service, not by this contract.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Data.Jawalbsms.ArrayOfString Msg_StatusResult;

        public Msg_StatusResponseBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetBalanceRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBalance", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.GetBalanceRequestBody Body;

        public GetBalanceRequest() {
        }

        public GetBalanceRequest(Data.Jawalbsms.GetBalanceRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetBalanceRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;

        public GetBalanceRequestBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetBalanceResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBalanceResponse", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.GetBalanceResponseBody Body;

        public GetBalanceResponse() {
        }

        public GetBalanceResponse(Data.Jawalbsms.GetBalanceResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetBalanceResponseBody {
        /// <summary>
        /// As with the other list results, this stays null when the reply has no GetBalanceResult
        /// element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Data.Jawalbsms.ArrayOfString GetBalanceResult;

        public GetBalanceResponseBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DVRequest {
        /// <summary>
        /// The DV request serializes to an empty DV element, because DVRequestBody declares no data
        /// members.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DV", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.DVRequestBody Body;

        public DVRequest() {
        }

        public DVRequest(Data.Jawalbsms.DVRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class DVRequestBody {
        public DVRequestBody() {
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DVResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DVResponse", Namespace="http://tempuri.org/", Order=0)]
        public Data.Jawalbsms.DVResponseBody Body;

        public DVResponse() {
        }

        public DVResponse(Data.Jawalbsms.DVResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class DVResponseBody {
        /// <summary>
        /// Unlike the other operations, DV returns a single string rather than an ArrayOfString. If
        /// the reply has no DVResult element, this field stays null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DVResult;

        public DVResponseBody() {
        }
    }

}
