/*
 * A VigilException subtype with no data of its own; each of its four constructors passes its
 * arguments straight to the matching base constructor, so callers can catch this type separately.
 */
namespace VIGILClient.QuickExport.Internal;
using System;
using Vigil.Core;
using System.Runtime.Serialization;

internal class MediaUnwritableException : VigilException
{
    public MediaUnwritableException()
        : base()
    {
    }

    public MediaUnwritableException(string message)
        : base(message)
    {
    }

    protected MediaUnwritableException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }

    public MediaUnwritableException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
