/*
 * Client proxy for the pda_test_log SOAP service (self-test logs, card positions, test states and
 * the configuration of a handheld by its MAC), in the pattern of the other proxies: each
 * operation passes its arguments to Invoke and casts the first returned value. baseweb and
 * Fm_Device use it; the constructor sets the default endpoint, Url can change it.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace WincePda.pad_test_self
{
    /// <summary>
    /// SOAP client proxy. Each method sends a document/literal wrapped request and returns the
    /// first element of the response, cast to its own return type. Calls are synchronous, and
    /// network failures or SOAP faults reach the caller as exceptions.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "pda_test_logSoap", Namespace = "http://tempuri.org/")]
    public class pda_test_log : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public pda_test_log()
        {
            // Only the host part comes from ServerAddress.Get; port and path are fixed. Url can be
            // reassigned after construction, before any call.
            this.Url = "http://" + ServerAddress.Get("203.0.113.10") + ":9099/pdadanju/pda_test_log.asmx";
        }

        /// <summary>
        /// SOAPAction and the request and response namespaces must match the service's WSDL.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/add_log", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string add_log(string mac, string log, string type)
        {
            // The string passed to Invoke must equal this method's name, because
            // SoapHttpClientProtocol finds the attribute above by that name. Arguments are sent in
            // parameter order.
            object[] results = this.Invoke("add_log", new object[] { mac, log, type });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/set_kawei", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string set_kawei(string mac, string kawei)
        {
            object[] results = this.Invoke("set_kawei", new object[] { mac, kawei });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Returns the whole task list for the MAC as a string array. Element format is up to the
        /// server; this proxy does not parse it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_Task", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] get_Task(string mac)
        {
            object[] results = this.Invoke("get_Task", new object[] { mac });
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/set_pda_status", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool set_pda_status(string mac, string test_status)
        {
            object[] results = this.Invoke("set_pda_status", new object[] { mac, test_status });
            // The boolean is unboxed from the response, so the server's reply is the only success
            // signal apart from exceptions.
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_pz_by_mac", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_pz_by_mac(string mac)
        {
            // The configuration comes back as one string, looked up by MAC.
            object[] results = this.Invoke("get_pz_by_mac", new object[] { mac });
            return ((string)(results[0]));
        }
    }
}
