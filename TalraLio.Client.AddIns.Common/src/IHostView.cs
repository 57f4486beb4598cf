using System;
using System.Globalization;

namespace TalraLio.Client.AddIns.Common
{
    /// <summary>
    /// What every host view of an add-in offers its host: the host initialises it with the culture
    /// before reading any text from it, and closes it when done.
    /// </summary>
    public interface IHostView
    {
        void Initialise(CultureInfo culture);

        Guid Id { get; }

        string Name { get; }

        void Close();
    }
}
