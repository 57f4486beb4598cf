/*
 * Settings page contract for form templates: it exposes the template rows, work type and author
 * fields, a delete command, a search-updated event and an error flag with its message. Through
 * INavigationAware it also takes part in Prism region navigation, so the page is told when it is
 * navigated to or from.
 */
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Forms.Validation;
using TalraLio.Module.TaskCreation.ViewModel;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using TalraLio.Client.API;
using TalraLio.Client.Infrastructure;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Now.Infrastructure;
using TalraLio.Client.Models;

namespace TalraLio.Module.TaskCreation.Interfaces
{
    public interface IManageFormTemplatesSettingsViewModel : ISettingsContentViewModel, INavigationAware
    {
        IReadOnlyCollection<FormTemplateSettingsRow> FormTemplates { get; }

        IMultipleChoiceFormField<WorkTypeFormFieldOption> WorkTypeField { get; }

        IAuthorFormField AuthorField { get; }

        event EventHandler OnSearchUpdated;

        ICommand DeleteCommand { get; }

        bool IsError { get; }

        string ErrorMessage { get; }
    }
}
