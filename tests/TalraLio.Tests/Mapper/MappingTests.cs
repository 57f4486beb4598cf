/*
 * Tests MappingManager and AutoMapperAdapter. It covers profiles registered under an identifier or
 * as the default, and the Map and ProjectTo extensions routed to those mappers. It also covers
 * refusing profiles whose configuration fails validation, arguments that are not profiles, and
 * unknown identifiers. Identifiers get a new GUID so that they cannot clash with registrations
 * already held by the static MappingManager.
 */
using System;
using System.Linq;
using AutoMapper;
using TalraLio.Mapper;
using Xunit;

namespace TalraLio.Tests.Mapper
{
    public class MappingTests
    {
        public class Person { public int Id { get; set; } public string Name { get; set; } }
        public class PersonDto { public int Id { get; set; } public string Name { get; set; } }
        public class PersonView { public int Id { get; set; } public string Title { get; set; } }

        private class PersonProfile : Profile
        {
            /// <summary>
            /// Person and PersonDto share member names, so the map needs no further configuration.
            /// </summary>
            public PersonProfile() { CreateMap<Person, PersonDto>(); }
        }

        // PersonView.Title has no source member, so the configuration does not validate.
        private class InvalidProfile : Profile
        {
            public InvalidProfile() { CreateMap<Person, PersonView>(); }
        }

        [Fact]
        public void MappingManagerMapsThroughDefaultAndNamedMappers()
        {
            var id = "mapper-test-" + Guid.NewGuid();
            MappingManager.AddMappingProfile(new PersonProfile(), id);
            // With no identifier, the profile goes to the default mapper, which the
            // identifier-free Map below uses.
            MappingManager.AddMappingProfile(new PersonProfile());
            var people = new[] { new Person { Id = 1, Name = "Ann" }, new Person { Id = 2, Name = "Bob" } };

            Assert.Equal("Ann", people[0].Map<Person, PersonDto>(id).Name);
            var into = new PersonDto();
            // Mapping into an existing object fills that instance and returns it.
            Assert.Same(into, people[1].Map(into, id));
            Assert.Equal("Bob", into.Name);
            // A null destination makes Map create a new object.
            Assert.Equal("Bob", people[1].Map((PersonDto)null, id).Name);
            Assert.Equal(new[] { 1, 2 }, people.Map<Person, PersonDto>().Select(p => p.Id));
            // ProjectTo maps an IQueryable through the named mapper.
            Assert.Equal(new[] { "Ann", "Bob" }, people.AsQueryable().ProjectTo<Person, PersonDto>(id).Select(p => p.Name).ToArray());
            Assert.True(MappingManager.MapperInstances[id].CanMap<Person, PersonDto>());
            // Only the registered direction can be mapped.
            Assert.False(MappingManager.MapperInstances[id].CanMap<PersonDto, Person>());
        }

        [Fact]
        public void InvalidProfilesAndUnknownMappersAreRefused()
        {
            var adapter = new AutoMapperAdapter();
            Assert.Throws<TypeMapperException>(() => adapter.ConfigureMappings(new InvalidProfile()));
            // An argument that is not a profile gives ArgumentException rather than a mapping
            // failure.
            Assert.Throws<ArgumentException>(() => adapter.ConfigureMappings("not a profile"));
            // The refused profile leaves nothing behind, so a valid one is still accepted.
            Assert.False(adapter.CanMap<Person, PersonView>());
            adapter.ConfigureMappings(new PersonProfile());
            Assert.True(adapter.CanMap<Person, PersonDto>());

            // A refused profile registers no identifier, so a retry under it is applied.
            var id = "mapper-retry-" + Guid.NewGuid();
            Assert.Throws<TypeMapperException>(() => MappingManager.AddMappingProfile(new InvalidProfile(), id));
            Assert.False(MappingManager.ContainsMapperIdentifier(id));
            MappingManager.AddMappingProfile(new PersonProfile(), id);
            Assert.Equal("Ann", new Person { Name = "Ann" }.Map<Person, PersonDto>(id).Name);
            // An unregistered identifier is refused with TypeMapperException.
            Assert.Throws<TypeMapperException>(() => new Person().Map<Person, PersonDto>("unknown-" + Guid.NewGuid()));
        }
    }
}
