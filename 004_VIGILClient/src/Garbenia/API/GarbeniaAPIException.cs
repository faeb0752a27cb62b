/*
 * Exception type carrying a message together with the underlying exception that caused it.
 */
using System;

namespace VIGILClient.Garbenia.API
{
    public class GarbeniaAPIException : Exception
    {
        public GarbeniaAPIException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
