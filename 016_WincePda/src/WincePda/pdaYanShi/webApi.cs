/*
 * Client proxy for the scanning SOAP service. Each operation has a blocking method that passes its
 * arguments to Invoke and casts the first returned value, plus a Begin/End pair that runs the same
 * call asynchronously. The constructor fixes the endpoint, and the inherited Url property can
 * change it before a call. baseItem is the XML-serialised shipment record sent to add_baseItem.
 * Calls that return a DataTable get it rebuilt from the response XML, so its rows and columns
 * follow the service's schema.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace WincePda.pdaYanShi
{
    using System.Web.Services;
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members, and DesignerCategory("code")
    /// keeps the designer from opening the class. The binding attribute names the SOAP binding and
    /// the XML namespace that every request element is written in.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "pdaYanShiSoap", Namespace = "http://tempuri.org/")]
    public class pdaYanShi : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        /// <remarks/>
        public pdaYanShi()
        {
            // Set per instance; SoapHttpClientProtocol keeps Url, Timeout and similar settings on
            // each instance, so reassigning Url on one proxy does not affect any other.
            this.Url = "http://" + ServerAddress.Get("203.0.113.10") + ":9099/Services/pdaYanShi.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HelloWorld", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld(string id)
        {
            // Invoke looks up this method's metadata by the name string, so the string must match
            // the C# method name exactly, including case; the server sees the SOAPAction in the
            // attribute above. Arguments are serialised in array order, which must match the
            // parameter list. A SOAP fault arrives as a SoapException and a network failure as a
            // WebException.
            object[] results = this.Invoke("HelloWorld", new object[] {
                        id});
            // The wrapped response carries one value, read from position 0 and cast to the
            // declared return type.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginHelloWorld(string id, System.AsyncCallback callback, object asyncState)
        {
            // BeginInvoke returns at once; the callback runs on a worker thread when the response
            // arrives, so a callback that touches controls must marshal back to the UI thread.
            return this.BeginInvoke("HelloWorld", new object[] {
                        id}, callback, asyncState);
        }

        /// <remarks/>
        public string EndHelloWorld(System.IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult returned by BeginHelloWorld; EndInvoke waits if the
            // call is still running and rethrows any fault it raised.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/wuliuScan", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool wuliuScan(string barcode, string bz)
        {
            // Both arguments travel as strings in this order; a fault or network failure throws
            // instead of returning false, so false only ever comes from the service itself.
            object[] results = this.Invoke("wuliuScan", new object[] {
                        barcode,
                        bz});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginwuliuScan(string barcode, string bz, System.AsyncCallback callback, object asyncState)
        {
            // Begin methods carry no SoapDocumentMethod attribute of their own; BeginInvoke reuses
            // the metadata of the synchronous method with the same name, so that method must stay
            // in place even if only the asynchronous form is used.
            return this.BeginInvoke("wuliuScan", new object[] {
                        barcode,
                        bz}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndwuliuScan(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        #region 批发业务新增内容
        /// <summary>
        /// 查看指定物流条码（一级条码）的扫描记录
        /// </summary>
        /// <param name="barcode">物流条码</param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLogByCode", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetLogByCode(string barcode)
        {
            // The returned DataTable's columns come from the service, so code that reads it by
            // column name depends on the server's schema.
            object[] results = this.Invoke("GetLogByCode", new object[] {
                        barcode});
            return ((System.Data.DataTable)(results[0]));
        }

        public System.IAsyncResult BeginGetLogByCode(string barcode, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetLogByCode", new object[] {
                        barcode}, callback, asyncState);
        }

        public System.Data.DataTable EndGetLogByCode(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }


        #region 新增，装柜，将一级条码加入二级条码（ID不为空时）或生成新的二级条码
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/add_baseItem", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool add_baseItem(baseItem newItem)
        {
            // XmlSerializer serialises baseItem: each public property becomes a child element
            // named after it, and string properties left null are omitted from the request.
            object[] results = this.Invoke("add_baseItem", new object[] {
                        newItem});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult Beginadd_baseItem(baseItem newItem, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("add_baseItem", new object[] {
                        newItem}, callback, asyncState);
        }

        /// <remarks/>
        public bool Endadd_baseItem(System.IAsyncResult asyncResult)
        {
            // Bool results are cast directly, so a response without a value surfaces here as an
            // exception rather than as false.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        /// <summary>
        /// 根据条码（一级条码或装载条码）获取物流信息
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getBaseInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable getBaseInfo(string barcode)
        {
            // Follows the same pattern as GetLogByCode; each name string passed to Invoke is
            // case-sensitive and must match its own method.
            object[] results = this.Invoke("getBaseInfo", new object[] {
                        barcode});
            return ((System.Data.DataTable)(results[0]));
        }

        public System.IAsyncResult BegingetBaseInfo(string barcode, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getBaseInfo", new object[] {
                        barcode}, callback, asyncState);
        }

        public System.Data.DataTable EndgetBaseInfo(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }

        /// <summary>
        /// 根据手机号获取dt_cloud中的 cloud_id 和nid
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_cloudid", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_cloudid(string phone)
        {
            // Returns the string as the service sent it; this proxy does no parsing of its
            // content.
            object[] results = this.Invoke("get_cloudid", new object[] {
                        phone});
            return ((string)(results[0]));
        }

        public System.IAsyncResult Beginget_cloudid(string phone, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("get_cloudid", new object[] {
                        phone}, callback, asyncState);
        }

        public string Endget_cloudid(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        /// <summary>
        /// 根据cloud_id和nid，添加物流扫描记录
        /// </summary>
        /// <param name="nid"></param>
        /// <param name="barcode"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/add_cloudLogById", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool add_cloudLogById(string nid, string barcode, int num)
        {
            // Here num travels as an int element, while get_cloudlog takes its num as a string;
            // each must match the service's schema, so the two are not interchangeable.
            object[] results = this.Invoke("add_cloudLogById", new object[] {
                        nid,
                        barcode,
                        num});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult Beginadd_cloudLogById(string nid, string barcode, int num, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("add_cloudLogById", new object[] {
                        nid,
                        barcode,
                        num}, callback, asyncState);
        }

        public bool Endadd_cloudLogById(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        /// <summary>
        /// 根据dt_cloud中的cloud_id，查找最近的num条扫描记录
        /// </summary>
        /// <param name="num"></param>
        /// <param name="cloud_id"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_cloudlog", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable get_cloudlog(string num, string cloud_id)
        {
            // Arguments go out in the order num, cloud_id, matching the parameter list.
            object[] results = this.Invoke("get_cloudlog", new object[] {
                        num,
                        cloud_id});
            return ((System.Data.DataTable)(results[0]));
        }

        public System.IAsyncResult Beginget_cloudlog(string num, string cloud_id, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("get_cloudlog", new object[] {
                        num,
                        cloud_id}, callback, asyncState);
        }

        public System.Data.DataTable Endget_cloudlog(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }
        #endregion

        /// <summary>
        /// 根据手机号查询dt_cloud中的相关数据
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_dt_cloudid", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable get_dt_cloudid(string phone)
        {
            // Takes the same phone argument as get_cloudid but returns a table instead of a single
            // string.
            object[] results = this.Invoke("get_dt_cloudid", new object[] {
                        phone});
            return ((System.Data.DataTable)(results[0]));
        }

        public System.IAsyncResult Beginget_dt_cloudid(string phone, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("get_dt_cloudid", new object[] {
                        phone}, callback, asyncState);
        }

        public System.Data.DataTable Endget_dt_cloudid(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }
        #region 获取pda的配置信息
         [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_pda_peizhi", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable get_pda_peizhi(string macOrCode)
        {
            // macOrCode is passed through unchanged as the only request argument.
            object[] results = this.Invoke("get_pda_peizhi", new object[] {
                        macOrCode});
            return ((System.Data.DataTable)(results[0]));
        }

        public System.IAsyncResult Beginget_pda_peizhi(string macOrCode, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("get_pda_peizhi", new object[] {
                        macOrCode}, callback, asyncState);
        }

        public System.Data.DataTable Endget_pda_peizhi(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataTable)(results[0]));
        }

         [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/set_keyevent", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
         public bool set_keyevent(int iValue, string bz)
         {
             // iValue travels as an int element and bz as a string, in that order.
             object[] results = this.Invoke("set_keyevent", new object[] {
                        iValue,bz});
             return ((bool)(results[0]));
         }

         public System.IAsyncResult Beginset_keyevent(int iValue, string bz,System.AsyncCallback callback, object asyncState)
         {
             return this.BeginInvoke("set_keyevent", new object[] {
                        iValue,bz}, callback, asyncState);
         }

         public bool Endset_keyevent(System.IAsyncResult asyncResult)
         {
             object[] results = this.EndInvoke(asyncResult);
             return ((bool)(results[0]));
         }
        
         [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_keyevent", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
         public string get_keyevent(string bz)
         {
             // Returns the string keyed by bz as it arrives; the proxy does not convert it to a
             // number.
             object[] results = this.Invoke("get_keyevent", new object[] {bz});
             return ((string )(results[0]));
         }

         public System.IAsyncResult Beginget_keyevent(string bz, System.AsyncCallback callback, object asyncState)
         {
             return this.BeginInvoke("get_keyevent", new object[] {bz}, callback, asyncState);
         }

         public string Endget_keyevent(System.IAsyncResult asyncResult)
         {
             // As with every End method, the cast assumes the call was started by the matching
             // Begin method for the same operation.
             object[] results = this.EndInvoke(asyncResult);
             return ((string)(results[0]));
         }
        #endregion
        #endregion
    }


    #region 新增，装柜，将一级条码加入二级条码（ID不为空时）或生成新的二级条码
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class baseItem {

        /// <summary>
        /// Backing fields for the serialised properties. XmlSerializer reads and writes through the
        /// public properties below, so element names follow the property names, and renaming a
        /// property changes the request it produces.
        /// </summary>
        private string barcodeField;

        private string send_gongsiField;

        private string send_addrField;

        private string send_peopleField;

        private string send_phoneField;

        private string rec_gongsiField;

        private string rec_addrField;

        private string rec_peopleField;

        private string rec_phoneField;

        /// <summary>
        /// number and money are value types, so when unset they are serialised as 0 instead of
        /// being left out like null strings.
        /// </summary>
        private int numberField;

        private string fukuanField;

        /// <summary>
        /// A float keeps about seven significant digits: a money value of 1234567.89 is stored as
        /// 1234567.875 and sent as 1234567.9.
        /// </summary>
        private float moneyField;

        /// <remarks/>
        public string barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }

        /// <remarks/>
        public string send_gongsi {
            get {
                return this.send_gongsiField;
            }
            set {
                this.send_gongsiField = value;
            }
        }

        /// <remarks/>
        public string send_addr {
            get {
                return this.send_addrField;
            }
            set {
                this.send_addrField = value;
            }
        }

        /// <remarks/>
        public string send_people {
            get {
                return this.send_peopleField;
            }
            set {
                this.send_peopleField = value;
            }
        }

        /// <remarks/>
        public string send_phone {
            get {
                return this.send_phoneField;
            }
            set {
                this.send_phoneField = value;
            }
        }

        /// <remarks/>
        public string rec_gongsi {
            get {
                return this.rec_gongsiField;
            }
            set {
                this.rec_gongsiField = value;
            }
        }

        /// <remarks/>
        public string rec_addr {
            get {
                return this.rec_addrField;
            }
            set {
                this.rec_addrField = value;
            }
        }

        /// <remarks/>
        public string rec_people {
            get {
                return this.rec_peopleField;
            }
            set {
                this.rec_peopleField = value;
            }
        }

        /// <remarks/>
        public string rec_phone {
            get {
                return this.rec_phoneField;
            }
            set {
                this.rec_phoneField = value;
            }
        }

        /// <remarks/>
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        /// <remarks/>
        public string fukuan {
            get {
                return this.fukuanField;
            }
            set {
                this.fukuanField = value;
            }
        }

        /// <remarks/>
        public float money {
            get {
                return this.moneyField;
            }
            set {
                this.moneyField = value;
            }
        }
    }
    #endregion
}
