/*
 * Services the host offers an add-in: the current task, form definitions, data values read and
 * written as lists, settings by key, and value checks.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.Contract
{
	[AddInContract]
	public interface IProfilingDataProviderContract : IContract
	{
		ITaskContract Task { get; }

		IFormContract GetFormDefinition(Guid id);

		IFormContract GetFormDefinitionByInstance(Guid id);

		IListContract<IDataValueContract> GetDataValues(Guid sourceId);

		/// <summary>
		/// Unlike the single-argument overload, which returns a bare list, this one returns an
		/// ISearchResultsContract shaped by the given condition.
		/// </summary>
		ISearchResultsContract GetDataValues(Guid sourceId, ISearchConditionContract searchCondition);

		string GetSetting(string key);

		void SetDataValues(IListContract<IDataValueContract> values);

		bool ValidateValue(Guid sourceId, string value);

		bool ValidateValueForParent(Guid sourceId, string value, string parentValue);
	}
}
