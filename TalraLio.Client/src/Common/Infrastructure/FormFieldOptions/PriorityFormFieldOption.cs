using TalraLio.NetCommon;

namespace TalraLio.Client.Common.Infrastructure.FormFieldOptions
{
    /// <summary>
    /// A priority as the priority field offers it.
    /// </summary>
    public class PriorityFormFieldOption : FormFieldOption
    {
        public EscalateType EscalateType { get; set; }
    }
}
