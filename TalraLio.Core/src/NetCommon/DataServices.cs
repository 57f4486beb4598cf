/*
 * Holds the app setting name for the data services base address, two relative service names, and a
 * default port.
 */
namespace TalraLio.NetCommon
{
    using System;

    public static class DataServices
    {
        public static class BaseAddress
        {
            public const string AppSettingName = "DataServicesBaseAddress";
        }

        public static class RelativeAddress
        {
            public const string TaskDataService = "TaskDataService";
            public const string UserDataService = "UserDataService";
        }

        /// <summary>
        /// 60100, typed as Int32.
        /// </summary>
        public const Int32 DefaultPort = 60100;
    }

}
