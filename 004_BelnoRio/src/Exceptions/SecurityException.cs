using System;

namespace BelnoRio.Exceptions
{
    /// <summary>
    /// Thrown by the security helpers when a source or an algorithm can't be used.
    /// </summary>
    public class SecurityException : Exception
    {
        /// <summary>
        /// Creates the exception with its message.
        /// </summary>
        public SecurityException(string message)
            : base(message)
        {
        }
    }
}
