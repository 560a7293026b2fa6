// Replacement of the JScript .NET runtime (Microsoft.JScript): the error value of a failing rule, and the exception that throws it.
using System;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    public class ErrorObject
    {
        public readonly string message;
        internal readonly Exception exception;

        internal ErrorObject(Exception exception)
        {
            message = exception.Message;
            this.exception = exception;
        }

        public override string ToString()
        {
            return message;
        }
    }

    public class Try
    {
        public static object JScriptExceptionValue(object e, VsaEngine engine)
        {
            return new ErrorObject((Exception)e);
        }
    }

    public class Throw
    {
        public static Exception JScriptThrow(object value)
        {
            ErrorObject error = value as ErrorObject;
            return new Exception(Convert.ToString(value, true), error == null ? null : error.exception);
        }
    }
}
