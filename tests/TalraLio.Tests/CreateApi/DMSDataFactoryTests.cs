/*
 * Checks that DMSDataFactory builds IManageData with empty custom properties and refuses
 * DefaultIManageData with NotImplementedException.
 */
using System;
using TalraLio.Produce.Create.API.DMS;
using Xunit;

namespace TalraLio.Tests.CreateApi
{
    public class DMSDataFactoryTests
    {
        [Fact]
        public void DmsFactoryBuildsOnlyIManageData()
        {
            var data = (IManageData)new DMSDataFactory().BuildData<IManageData>();
            Assert.Empty(data.iManageCustomProperties);
            Assert.Throws<NotImplementedException>(() => new DMSDataFactory().BuildData<DefaultIManageData>());
        }
    }
}
