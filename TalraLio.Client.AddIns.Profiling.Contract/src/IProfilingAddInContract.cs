/*
 * Lets the host initialise a profiling add-in with a culture, show its UI as a native handle, and
 * activate, validate and close it.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Globalization;

namespace TalraLio.Client.AddIns.Profiling.Contract
{
	[AddInContract]
	public interface IProfilingAddInContract : IContract
	{
		void Initialise(CultureInfo culture);

		INativeHandleContract UserControl { get; }
		Guid Id { get; }
		string Name { get; }
		string Description { get; }

		/// <summary>
		/// The data provider reaches the add-in through this call.
		/// </summary>
		void Activate(IProfilingDataProviderContract profilingDataProvider);
		void Deactivate();

		bool Validate();
		void Close();

		string GenerateTitle();
	}
}
