// Replacement of the JScript .NET runtime (Microsoft.JScript): members of an object found by name when the rule runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    public class LateBinding
    {
        public object obj;
        private readonly string name;

        public LateBinding(string name)
        {
            this.name = name;
        }

        public object GetNonMissingValue()
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            PropertyInfo property = obj.GetType().GetProperty(name, flags);
            if (property != null)
            {
                return property.GetValue(obj, null);
            }
            return obj.GetType().GetField(name, flags).GetValue(obj);
        }

        /// <summary>
        /// This stub ignores construct and engine, whereas the JScript runtime uses construct to
        /// create an object instead of calling a method.
        /// </summary>
        public object Call(object[] arguments, bool construct, bool brackets, VsaEngine engine)
        {
            if (brackets)
            {
                return CallValue(obj, GetNonMissingValue(), arguments, construct, brackets, engine);
            }
            IEnumerable<MethodInfo> methods = obj.GetType().GetMethods().Where(method => string.Equals(method.Name, name, StringComparison.OrdinalIgnoreCase));
            return Invoke(obj, name, methods, arguments);
        }

        /// <summary>
        /// This stub calls only an indexer getter of val, whereas the JScript runtime also calls
        /// val itself when it is a function.
        /// </summary>
        public static object CallValue(object thisob, object val, object[] arguments, bool construct, bool brackets, VsaEngine engine)
        {
            IEnumerable<MethodInfo> indexers = val.GetType().GetProperties().Where(property => property.GetIndexParameters().Length > 0).Select(property => property.GetGetMethod());
            return Invoke(val, "Item", indexers, arguments);
        }

        private static object Invoke(object target, string name, IEnumerable<MethodInfo> methods, object[] arguments)
        {
            foreach (MethodInfo method in methods)
            {
                ParameterInfo[] parameters = method.GetParameters();
                object[] converted = new object[arguments.Length];
                bool fits = parameters.Length == arguments.Length;
                for (int i = 0; fits && i < arguments.Length; i++)
                {
                    fits = TryConvert(arguments[i], parameters[i].ParameterType, out converted[i]);
                }
                if (fits)
                {
                    return method.Invoke(target, converted);
                }
            }
            throw new MissingMemberException(target.GetType().FullName, name);
        }

        private static bool TryConvert(object argument, Type type, out object converted)
        {
            converted = argument;
            if (argument == null ? !type.IsValueType : type.IsInstanceOfType(argument))
            {
                return true;
            }
            if (Convert.IsNumber(argument) && type.IsPrimitive && type != typeof(bool) && type != typeof(char))
            {
                converted = System.Convert.ChangeType(argument, type);
                return true;
            }
            return false;
        }
    }
}
