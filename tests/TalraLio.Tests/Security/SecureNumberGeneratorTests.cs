/*
 * Checks that SecureNumberGenerator.Create returns the requested length, 16 here, and that
 * CreateSiteId returns a value of length 32. Two calls of either must give different values.
 */
using TalraLio.Security;
using Xunit;

namespace TalraLio.Tests.Security
{
    public class SecureNumberGeneratorTests
    {
        [Fact]
        public void SecureNumberGeneratorMakesRandomNumbersAndSiteIds()
        {
            var generator = new SecureNumberGenerator();
            Assert.Equal(16, generator.Create(16).Length);
            Assert.NotEqual(generator.Create(16), generator.Create(16));
            var siteId = generator.CreateSiteId();
            Assert.Equal(32, siteId.Length);
            Assert.NotEqual(siteId, generator.CreateSiteId());
        }
    }
}
