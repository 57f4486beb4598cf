using AutoMapper;

namespace TalraLio.Mapper
{
    /// <summary>
    /// Provides an empty mapping configuration for AutoMapper.
    /// </summary>
    internal class AutoMapperAdapterEmptyProfile : global::AutoMapper.Profile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AutoMapperAdapterEmptyProfile"/> class. 
        /// </summary>
        public AutoMapperAdapterEmptyProfile()
        {
        }


        /// <summary>
        /// Gets profile name.
        /// </summary>
        public override string ProfileName
        {
            get { return "EmptyProfile"; }
        }
    }
}
