/*
 * A serializable approval payload that bundles a task with its attachments and notes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using TalraLio.Core.Data;

namespace TalraLio.Core.DataContracts.Approvals
{
	[DataContract]
	public class Approval
	{
		public Approval()
		{
			// Starts empty so attachments can be added without a null check. Deserialization that
			// skips constructors may still leave it null.
			Attachments = new List<Attachment>();
		}
		[DataMember]
		public Task Task { get; set; }

		[DataMember]
		public List<Attachment> Attachments { get; set; }

		[DataMember]
		public string Notes { get; set; }
	}
}
