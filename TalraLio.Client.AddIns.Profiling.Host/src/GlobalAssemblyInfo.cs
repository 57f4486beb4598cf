using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Information about this assembly is defined by the following attributes.  
// Change them to the values specific to your project.
[assembly: Guid("ef6fb48f-9dcf-46d0-a93a-2256b2fa0bca")]
[assembly: ComVisible(false)]
[assembly: AssemblyCopyright("Copyright © 2011-2019 Example Software Ltd")]
[assembly: AssemblyTrademark("TalraLio\u00ae")]
[assembly: InternalsVisibleTo("TalraLio.Client.AddIns.Profiling.PersonProfile.Test")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Software Ltd")]
[assembly: AssemblyProduct("TalraLio.Client.AddIns.Profiling.Host")]
[assembly: AssemblyTitle("TalraLio.Client.AddIns.Profiling.Host")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("5.1.0.0")]
[assembly: AssemblyFileVersion("5.1.0.0")]
