/*
 * Carries the URL, action and XML body for one SOAP request.
 */
namespace Utility.Model
{
    public class SoapRequestModel
    {
        public string SoapUrl { get; set; }

        public string SoapAction { get; set; }

        public string SoapXml { get; set; }
    }
}
