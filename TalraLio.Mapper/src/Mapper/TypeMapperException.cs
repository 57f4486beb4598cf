using System;
using System.Runtime.Serialization;

namespace TalraLio.Mapper
{
    /// <summary>
    /// Captures exceptions raised by an ITypeMapper instance.
    /// </summary>
    [Serializable]
    public class TypeMapperException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMapperException"/> class.
        /// </summary>
        public TypeMapperException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMapperException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public TypeMapperException(string message)
            :base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMapperException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public TypeMapperException(string message, Exception innerException)
            :base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMapperException"/> class.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        protected TypeMapperException(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
        }
    }
}
