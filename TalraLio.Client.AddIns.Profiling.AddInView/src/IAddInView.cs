/*
 * Defines the contract a profiling add-in implements for the host: it supplies a WPF element,
 * name, description and id, and is driven through lifecycle calls.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView
{
    using TalraLio.Client.AddIns.Profiling.AddInView.Task;
    using System;
    using System.AddIn.Pipeline;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;

    [AddInBase]
    public interface IAddInView
    {
        void Initialise(CultureInfo culture);

        FrameworkElement UserControl { get; }

        string Name { get; }

        string Description { get; }

        Guid Id { get; }

        /// <summary>
        /// Activate hands the add-in the data provider it reads and writes through.
        /// </summary>
        void Activate(IProfilingDataProvider profilingDataProvider);

        void Deactivate();

        void Close();

        bool Validate();

        string GenerateTitle();
    }
}
