/*
 * Data-contract flags for a step; only DeadlineDelivery, value 1, is defined.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core
{
	[Flags]
	[DataContract]
	public enum StepOptions
	{
		[EnumMember]
		DeadlineDelivery = 1
	}
}
