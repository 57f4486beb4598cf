/*
 * Supplies a fixed delay of 2250, which RecorderTopBarViewModel passes to Task.Delay as
 * milliseconds.
 */
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.Module.Create.Interfaces;
using Microsoft.Practices.Prism.Mvvm;

namespace TalraLio.Client.Module.Create.Helpers
{
    [ExcludeFromCodeCoverage]
    public class DelayDataProvider : IDelayDataProvider
    {
        public int Delay { get; } = 2250;
    }
}
