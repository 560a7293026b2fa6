// Replacement of the JScript .NET runtime (Microsoft.JScript): the attribute that marks a function with a stack frame.
using System;

namespace Microsoft.JScript
{
    public enum JSFunctionAttributeEnum
    {
        HasStackFrame = 8
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class JSFunctionAttribute : Attribute
    {
        public JSFunctionAttribute(JSFunctionAttributeEnum attributeValue)
        {
        }
    }
}
