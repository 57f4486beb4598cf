using System;
using System.Collections.Generic;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// Where the form controller reads form definitions and data-source values.
    /// </summary>
    public interface IFormDataProvider
    {
        Form GetFormDefinition(Guid formId);

        Form GetFormInstanceDefinition(Guid formInstanceId);

        IEnumerable<DataValue> GetValues(Guid dataSourceId);
    }
}
