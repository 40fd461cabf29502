/*
 * Exception for a web call whose response was null or empty; the parameterless constructor
 * supplies a message saying so.
 */
namespace LanviTix.WinUI.Core
{
    public class EmptyResponseException : Exception
    {
        public EmptyResponseException() : base("The response from the web call was null or empty.") { }

        public EmptyResponseException(string message) : base(message)
        {
        }

        public EmptyResponseException(string message, Exception inner) : base(message, inner) { }

    }
}
