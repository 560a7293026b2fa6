// Replacement of the JScript .NET runtime (Microsoft.JScript): eval of a rule's text, handed on to Jint.
using System.Linq;
using System.Text.RegularExpressions;
using Acornima.Ast;
using Jint;
using Jint.Native;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    public class Eval
    {
        private static readonly Regex IdentifierPattern = new Regex(@"^[A-Za-z_$][A-Za-z0-9_$]*$");

        public static object JScriptEvaluate(object source, VsaEngine engine)
        {
            return JScriptEvaluate(source, null, engine);
        }

        public static object JScriptEvaluate(object source, object unsafeOption, VsaEngine engine)
        {
            string text = source as string;
            if (text == null)
            {
                return source;
            }
            Engine script = engine.Script;
            StackFrame frame = (StackFrame)engine.ScriptObjectStackTop();
            JSLocalField[] variables = frame.fields.Where(field => IdentifierPattern.IsMatch(field.name)).ToArray();
            foreach (JSLocalField field in variables)
            {
                script.SetValue(field.name, frame.localVars[field.slotNumber]);
            }
            Prepared<Script> prepared = Engine.PrepareScript(text);
            JsValue result = script.Evaluate(prepared);
            // When the text ends in a var declaration, this stub returns the last declared
            // variable's value, whereas standard JavaScript eval gives undefined there.
            if (prepared.Program.Body.LastOrDefault() is VariableDeclaration declaration)
            {
                result = script.GetValue(((Identifier)declaration.Declarations.Last().Id).Name);
            }
            foreach (JSLocalField field in variables)
            {
                frame.localVars[field.slotNumber] = script.GetValue(field.name).ToObject();
            }
            return result.ToObject();
        }
    }
}
