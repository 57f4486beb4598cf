// Part of the System.AddIn stand-in (MAF), which Mono lacks.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace System.AddIn.Hosting
{
    /// <summary>
    /// Loads pipeline and add-in assemblies from their folders, once each, and resolves their
    /// references to one another from those folders.
    /// </summary>
    internal static class PipelineLoader
    {
        private static readonly List<string> Folders = new List<string>();

        static PipelineLoader()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => Resolve(new AssemblyName(args.Name).Name);
        }

        public static Assembly Load(string path)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(path));
            lock (Folders)
            {
                if (!Folders.Contains(folder))
                {
                    Folders.Add(folder);
                }
            }
            var name = AssemblyName.GetAssemblyName(path);
            var loaded = Loaded(name.Name);
            if (loaded != null)
            {
                return loaded;
            }
            // An assembly the host itself ships (the contracts) is taken from the host's folder so
            // both sides share its types.
            return File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name.Name + ".dll"))
                ? Assembly.Load(name)
                : Assembly.LoadFrom(path);
        }

        /// <summary>
        /// The exported types of every assembly in a folder; a file that does not load adds a
        /// warning instead.
        /// </summary>
        public static IEnumerable<Type> TypesIn(string folder, ICollection<string> warnings)
        {
            if (!Directory.Exists(folder))
            {
                warnings.Add($"The folder {folder} does not exist.");
                return Enumerable.Empty<Type>();
            }
            var types = new List<Type>();
            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    types.AddRange(Load(file).GetExportedTypes());
                }
                catch (ReflectionTypeLoadException exception)
                {
                    warnings.Add($"Could not load every type of {file}: {exception.LoaderExceptions.FirstOrDefault()?.Message}");
                    types.AddRange(exception.Types.Where(t => t != null && t.IsPublic));
                }
                catch (Exception exception)
                {
                    warnings.Add($"Could not load {file}: {exception.Message}");
                }
            }
            return types;
        }

        private static Assembly Loaded(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
        }

        /// <summary>
        /// Only names of assemblies in the pipeline's folders are resolved, each to its one loaded
        /// copy.
        /// </summary>
        private static Assembly Resolve(string name)
        {
            string[] folders;
            lock (Folders)
            {
                folders = Folders.ToArray();
            }
            var file = folders.Select(f => Path.Combine(f, name + ".dll")).FirstOrDefault(File.Exists);
            return file == null ? null : Loaded(name) ?? Assembly.LoadFrom(file);
        }
    }
}
