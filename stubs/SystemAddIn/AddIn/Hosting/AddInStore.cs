// Stand-in for System.AddIn.Hosting.AddInStore (MAF), which Mono lacks.
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace System.AddIn.Hosting
{
    /// <summary>
    /// Finds add-ins over MAF's folder layout: the pipeline root holds Contracts, AddInViews,
    /// AddInSideAdapters and HostSideAdapters, and each add-in folder holds one folder per add-in.
    /// Nothing is cached on disk: Update and UpdateAddIns check that every assembly loads and
    /// return a warning for each one that does not.
    /// </summary>
    public static class AddInStore
    {
        private static readonly string[] Segments = { "Contracts", "AddInViews", "AddInSideAdapters", "HostSideAdapters" };

        public static string[] Update(string pipelineRootFolderPath)
        {
            var warnings = new List<string>();
            foreach (var segment in Segments)
            {
                PipelineLoader.TypesIn(Path.Combine(pipelineRootFolderPath, segment), warnings);
            }
            return warnings.ToArray();
        }

        public static string[] UpdateAddIns(string addInsFolderPath)
        {
            var warnings = new List<string>();
            AddInTypes(addInsFolderPath, warnings);
            return warnings.ToArray();
        }

        /// <summary>
        /// This stub scans the pipeline and add-in folders again on every call and loads their
        /// assemblies, so it finds add-ins placed there after the last Update. MAF's FindAddIns
        /// reads only the store files written by Update and Rebuild.
        /// </summary>
        public static Collection<AddInToken> FindAddIns(Type hostViewOfAddIn, string pipelineRootFolderPath, params string[] addInFolderPaths)
        {
            var warnings = new List<string>();
            Func<string, IEnumerable<Type>> segment = name => PipelineLoader.TypesIn(Path.Combine(pipelineRootFolderPath, name), warnings);

            var contracts = segment("Contracts").Where(t => t.IsInterface && t.IsDefined(typeof(AddInContractAttribute), false)).ToList();
            var hostAdapters = Adapters(segment("HostSideAdapters"), typeof(HostAdapterAttribute), contracts.Contains)
                .Where(a => hostViewOfAddIn.IsAssignableFrom(a.DeclaringType)).ToList();
            var addInAdapters = Adapters(segment("AddInSideAdapters"), typeof(AddInAdapterAttribute),
                t => t.IsDefined(typeof(AddInBaseAttribute), false)).ToList();
            segment("AddInViews");

            var folders = addInFolderPaths.Length > 0 ? addInFolderPaths : new[] { Path.Combine(pipelineRootFolderPath, "AddIns") };
            var addIns = folders.SelectMany(f => AddInTypes(f, warnings)).ToList();

            var tokens = new Collection<AddInToken>();
            foreach (var hostAdapter in hostAdapters)
            {
                var contract = hostAdapter.GetParameters()[0].ParameterType;
                foreach (var addInAdapter in addInAdapters.Where(a => contract.IsAssignableFrom(a.DeclaringType)))
                {
                    var addInView = addInAdapter.GetParameters()[0].ParameterType;
                    foreach (var addIn in addIns.Where(addInView.IsAssignableFrom))
                    {
                        var name = ((AddInAttribute)addIn.GetCustomAttributes(typeof(AddInAttribute), false)[0]).Name;
                        tokens.Add(new AddInToken(name, addIn, addInAdapter, hostAdapter));
                    }
                }
            }
            return tokens;
        }

        /// <summary>
        /// Constructors of the marked adapter classes that take one parameter of the given kind.
        /// </summary>
        private static IEnumerable<ConstructorInfo> Adapters(IEnumerable<Type> types, Type marker, Func<Type, bool> parameter)
        {
            return types.Where(t => t.IsClass && !t.IsAbstract && t.IsDefined(marker, false))
                .SelectMany(t => t.GetConstructors())
                .Where(c => c.GetParameters().Length == 1 && parameter(c.GetParameters()[0].ParameterType));
        }

        private static IEnumerable<Type> AddInTypes(string addInsFolderPath, ICollection<string> warnings)
        {
            if (!Directory.Exists(addInsFolderPath))
            {
                warnings.Add($"The folder {addInsFolderPath} does not exist.");
                return Enumerable.Empty<Type>();
            }
            return Directory.GetDirectories(addInsFolderPath)
                .SelectMany(folder => PipelineLoader.TypesIn(folder, warnings))
                .Where(t => t.IsClass && !t.IsAbstract && t.IsDefined(typeof(AddInAttribute), false))
                .ToList();
        }
    }
}
