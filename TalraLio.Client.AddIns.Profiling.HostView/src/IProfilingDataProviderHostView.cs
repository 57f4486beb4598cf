/*
 * Services handed to an add-in on Activate: a Task, form definitions looked up by id or by
 * instance id, data value reads and writes, settings by string key, and value validation against a
 * source, optionally with a parent value.
 */
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using System;
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Profiling.HostView {
  public interface IProfilingDataProviderHostView {
    ITaskHostView Task { get; }

    IFormHostView GetFormDefinition(Guid id);

    IFormHostView GetFormDefinitionByInstance(Guid id);

    IEnumerable<IDataValueView> GetDataValues(Guid sourceId);

    /// <summary>
    /// Searching overload; ISearchResultsView pairs the returned values with an int TotalCount.
    /// </summary>
    ISearchResultsView GetDataValues(Guid sourceId, ISearchConditionView searchCondition);

    void SetDataValues(IEnumerable<IDataValueContract> values);

    string GetSetting(string key);

    bool ValidateValue(Guid sourceId, string value);

    bool ValidateValueForParent(Guid sourceId, string value, string parentValue);
  }
}
