using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace TalraLio.Mapper
{
    /// <summary>
    /// Provides access to for mapping type instances to instances of other types.
    /// </summary>
    public static class MappingManager
    {
        /// <summary>
        /// The default mapper is created on first use. The lazy checks here have no lock, so
        /// threads that first read it at the same moment may each build their own instance.
        /// </summary>
        private static ITypeMapper _typeMapper;
        /// <summary>
        /// Named mappers are kept apart from the default mapper. A profile added under a name never
        /// reaches Mapper, and a default profile never reaches a named mapper.
        /// </summary>
        private static ConcurrentDictionary<string, ITypeMapper> _mapperInstances;

        /// <summary>
        /// Gets the type mapper - defaults to automapper adapter if none is set.
        /// </summary>
        public static ITypeMapper Mapper
        {
            get
            {
                if (_typeMapper == null)
                    _typeMapper = new AutoMapperAdapter();
                return _typeMapper;
            }
            // Setting Mapper replaces the default for every caller in the process.
            set => _typeMapper = value;
        }

        /// <summary>
        /// Gets the ITypeMapper instances.
        /// </summary>
        public static ConcurrentDictionary<string, ITypeMapper> MapperInstances
        {
            get
            {
                if (_mapperInstances == null)
                    _mapperInstances = new ConcurrentDictionary<string, ITypeMapper>();
                return _mapperInstances;
            }
            // Setting this replaces every named mapper at once.
            set => _mapperInstances = value;
        }

        /// <summary>
        /// Uses the type mapper to add a mapping profile.
        /// </summary>
        /// <param name="profile">The profile to add.</param>
        public static void AddMappingProfile(object profile)
        {
            Mapper.ConfigureMappings(profile);
        }

        /// <summary>
        /// Adds a mapping profile by creating an instance of ITypeMapper against the identifier.
        /// </summary>
        /// <param name="profile">Profile object to add to AutoMapper configuration.</param>
        /// <param name="mapperIdentifier">The identifier for this mapper configuration.</param>
        public static void AddMappingProfile(object profile, string mapperIdentifier)
        {
            // Only the first accepted profile for an identifier is applied. Later calls with the
            // same identifier, or a lost TryAdd race, are ignored without an error. A refused
            // profile leaves the identifier unregistered.
            if (MapperInstances.ContainsKey(mapperIdentifier))
                return;
            var mapper = new AutoMapperAdapter();
            mapper.ConfigureMappings(profile);
            MapperInstances.TryAdd(mapperIdentifier, mapper);
        }

        /// <summary>
        /// Returns true if the mapper instance contains the identifier passed into the method.
        /// </summary>
        /// <param name="mapperIdentifier">Mapper instance identifier.</param>
        /// <returns></returns>
        public static bool ContainsMapperIdentifier(string mapperIdentifier) => MapperInstances.ContainsKey(mapperIdentifier);

        /// <summary>
        /// Uses the type mapper to handle mapping.
        /// </summary>
        /// <returns>The mapped output type instance.</returns>
        public static TOutput Map<TInput, TOutput>(this TInput from)
        {
            return Mapper.Map<TInput, TOutput>(from);
        }
        
        /// <summary>
        /// Maps the specified IEnumerable<TInput> collection into an IEnumerable<TOutput> collection.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<TOutput> Map<TInput, TOutput>(this IEnumerable<TInput> from)
        {
            // The whole sequence is passed to AutoMapper as one source object, so it builds the
            // output collection.
            return Mapper.Map<IEnumerable<TInput>, IEnumerable<TOutput>>(from);
        }
        
        /// <summary>
        /// Uses the mapper configuration found at the identifier to handle mapping.
        /// </summary>
        /// <param name="mapperIdentifier">The specific mapper configuration identifier.</param>
        /// <returns>The mapped output type instance.</returns>
        /// <exception cref="TypeMapperException">Mapper identifier not found.</exception>
        public static TOutput Map<TInput, TOutput>(this TInput from, string mapperIdentifier)
        {
            // An unknown identifier fails fast with TypeMapperException and never falls back to
            // the default mapper.
            if (!MapperInstances.ContainsKey(mapperIdentifier))
                throw new TypeMapperException($"Mapper with identifier {mapperIdentifier} has not been configured");

            return MapperInstances[mapperIdentifier].Map<TInput, TOutput>(from);
        }
        
        /// <summary>
        /// Maps the specified IEnumerable<TInput> collection into an IEnumerable<TOutput> collection.
        /// </summary>
        /// <param name="mapperIdentifier">The specific mapper configuration identifier.</param>
        /// <exception cref="TypeMapperException">Mapper identifier not found.</exception>
        /// <returns></returns>
        public static IEnumerable<TOutput> Map<TInput, TOutput>(this IEnumerable<TInput> from, string mapperIdentifier)
        {
            if (!MapperInstances.ContainsKey(mapperIdentifier))
                throw new TypeMapperException($"Mapper with identifier {mapperIdentifier} has not been configured");

            return MapperInstances[mapperIdentifier].Map<IEnumerable<TInput>, IEnumerable<TOutput>>(from);
        }

        /// <summary>
        /// Uses the type mapper to handle destination type instance mapping.
        /// </summary>
        /// <returns>The mapped output type instance.</returns>
        public static TOutput Map<TInput, TOutput>(this TInput from, TOutput to)
        {
            return Mapper.Map(from, to);
        }
        
        /// <summary>
        /// Uses the type mapper to handle destination IEnumerable<TOutput> collection mapping.
        /// </summary>
        /// <returns>The mapped output IEnumerable<TOutput> collection instance.</returns>
        public static IEnumerable<TOutput> Map<TInput, TOutput>(this IEnumerable<TInput> from, IEnumerable<TOutput> to)
        {
            // The result comes from AutoMapper, so it may not be the same collection object that
            // was passed in as "to".
            return Mapper.Map<IEnumerable<TInput>, IEnumerable<TOutput>>(from, to);
        }

        /// <summary>
        /// Uses the mapper configuration found at the identifier to handle destination type instance mapping.
        /// </summary>
        /// <param name="mapperIdentifier">The specific mapper configuration identifier.</param>
        /// <returns>The mapped output type instance.</returns>
        /// <exception cref="TypeMapperException">Mapper identifier not found.</exception>
        public static TOutput Map<TInput, TOutput>(this TInput from, TOutput to, string mapperIdentifier)
        {
            if (!MapperInstances.ContainsKey(mapperIdentifier))
                throw new TypeMapperException($"Mapper with identifier {mapperIdentifier} has not been configured");

            return MapperInstances[mapperIdentifier].Map(from, to);
        }
        
        /// <summary>
        /// Uses the mapper configuration found at the identifier to handle destination IEnumerable<TOutput> collection mapping.
        /// </summary>
        /// <param name="mapperIdentifier">The specific mapper configuration identifier.</param>
        /// <returns>The mapped output IEnumerable<TOutput> collection instance.</returns>
        /// <exception cref="TypeMapperException">Mapper identifier not found.</exception>
        public static IEnumerable<TOutput> Map<TInput, TOutput>(this IEnumerable<TInput> from, IEnumerable<TOutput> to, string mapperIdentifier)
        {
            if (!MapperInstances.ContainsKey(mapperIdentifier))
                throw new TypeMapperException($"Mapper with identifier {mapperIdentifier} has not been configured");

            return MapperInstances[mapperIdentifier].Map<IEnumerable<TInput>, IEnumerable<TOutput>>(from, to);
        }

        /// <summary>
        /// Uses the type mapper to project the IQueryable<TInput> into an IQueryable<TOutput>.
        /// </summary>
        /// <returns>The projected IQueryable<TOutput>.</returns>
        public static IQueryable<TOutput> ProjectTo<TInput, TOutput>(
            this IQueryable<TInput> from)
        {
            // Errors during projection arrive unwrapped, unlike the Map overloads.
            return Mapper.ProjectTo<TInput, TOutput>(from);
        }

        /// <summary>
        /// Uses the mapper configuration found at the identifier to project the IQueryable<TInput> into an IQueryable<TOutput>.
        /// </summary>
        /// <param name="mapperIdentifier">The specific mapper configuration identifier.</param>
        /// <returns>The projected IQueryable<TOutput>.</returns>
        /// <exception cref="TypeMapperException">Mapper identifier not found.</exception>
        public static IQueryable<TOutput> ProjectTo<TInput, TOutput>(
            this IQueryable<TInput> from, string mapperIdentifier)
        {
            if (!MapperInstances.ContainsKey(mapperIdentifier))
                throw new TypeMapperException($"Mapper with identifier {mapperIdentifier} has not been configured");

            return MapperInstances[mapperIdentifier].ProjectTo<TInput, TOutput>(from);
        }
    }
}
