using System;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// One lookup value of a data source.
    /// </summary>
    public class DataValue
    {
        public string Id { get; set; }

        public int IdType { get; set; }

        public int Order { get; set; }

        public Guid SourceId { get; set; }

        public string Value { get; set; }

        public bool Local { get; set; }

        public string ParentId { get; set; }
    }
}
