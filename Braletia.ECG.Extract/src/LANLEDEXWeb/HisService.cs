using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Braletia.ECG.Extract.LANLEDEXWeb
{
    /// <summary>
    /// SOAP client of the HIS's card service (the member Common calls). The address is the
    /// appSetting "HisService".
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "HisServiceSoap", Namespace = "http://tempuri.org/")]
    public class HisService : SoapHttpClientProtocol
    {
        public HisService()
        {
            Url = DBHelper.GetSetting("HisService");
        }

        /// <summary>
        /// Takes &lt;message&gt;&lt;CardNo&gt;…&lt;/CardNo&gt;&lt;/message&gt;; answers
        /// &lt;message&gt;&lt;Status&gt;T or F&lt;/Status&gt;&lt;Msg&gt;card number or reason&lt;/Msg&gt;&lt;/message&gt;.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetCard", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetCard(string xml)
        {
            return (string)Invoke("GetCard", new object[] { xml })[0];
        }
    }
}
