using System;

namespace TelriNia.Xrm.PowerPack
{
    /// <summary>
    /// What a PowerPack configuration gives its PowerPackRegistration (the code and organization a
    /// licence is asked for) and how it hears back: progress text, and the reply's success or error.
    /// </summary>
    public interface IRegistration
    {
        string PowerPackCode { get; }

        ConfigurationEntity ConfigKey { get; }

        string OrganizationGuid { get; }

        string OrganizationName { get; }

        void RegistrationMessage(string message);

        void RegistrationResponse(bool success, string message);
    }
}
