/*
 * Declares the contract between the host and a profiling add-in. The add-in exposes its identity,
 * a WPF FrameworkElement and lifecycle calls, and receives an IProfilingDataProvider through
 * Activate to read form definitions, data values and settings and to write values back.
 */
using System;
using System.Windows;

namespace TalraLio.Client.AddIns.Profiling.Host.Interfaces
{
    public interface IProfilingAddIn
    {
        Guid Id { get; }
        string Name { get; }
        string Description { get; }
        FrameworkElement UserControl { get; }
        void Activate(IProfilingDataProvider profilingDataProvider);
        bool Validate();
        void Deactivate();
        void Close();
        string GenerateTitle();
    }

    public interface IProfilingDataProvider
    {
        TalraLio.Client.API.Model.Form GetFormDefinition(Guid id);
        TalraLio.Client.API.Model.Form GetFormDefinitionByInstance(Guid id);

        System.Collections.Generic.IEnumerable<TalraLio.Client.API.Model.DataValue> GetDataValues(Guid sourceId);
        /// <summary>
        /// Unlike the overload above, this one also takes a SearchCondition and filter text and
        /// returns a SearchResults wrapper rather than a plain sequence.
        /// </summary>
        TalraLio.Client.API.Model.SearchResults<TalraLio.Client.API.Model.DataValue> GetDataValues(Guid sourceId, TalraLio.Core.SearchCondition searchCondition, string filter);
        string GetSetting(string key);
        void SetDataValues(System.Collections.Generic.IEnumerable<TalraLio.Client.API.Model.DataValue> values);
        bool ValidateValue(Guid sourceId, string value);
        bool ValidateValueForParent(Guid sourceId, string value, string parentValue);

        TalraLio.Client.Models.ITaskViewModel Task { get; }
    }
}
