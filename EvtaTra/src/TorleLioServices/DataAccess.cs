/*
 * Client-side SOAP proxy for a remote data-access service. The constructor picks the endpoint URL,
 * and each service operation then gets three members: a synchronous method, plus a Begin/End pair
 * for asynchronous use. Every synchronous method hands the operation name and an ordered argument
 * array to the inherited Invoke. Invoke builds the request, sends it to Url, and returns the
 * response values, where element 0 is the operation's return value. Each Begin method starts the
 * same exchange and returns an IAsyncResult, and that object must go to the matching End method to
 * get the result or see the failure. Url and the other inherited protocol settings are the only
 * state the calls share.
 */
namespace EvtaTra.TorleLioServices {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    /// <summary>
    /// These attributes make the debugger step over the proxy's members and open the class in the
    /// code view instead of a designer. They also bind the class to the binding named
    /// DataAccessSoap in the given XML namespace, and the SOAP action attributes below refer to
    /// that same namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataAccessSoap", Namespace="http://services.example/onestep/dataaccess/")]
    public class DataAccess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets Url once, at construction. Changing Url on the instance afterwards redirects every
        /// later call, synchronous or asynchronous.
        /// </summary>
        public DataAccess() {
            // The key is read through the older ConfigurationSettings.AppSettings collection,
            // which returns null when the application configuration has no such key.
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["EvtaTra.TorleLioServices.DataAccess"];
            // Only a missing key leads to the fallback. A key that is present is taken as the
            // endpoint exactly as written, with no check of its form.
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                // The fallback endpoint points at the local machine, so with no configuration
                // entry every call goes to a service hosted on the same computer.
                this.Url = "http://localhost/TorleLioServices4/DataAccess.asmx";
            }
        }
        
        /// <summary>
        /// Document/literal with Wrapped parameters means the request body is one element named
        /// after the operation, in the service namespace, with one child element per parameter. The
        /// action string sent in the SOAPAction header must match what the service expects for this
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/GetDownloadVersionsInformation", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Data.DataSet GetDownloadVersionsInformation() {
            // The empty array means the operation takes no parameters. The first entry of the
            // returned array is the deserialized response, which is cast to DataSet.
            object[] results = this.Invoke("GetDownloadVersionsInformation", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same exchange without blocking. The callback runs when the response arrives,
        /// and asyncState is handed back unchanged through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetDownloadVersionsInformation(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDownloadVersionsInformation", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the exchange is complete if it is not done yet. Any SOAP fault or transport
        /// error from the call is thrown here, not from the Begin method.
        /// </summary>
        public System.Data.DataSet EndGetDownloadVersionsInformation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The base64Binary data type makes the byte array travel as base64 text inside its
        /// element. In the wrapped style the parameter names become the child element names, so
        /// renaming a parameter changes the message the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/Login", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Guid Login([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] clientReference, System.Guid idAccount, string username, string password) {
            // Invoke maps array positions to the method's parameters in declaration order, so this
            // array must list the arguments in exactly the order of the signature.
            object[] results = this.Invoke("Login", new object[] {
                        clientReference,
                        idAccount,
                        username,
                        password});
            // The response value is unboxed to Guid. The proxy returns whatever identifier the
            // service sends and does not interpret it.
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// The operation name string ties this call to the same SOAP operation as Login, so the
        /// argument array must match the synchronous method's parameter order.
        /// </summary>
        public System.IAsyncResult BeginLogin(byte[] clientReference, System.Guid idAccount, string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        clientReference,
                        idAccount,
                        username,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same Guid that Login would return, once the asynchronous exchange has
        /// finished.
        /// </summary>
        public System.Guid EndLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// Void operation: success is simply the absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/ResetPassword", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public void ResetPassword([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] clientReference, System.Guid idAccount, string email, string password, string passwordHash) {
            // The response values are ignored. Both password and passwordHash are forwarded
            // exactly as given, and the proxy neither derives one from the other nor compares
            // them.
            this.Invoke("ResetPassword", new object[] {
                        clientReference,
                        idAccount,
                        email,
                        password,
                        passwordHash});
        }
        
        public System.IAsyncResult BeginResetPassword(byte[] clientReference, System.Guid idAccount, string email, string password, string passwordHash, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetPassword", new object[] {
                        clientReference,
                        idAccount,
                        email,
                        password,
                        passwordHash}, callback, asyncState);
        }
        
        /// <summary>
        /// Must still be called with the IAsyncResult from BeginResetPassword, because a failure of
        /// the call only becomes visible as an exception thrown here.
        /// </summary>
        public void EndResetPassword(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends a username together with a user id named exceptIdUser and returns the service's
        /// yes/no answer. Both values are passed through unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/ExistsUser", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public bool ExistsUser(string username, System.Guid exceptIdUser) {
            // The parameter order here, username then exceptIdUser, must match the signature.
            object[] results = this.Invoke("ExistsUser", new object[] {
                        username,
                        exceptIdUser});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous counterpart of ExistsUser. EndExistsUser returns the same bool.
        /// </summary>
        public System.IAsyncResult BeginExistsUser(string username, System.Guid exceptIdUser, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistsUser", new object[] {
                        username,
                        exceptIdUser}, callback, asyncState);
        }
        
        public bool EndExistsUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Single-argument check by Guid. The answer is decided entirely by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/ExistsUserID", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public bool ExistsUserID(System.Guid id) {
            // A one-element array carries the Guid.
            object[] results = this.Invoke("ExistsUserID", new object[] {
                        id});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginExistsUserID(System.Guid id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistsUserID", new object[] {
                        id}, callback, asyncState);
        }
        
        public bool EndExistsUserID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments and returns a DataSet, which arrives as the first response value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/Get", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Data.DataSet Get() {
            // The XML serializer rebuilds the DataSet, schema included, from the response.
            object[] results = this.Invoke("Get", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGet(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Get", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndGet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The XmlArrayItem attribute names each array member's element DataSet, so the request
        /// holds one changesList element with one DataSet child per entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/Update", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public void Update([System.Xml.Serialization.XmlArrayItemAttribute("DataSet")] System.Data.DataSet[] changesList) {
            // The whole array is one parameter. It sits as a single entry of the argument array
            // and is not spread into separate arguments.
            this.Invoke("Update", new object[] {
                        changesList});
        }
        
        /// <summary>
        /// Passes the same single array entry as Update, so the service cannot tell a synchronous
        /// call from an asynchronous one.
        /// </summary>
        public System.IAsyncResult BeginUpdate(System.Data.DataSet[] changesList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Update", new object[] {
                        changesList}, callback, asyncState);
        }
        
        public void EndUpdate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The return attribute makes the response element base64Binary too, so the byte array
        /// comes back decoded from base64 text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/GetBinaryData", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public byte[] GetBinaryData(System.Guid id) {
            // Sends only the Guid. The result is the decoded byte array.
            object[] results = this.Invoke("GetBinaryData", new object[] {
                        id});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetBinaryData(System.Guid id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBinaryData", new object[] {
                        id}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the completed response to byte[], matching GetBinaryData.
        /// </summary>
        public byte[] EndGetBinaryData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Sends a Guid and a byte array in that order. Only the byte array parameter is marked
        /// base64Binary.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/SetBinaryData", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public void SetBinaryData(System.Guid id, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] value) {
            // The id comes before the value in the argument array, mirroring the signature.
            this.Invoke("SetBinaryData", new object[] {
                        id,
                        value});
        }
        
        public System.IAsyncResult BeginSetBinaryData(System.Guid id, byte[] value, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetBinaryData", new object[] {
                        id,
                        value}, callback, asyncState);
        }
        
        public void EndSetBinaryData(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends one string and returns the service's bool. What the string names is up to the
        /// service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/IsLicensed", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public bool IsLicensed(string property) {
            // The single string argument goes in a one-element array.
            object[] results = this.Invoke("IsLicensed", new object[] {
                        property});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsLicensed(string property, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsLicensed", new object[] {
                        property}, callback, asyncState);
        }
        
        public bool EndIsLicensed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same shape as GetLogTop: one Guid in, one DataSet out. The two differ only in the
        /// operation name and action sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/GetLog", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Data.DataSet GetLog(System.Guid idEntity) {
            // Wraps idEntity as the only argument.
            object[] results = this.Invoke("GetLog", new object[] {
                        idEntity});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLog(System.Guid idEntity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLog", new object[] {
                        idEntity}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Differs from GetLog only in the operation name, so the service alone decides how the
        /// returned rows differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/GetLogTop", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Data.DataSet GetLogTop(System.Guid idEntity) {
            object[] results = this.Invoke("GetLogTop", new object[] {
                        idEntity});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLogTop(System.Guid idEntity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLogTop", new object[] {
                        idEntity}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetLogTop(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Void operation with six arguments, a Guid followed by five strings. Their positions in
        /// the argument array must match the declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/SendInvitationEmail", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public void SendInvitationEmail(System.Guid idAccount, string nameFrom, string emailTo, string personalMessage, string username, string password) {
            // The response values are discarded. A failure shows up only as an exception from
            // Invoke.
            this.Invoke("SendInvitationEmail", new object[] {
                        idAccount,
                        nameFrom,
                        emailTo,
                        personalMessage,
                        username,
                        password});
        }
        
        public System.IAsyncResult BeginSendInvitationEmail(System.Guid idAccount, string nameFrom, string emailTo, string personalMessage, string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendInvitationEmail", new object[] {
                        idAccount,
                        nameFrom,
                        emailTo,
                        personalMessage,
                        username,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this with the IAsyncResult from BeginSendInvitationEmail to finish the call and see
        /// any fault.
        /// </summary>
        public void EndSendInvitationEmail(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Takes no arguments and returns a single string from the first response value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/GetUpdateByEmailToAddress", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public string GetUpdateByEmailToAddress() {
            object[] results = this.Invoke("GetUpdateByEmailToAddress", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUpdateByEmailToAddress(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpdateByEmailToAddress", new object[0], callback, asyncState);
        }
        
        public string EndGetUpdateByEmailToAddress(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. A failed call still throws, so callers learn of
        /// an unreachable service only through an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/KeepAlive", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public void KeepAlive() {
            // Sends an empty argument array and ignores the response values.
            this.Invoke("KeepAlive", new object[0]);
        }
        
        /// <summary>
        /// Lets the call run without blocking. EndKeepAlive must still be called to surface any
        /// error.
        /// </summary>
        public System.IAsyncResult BeginKeepAlive(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("KeepAlive", new object[0], callback, asyncState);
        }
        
        public void EndKeepAlive(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The service returns a bool for a given email string. The proxy does no local check of
        /// the address.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/ExistsEmail", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public bool ExistsEmail(string email) {
            object[] results = this.Invoke("ExistsEmail", new object[] {
                        email});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginExistsEmail(string email, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistsEmail", new object[] {
                        email}, callback, asyncState);
        }
        
        public bool EndExistsEmail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same pattern as ExistsEmail, but for a username string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/ExistsUsername", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public bool ExistsUsername(string username) {
            object[] results = this.Invoke("ExistsUsername", new object[] {
                        username});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginExistsUsername(string username, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistsUsername", new object[] {
                        username}, callback, asyncState);
        }
        
        public bool EndExistsUsername(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Fourteen parameters become fourteen child elements in declaration order. The
        /// clientReference bytes go as base64, the bool purchase as an XML boolean, and the rest as
        /// strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/CreateAccount", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Guid CreateAccount([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] clientReference, string culture, bool purchase, string email, string username, string password, string company, string address, string city, string province, string zip, string country, string firstName, string lastName) {
            // Each argument's position here must match its place in the signature. Swapping two
            // strings, such as city and province, would send the values under the wrong element
            // names without any error.
            object[] results = this.Invoke("CreateAccount", new object[] {
                        clientReference,
                        culture,
                        purchase,
                        email,
                        username,
                        password,
                        company,
                        address,
                        city,
                        province,
                        zip,
                        country,
                        firstName,
                        lastName});
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous version repeats the same fourteen-argument order before the callback
        /// and state arguments.
        /// </summary>
        public System.IAsyncResult BeginCreateAccount(byte[] clientReference, string culture, bool purchase, string email, string username, string password, string company, string address, string city, string province, string zip, string country, string firstName, string lastName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccount", new object[] {
                        clientReference,
                        culture,
                        purchase,
                        email,
                        username,
                        password,
                        company,
                        address,
                        city,
                        province,
                        zip,
                        country,
                        firstName,
                        lastName}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the returned Guid exactly as CreateAccount does.
        /// </summary>
        public System.Guid EndCreateAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// Sends an account Guid and a code string, and returns the service's bool verdict.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/ValidateAccount", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public bool ValidateAccount(System.Guid idAccount, string confirmationCode) {
            // The argument order is idAccount then confirmationCode.
            object[] results = this.Invoke("ValidateAccount", new object[] {
                        idAccount,
                        confirmationCode});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginValidateAccount(System.Guid idAccount, string confirmationCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateAccount", new object[] {
                        idAccount,
                        confirmationCode}, callback, asyncState);
        }
        
        public bool EndValidateAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Unlike Login, this operation takes no clientReference or account Guid, only email,
        /// username and password, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/LoginAccountAdministrative", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Guid LoginAccountAdministrative(string email, string username, string password) {
            // The three strings are packed in signature order, and the Guid result is unboxed
            // below.
            object[] results = this.Invoke("LoginAccountAdministrative", new object[] {
                        email,
                        username,
                        password});
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginLoginAccountAdministrative(string email, string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoginAccountAdministrative", new object[] {
                        email,
                        username,
                        password}, callback, asyncState);
        }
        
        public System.Guid EndLoginAccountAdministrative(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// Sends one string and returns a Guid. The meaning of that Guid is set by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/LoginAccountInvitation", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Guid LoginAccountInvitation(string codeInvitation) {
            object[] results = this.Invoke("LoginAccountInvitation", new object[] {
                        codeInvitation});
            return ((System.Guid)(results[0]));
        }
        
        public System.IAsyncResult BeginLoginAccountInvitation(string codeInvitation, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoginAccountInvitation", new object[] {
                        codeInvitation}, callback, asyncState);
        }
        
        public System.Guid EndLoginAccountInvitation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Guid)(results[0]));
        }
        
        /// <summary>
        /// One account Guid in, one DataSet out, following the same pattern as GetLog.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/GetPaymentInformation", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public System.Data.DataSet GetPaymentInformation(System.Guid idAccount) {
            object[] results = this.Invoke("GetPaymentInformation", new object[] {
                        idAccount});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPaymentInformation(System.Guid idAccount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPaymentInformation", new object[] {
                        idAccount}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetPaymentInformation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Twelve parameters: the account Guid, then the CC-prefixed fields. The ints CCType,
        /// CCMonth and CCYear serialize as XML integers and the rest as strings. The element names
        /// are taken from these parameter names exactly, including their capitalization.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/onestep/dataaccess/SetPaymentInformation", RequestNamespace="http://services.example/onestep/dataaccess/", ResponseNamespace="http://services.example/onestep/dataaccess/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [ClientSoapExtension.ArchiveExtensionAttribute()]
        public void SetPaymentInformation(System.Guid idAccount, int CCType, string CCNumber, int CCMonth, int CCYear, string CCName, string CCAddress, string CCCity, string CCProvince, string CCZIP, string CCCountry, string CCSecurityCode) {
            // The order must match the signature. For example, CCMonth is the fourth entry and
            // CCYear the fifth, and swapping them would go unnoticed until the service rejects or
            // misreads the values.
            this.Invoke("SetPaymentInformation", new object[] {
                        idAccount,
                        CCType,
                        CCNumber,
                        CCMonth,
                        CCYear,
                        CCName,
                        CCAddress,
                        CCCity,
                        CCProvince,
                        CCZIP,
                        CCCountry,
                        CCSecurityCode});
        }
        
        /// <summary>
        /// Carries the same twelve-argument order as the synchronous method, followed by the
        /// callback and state.
        /// </summary>
        public System.IAsyncResult BeginSetPaymentInformation(System.Guid idAccount, int CCType, string CCNumber, int CCMonth, int CCYear, string CCName, string CCAddress, string CCCity, string CCProvince, string CCZIP, string CCCountry, string CCSecurityCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetPaymentInformation", new object[] {
                        idAccount,
                        CCType,
                        CCNumber,
                        CCMonth,
                        CCYear,
                        CCName,
                        CCAddress,
                        CCCity,
                        CCProvince,
                        CCZIP,
                        CCCountry,
                        CCSecurityCode}, callback, asyncState);
        }
        
        /// <summary>
        /// No value is returned. The call exists to finish the exchange and raise any fault from
        /// the service.
        /// </summary>
        public void EndSetPaymentInformation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
