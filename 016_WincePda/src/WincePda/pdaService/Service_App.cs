    /*
     * Client proxy for a SOAP web service. Each remote operation has a blocking method, which
     * passes its arguments in order to Invoke and casts the first element of the result array,
     * plus a Begin/End pair that runs the same call asynchronously through BeginInvoke and
     * EndInvoke. Every call goes to the Url set in the constructor, and changing Url on an
     * instance redirects the calls made after that. An End method must get the IAsyncResult
     * returned by its own Begin method. The two classes at the end are data holders that
     * XmlSerializer fills from the replies of GetRFIDRecors and the three file-listing operations.
     */
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

namespace WincePda.pdaService {

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these proxy members, and DesignerCategory
    /// "code" opens the class in the code editor rather than a designer; the binding attribute
    /// names the SOAP binding whose operations this proxy calls.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="pdaServiceSoap", Namespace="http://dorvator.org/")]
    public class pdaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is built once per instance: a fixed host string goes to ServerAddress.Get,
        /// and its result is wrapped with the http scheme, a fixed port and the asmx path, so
        /// whatever Get returns must be a bare host with no scheme or port.
        /// </summary>
        public pdaService() {
            this.Url = "http://" + ServerAddress.Get("203.0.113.10") + ":9099/Services/pdaService.asmx";
        }
        
