/*
 * Gives the forms layer form definitions and data source values by delegating to two services from
 * the client API session. The services are resolved once, in the constructor, and every later call
 * reuses them.
 */
using System;
using System.Collections.Generic;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Module.TaskCreation.Business
{
    public class FormDataProvider : IFormDataProvider
    {
        private readonly IFormService _formService;
        private readonly IDataValueService _dataValueService;

        /// <summary>
        /// The session must be able to supply both services when the provider is built.
        /// </summary>
        public FormDataProvider(ISession session)
        {
            this._formService = session.GetService<IFormService>();
            this._dataValueService = session.GetService<IDataValueService>();
        }

        public Form GetFormDefinition(Guid formId)
        {
            return this._formService.GetFormDefinitionById(formId);
        }

        /// <summary>
        /// The id here is a form instance id, not a form definition id.
        /// </summary>
        public Form GetFormInstanceDefinition(Guid formId)
        {
            return this._formService.GetFormDefinitionByInstanceId(formId);
        }

        public IEnumerable<DataValue> GetValues(Guid dataSourceId, string parentFilterValue = "")
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A call with only a data source id binds to this overload rather than the
        /// optional-parameter one, because C# prefers the candidate that needs no default
        /// arguments.
        /// </summary>
        public IEnumerable<DataValue> GetValues(Guid dataSourceId)
        {
            return this._dataValueService.GetValues(dataSourceId);
        }
    }
}
