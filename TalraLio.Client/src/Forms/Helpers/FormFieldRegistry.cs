using System;
using System.Collections.Generic;

namespace TalraLio.Client.Forms.Helpers
{
    /// <summary>
    /// The fields a page hands to a helper, by type.
    /// </summary>
    public class FormFieldRegistry
    {
        private readonly Dictionary<Type, object> _fields = new Dictionary<Type, object>();

        /// <summary>
        /// Registers the field under the type T; a second field of the same type replaces the first.
        /// </summary>
        public void Register<T>(T field)
        {
            _fields[typeof(T)] = field;
        }

        /// <summary>
        /// The field registered under T, or null.
        /// </summary>
        public T Get<T>() where T : class
        {
            return _fields.TryGetValue(typeof(T), out var field) ? (T)field : null;
        }
    }
}
