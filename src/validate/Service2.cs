/*
 * Acts as a SOAP client for a remote validation service and exposes seven operations, each taking
 * a name and a password plus one or two more strings. Each operation comes in three forms: a
 * blocking call through Invoke, and a Begin/End pair through BeginInvoke and EndInvoke. An End
 * method must be given the IAsyncResult from its own Begin call. Each form packs its arguments
 * into an object array in parameter order, and on return it casts the first element of the result
 * array to string or bool. All calls on one instance go to the Url set in the constructor.
 */
namespace PritaVia.validate {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members. DesignerCategory "code"
    /// keeps the designer from opening the class as a visual component. The binding attribute names
    /// the SOAP binding that every operation below uses by default.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service2Soap", Namespace="www.zalbero.com/fxfwValidation")]
    public class Service2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Every new instance starts at the endpoint in the appSettings key
        /// "PritaVia.validate.Service2", or at the fixed address when there is none. Callers can
        /// change Url before the first call to point one instance elsewhere.
        /// </summary>
        public Service2() {
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["PritaVia.validate.Service2"];
            if ((urlSetting != null)) this.Url = urlSetting;
            else this.Url = "https://www.zalbero.example/Service2.asmx";
        }
        
        /// <summary>
        /// Literal use with Wrapped style sends the arguments as child elements of one element
        /// named after the operation, in the request namespace, and reads the reply the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.zalbero.com/fxfwValidation/Validate", RequestNamespace="www.zalbero.com/fxfwValidation", ResponseNamespace="www.zalbero.com/fxfwValidation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Validate(string name, string password, string keyreg) {
            // Invoke finds this method by the name string through reflection to read its SOAP
            // attribute, so the string must equal the C# method name exactly. The array must
            // follow the parameter list, because arguments are bound by position. A server fault
            // arrives as a SoapException, and a transport failure as a WebException.
            object[] results = this.Invoke("Validate", new object[] {
                        name,
                        password,
                        keyreg});
            // The reply carries its single return value at index 0. The cast throws if that value
            // is not a string, while a null value stays null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. The callback runs when the reply arrives, and
        /// asyncState is handed back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginValidate(string name, string password, string keyreg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Validate", new object[] {
                        name,
                        password,
                        keyreg}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call begun by BeginValidate if it has not finished yet, then raises any
        /// fault that call hit, as the blocking form would.
        /// </summary>
        public string EndValidate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.zalbero.com/fxfwValidation/NewVersion", RequestNamespace="www.zalbero.com/fxfwValidation", ResponseNamespace="www.zalbero.com/fxfwValidation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NewVersion(string name, string password, string version, string VersionNumber) {
            // The four strings go in the order name, password, version, VersionNumber, matching
            // the parameters.
            object[] results = this.Invoke("NewVersion", new object[] {
                        name,
                        password,
                        version,
                        VersionNumber});
            // Unboxing to bool throws when the reply value is null or of another type, instead of
            // yielding false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same request as NewVersion without blocking. Pass the returned IAsyncResult to
        /// EndNewVersion.
        /// </summary>
        public System.IAsyncResult BeginNewVersion(string name, string password, string version, string VersionNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("NewVersion", new object[] {
                        name,
                        password,
                        version,
                        VersionNumber}, callback, asyncState);
        }
        
        /// <summary>
        /// Accepts only a result from BeginNewVersion, and unboxes the reply like the blocking
        /// form.
        /// </summary>
        public bool EndNewVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.zalbero.com/fxfwValidation/GetMessages", RequestNamespace="www.zalbero.com/fxfwValidation", ResponseNamespace="www.zalbero.com/fxfwValidation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMessages(string name, string password, string version, string VersionNumber) {
            // Takes the same four arguments as NewVersion but returns the string reply instead of
            // a bool.
            object[] results = this.Invoke("GetMessages", new object[] {
                        name,
                        password,
                        version,
                        VersionNumber});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMessages(string name, string password, string version, string VersionNumber, System.AsyncCallback callback, object asyncState) {
            // The operation name here must match GetMessages for the same reflection lookup that
            // Invoke uses.
            return this.BeginInvoke("GetMessages", new object[] {
                        name,
                        password,
                        version,
                        VersionNumber}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string at index 0, or null if the reply value was null.
        /// </summary>
        public string EndGetMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.zalbero.com/fxfwValidation/Duplicate", RequestNamespace="www.zalbero.com/fxfwValidation", ResponseNamespace="www.zalbero.com/fxfwValidation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Duplicate(string name, string password, string key) {
            // Has the same shape as Validate but returns a bool, with key in the place keyreg
            // takes there.
            object[] results = this.Invoke("Duplicate", new object[] {
                        name,
                        password,
                        key});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDuplicate(string name, string password, string key, System.AsyncCallback callback, object asyncState) {
            // Starts Duplicate without blocking. Only EndDuplicate should receive the result.
            return this.BeginInvoke("Duplicate", new object[] {
                        name,
                        password,
                        key}, callback, asyncState);
        }
        
        public bool EndDuplicate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.zalbero.com/fxfwValidation/DuplicateFirstTime", RequestNamespace="www.zalbero.com/fxfwValidation", ResponseNamespace="www.zalbero.com/fxfwValidation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DuplicateFirstTime(string name, string password, string key) {
            // Keep this string identical to the method name if the method is renamed, or the call
            // will no longer resolve.
            object[] results = this.Invoke("DuplicateFirstTime", new object[] {
                        name,
                        password,
                        key});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDuplicateFirstTime(string name, string password, string key, System.AsyncCallback callback, object asyncState) {
            // Starts DuplicateFirstTime without blocking. The callback and state pass through
            // unchanged.
            return this.BeginInvoke("DuplicateFirstTime", new object[] {
                        name,
                        password,
                        key}, callback, asyncState);
        }
        
        public bool EndDuplicateFirstTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.zalbero.com/fxfwValidation/FirsTimeValidation", RequestNamespace="www.zalbero.com/fxfwValidation", ResponseNamespace="www.zalbero.com/fxfwValidation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FirsTimeValidation(string name, string password, string key) {
            // The name string must keep the exact spelling of this method, because Invoke looks
            // the method up by that name.
            object[] results = this.Invoke("FirsTimeValidation", new object[] {
                        name,
                        password,
                        key});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginFirsTimeValidation(string name, string password, string key, System.AsyncCallback callback, object asyncState) {
            // Starts FirsTimeValidation without blocking, with the same argument order as the
            // blocking form.
            return this.BeginInvoke("FirsTimeValidation", new object[] {
                        name,
                        password,
                        key}, callback, asyncState);
        }
        
        public bool EndFirsTimeValidation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.zalbero.com/fxfwValidation/WriteFirtTimeRegistersToFile", RequestNamespace="www.zalbero.com/fxfwValidation", ResponseNamespace="www.zalbero.com/fxfwValidation", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WriteFirtTimeRegistersToFile(string name, string password, string key) {
            // Sends name, password and key in that order and unboxes the bool reply at index 0.
            object[] results = this.Invoke("WriteFirtTimeRegistersToFile", new object[] {
                        name,
                        password,
                        key});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts WriteFirtTimeRegistersToFile without blocking. Pair it with
        /// EndWriteFirtTimeRegistersToFile.
        /// </summary>
        public System.IAsyncResult BeginWriteFirtTimeRegistersToFile(string name, string password, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WriteFirtTimeRegistersToFile", new object[] {
                        name,
                        password,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the matching Begin call to finish, then unboxes its bool reply.
        /// </summary>
        public bool EndWriteFirtTimeRegistersToFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
