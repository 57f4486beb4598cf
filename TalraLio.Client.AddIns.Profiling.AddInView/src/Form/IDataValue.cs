/*
 * Describes one stored data value, tied to its source by SourceId and optionally to a parent by
 * ParentId.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;
    using System.Windows;

    public interface IDataValue
    {
        /// <summary>
        /// Id and ParentId are strings here, unlike the Guid ids used elsewhere.
        /// </summary>
        string ParentId { get; set; }

        string Id { get; set; }

        int IdType { get; set; }

        int Order { get; set; }

        Guid SourceId { get; set; }

        string Value { get; set; }

        bool Local { get; set; }
    }
}
