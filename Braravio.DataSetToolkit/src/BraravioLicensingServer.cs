/*
 * Wraps a remote licensing web service as a SOAP client proxy. Each remote operation is exposed
 * three ways: a blocking method that calls Invoke, and a Begin/End pair built on BeginInvoke and
 * EndInvoke for the asynchronous pattern. Every operation except ThrowFault also sends and
 * receives the culture header held in LicenseCultureSoapHeaderValue, so that field is shared state
 * across calls on one instance. The endpoint comes from Url, which the constructor sets and
 * callers may replace before the first call. Each Begin call must be finished by passing its
 * IAsyncResult to the matching End method, which is where results and faults come back.
 */
namespace Braravio.DataSetToolkit {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Braravio.Licensing ServerSoap", Namespace="http://www.xheo.com/licensing/")]
    public class BraravioLicensingServer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SoapHeader attributes on the methods refer to this field by name, so renaming it
        /// breaks them. Because the direction is InOut, its current value is written into each
        /// request, and a header returned in the response replaces it. When the field is null, no
        /// header is written.
        /// </summary>
        public LicenseCultureSoapHeader LicenseCultureSoapHeaderValue;
        
        /// <remarks/>
        public BraravioLicensingServer() {
            // This is the default endpoint. Assign Url after construction to target another
            // server; it must be set before any call, since every Invoke reads it.
            this.Url = "http://www.licenseserver.example/licensing/licenseserver.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/ThrowFault", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ThrowFault() {
            // The empty array means the request carries no parameters. A SOAP fault returned by
            // the server surfaces here as a SoapException thrown by Invoke.
            this.Invoke("ThrowFault", new object[0]);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginThrowFault(System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback runs when the call completes, and asyncState comes
            // back through IAsyncResult.AsyncState.
            return this.BeginInvoke("ThrowFault", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public void EndThrowFault(System.IAsyncResult asyncResult) {
            // Blocks until the call finishes and rethrows any fault or transport error, so it must
            // be called even though there is no return value.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/Unregister", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public void Unregister(string licenseXml, string keys) {
            // Invoke finds this method's SOAP metadata from the name string, so the string must
            // match the method name. The array must list arguments in the same order as the
            // parameters, because they are serialized by position into the wrapped request
            // element.
            this.Invoke("Unregister", new object[] {
                        licenseXml,
                        keys});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUnregister(string licenseXml, string keys, System.AsyncCallback callback, object asyncState) {
            // Same argument order as Unregister. The header field is read when the request is
            // built, so changing it after this returns does not affect this call.
            return this.BeginInvoke("Unregister", new object[] {
                        licenseXml,
                        keys}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUnregister(System.IAsyncResult asyncResult) {
            // Any fault from the server's Unregister is raised here, not in BeginUnregister.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/Register", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public void Register(string licenseXml, string keys) {
            // Same two arguments as Unregister, in the same order. Only the operation name
            // differs, so a wrong name string would send the request to the other operation.
            this.Invoke("Register", new object[] {
                        licenseXml,
                        keys});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegister(string licenseXml, string keys, System.AsyncCallback callback, object asyncState) {
            // The asyncState object is not sent to the server; it is only handed back with the
            // result.
            return this.BeginInvoke("Register", new object[] {
                        licenseXml,
                        keys}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRegister(System.IAsyncResult asyncResult) {
            // Rethrows any server fault, and applies the returned header to
            // LicenseCultureSoapHeaderValue if one came back.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/RegisterEx", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public string RegisterEx(string licenseXml, string keys, string serialNumber, bool generateLicense, string valuesXml) {
            // Five values are sent, including a boolean. Their positions must keep matching the
            // parameter list, since swapping two strings would still serialize without error.
            object[] results = this.Invoke("RegisterEx", new object[] {
                        licenseXml,
                        keys,
                        serialNumber,
                        generateLicense,
                        valuesXml});
            // results holds the return value first, followed by any out or ref values. There are
            // none here, so index 0 is the string result.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegisterEx(string licenseXml, string keys, string serialNumber, bool generateLicense, string valuesXml, System.AsyncCallback callback, object asyncState) {
            // The argument list must mirror RegisterEx exactly so that both paths send the same
            // request.
            return this.BeginInvoke("RegisterEx", new object[] {
                        licenseXml,
                        keys,
                        serialNumber,
                        generateLicense,
                        valuesXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRegisterEx(System.IAsyncResult asyncResult) {
            // EndInvoke returns the same results layout as Invoke and throws if the call failed.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 is the string returned by RegisterEx.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/Validate", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public string Validate(string licenseXml, string keys, string salt) {
            // Sends three strings, with salt last, in parameter order.
            object[] results = this.Invoke("Validate", new object[] {
                        licenseXml,
                        keys,
                        salt});
            // Index 0 holds the response string produced by the server's Validate.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginValidate(string licenseXml, string keys, string salt, System.AsyncCallback callback, object asyncState) {
            // Must keep the same order as Validate: licenseXml, keys, salt.
            return this.BeginInvoke("Validate", new object[] {
                        licenseXml,
                        keys,
                        salt}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndValidate(System.IAsyncResult asyncResult) {
            // Throws any fault from the Validate call started by BeginValidate.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the string result, as in the blocking version.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/GetTrialLicense", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public string GetTrialLicense(string extra, string assemblyName, string profileHash) {
            // Unlike the other operations, no license XML or keys are sent, only these three
            // strings.
            object[] results = this.Invoke("GetTrialLicense", new object[] {
                        extra,
                        assemblyName,
                        profileHash});
            // Index 0 holds the string returned by GetTrialLicense.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTrialLicense(string extra, string assemblyName, string profileHash, System.AsyncCallback callback, object asyncState) {
            // Arguments go in the same order as GetTrialLicense: extra, assemblyName, profileHash.
            return this.BeginInvoke("GetTrialLicense", new object[] {
                        extra,
                        assemblyName,
                        profileHash}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetTrialLicense(System.IAsyncResult asyncResult) {
            // The IAsyncResult must be the one returned by BeginGetTrialLicense on this instance.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/ValidateEx", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public string ValidateEx(string licenseXml, string keys, string salt, string profileHash, string valuesXml) {
            // Extends Validate's three arguments with profileHash and valuesXml; all five keep
            // their parameter positions.
            object[] results = this.Invoke("ValidateEx", new object[] {
                        licenseXml,
                        keys,
                        salt,
                        profileHash,
                        valuesXml});
            // Index 0 holds the string result; there are no out values.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginValidateEx(string licenseXml, string keys, string salt, string profileHash, string valuesXml, System.AsyncCallback callback, object asyncState) {
            // Same five-argument order as ValidateEx.
            return this.BeginInvoke("ValidateEx", new object[] {
                        licenseXml,
                        keys,
                        salt,
                        profileHash,
                        valuesXml}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndValidateEx(System.IAsyncResult asyncResult) {
            // Blocks if the call has not finished yet.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.xheo.com/licensing/RenewLease", RequestNamespace="http://www.xheo.com/licensing/", ResponseNamespace="http://www.xheo.com/licensing/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("LicenseCultureSoapHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public string RenewLease(string originalLicenseXml, string profileHash, string keys) {
            // The order here is originalLicenseXml, profileHash, keys, which differs from the
            // other operations where keys comes second. It must follow this method's own
            // parameters.
            object[] results = this.Invoke("RenewLease", new object[] {
                        originalLicenseXml,
                        profileHash,
                        keys});
            // Index 0 holds the string returned by the server.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRenewLease(string originalLicenseXml, string profileHash, string keys, System.AsyncCallback callback, object asyncState) {
            // Mirrors RenewLease's argument order, with keys last.
            return this.BeginInvoke("RenewLease", new object[] {
                        originalLicenseXml,
                        profileHash,
                        keys}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRenewLease(System.IAsyncResult asyncResult) {
            // Throws any fault raised by the RenewLease call.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
