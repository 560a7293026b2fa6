// Replacement of the JScript .NET runtime (Microsoft.JScript): the stack frame of a function and its local fields.
using System;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    public class StackFrame
    {
        public object[] localVars;
        internal JSLocalField[] fields;

        public static void PushStackFrameForStaticMethod(RuntimeTypeHandle thisclass, JSLocalField[] fields, VsaEngine engine)
        {
            engine.PushScriptObject(new StackFrame { fields = fields, localVars = new object[fields.Length] });
        }
    }

    public class JSLocalField
    {
        internal readonly string name;
        internal readonly int slotNumber;

        public JSLocalField(string name, RuntimeTypeHandle handle, int slotNumber)
        {
            this.name = name;
            this.slotNumber = slotNumber;
        }
    }
}
