/*
 * Exception type the wrappers and converters throw with a readable message, optionally wrapping
 * the underlying COM or runtime error; Main prints only its Message.
 */
namespace MultiConvert
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    class ConvertException : Exception
    {
        internal ConvertException( string message, Exception innerException ) : base( message, innerException )
        {
        }

        internal ConvertException( string message ) : base( message )
        {
        }

        protected ConvertException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}
