/*
 * Declares a SOAP client for the pdafiledownload web service and the itemDown record it returns.
 * Each operation has a blocking method that calls Invoke and casts the first element of the result
 * array, plus a Begin/End pair for asynchronous use, where End must receive the IAsyncResult from
 * the matching Begin. The method names, element names and namespaces in the attributes must match
 * the service contract, or requests and responses will not line up.
 */
namespace WincePda.Chinese.pdaSer
{
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class itemDown {
        
        /// <summary>
        /// Backing fields only; the XML elements take the public property names, so renaming a
        /// property changes what is serialized.
        /// </summary>
        private string fileNameField;
        
        private string urlField;
        
        private bool isLocalField;
        
        private string bzField;
        
        /// <remarks/>
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        public bool isLocal {
            get {
                return this.isLocalField;
            }
            set {
                this.isLocalField = value;
            }
        }
        
        /// <remarks/>
        public string bz {
            get {
                return this.bzField;
            }
            set {
                this.bzField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="pdafiledownloadSoap", Namespace="http://tempuri.org/")]
    public class pdafiledownload : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public pdafiledownload() {
            // The host comes from ServerAddress.Get called with a literal address argument, and
            // the port 9099 and the path are fixed. The URL is built once, at construction, so a
            // later change reaches an existing proxy only by setting Url again.
            this.Url = "http://" + ServerAddress.Get("192.168.100.3") + ":9099/Services/pdafiledownload.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDownFiles", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetDownFiles(int flag) {
            // Arguments go in the order the service declares them; Invoke returns the response
            // values with the return value at index 0.
            object[] results = this.Invoke("GetDownFiles", new object[] {
                        flag});
            // A SOAP fault or a transport error comes out of Invoke as an exception; nothing here
            // catches it.
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDownFiles(int flag, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking; the callback runs on completion, and
            // asyncState comes back through the IAsyncResult.
            return this.BeginInvoke("GetDownFiles", new object[] {
                        flag}, callback, asyncState);
        }
        
        /// <remarks/>
        public itemDown[] EndGetDownFiles(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call completes and rethrows any fault raised by it.
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/myPeiZhi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string myPeiZhi(string mac) {
            // Sends the MAC string and returns the service's string reply unchanged.
            object[] results = this.Invoke("myPeiZhi", new object[] {
                        mac});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmyPeiZhi(string mac, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("myPeiZhi", new object[] {
                        mac}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndmyPeiZhi(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/upMyMAC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool upMyMAC(string mac) {
            // Returns the service's boolean reply, so a false answer and a thrown exception are
            // separate outcomes for the caller.
            object[] results = this.Invoke("upMyMAC", new object[] {
                        mac});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupMyMAC(string mac, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("upMyMAC", new object[] {
                        mac}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndupMyMAC(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/upMyMAC_scb", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool upMyMAC_scb(string mac) {
            // A separate SOAP action from upMyMAC that takes the same single MAC argument.
            object[] results = this.Invoke("upMyMAC_scb", new object[] {
                        mac});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupMyMAC_scb(string mac, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("upMyMAC_scb", new object[] {
                        mac}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndupMyMAC_scb(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFilesByLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetFilesByLogin(string userName, string pwd) {
            // The credentials go as two arguments, user name first, and the reply is an array of
            // itemDown records.
            object[] results = this.Invoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd});
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFilesByLogin(string userName, string pwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd}, callback, asyncState);
        }
        
        /// <remarks/>
        public itemDown[] EndGetFilesByLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/up_imei", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool up_imei(string mac, string imei, string bz) {
            // Three arguments in the service's order: MAC, IMEI, then bz.
            object[] results = this.Invoke("up_imei", new object[] {
                        mac,
                        imei,
                        bz});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginup_imei(string mac, string imei, string bz, System.AsyncCallback callback, object asyncState) {
            // The asynchronous form keeps the same argument order as up_imei.
            return this.BeginInvoke("up_imei", new object[] {
                        mac,
                        imei,
                        bz}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endup_imei(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
