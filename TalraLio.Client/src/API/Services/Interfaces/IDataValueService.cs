using System;
using System.Collections.Generic;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.API.Services.Interfaces
{
    /// <summary>
    /// The values of a form's data sources (lookup lists); handed in by the client application through the
    /// session.
    /// </summary>
    public interface IDataValueService
    {
        IEnumerable<DataValue> GetValues(Guid dataSourceId);
    }
}
