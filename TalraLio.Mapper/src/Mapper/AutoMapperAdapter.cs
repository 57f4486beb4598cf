using System;
using System.Linq;
using AutoMapper.QueryableExtensions;

namespace TalraLio.Mapper
{
    /// <summary>
    /// Adapts AutoMapper to ITypeMapper so that any error from AutoMapper reaches callers wrapped
    /// in TypeMapperException.
    /// </summary>
    public class AutoMapperAdapter : ITypeMapper
    {
        /// <summary>
        /// Holds every profile accepted so far, so each new profile is added on top of them.
        /// </summary>
        private global::AutoMapper.Configuration.MapperConfigurationExpression _mapperConfigurationExpression;
        private global::AutoMapper.IConfigurationProvider _mapperConfiguration;

        protected global::AutoMapper.IMapper Mapper;

        public AutoMapperAdapter()
        {
            try
            {
                _mapperConfigurationExpression =
                    new global::AutoMapper.Configuration.MapperConfigurationExpression();
                _mapperConfigurationExpression.AddProfile<AutoMapperAdapterEmptyProfile>();
                // Additive type map creation lets a later profile add to a type map that an
                // earlier profile already created, instead of failing on the duplicate.
                _mapperConfigurationExpression.Advanced.AllowAdditiveTypeMapCreation = true;
                // The adapter has a usable configuration and mapper straight after construction,
                // even if no profile is ever added.
                _mapperConfiguration = new global::AutoMapper.MapperConfiguration(_mapperConfigurationExpression);
                Mapper = new global::AutoMapper.Mapper(_mapperConfiguration);
            }
            catch (Exception exception)
            {
                throw new TypeMapperException("The type mapper encountered an error", exception);
            }
        }

        public void ConfigureMappings(object profile)
        {
            // cast the object as an AutoMapper profile
            var autoMapperProfile = profile as global::AutoMapper.Profile;
            // Anything that is not an AutoMapper Profile, including null, is rejected before the
            // shared expression is touched.
            if (autoMapperProfile == null)
                throw new ArgumentException(nameof(profile));

            try
            {
                // A new expression holds the profiles accepted so far and this one, and a
                // configuration is built from it, because a built configuration is not changed by
                // later edits to an expression.
                var expression = new global::AutoMapper.Configuration.MapperConfigurationExpression();
                foreach (global::AutoMapper.Profile accepted in _mapperConfigurationExpression.Profiles)
                    expression.AddProfile(accepted);
                expression.AddProfile(autoMapperProfile);
                expression.Advanced.AllowAdditiveTypeMapCreation = true;
                var configuration = new global::AutoMapper.MapperConfiguration(expression);
                // Nothing is kept until the configuration is valid, so an invalid profile leaves
                // the expression, the configuration and the mapper as they were.
                configuration.AssertConfigurationIsValid();
                _mapperConfigurationExpression = expression;
                _mapperConfiguration = configuration;
                Mapper = new global::AutoMapper.Mapper(_mapperConfiguration);
            }
            catch (Exception exception)
            {
                throw new TypeMapperException("The type mapper encountered an error", exception);
            }
        }

        public bool CanMap<TInput, TOutput>()
        {
            object mappingsFound;
            try
            {
                // The lookup uses only the last built configuration. It returns null when no map
                // exists for this exact pair of types.
                mappingsFound = _mapperConfiguration.FindTypeMapFor(
                    typeof(TInput),
                    typeof(TOutput));
            }
            catch (Exception exception)
            {
                throw new TypeMapperException("The type mapper encountered an error", exception);
            }

            return mappingsFound != null;
        }

        public TOutput Map<TInput, TOutput>(TInput from)
        {
            try
            {
                return Mapper.Map<TInput, TOutput>(from);
            }
            catch (Exception exception)
            {
                throw new TypeMapperException("The type mapper encountered an error", exception);
            }
        }

        public TOutput Map<TInput, TOutput>(TInput from, TOutput to)
        {
            try
            {
                // The existing destination object is filled in place where possible; callers
                // should use the return value, which is the mapped result.
                to = Mapper.Map(from, to);
            }
            catch (Exception exception)
            {
                throw new TypeMapperException("The type mapper encountered an error", exception);
            }

            return to;
        }

        public IQueryable<TOutput> ProjectTo<TInput, TOutput>(IQueryable<TInput> input)
        {
            // Projection uses the configuration rather than Mapper. Errors here are not wrapped in
            // TypeMapperException.
            return input.ProjectTo<TOutput>(_mapperConfiguration);
        }
    }
}
