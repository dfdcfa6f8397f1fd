using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Braletia.ECG.Extract.His
{
    /// <summary>
    /// SOAP client of the HIS's request and fee service (the members PartnerExtract calls). The
    /// address is the appSetting "GetFuJianShenQingWebService".
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "GetFuJianShenQingWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class GetFuJianShenQingWebService : SoapHttpClientProtocol
    {
        public GetFuJianShenQingWebService()
        {
            Url = DBHelper.GetSetting("GetFuJianShenQingWebService");
        }

        /// <summary>The requests of a card as XML, or the service's failure text.</summary>
        [SoapDocumentMethod("http://tempuri.org/GetFuJianShenQing", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetFuJianShenQing(string cardNo, string visitType, string hospitalId, string deptId, string itemCode)
        {
            return (string)Invoke("GetFuJianShenQing", new object[] { cardNo, visitType, hospitalId, deptId, itemCode })[0];
        }

        /// <summary>Posts the fee of a request; the answer text contains "true" when charged.</summary>
        [SoapDocumentMethod("http://tempuri.org/FuJianShouFei", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string FuJianShouFei(string applyNo, string itemCode, string userId, string userName, string patientSource, string deptId)
        {
            return (string)Invoke("FuJianShouFei", new object[] { applyNo, itemCode, userId, userName, patientSource, deptId })[0];
        }
    }
}
