/*
 * SOAP client for a single web operation. The doit proxy takes its endpoint from the app settings,
 * and Savepicture sends a settings string with a picture encoded as base64, then returns the
 * service's string answer.
 */
using System.ComponentModel;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace sendfile.sefaresh
{
    /// <summary>
    /// Client of the sefaresh upload web service; its address is the "sefaresh.doit" setting in
    /// the app's config.
    /// </summary>
    [WebServiceBinding(Name = "doitSoap", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class doit : SoapHttpClientProtocol
    {
        public doit()
        {
            this.Url = ConfigurationManager.AppSettings["sefaresh.doit"];
        }

        [SoapDocumentMethod("http://tempuri.org/Savepicture", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Savepicture(string settings, [System.Xml.Serialization.XmlElement(DataType = "base64Binary")] byte[] picture)
        {
            // Invoke sends the two arguments in this order as wrapped, literal elements;
            // results[0] holds the response's return value.
            object[] results = this.Invoke("Savepicture", new object[] { settings, picture });
            return ((string)(results[0]));
        }
    }
}
