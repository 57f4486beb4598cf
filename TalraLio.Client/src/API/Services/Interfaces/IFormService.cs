using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.API.Services.Interfaces
{
    /// <summary>
    /// Form definitions; handed in by the client application through the session.
    /// </summary>
    public interface IFormService
    {
        Form GetFormDefinitionById(Guid formId);

        /// <summary>
        /// The form a saved form instance was filled in on.
        /// </summary>
        Form GetFormDefinitionByInstanceId(Guid formInstanceId);
    }
}
