// Stand-in for the client application's AuthorField: the author field with its user search.
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.NetCommon;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class AuthorField : FormField, IAuthorFormField
    {
        public AuthorField()
            : base(ControlType.Search)
        {
            LaunchSearchCommand = new DelegateCommand(() => SearchVisibility = Visibility.Visible);
        }

        public Guid Id { get; set; }

        public TaskType TaskType { get; set; }

        public bool SearchBoxActive { get; set; }

        public Visibility SearchVisibility { get; set; }

        /// <summary>
        /// Shows the search box; the search control itself is bare.
        /// </summary>
        public ICommand LaunchSearchCommand { get; }

        public EventHandler<FormFieldOption> SearchUpdated { get; set; }

        public EventHandler ResetOtherFields { get; set; }

        public void SearchItemSelected(UserSearchFieldOption option)
        {
            Id = option?.Id ?? Guid.Empty;
            CurrentValue = option?.DisplayName;
            SearchUpdated?.Invoke(this, option);
        }

        public override void Clear()
        {
            base.Clear();
            Id = Guid.Empty;
        }
    }
}
