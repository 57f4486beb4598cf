using System;
using System.Runtime.Serialization;

namespace TalraLio.Client.AddIns.Common
{
    /// <summary>
    /// A failure inside an add-in, named after the add-in. Serializable, as it crosses from the
    /// add-in's side into the host.
    /// </summary>
    [Serializable]
    public class AddInException : Exception
    {
        public AddInException(string addInName, string message)
            : base(message)
        {
            AddInName = addInName;
        }

        protected AddInException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            AddInName = info.GetString(nameof(AddInName));
        }

        public string AddInName { get; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(AddInName), AddInName);
        }
    }
}
