using System;

namespace Zenvotix.lib.Maths
{
    /// <summary>
    /// Thrown by no library method; it is internal, so callers outside this assembly cannot
    /// catch it by type.
    /// </summary>
    [Serializable]
    class IsNotInt : Exception
    {
        public IsNotInt() { }
        public IsNotInt(string message) : base(message) { }
        public IsNotInt(string message, Exception inner) : base(message, inner) { }
        protected IsNotInt(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Thrown by no library method; Logarithm reports bad bases and arguments with
    /// InvalidInput instead.
    /// </summary>
    [Serializable]
    public class InvalidInputForLogarithm : Exception
    {
        public InvalidInputForLogarithm() { }
        public InvalidInputForLogarithm(string message) : base(message) { }
        public InvalidInputForLogarithm(string message, Exception inner) : base(message, inner) { }
        protected InvalidInputForLogarithm(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Thrown by no library method; size limits are reported with System.OverflowException.
    /// </summary>
    [Serializable]
    public class NumberIsTooBig : Exception
    {
        public NumberIsTooBig() { }
        public NumberIsTooBig(string message) : base(message) { }
        public NumberIsTooBig(string message, Exception inner) : base(message, inner) { }
        protected NumberIsTooBig(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Shared rejection for input outside a function's domain: negative or fractional factorials,
    /// non-integer modulo operands, even roots of negatives, tangent poles and bad log bases.
    /// </summary>
    [Serializable]
    public class InvalidInput : Exception
    {
        public InvalidInput() { }
        public InvalidInput(string message) : base(message) { }
        public InvalidInput(string message, Exception inner) : base(message, inner) { }
        protected InvalidInput(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Shares its name with System.DivideByZeroException; inside this namespace the unqualified
    /// name resolves to this class, and catching the System type will not catch it.
    /// </summary>
    [Serializable]
    public class DivideByZeroException : Exception
    {
        public DivideByZeroException() { }
        public DivideByZeroException(string message) : base(message)
        {
        }
    }
}
