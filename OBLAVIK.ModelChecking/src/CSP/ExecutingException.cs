/*
 * Exception raised with a message; its public Text field is left unset by the constructor.
 */
using System;

namespace OBLAVIK.ModelChecking.CSP
{
    public sealed class ExecutingException : Exception
    {
	       public String Text;

	       public ExecutingException(String message) : base(message)
	       {
	       }
    }
}
