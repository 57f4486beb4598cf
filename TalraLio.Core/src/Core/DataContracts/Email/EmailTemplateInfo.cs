/*
 * A serializable email template with subject, body, HTML flag and retry limit. It has the same
 * content fields as EmailInfo but no recipient or status.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.DataContracts.Email
{
	[DataContract]
	public class EmailTemplateInfo
	{
		[DataMember]
		public Guid TemplateGuid { get; set; }

		[DataMember]
		public string Body { get; set; }

		[DataMember]
		public string Subject { get; set; }

		[DataMember]
		public bool IsHtml { get; set; }

		[DataMember]
		public int MaxRetryAttempts { get; set; }
	}
}
