/*
 * Exception thrown by Validate for range and odd-number failures, carrying a message and,
 * optionally, an inner exception.
 */
using System;

namespace FormatingAttributes
{
    public class ValidationException : Exception
    {
        public enum Types { RangeException,OddException };

        public ValidationException(Types ExceptionType,string Message) : base(Message)
        {}


        public ValidationException(Types ExceptionType, string Message,Exception InnerException) : base(Message,InnerException)
        { }
    }
}
