/*
 * Reports files created in a folder that match a filter through FileCreated, with start and stop
 * controls.
 */
using System;

namespace TalraLio.Core.Wrappers
{
    public interface IDirectoryEvents
    {
        event Action<string, DateTime> FileCreated;

        void Initialise(string folderPath, string fileFilter);

        void StartReceivingEvents();

        void StopReceivingEvents();
    }
}
