/*
 * Exception that can carry the protocol RequestBase it concerns, along with the standard message,
 * inner-exception and serialization constructors and formatted-message variants.
 */
using System;
using System.Runtime.Serialization;
using TalbeVex.SelvoMex.Model.Protocol;

namespace TalbeVex.SelvoMex
{
    [Serializable]
    public class UserRefusedException : Exception
    {
        /// <summary>
        /// Stays null unless the RequestBase constructor sets it or a caller assigns it later.
        /// </summary>
        public RequestBase RequestMessage { get; set; }

        public UserRefusedException()
        {
        }

        public UserRefusedException(string message) : base(message)
        {
        }

        /// <summary>
        /// The message is built with string.Format, so placeholders in format must match args or a
        /// FormatException is thrown.
        /// </summary>
        public UserRefusedException(string format, params object[] args) : base(string.Format(format, args))
        {
        }

        public UserRefusedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public UserRefusedException(string format, Exception innerException, params object[] args) : base(
            string.Format(format, args), innerException)
        {
        }

        protected UserRefusedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The message text is fixed, so the refused request is kept only in RequestMessage.
        /// </summary>
        public UserRefusedException(RequestBase requestMessage) : base("User Refused Param")
        {
            RequestMessage = requestMessage;
        }
    }
}
