/*
 * Defines the client's base exception with the usual four constructors: none, a message, a message
 * with the exception that caused it, and serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Vigil.Core
{
    /// <summary>The base of the client's own exceptions.</summary>
    [Serializable]
    public class VigilException : Exception
    {
        public VigilException()
        {
        }

        public VigilException(string message)
            : base(message)
        {
        }

        public VigilException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data; with the Serializable attribute, this lets
        /// the exception be deserialized.
        /// </summary>
        protected VigilException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
