/*
 * Exception derived from VigilException for the media-span case, offering the four usual exception
 * constructors, including the protected serialization one, each passing straight to the base.
 */
using System;
using System.Runtime.Serialization;
using Vigil.Core;

namespace VIGILClient.QuickExport
{
    class DvrNotSupportMediaSpanException : VigilException
    {
        public DvrNotSupportMediaSpanException() : base() { }
        public DvrNotSupportMediaSpanException(string message) : base(message) { }
        public DvrNotSupportMediaSpanException(string message, Exception innerException) : base(message, innerException) { }
        protected DvrNotSupportMediaSpanException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
