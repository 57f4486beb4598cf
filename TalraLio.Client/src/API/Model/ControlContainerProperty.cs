/*
 * One text property of a form control container, tied to it by ContainerId.
 */
using System;

namespace TalraLio.Client.API.Model
{
    public class ControlContainerProperty
    {
        public Guid Id { get; set; }

        public Guid ContainerId { get; set; }

        public string Value { get; set; }
    }
}
