/*
 * Exception that pairs a localized message with the failure it wraps.
 */
using System;

namespace VIGILClient.Analytics
{
    internal class HeatmapGeneratorException : Exception
    {
        public HeatmapGeneratorException(string msg, Exception innerException)
          : base(msg, innerException)
        {
        }
    }
}
