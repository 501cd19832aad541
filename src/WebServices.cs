/*
 * SOAP client proxies of the two web services, in the form web references generate them.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

namespace Falcon_Profiler.VersionVerifier
{
    /// <summary>
    /// SOAP client over HTTP. No constructor here sets Url, so callers must assign it before a
    /// call.
    /// </summary>
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol
    {
        /// <summary>
        /// Document/literal wrapped: the four strings go as child elements of one
        /// isNewVersionAvailable request element, under the same action name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/isNewVersionAvailable", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] isNewVersionAvailable(string guid, string productName, string version, string x64)
        {
            // Invoke returns the response's values, and element 0 is the return value, cast to a
            // string array. A SOAP fault surfaces as SoapException.
            return (string[])Invoke("isNewVersionAvailable", new object[] { guid, productName, version, x64 })[0];
        }
    }
}

namespace Falcon_Profiler.LTOAlarmSynchronizer
{
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/syncPotsDOCKDevice", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] syncPotsDOCKDevice(string username, string password, string imei, string alarmNumbers, string supervisorPin, string firmware)
        {
            // As in the version client, the six strings are sent in order as named parameters, and
            // the first response value is the returned string array.
            return (string[])Invoke("syncPotsDOCKDevice", new object[] { username, password, imei, alarmNumbers, supervisorPin, firmware })[0];
        }
    }
}
