// Stand-in, not the real service: the licensing service at services.licensing.example
// (/PowerPack_Service/Registration.svc, SOAP 1.1 over HTTPS) that RegistrationHandler in
// TelriNia.Xrm.PowerPack.PowerMailChimp.Plugin.Registration calls through RegistrationClient. The real one can't be had, and a licence server
// stand-in always refuses: every request, Retrieve or Save alike, is answered with a SOAP fault
// saying that registration is refused. It grants, stores and returns nothing else. It is served
// behind the same local proxy as the MailChimp API stand-in (Proxy.cs, StandIn.cs).
using System.Security;

namespace TelriNia.Stubs
{
    public static class LicensingService
    {
        public const string Host = "services.licensing.example";

        public static StubReply Handle(StubRequest request)
        {
            // The operation is named by the last part of the SOAPAction header, e.g.
            // "http://tempuri.org/IRegistration/Save".
            string action;
            request.Headers.TryGetValue("SOAPAction", out action);
            action = (action ?? "").Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            string message = "Registration is refused (" + operation + "): this licensing service stand-in registers nothing.";
            return new StubReply(500, "text/xml",
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault>"
                + "<faultcode>s:Client</faultcode><faultstring xml:lang=\"en-US\">" + SecurityElement.Escape(message) + "</faultstring>"
                + "</s:Fault></s:Body></s:Envelope>");
        }
    }
}
