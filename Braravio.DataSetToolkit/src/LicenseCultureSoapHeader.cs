namespace Braravio.DataSetToolkit {
    
    /// <summary>
    /// The SOAP header that BraravioLicensingServer sends with its calls: the caller's culture name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xheo.com/licensing/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.xheo.com/licensing/", IsNullable=false)]
    public class LicenseCultureSoapHeader : System.Web.Services.Protocols.SoapHeader {
        
        /// <remarks/>
        public string CultureName;
    }
}