        /// <summary>
        /// The first attribute argument is the SOAPAction header; Literal use with Wrapped style
        /// puts the parameters as child elements of one element named after the operation, so the
        /// parameter names here must match the service's element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/Total_xf", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Total_xf(string rfid) {
            // Invoke serializes the array by position against this method's parameters, blocks
            // until the reply arrives and throws on a SOAP fault or a transport error, so there is
            // no error string to test for.
            object[] results = this.Invoke("Total_xf", new object[] {
                        rfid});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; the callback runs when the reply arrives, and
        /// asyncState comes back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginTotal_xf(string rfid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Total_xf", new object[] {
                        rfid}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginTotal_xf finishes, rethrows any fault it met and
        /// unpacks the reply the same way as the blocking form.
        /// </summary>
        public string EndTotal_xf(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/up_pda_str", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool up_pda_str(string str, string temp) {
            object[] results = this.Invoke("up_pda_str", new object[] {
                        str,
                        temp});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult Beginup_pda_str(string str, string temp, System.AsyncCallback callback, object asyncState) {
            // The argument order must match up_pda_str, because BeginInvoke binds the values by
            // position, just as Invoke does.
            return this.BeginInvoke("up_pda_str", new object[] {
                        str,
                        temp}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the first reply value to bool, the same pattern used by every bool operation
        /// below.
        /// </summary>
        public bool Endup_pda_str(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The return attribute marks the array items non-nullable, so each rfidItem is read as a
        /// plain element rather than one that may carry xsi:nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetRFIDRecors", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public rfidItem[] GetRFIDRecors(string rfid) {
            object[] results = this.Invoke("GetRFIDRecors", new object[] {
                        rfid});
            // A reply without the result element leaves the array null instead of empty, so both
            // cases need handling after this call.
            return ((rfidItem[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRFIDRecors(string rfid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRFIDRecors", new object[] {
                        rfid}, callback, asyncState);
        }
        
        /// <summary>
        /// Gives the same rfidItem array as the blocking form, once the matching Begin call has
        /// finished.
        /// </summary>
        public rfidItem[] EndGetRFIDRecors(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((rfidItem[])(results[0]));
        }
        
        /// <summary>
        /// Credentials go in order, userName then pwd, and the string reply comes back unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/getUserName", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getUserName(string userName, string pwd) {
            object[] results = this.Invoke("getUserName", new object[] {
                        userName,
                        pwd});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetUserName(string userName, string pwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUserName", new object[] {
                        userName,
                        pwd}, callback, asyncState);
        }
        
        public string EndgetUserName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes the same userName and pwd pair as getUserName, but the reply is an array of
        /// itemDown records.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetFilesByLogin", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetFilesByLogin(string userName, string pwd) {
            object[] results = this.Invoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd});
            return ((itemDown[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetFilesByLogin(string userName, string pwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd}, callback, asyncState);
        }
        
        public itemDown[] EndGetFilesByLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <summary>
        /// miaoshu is sent as one string element, and the reply has the same itemDown array shape
        /// as the other two file-listing operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetDownFilesByStr", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetDownFilesByStr(string miaoshu) {
            object[] results = this.Invoke("GetDownFilesByStr", new object[] {
                        miaoshu});
            return ((itemDown[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDownFilesByStr(string miaoshu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDownFilesByStr", new object[] {
                        miaoshu}, callback, asyncState);
        }
        
        public itemDown[] EndGetDownFilesByStr(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <summary>
        /// flag travels as an xs:int element; the three file-listing operations share the itemDown
        /// result type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetDownFiles", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetDownFiles(int flag) {
            object[] results = this.Invoke("GetDownFiles", new object[] {
                        flag});
            return ((itemDown[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDownFiles(int flag, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDownFiles", new object[] {
                        flag}, callback, asyncState);
        }
        
        public itemDown[] EndGetDownFiles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <summary>
        /// xf is single precision, so only about seven significant digits survive: 1234567.89 is
        /// stored as 1234567.875 before it is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/addNew_xf", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool addNew_xf(string rfid, float xf) {
            object[] results = this.Invoke("addNew_xf", new object[] {
                        rfid,
                        xf});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The float is boxed into the argument array and serialized at send time, so the precision
        /// limit holds here as well.
        /// </summary>
        public System.IAsyncResult BeginaddNew_xf(string rfid, float xf, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addNew_xf", new object[] {
                        rfid,
                        xf}, callback, asyncState);
        }
        
        public bool EndaddNew_xf(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Both tag and num are strings, so any number in num is sent as whatever text the caller
        /// formatted, not as a numeric type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/addUHF_0", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string addUHF_0(string tag, string num) {
            object[] results = this.Invoke("addUHF_0", new object[] {
                        tag,
                        num});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginaddUHF_0(string tag, string num, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addUHF_0", new object[] {
                        tag,
                        num}, callback, asyncState);
        }
        
        public string EndaddUHF_0(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// mac is passed through as is, with no formatting applied on this side, and the string
        /// reply is returned unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/myPeiZhi", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string myPeiZhi(string mac) {
            object[] results = this.Invoke("myPeiZhi", new object[] {
                        mac});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginmyPeiZhi(string mac, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("myPeiZhi", new object[] {
                        mac}, callback, asyncState);
        }
        
        public string EndmyPeiZhi(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Three strings are sent in order: rfid, user, bz.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/setRFID_USER", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool setRFID_USER(string rfid, string user, string bz) {
            object[] results = this.Invoke("setRFID_USER", new object[] {
                        rfid,
                        user,
                        bz});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginsetRFID_USER(string rfid, string user, string bz, System.AsyncCallback callback, object asyncState) {
            // The Begin form sends the three values in the same order as setRFID_USER, since the
            // binding is by position.
            return this.BeginInvoke("setRFID_USER", new object[] {
                        rfid,
                        user,
                        bz}, callback, asyncState);
        }
        
        public bool EndsetRFID_USER(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
    
    /// <summary>
    /// XmlSerializer fills one of these per element in the GetRFIDRecors reply, matching the public
    /// property names to child elements, so a renamed property leaves its field null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dorvator.org/")]
    public class rfidItem {
        
        private string tagField;
        
        private string riqiField;
        
        /// <summary>
        /// xf comes back as text even though addNew_xf sends a float, so the value needs parsing
        /// before any arithmetic.
        /// </summary>
        private string xfField;
        
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        public string riqi {
            get {
                return this.riqiField;
            }
            set {
                this.riqiField = value;
            }
        }
        
        public string xf {
            get {
                return this.xfField;
            }
            set {
                this.xfField = value;
            }
        }
    }
    
    /// <summary>
    /// Each element of a file-listing reply becomes one of these, with the properties matched to
    /// child elements by name.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dorvator.org/")]
    public class itemDown {
        
        private string fileNameField;
        
        private string urlField;
        
        /// <summary>
        /// Unlike the string fields, this one is 0 when its element is missing, and text that is
        /// not an integer makes deserialization throw.
        /// </summary>
        private int iconIndexField;
        
        private string bzField;
        
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public int iconIndex {
            get {
                return this.iconIndexField;
            }
            set {
                this.iconIndexField = value;
            }
        }
        
        public string bz {
            get {
                return this.bzField;
            }
            set {
                this.bzField = value;
            }
        }
    }
}
