using System;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The field that names who submits a task for its author, with its user search.
    /// </summary>
    public interface ISecretaryFormField : IFormField
    {
        Guid Id { get; set; }

        bool SearchBoxActive { get; set; }

        EventHandler<FormFieldOption> SearchUpdated { get; set; }

        event EventHandler SearchStarted;
    }
}
