/*
 * Wraps an error message, optionally with the object it came from. The implicit conversions let
 * code return a plain string where an Error is expected and read an Error as a string; a null
 * Error becomes null.
 */
namespace Utilities
{
    public class Error
    {
        public string Message { get; set; }
        public object ErrorObject { get; set; }
        public Error() { }
        public Error(string message)
        {
            Message = message;
        }
        public Error(object errorObject)
        {
            Message = errorObject.ToString();
            ErrorObject = errorObject;
        }

        public override string ToString() => Message;
        public static implicit operator Error(string error) => new Error(error);
        public static implicit operator string(Error error) => error?.ToString();
    }
    public static class ExtensionClasses
    {
        public static Error Error(string errorMessage)
        {
            return new Error(errorMessage);
        }
    }
}
