using System.Collections.Generic;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// A form definition: its title settings and its pages, which hold sections, control containers
    /// and controls.
    /// </summary>
    public class Form : FormRef
    {
        public bool Deleted { get; set; }

        public List<FormTitleSetting> FormTitleSettings { get; set; } = new List<FormTitleSetting>();

        public List<FormPage> Pages { get; set; } = new List<FormPage>();
    }
}
