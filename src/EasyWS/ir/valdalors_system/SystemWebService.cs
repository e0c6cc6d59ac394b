namespace EasyWS.ir.valdalors_system {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;

    /// <summary>
    /// The maker's second system registration service, which SystemHash tries when the first
    /// fails: AddSystem records a machine's system code, program version and fingerprints for an
    /// application code. Its address is EasyWS.ServiceSettings.Url.
    /// </summary>
    [WebServiceBinding(Name="SystemWebServiceSoap", Namespace="http://tempuri.org/")]
    public class SystemWebService : SoapHttpClientProtocol {
        public SystemWebService() {
            this.Url = EasyWS.ServiceSettings.Url + "valdalors_system/SystemWebService.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/AddSystem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool AddSystem(string appCode, string systemCode, string version, string hashes) {
            object[] results = this.Invoke("AddSystem", new object[] {appCode, systemCode, version, hashes});
            return ((bool)(results[0]));
        }
    }
}
