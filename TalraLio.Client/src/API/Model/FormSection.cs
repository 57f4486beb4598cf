/*
 * One section of a form page, linked to it by PageId, whose ControlContainers list starts empty
 * rather than null.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Client.API.Model
{
    public class FormSection
    {
        public Guid Id { get; set; }

        public Guid PageId { get; set; }

        public int Order { get; set; }

        public string Name { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public List<FormControlContainer> ControlContainers { get; set; } = new List<FormControlContainer>();
    }
}
