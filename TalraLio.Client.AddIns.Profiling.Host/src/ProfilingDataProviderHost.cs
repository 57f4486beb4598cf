/*
 * Gives a profiling add-in its view of the host's data provider. Task and form data are wrapped in
 * adapters, and data values from the add-in are converted into API models before they reach the
 * provider. The form and data-value calls catch any exception and throw a new plain Exception with
 * only the original message. The original type, stack trace and inner exception are not carried
 * over. Settings and validation calls pass exceptions through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.HostView;
using TalraLio.Client.AddIns.Profiling.Host.Adapters;
using TalraLio.Client.AddIns.Profiling.Host.Adapters.FormAdapters;
using TalraLio.Client.AddIns.Profiling.Host.Adapters.TaskAdapters;
using TalraLio.Client.AddIns.Profiling.Host.Interfaces;
using TalraLio.Client.AddIns.Profiling.Host.Wrappers;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.AddIns.Profiling.HostView.Task;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Models;
using TalraLio.NetCommon;

namespace TalraLio.Client.AddIns.Profiling.Host
{
    internal class ProfilingDataProviderHost : IProfilingDataProviderHostView
    { 
        private readonly IProfilingDataProvider _profilingDataProvider;
        private readonly INotificationService _notificationService;
        private readonly IUserSettingsService _userSettingsService;

        public ProfilingDataProviderHost(IProfilingDataProvider profilingDataProvider,
            INotificationService notificationService,
            IUserSettingsService userSettingsService)
        {
            _profilingDataProvider = profilingDataProvider;
            _notificationService = notificationService;
            _userSettingsService = userSettingsService;
        }

        public ITaskHostView Task
        {
            get
            {
                // A new adapter is created on every read, so its cached sub-adapters, pending
                // confirmation state and do-not-show flag belong to that one read. The flag is
                // reloaded from user settings each time.
                return new TaskViewModelToViewAdapter(_profilingDataProvider.Task, _notificationService, _userSettingsService);
            }
        }

        public IFormHostView GetFormDefinition(Guid id)
        {
            try
            {
                return new FormModelToViewAdapter(_profilingDataProvider.GetFormDefinition(id));
            }
            catch (Exception exception)
            {
                // Callers can catch only a plain Exception here; the provider's exception type is
                // lost.
                throw new Exception(exception.Message);
            }
        }

        public IFormHostView GetFormDefinitionByInstance(Guid id)
        {
            try
            {
                return new FormModelToViewAdapter(_profilingDataProvider.GetFormDefinitionByInstance(id));
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        public IEnumerable<IDataValueView> GetDataValues(Guid sourceId)
        {
            try
            {
                // ToList runs the query inside the try, so provider or adapter errors are rethrown
                // here and not later while the caller enumerates.
                return _profilingDataProvider.GetDataValues(sourceId).Select(dataVal => new DataValueViewModelToViewAdapter(dataVal))
                    .Cast<IDataValueView>().ToList();
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        public ISearchResultsView GetDataValues(Guid sourceId, ISearchConditionView searchCondition)
        {
            // The null check sits outside the try so an ArgumentNullException reaches the caller
            // as its own type instead of being rewrapped.
            if (searchCondition == null)
            {
                throw new ArgumentNullException(nameof(searchCondition));
            }
            try
            {
                // Only page size, page number and search term go into the core search condition;
                // the filter term is passed to the provider as a separate argument.
                var _searchCondition = new TalraLio.Core.SearchCondition
                {
                    PageSize = searchCondition.PageSize,
                    PageNumber = searchCondition.PageNumber,
                    SearchTerm = searchCondition.SearchTerm
                };

                // Items are adapted lazily by SearchResultsToViewAdapter when the caller
                // enumerates them, which happens after this try has exited.
                return new SearchResultsToViewAdapter(_profilingDataProvider.GetDataValues(sourceId, _searchCondition, searchCondition.FilterTerm));
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        public void SetDataValues(IEnumerable<IDataValueContract> values)
        {
            try
            {
                // A null or empty sequence is a no-op, and the provider is not called at all.
                if (values != null && values.Any())
                {
                    var formValues = new List<API.Model.DataValue>();
                    foreach (var val in values)
                    {
                        // Each contract value is copied field by field into a new API model. For
                        // example, two incoming values give a two-item list, so the provider gets
                        // host models and does not hold on to the add-in's contract objects.
                        formValues.Add(new API.Model.DataValue
                        {
                            Id = val.Id,
                            IdType = val.IdType,
                            Order = val.Order,
                            SourceId = val.SourceId,
                            Value = val.Value,
                            Local = val.Local,
                            ParentId = val.ParentId
                        });
                    }
                    _profilingDataProvider.SetDataValues(formValues);
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// These pass-through calls have no try block, so provider exceptions reach the add-in with
        /// their original type.
        /// </summary>
        public string GetSetting(string key)
        {
            return _profilingDataProvider.GetSetting(key);
        }

        public bool ValidateValue(Guid sourceId, string value)
        {
            return _profilingDataProvider.ValidateValue(sourceId, value);
        }

        public bool ValidateValueForParent(Guid sourceId, string value, string parentValue)
        {
            return _profilingDataProvider.ValidateValueForParent(sourceId, value, parentValue);
        }


    }
}
