// Reads the client endpoints of ServiceReferences.ClientConfig (embedded in the assembly, as Silverlight keeps it
// in the .xap) for the proxy's constructors: the .NET WCF client reads no configuration file of its own.
// Only basicHttpBinding endpoints, which is what the site's FormContentService offers.
namespace FlowDesigner.ServiceReferenceData {
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.Xml.Linq;

    /// <summary>
    /// Nothing is cached: Binding and Address each call Endpoint, so every call reopens and
    /// reparses the embedded resource, and both must be given the same name to describe the same
    /// endpoint.
    /// </summary>
    internal static class ClientConfig {
        private const string ResourceName = "ServiceReferences.ClientConfig";
        private const string ContractName = "ServiceReferenceData.FormContentService";

        /// <summary>The endpoint of that name, or, for null, the one endpoint serving FormContentService.</summary>
        private static XElement Endpoint(string endpointConfigurationName) {
            XDocument config;
            // The stream is null when no manifest resource has exactly this name, so that case is
            // reported here rather than by XDocument.Load.
            using (var stream = typeof(ClientConfig).Assembly.GetManifestResourceStream(ResourceName)) {
                if (stream == null) {
                    throw new InvalidOperationException(ResourceName + " is not in the assembly.");
                }
                config = XDocument.Load(stream);
            }
            var endpoints = config.Descendants("client").Elements("endpoint");
            // A null name picks the endpoint by contract, and any other name picks it by name;
            // exactly one match is required, so two endpoints sharing a name, or two for the
            // contract, throw just as none would.
            var found = endpointConfigurationName == null
                ? endpoints.Where(e => (string)e.Attribute("contract") == ContractName).ToList()
                : endpoints.Where(e => (string)e.Attribute("name") == endpointConfigurationName).ToList();
            if (found.Count != 1) {
                throw new InvalidOperationException("No single endpoint " + (endpointConfigurationName ?? "for " + ContractName) + " in " + ResourceName + ".");
            }
            return found[0];
        }

        public static System.ServiceModel.Channels.Binding Binding(string endpointConfigurationName) {
            XElement endpoint = Endpoint(endpointConfigurationName);
            // A missing binding attribute casts to null and is refused like any other binding.
            if ((string)endpoint.Attribute("binding") != "basicHttpBinding") {
                throw new NotSupportedException("Only basicHttpBinding endpoints are read from " + ResourceName + ".");
            }
            // Security starts at None and changes only if the matching binding element gives a
            // security mode.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            string bindingName = (string)endpoint.Attribute("bindingConfiguration");
            // Bindings are searched across the whole document; with no bindingConfiguration,
            // bindingName is null and matches a binding that has no name attribute, and with no
            // match the defaults stay.
            XElement settings = endpoint.Document.Descendants("basicHttpBinding").Elements("binding")
                .FirstOrDefault(b => (string)b.Attribute("name") == bindingName);
            if (settings != null) {
                // The explicit XAttribute casts throw FormatException on text that is not a
                // number.
                if (settings.Attribute("maxBufferSize") != null) binding.MaxBufferSize = (int)settings.Attribute("maxBufferSize");
                if (settings.Attribute("maxReceivedMessageSize") != null) binding.MaxReceivedMessageSize = (long)settings.Attribute("maxReceivedMessageSize");
                XElement security = settings.Element("security");
                if (security != null && security.Attribute("mode") != null) {
                    // Enum.Parse is case-sensitive here and throws ArgumentException on a mode
                    // name BasicHttpSecurityMode does not define.
                    binding.Security.Mode = (BasicHttpSecurityMode)Enum.Parse(typeof(BasicHttpSecurityMode), (string)security.Attribute("mode"));
                }
            }
            return binding;
        }

        public static EndpointAddress Address(string endpointConfigurationName) {
            return new EndpointAddress((string)Endpoint(endpointConfigurationName).Attribute("address"));
        }
    }
}
