/*
 * A SOAP client for the product service, built on SoapHttpClientProtocol. Each operation has a
 * blocking method that sends its arguments through Invoke and casts the first result. It also has
 * an Async form that sends them through InvokeAsync with a completion callback. That callback is
 * created on the first async call and cached in a field. When the call ends, it unpacks
 * InvokeCompletedEventArgs and raises the matching event with the result, any error, the cancel
 * flag and the caller's userState.
 */
namespace EasyWS.ir.valdalor.product {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using System.Threading;

    /// <summary>
    /// The maker's product service: comments sent from the program and the answers to them. Its
    /// address is EasyWS.ServiceSettings.Url; GetComments gives the comments of one system as a
    /// JSON array of {Date, Name, Text, Answer}.
    /// </summary>
    [WebServiceBinding(Name="ApiConnectionSoap", Namespace="http://tempuri.org/")]
    public class ApiConnection : SoapHttpClientProtocol {
        private SendOrPostCallback SendCommentOperationCompleted;
        private SendOrPostCallback GetCommentsOperationCompleted;

        public ApiConnection() {
            // The configured base URL must end with a slash, as the default does, or the path runs
            // into it.
            this.Url = EasyWS.ServiceSettings.Url + "product/ApiConnection.asmx";
        }

        public event SendCommentCompletedEventHandler SendCommentCompleted;
        public event GetCommentsCompletedEventHandler GetCommentsCompleted;

        /// <summary>
        /// With wrapped literal style the parameter names become the request's element names, so
        /// renaming them changes the message the service receives.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SendComment", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool SendComment(string appCode, string systemCode, string name, string text) {
            // The array order must match the parameter order. A SOAP fault comes back from Invoke
            // as an exception, not as false.
            object[] results = this.Invoke("SendComment", new object[] {appCode, systemCode, name, text});
            return ((bool)(results[0]));
        }

        /// <summary>
        /// userState comes back in the event's UserState, so callers running several calls at once
        /// can tell them apart.
        /// </summary>
        public void SendCommentAsync(string appCode, string systemCode, string name, string text, object userState) {
            if ((this.SendCommentOperationCompleted == null))
                this.SendCommentOperationCompleted = new SendOrPostCallback(this.OnSendCommentOperationCompleted);
            this.InvokeAsync("SendComment", new object[] {appCode, systemCode, name, text}, this.SendCommentOperationCompleted, userState);
        }

        private void OnSendCommentOperationCompleted(object arg) {
            // With no handler attached, the result and any error are dropped.
            if ((this.SendCommentCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SendCommentCompleted(this, new SendCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("http://tempuri.org/GetComments", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetComments(string appCode, string systemCode) {
            object[] results = this.Invoke("GetComments", new object[] {appCode, systemCode});
            // The JSON text is returned as it came, and the caller parses it.
            return ((string)(results[0]));
        }

        public void GetCommentsAsync(string appCode, string systemCode, object userState) {
            if ((this.GetCommentsOperationCompleted == null))
                this.GetCommentsOperationCompleted = new SendOrPostCallback(this.OnGetCommentsOperationCompleted);
            this.InvokeAsync("GetComments", new object[] {appCode, systemCode}, this.GetCommentsOperationCompleted, userState);
        }

        private void OnGetCommentsOperationCompleted(object arg) {
            if ((this.GetCommentsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetCommentsCompleted(this, new GetCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    public delegate void SendCommentCompletedEventHandler(object sender, SendCommentCompletedEventArgs e);

    public delegate void GetCommentsCompletedEventHandler(object sender, GetCommentsCompletedEventArgs e);
}
