/*
 * Defines the host-side service an add-in uses to reach the current task, form definitions, stored
 * data values and settings, and to check entered values.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView
{
    using System;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;
    using System.ServiceModel;
    using TalraLio.Client.AddIns.Profiling.AddInView.Task;
    using TalraLio.Client.AddIns.Profiling.AddInView.Form;

    [AddInBase]
    public interface IProfilingDataProvider
    {
        ITask Task { get; }

        /// <summary>
        /// A form can be fetched by its definition Id or by its InstanceId.
        /// </summary>
        IForm GetFormDefinition(Guid id);

        IForm GetFormDefinitionByInstance(Guid id);

        IEnumerable<IDataValue> GetDataValues(Guid sourceId);

        /// <summary>
        /// Unlike the overload above, this one narrows and pages by SearchCondition and also
        /// reports a total count.
        /// </summary>
        ISearchResults GetDataValues(Guid sourceId, SearchCondition searchCondition);

        void SetDataValues(IEnumerable<IDataValue> values);

        string GetSetting(string key);

        bool ValidateValue(Guid sourceId, string value);

        /// <summary>
        /// Same as ValidateValue but also passes the parent's value for dependent checks.
        /// </summary>
        bool ValidateValueForParent(Guid sourceId, string value, string parentValue);
    }
}
