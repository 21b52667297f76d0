/*
 * Result reports success or failure along with a list of Error values, and Result<T> adds a
 * payload. Implicit conversions let a method return a bool, an Error, a List<Error> or, for
 * Result<T>, a plain value, and the matching Result is built, as Fax.Send and IsFaxNumber.Is do.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    public class Result
    {
        public bool IsSuccessful { get; set; }
        public bool IsNotSuccessful { get => !IsSuccessful; }
        public Error ErrorMessage
        {
            get
            {
                // With no errors the getter returns an Error whose message is the empty string,
                // through the implicit string conversion; otherwise only the first error is
                // exposed.
                if (ErrorMessages.Count() == 0)
                {
                    return "";
                }
                else
                {
                    return ErrorMessages.First();
                }
            }
            // Setting ErrorMessage replaces the whole list with a one-item list instead of
            // appending to it.
            set => ErrorMessages = new List<Error>() { value }; }
        public IEnumerable<Error> ErrorMessages { get; set; } = new List<Error>();
        /// <summary>
        /// Each access builds a new instance, so callers never share one mutable object.
        /// </summary>
        public static Result True { get => new Result { IsSuccessful = true }; }
        public static Result False { get => new Result { IsSuccessful = false }; }
        public static Result Error(string error) => new Result { IsSuccessful = false, ErrorMessage = error };
        public static Result Errors(string error) => new Result { IsSuccessful = false, ErrorMessages = new List<Error>() { new Error(error) } };
        public static Result Errors(IEnumerable<Error> errors) => new Result { IsSuccessful = false, ErrorMessages = errors };
        public static implicit operator Result(bool value) => new Result { IsSuccessful = value };
        public static implicit operator Result(Error error) => new Result { IsSuccessful = false, ErrorMessage = error };
        public static implicit operator Result(List<Error> errors) => new Result { IsSuccessful = false, ErrorMessages = errors };
    }

    public class Result<T> : Result
    {
        public T Value { get; set; }
        public new static Result<T> Error(string error) => new Result<T> { IsSuccessful = false, ErrorMessage = error };
        public new static Result<T> True { get => new Result<T> { IsSuccessful = true }; }
        public new static Result<T> False { get => new Result<T> { IsSuccessful = false }; }
        public bool IsSuccess(out T value)
        {
            value = this.Value;
            return IsSuccessful;
        }
        public bool IfNotSuccess(out T value)
        {
            value = this.Value;
            return !IsSuccessful;
        }
        public static implicit operator Result<T>(bool value) => new Result<T> { IsSuccessful = value };
        public static implicit operator Result<T>(Error error) => new Result<T> { IsSuccessful = false, ErrorMessage = error };
        public static implicit operator Result<T>(List<Error> errors) => new Result<T> { IsSuccessful = false, ErrorMessages = errors };
        /// <summary>
        /// When T is string, returning a string picks this conversion, because reaching
        /// Result&lt;T&gt; through Error would take two user-defined conversions, which C# does not
        /// chain.
        /// </summary>
        public static implicit operator Result<T>(T value) => new Result<T> { IsSuccessful = true, Value = value };
        /// <summary>
        /// Returns Value whatever IsSuccessful holds, so a failed result built from an Error
        /// converts to default(T).
        /// </summary>
        public static implicit operator T(Result<T> v)
        {
            return v.Value;
        }

        public override string ToString() => IsSuccessful ? Value.ToString() : (string)ErrorMessage;
    }
}
