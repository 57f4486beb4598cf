/*
 * A group of controls within a form section, linked back by SectionId; its Controls and Properties
 * lists start empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Client.API.Model
{
    public class FormControlContainer
    {
        public Guid Id { get; set; }

        public Guid SectionId { get; set; }

        public int Type { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public List<FormControl> Controls { get; set; } = new List<FormControl>();

        public List<ControlContainerProperty> Properties { get; set; } = new List<ControlContainerProperty>();
    }
}
