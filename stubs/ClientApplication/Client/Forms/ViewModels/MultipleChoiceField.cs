// Stand-in for the client application's MultipleChoiceField: a field whose value is chosen from the
// options loaded for an author.
using System;
using System.Collections.Generic;
using System.Linq;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class MultipleChoiceField<T> : FormField, IMultipleChoiceFormField<T> where T : FormFieldOption
    {
        private readonly Func<Guid, IEnumerable<T>> _loadOptions;
        private Guid _authorId;

        /// <summary>
        /// loadOptions gives the options for an author (Guid.Empty: the signed-in user).
        /// </summary>
        public MultipleChoiceField(ControlType type, Func<Guid, IEnumerable<T>> loadOptions)
            : base(type)
        {
            _loadOptions = loadOptions;
            Items = new List<T>();
        }

        public IEnumerable<T> Items { get => Get<IEnumerable<T>>(); protected set => Set(value); }

        public bool IsSorted { get; set; }

        public Action<T> SelectedItemUpdated { get; set; }

        public Action<IMultipleChoiceFormField<T>> FieldOptionsUpdated { get; set; }

        /// <summary>
        /// Choosing an option (not clearing the choice) calls SelectedItemUpdated.
        /// </summary>
        public T SelectedItem
        {
            get { return Get<T>(); }
            set
            {
                Set(value);
                CurrentValue = value?.DisplayName;
                if (value != null)
                {
                    SelectedItemUpdated?.Invoke(value);
                }
            }
        }

        public void Update(Guid authorId)
        {
            _authorId = authorId;
            LoadFieldData();
        }

        public void LoadFieldData()
        {
            var items = _loadOptions(_authorId).ToList();
            Items = IsSorted ? items.OrderBy(item => item.DisplayName).ToList() : items;
            IsEnabled = true;
            FieldOptionsUpdated?.Invoke(this);
        }

        public void SetItemByOptionId(Guid optionId)
        {
            SelectedItem = Items.FirstOrDefault(item => item.Id == optionId);
        }

        /// <summary>
        /// Chooses the option named by the default value, or else the first, when none is chosen or
        /// when forced; a default is no choice of the user's, so SelectedItemUpdated is not called.
        /// </summary>
        public override void SetDefaultIfNecessary(bool force)
        {
            if (force || SelectedItem == null)
            {
                Set(Items.FirstOrDefault(item => item.DisplayName == DefaultValue) ?? Items.FirstOrDefault(), nameof(SelectedItem));
                CurrentValue = SelectedItem?.DisplayName;
            }
        }

        public override void Clear()
        {
            SelectedItem = null;
        }
    }
}
