// Replacement of the JScript .NET runtime (Microsoft.JScript.Vsa): the engine, its stack of frames and the Jint engine that evaluates its text.
using System;
using System.Collections.Generic;
using System.Reflection;
using Jint.Runtime.Interop;

namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        private readonly Type type;
        private readonly Stack<StackFrame> frames = new Stack<StackFrame>();
        private Jint.Engine script;

        private VsaEngine(Type type)
        {
            this.type = type;
        }

        public static VsaEngine CreateEngineWithType(RuntimeTypeHandle typeHandle)
        {
            return new VsaEngine(Type.GetTypeFromHandle(typeHandle));
        }

        public object ScriptObjectStackTop()
        {
            return frames.Peek();
        }

        public void PopScriptObject()
        {
            frames.Pop();
        }

        internal void PushScriptObject(StackFrame frame)
        {
            frames.Push(frame);
        }

        internal Jint.Engine Script
        {
            get
            {
                if (script == null)
                {
                    script = new Jint.Engine(options => options.Interop.DateTimeKind = DateTimeKind.Local);
                    TypeReference functions = TypeReference.CreateTypeReference(script, type);
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    {
                        script.SetValue(method.Name, functions.Get(method.Name));
                    }
                }
                return script;
            }
        }
    }
}
