/*
 * One page of a form definition, held in Form.Pages; its Sections list starts empty, so it can be
 * filled without a null check.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Client.API.Model
{
    public class FormPage
    {
        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public List<FormSection> Sections { get; set; } = new List<FormSection>();
    }
}
