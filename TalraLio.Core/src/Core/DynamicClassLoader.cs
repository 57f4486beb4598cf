using System.Linq;
using System.Reflection;

namespace TalraLio.Core
{
    public static class DynamicClassLoader
    {
        /// <summary>
        /// Loads the assembly at the path and creates the first public concrete class in it that
        /// is assignable to T; null when it holds none.
        /// </summary>
        public static T LoadConcreteSubclassFromDLL<T>(string assemblyPath) where T : class
        {
            var assembly = Assembly.LoadFrom(assemblyPath);
            var type = assembly.GetExportedTypes()
                .FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t));
            return type == null ? null : (T)System.Activator.CreateInstance(type);
        }
    }
}
