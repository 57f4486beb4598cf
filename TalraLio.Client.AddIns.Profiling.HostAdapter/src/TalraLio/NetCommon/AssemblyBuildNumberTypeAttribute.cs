using System;

#if BRANCHADD_6_1_99
#if BRANCHADD_6_1_4_2
[assembly: TalraLio.NetCommon.AssemblyBuildNumberTypeAttribute("Branch-6.1.4.2.12")]
#else
[assembly: TalraLio.NetCommon.AssemblyBuildNumberTypeAttribute("Branch-6.1.99.10")]
#endif
#elif BRANCHADD_6_1_3_20
[assembly: TalraLio.NetCommon.AssemblyBuildNumberTypeAttribute("Branch-6.1.3.20.0")]
#elif BRANCHADD_6_1
[assembly: TalraLio.NetCommon.AssemblyBuildNumberTypeAttribute("Branch-6.1.9.43")]
#else
[assembly: TalraLio.NetCommon.AssemblyBuildNumberTypeAttribute("Not defined")]
#endif

namespace TalraLio.NetCommon
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = true)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1820:TestForEmptyStringsUsingStringLength", Justification = "Review Needed")]
    sealed class AssemblyBuildNumberTypeAttribute : Attribute
    {
        public String BuildNumber { get; set; }

        public AssemblyBuildNumberTypeAttribute(String buildNumber)
        {
            BuildNumber = buildNumber;
        }

    }
}
