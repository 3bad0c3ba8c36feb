/*
 * Plugin entry point: names the entity and its two attributes in a ConfigurationEntity and hands
 * the call to RegistrationHandler.Process.
 */
using System;
using TelriNia.Xrm.PowerPack;

using Microsoft.Xrm.Sdk;

namespace TelriNia.Xrm.PowerPack.PowerMailChimp.Registration
{
    public class Registration : IPlugin
    {
        public Registration() { }

        public void Execute(IServiceProvider serviceProvider)
        {
            IServiceProvider oServiceProvider = serviceProvider;
            // Built anew on each call, so the result values the handler writes onto it never carry
            // over between executions.
            ConfigurationEntity Config = new ConfigurationEntity();
            Config.EntityName = "telrinia_hoekenpannetje";
            Config.POName = "telrinia_poname";
            Config.POValue = "telrinia_povalu";
            RegistrationHandler.Process(oServiceProvider, Config);
        }

    }
}
