using TalraLio.Core.Configurations;
using TalraLio.NetCommon;
using System;
using System.IO;

namespace TalraLio.Core.Integration
{
    /// <summary>
    /// Finds handler implementations either from an assembly path in the registry or from a type
    /// name in the integration configuration section.
    /// </summary>
    public class IntegrationHandlerFactory : IIntegrationHandlerFactory
    {
        public const string INTEGRATIONS_KEY = @"SOFTWARE\TalraLio\TotalSpeech\Integrations";
        public RegistryManager RegManager { get; set; }

        private readonly IntegrationSection _integrationSection;

        public IntegrationHandlerFactory()
        {
            RegManager = new RegistryManager();
            _integrationSection = IntegrationSection.Configuration;
        }

        /// <summary>
        /// Creates an instance of the type of a class that implements T. Returns null if no instance of T exists.
        /// </summary>
        /// <typeparam name="T">The type of interface or abstract base class that the implementing class implements.</typeparam>
        /// <returns></returns>
        public virtual T CreateHandlerInstance<T>()
            where T : class
        {
            T handler = null;

            // Check the registry for the implementing assembly location and implementing class
            var typeName = typeof(T).FullName;
            string assemblyPath = RegManager.GetHKLMStringValue(INTEGRATIONS_KEY, typeName);
            // No registry entry returns null; this is not an error.
            if (!String.IsNullOrEmpty(assemblyPath))
            {
                // Try load the assembly from the path
                if (File.Exists(assemblyPath))
                {
                    // A missing implementing class is logged and null is returned, while a missing
                    // file throws, so callers see both outcomes.
                    handler = DynamicClassLoader.LoadConcreteSubclassFromDLL<T>(assemblyPath);

                    if (handler == null)
                    {
                        string msg = string.Format("Failed to load a class implementing '{0}' from the assembly '{1}'", typeName, assemblyPath);
                        CalriNor.Error(msg);
                    }
                }
                else
                {
                    // Throw a BHException as this is a configuration error - the TalraLio application that is using this microservice cannot be sure to handle a TalraLioServerConfigurationException - so throw the base exception
                    string msg = string.Format("The integration dll for '{0}' does not exist.\r\npath: '{1}'",
                                                typeName,
                                                assemblyPath);
                    throw new BHException(msg);
                }
            }

            return handler;
        }

        /// <summary>
        /// Any failure, such as an unknown type name or a failed constructor, is logged and null
        /// returned, never thrown.
        /// </summary>
        public virtual T CreateInstance<T>()
            where T : class
        {
            try
            {
                if (_integrationSection != null)
                {
                    // Keyed by typeof(T).ToString(), the full type name.
                    var target = _integrationSection.Items[typeof(T).ToString()];
                    if (target != null)
                    {
                        // Type.GetType without an assembly-qualified name only searches the
                        // calling assembly and mscorlib.
                        return (T)Activator.CreateInstance(Type.GetType(target.Target));
                    }
                }
            }
            catch (Exception ex)
            {
                CalriNor.Exception(ex);
            }

            return null;
        }
    }
}
