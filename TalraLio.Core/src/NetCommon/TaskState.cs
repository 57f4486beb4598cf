/*
 * Exposes the task states Draft through Archived as GUIDs, read from PelriRo.DictationState when
 * the class is first used. Task code can then compare states without naming PelriRo. Being static
 * readonly, the values cannot serve as switch case labels.
 */
using System;

namespace TalraLio.NetCommon
{
	/// <summary>
	/// TaskState class.
	/// </summary>
	public static class TaskState
	{
		public readonly static Guid Draft		= PelriRo.DictationState.Draft;
        public readonly static Guid Deleted = PelriRo.DictationState.Deleted;
        public readonly static Guid Send = PelriRo.DictationState.Send;
        public readonly static Guid Pending = PelriRo.DictationState.Pending;
        public readonly static Guid InProgress = PelriRo.DictationState.InProgress;
        public readonly static Guid Complete = PelriRo.DictationState.Complete;
        public readonly static Guid Archived = PelriRo.DictationState.Archived;
	}
}
