/*
 * Client proxy for the pda_test_log SOAP service as the dial tool uses it (server time, IMEI
 * binding, dial-test logs), in the pattern of the other proxies: each operation passes its
 * arguments to Invoke and casts the first returned value. baseWebSer uses it; the constructor
 * sets the default endpoint, Url can change it.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace WincePda.Chinese.imeiSer
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "pda_test_logSoap", Namespace = "http://tempuri.org/")]
    public class pda_test_log : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public pda_test_log()
        {
            this.Url = "http://" + ServerAddress.Get("192.168.100.3") + ":9099/pdadanju/pda_test_log.asmx";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getSysTime", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getSysTime(string key)
        {
            object[] results = this.Invoke("getSysTime", new object[] { key });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/bangdingpda", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool bangdingpda(string imei, string sysinfo)
        {
            object[] results = this.Invoke("bangdingpda", new object[] { imei, sysinfo });
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/add_log_auto", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string add_log_auto(string mac, string log, string type)
        {
            object[] results = this.Invoke("add_log_auto", new object[] { mac, log, type });
            return ((string)(results[0]));
        }
    }
}
