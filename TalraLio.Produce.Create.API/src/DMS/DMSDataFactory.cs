/*
 * Builds the DMS data object for a requested interface type. Only an exact type match on
 * IManageData yields a DefaultIManageData; any other type argument, including DefaultIManageData
 * itself, throws NotImplementedException.
 */
using System;

namespace TalraLio.Produce.Create.API.DMS
{
    public class DMSDataFactory : IDMSDataFactory
    {
        public IDMSData BuildData<DMSDataType>() where DMSDataType : IDMSData
        {
            if (typeof(DMSDataType) == typeof(IManageData))
            {
                return new DefaultIManageData();
            }
            else
            {
                throw new NotImplementedException();
            }
        }
    }
}
