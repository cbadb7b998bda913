/*
 * Exception that carries the name of a required directive alongside its message.
 */
using System;
using System.Runtime.Serialization;

namespace CALTARIX.Exceptions
{
    [Serializable]
    public class DiretivaRequerida_Exception : Exception
    {
        /// <summary>
        /// Initialized to an empty string, so it stays non-null until it is set, even after the
        /// serialization constructor.
        /// </summary>
        public string Diretiva { get; set; } = string.Empty;

        public DiretivaRequerida_Exception(string message, string diretiva) : base(message)
        {
            Diretiva = diretiva;
        }

        protected DiretivaRequerida_Exception(SerializationInfo serializationInfo, StreamingContext streamingContext)
        {
        }
    }
}
