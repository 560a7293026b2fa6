/*
 * Runs rule text as JScript at run time and supplies the helper functions such rules call. Every
 * evalRule, processRule, processButtonRule and processUserFieldCode method follows one sequence:
 * create a JScript engine, push a stack frame whose named slots hold the caller's arguments, copy
 * the arguments into those slots, evaluate the text, read the slots back, and return the
 * evaluation's value. On failure the exception is converted to a script error, passed with the
 * rule text to CHelper.logError and rethrown, and the frame is popped in a finally block either
 * way. The other static methods coerce script values to .NET types before handing them to CHelper,
 * or test values for DBNull, blankness, truth and repeated entries. The only state kept between
 * calls is a cached trace flag.
 */
using System;

/// <summary>
/// Every member is static, so the Serializable mark affects no data here: static fields are never
/// part of an instance's serialized state.
/// </summary>
[Serializable()]
public class RuleTest
{
    /// <summary>
    /// Distinct from the EntityArray parameter of the two evalRuleWithReference overloads that take
    /// entity arrays; inside those methods the parameter hides this field.
    /// </summary>
    private static object EntityArray;
    /// <summary>
    /// Boxed flag that tells isTraceEnabled whether internalIsTraceEnabled already holds an answer
    /// from CHelper. It starts false through the static constructor and is only ever set to true.
    /// </summary>
    private static object internalIsTraceEnabledSet;
    /// <summary>
    /// Cached answer from CHelper.isTraceEnabled. It is meaningful only once the flag above is
    /// true, and it is null until then.
    /// </summary>
    private static object internalIsTraceEnabled;

    /// <summary>
    /// Runs once before the class is first used, so the first isTraceEnabled call always sees the
    /// flag as false and goes to CHelper to fill the cache.
    /// </summary>
    static RuleTest()
    {
        RuleTest.internalIsTraceEnabledSet = false;
    }

    /// <summary>
    /// Binds a CRuleAttributeHashTable to the work item Me and writes a value through its string
    /// indexer, using a dotted path as the key; how that path is resolved to stored data is up to
    /// CRuleAttributeHashTable.
    /// </summary>
    public static void testMethod(BizAgi.WFES.ICAPIWorkItem Me, BizAgi.UI.Util.CButtonInfo BAButtonInfo)
    {
        BizAgi.WFES.CRuleAttributeHashTable Dogana = new BizAgi.WFES.CRuleAttributeHashTable(Me);
        object credential = ((object)Me != System.DBNull.Value && Me != null) ? (object)Me.WorkingCredential : System.DBNull.Value;
        // DateTime.Today is the local date with its time part at midnight, so the stored value
        // carries no hours or minutes.
        Dogana["Dogana.CostumsDeclaration.StartingDate"] = System.DateTime.Today;
    }

    /// <summary>
    /// Evaluates sRule with the work item visible to the rule under the name Me. The frame pushed
    /// below is the rule's scope: the text can read and assign sRule and Me by name, and those
    /// assignments flow back into the C# locals. The result is the value the evaluation produces; a
    /// failure is logged through CHelper.logError with the rule text and reaches the caller as a
    /// thrown JScript exception, never as a null result.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object evalRuleWithReference(object sRule, BizAgi.WFES.ICAPIWorkItem Me)
    {
        // This engine reference is the one every later step must use: the frame push, the
        // evaluation, the error conversion, the slot copies and the final pop all go through
        // thisEngine, and mixing engines would leave the pushed frame in one engine while the rule
        // runs in another.
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        // Each JSLocalField gives a name the rule text can use and the slot index that holds it.
        // The indexes must match the localVars positions used in all three copy blocks below, so
        // adding a parameter means adding a field here and a slot line in each block. Here sRule
        // is slot 0, Me slot 1, the return value slot 2 and the caught error slot 3.
        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Me", typeof(BizAgi.WFES.ICAPIWorkItem).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("e:66", typeof(System.Object).TypeHandle, 3)}
        ,thisEngine);
        // re carries the result out of the method and is mirrored into the return value slot while
        // the frame is live.
        object re = null;
        // el only receives a value on the failure path; it starts null and is mirrored into the
        // last slot.
        object el = null;
        // The arguments must be copied into the frame before evaluation, because the rule text
        // reads them from the frame slots and never from these C# parameters.
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);

            // JScriptEvaluate parses sRule as JScript source and runs it against the frame just
            // pushed, so the names sRule and Me in the text resolve to slots 0 and 1. Any
            // exception from here on, including a syntax error in the text, is caught below.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            // Reading the slots back picks up any value the rule assigned to these names, so the
            // finally block writes the updated values rather than the originals.
            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            // The cast back to ICAPIWorkItem throws InvalidCastException if the rule stored a
            // value of another type in Me; that exception goes through the same catch as an
            // evaluation error and is logged with the rule text.
            Me = (BizAgi.WFES.ICAPIWorkItem)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            // The evaluation's own value replaces whatever sits in the return value slot; for the
            // rule text 1 + 2 the method returns 3.
            re = ret;
        }
        catch (System.Exception e)
        {
            // Converts the caught .NET exception into the value a JScript catch clause would see,
            // so logError receives a script error object instead of the raw exception.
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            // The rule text is turned into a string for the log entry, and the value logError
            // returns replaces el and is what gets thrown.
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            // JScriptThrow wraps el in an exception the caller can catch; the return statement
            // below is never reached on this path.
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);
            // Popping here, after the slots are written back, removes the frame pushed before the
            // try whether the rule returned or threw, so the engine's scope stack ends as it
            // started.
            thisEngine.PopScriptObject();
        }
        // Reached only after a successful evaluation, when re holds the value produced by the rule
        // text.
        return re;


    }

    /// <summary>
    /// Same copy-in, evaluate, copy-back, log-and-rethrow sequence as the work item overload, but
    /// slot 1 is named Credential instead of Me, so a rule text that refers to Me finds no such
    /// slot in this frame.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object evalRuleWithReference(object sRule, BizAgi.Authentication.CCredential Credential)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Credential", typeof(BizAgi.Authentication.CCredential).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("e:67", typeof(System.Object).TypeHandle, 3)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);

            // Only sRule and Credential are in scope as frame slots during this evaluation;
            // anything else the text needs must come through Credential or from outside the frame.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            // The cast back to CCredential throws if the rule assigned Credential a value of
            // another type, and the catch then logs that as a rule failure.
            Credential = (BizAgi.Authentication.CCredential)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            // As in every wrapper, the value of the evaluation, not the content of the return
            // value slot, is what the caller gets.
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Smallest variant: the frame exposes only sRule, so the rule text receives nothing from the
    /// caller except its own source string, and the return value and error slots move down to
    /// indexes 1 and 2.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object evalRule(object sRule)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("e:68", typeof(System.Object).TypeHandle, 2)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)el);

            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            // Only slots 0 to 2 exist in this frame; the read-back and the finally block must stop
            // at index 2, unlike the wider overloads.
            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Adds RuleContext, an IXPathable, as slot 2 beside Me, which pushes the return value and
    /// error slots to 3 and 4. Apart from those names it follows the evaluate-and-copy-back path of
    /// evalRuleWithReference.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processRuleWithReference(
                            object sRule,
                            BizAgi.WFES.ICAPIWorkItem Me,
                            BizAgi.PAL.IXPathable RuleContext)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Me", typeof(BizAgi.WFES.ICAPIWorkItem).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("RuleContext", typeof(BizAgi.PAL.IXPathable).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 3),
            new Microsoft.JScript.JSLocalField("e:69", typeof(System.Object).TypeHandle, 4)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)RuleContext);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);

            // Me and RuleContext are both in the rule's scope during this one evaluation, so one
            // rule text can read from the work item and from the context together.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            Me = (BizAgi.WFES.ICAPIWorkItem)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            // RuleContext is cast back to IXPathable, so a rule that reassigns it to a value of
            // another type fails here and is logged like any other rule error.
            RuleContext = (BizAgi.PAL.IXPathable)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            // If the failure came from the evaluation itself, sRule is still the caller's text
            // here, because the slots had not yet been read back when the exception was raised.
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)RuleContext);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Widest work item variant: sRule, Me, RuleContext and Credential occupy slots 0 to 3, with
    /// the return value in 4 and the error in 5. Every copy block below must list all six slots in
    /// this order for the rule to see consistent values.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processRuleWithReference(
                            object sRule,
                            BizAgi.WFES.ICAPIWorkItem Me,
                            BizAgi.PAL.IXPathable RuleContext,
                            BizAgi.Authentication.CCredential Credential)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Me", typeof(BizAgi.WFES.ICAPIWorkItem).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("RuleContext", typeof(BizAgi.PAL.IXPathable).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("Credential", typeof(BizAgi.Authentication.CCredential).TypeHandle, 3),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 4),
            new Microsoft.JScript.JSLocalField("e:70", typeof(System.Object).TypeHandle, 5)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)RuleContext);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);

            // The rule sees both Me and Credential by name in the same evaluation, each through
            // its own slot.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            Me = (BizAgi.WFES.ICAPIWorkItem)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            RuleContext = (BizAgi.PAL.IXPathable)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            // Credential is read back last of the four inputs; a wrong type in any of these four
            // slots throws at its own cast and skips the casts after it.
            Credential = (BizAgi.Authentication.CCredential)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)RuleContext);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Has the same frame layout, slot order and steps as the evalRuleWithReference overload that
    /// takes Me, so for the same rule text and work item both return the same value.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processRuleWithReference(
                            object sRule,
                            BizAgi.WFES.ICAPIWorkItem Me)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Me", typeof(BizAgi.WFES.ICAPIWorkItem).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("e:71", typeof(System.Object).TypeHandle, 3)}
        ,thisEngine);
        // Both locals start null, so until the rule finishes the return value and error slots hold
        // null.
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);

            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            Me = (BizAgi.WFES.ICAPIWorkItem)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// All four inputs are typed object, so their frame slots are declared as System.Object and
    /// nothing is cast when they are read back. The rule sees FieldInfo, FieldResponse and Me by
    /// those exact names; Me is untyped here, unlike the work item overloads.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processUserFieldCode(object sRule,
                                              object FieldInfo,
                                              object FieldResponse,
                                              object Me)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("FieldInfo", typeof(System.Object).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("FieldResponse", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("Me", typeof(System.Object).TypeHandle, 3),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 4),
            new Microsoft.JScript.JSLocalField("e:72", typeof(System.Object).TypeHandle, 5)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)FieldInfo);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)FieldResponse);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);

            // The result of this single evaluation is the method's result; unlike
            // processUserFieldCode2, no input is evaluated before the rule runs.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            FieldInfo = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            FieldResponse = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            // Because Me is object in this method, a rule may assign any value to it without the
            // read-back failing, unlike the overloads that cast Me to ICAPIWorkItem.
            Me = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)FieldInfo);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)FieldResponse);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Runs three evaluations in one frame before returning: first the string form of parameters,
    /// then the string form of fieldInfo, then the rule text itself. After each of the first two,
    /// the value JScriptEvaluate returned replaces the corresponding slot, so the rule runs with
    /// parameters and fieldInfo already turned from text into evaluated values. The slot layout
    /// puts sRule, fieldInfo, parameters and Me in 0 to 3, with the return value and error in 4 and
    /// 5.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processUserFieldCode2(object sRule,
                                                  object fieldInfo,
                                                  object parameters,
                                                  object Me)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("fieldInfo", typeof(System.Object).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("parameters", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("Me", typeof(System.Object).TypeHandle, 3),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 4),
            new Microsoft.JScript.JSLocalField("e:73", typeof(System.Object).TypeHandle, 5)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)fieldInfo);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)parameters);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);

            // Builds source by putting var par = in front of the string form of parameters; a
            // parameters value of [1,2] gives the text var par = [1,2]. This runs first, so a text
            // that fails to evaluate stops the method before fieldInfo or the rule is touched.
            object par = Microsoft.JScript.Eval.JScriptEvaluate("var par = " + Microsoft.JScript.Convert.ToString(parameters, true), null, thisEngine);

            // The slots are re-read after this first evaluation because the evaluated text runs in
            // the same frame as the rule and could have changed them.
            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            fieldInfo = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            parameters = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            Me = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5];
            // Replacing parameters with the evaluation result and then writing every slot back is
            // what lets the next evaluation and the rule see that result instead of the original
            // text.
            parameters = par;

            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)fieldInfo);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)parameters);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);

            // Same step for fieldInfo, run second. A text that fails here or in the parameters
            // step is caught below and logged under sRule, not under the text that actually
            // failed.
            object fi = Microsoft.JScript.Eval.JScriptEvaluate("var fi = " + Microsoft.JScript.Convert.ToString(fieldInfo, true), null, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            fieldInfo = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            parameters = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            Me = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5];
            // From here on, fieldInfo holds the value returned for the var fi text, and the
            // write-back below puts it into slot 1 for the rule.
            fieldInfo = fi;

            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)fieldInfo);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)parameters);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);

            // The rule itself runs last, seeing parameters and fieldInfo already replaced by the
            // two earlier results, while Me still holds the caller's value.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            fieldInfo = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            parameters = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            Me = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5];
            // Only this last evaluation decides the return value; the values returned for the
            // parameters and fieldInfo texts are kept only in their slots.
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)fieldInfo);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)parameters);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[5] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Exposes a single untyped value to the rule under the name oDataTable. No type is checked on
    /// the way in or out, so the rule can use it as any object and may replace it.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processRuleWithReference(object sRule, object oDataTable)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("oDataTable", typeof(System.Object).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("e:74", typeof(System.Object).TypeHandle, 3)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)oDataTable);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);

            // oDataTable is the only caller value in scope during this evaluation besides the rule
            // text.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            oDataTable = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)oDataTable);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Same parameters, slot layout and steps as the evalRuleWithReference overload that takes only
    /// a credential, so the two return the same value for the same input.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processRuleWithReference(object sRule, BizAgi.Authentication.CCredential Credential)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Credential", typeof(BizAgi.Authentication.CCredential).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("e:75", typeof(System.Object).TypeHandle, 3)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);

            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            Credential = (BizAgi.Authentication.CCredential)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Orders the frame as Credential in slot 1 and Me in slot 2, the reverse of the four-argument
    /// overload that puts Me first. Slot indexes are matched only within each method, so this order
    /// needs to agree only with this method's own copy blocks.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processRuleWithReference(object sRule, BizAgi.Authentication.CCredential Credential, BizAgi.WFES.ICAPIWorkItem Me)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Credential", typeof(BizAgi.Authentication.CCredential).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("Me", typeof(BizAgi.WFES.ICAPIWorkItem).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 3),
            new Microsoft.JScript.JSLocalField("e:76", typeof(System.Object).TypeHandle, 4)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);

            // Credential and Me are both in the rule's scope by name during this evaluation, with
            // the return value and error in slots 3 and 4.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            Credential = (BizAgi.Authentication.CCredential)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            Me = (BizAgi.WFES.ICAPIWorkItem)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Same parameters, slot layout and steps as the processRuleWithReference overload that takes
    /// Credential then Me; for the same rule text and inputs it produces the same result and the
    /// same logged error.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processButtonRule(object sRule, BizAgi.Authentication.CCredential Credential, BizAgi.WFES.ICAPIWorkItem Me)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("Credential", typeof(BizAgi.Authentication.CCredential).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("Me", typeof(BizAgi.WFES.ICAPIWorkItem).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 3),
            new Microsoft.JScript.JSLocalField("e:77", typeof(System.Object).TypeHandle, 4)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);

            // A button rule's value is returned unchanged from this evaluation; no conversion is
            // applied to ret before it reaches the caller.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            Credential = (BizAgi.Authentication.CCredential)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            Me = (BizAgi.WFES.ICAPIWorkItem)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)Me);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Same single-slot frame and steps as evalRule, so the rule text sees only sRule and the two
    /// methods return the same value for the same text.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object processRule(object sRule)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("e:78", typeof(System.Object).TypeHandle, 2)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)el);

            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Answers whether tracing is on, asking CHelper only once. After the first call the cached
    /// value is returned without consulting CHelper again, so a trace setting changed afterwards is
    /// not seen through this method.
    /// </summary>
    public static object isTraceEnabled()
    {
        // The flag is kept as a boxed object, so it is read through Convert.ToBoolean; it stays
        // false until the else branch has run once.
        if (Microsoft.JScript.Convert.ToBoolean(RuleTest.internalIsTraceEnabledSet, true))
        {
            return RuleTest.internalIsTraceEnabled;
        }
        else
        {
            // The answer is stored before the flag is raised, so the cached value is already set
            // by the time the flag reads true.
            RuleTest.internalIsTraceEnabled = BizAgi.Util.CHelper.isTraceEnabled();
            RuleTest.internalIsTraceEnabledSet = true;
            return RuleTest.internalIsTraceEnabled;
        }
    }

    /// <summary>
    /// Exposes an IBaseEntity array to the rule under the name EntityArray. Within this method that
    /// name refers to the parameter, which hides the static field of the same name.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object evalRuleWithReference(object sRule, BizAgi.PAL.IBaseEntity[] EntityArray)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("EntityArray", typeof(BizAgi.PAL.IBaseEntity[]).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("e:79", typeof(System.Object).TypeHandle, 3)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {


            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)EntityArray);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);

            // The array reaches the rule by reference through slot 1, so the rule sees the
            // caller's entities during this evaluation.
            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            // ToNativeArray turns the slot value back into a typed IBaseEntity array. This is
            // needed because the rule may have replaced the array with a JScript array, which a
            // direct cast to IBaseEntity[] would reject.
            EntityArray = (BizAgi.PAL.IBaseEntity[])Microsoft.JScript.Convert.ToNativeArray(((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1], typeof(BizAgi.PAL.IBaseEntity).TypeHandle);
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            el = BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)EntityArray);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Same as the entity array overload above, with Credential added as slot 2, which moves the
    /// return value and error slots to 3 and 4.
    /// </summary>
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasStackFrame)]
    public static object evalRuleWithReference(object sRule, BizAgi.PAL.IBaseEntity[] EntityArray, BizAgi.Authentication.CCredential Credential)
    {
        Microsoft.JScript.Vsa.VsaEngine thisEngine = Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle);

        Microsoft.JScript.StackFrame.PushStackFrameForStaticMethod(typeof(RuleTest).TypeHandle,
        new Microsoft.JScript.JSLocalField[]{
            new Microsoft.JScript.JSLocalField("sRule", typeof(System.Object).TypeHandle, 0),
            new Microsoft.JScript.JSLocalField("EntityArray", typeof(BizAgi.PAL.IBaseEntity[]).TypeHandle, 1),
            new Microsoft.JScript.JSLocalField("Credential", typeof(BizAgi.Authentication.CCredential).TypeHandle, 2),
            new Microsoft.JScript.JSLocalField("return value", typeof(System.Object).TypeHandle, 3),
            new Microsoft.JScript.JSLocalField("e:80", typeof(System.Object).TypeHandle, 4)}
        ,thisEngine);
        object re = null;
        object el = null;
        try
        {



            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)EntityArray);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);

            object ret = Microsoft.JScript.Eval.JScriptEvaluate(sRule, thisEngine);

            sRule = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0];
            // As in the overload above, the slot value is converted back into an IBaseEntity array
            // rather than cast directly.
            EntityArray = (BizAgi.PAL.IBaseEntity[])Microsoft.JScript.Convert.ToNativeArray(((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1], typeof(BizAgi.PAL.IBaseEntity).TypeHandle);
            Credential = (BizAgi.Authentication.CCredential)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2];
            re = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3];
            el = (object)((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4];
            re = ret;
        }
        catch (System.Exception e)
        {
            el = Microsoft.JScript.Try.JScriptExceptionValue(e, thisEngine);
            // Unlike the other wrappers, the value returned by logError is not kept, so the thrown
            // value is the converted exception from the line above.
            BizAgi.Util.CHelper.logError(Microsoft.JScript.Convert.ToString(sRule, true), (Microsoft.JScript.ErrorObject)Microsoft.JScript.Convert.ToObject2(el, thisEngine));
            throw Microsoft.JScript.Throw.JScriptThrow(el);
        }
        finally
        {
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[0] = ((object)sRule);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[1] = ((object)EntityArray);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[2] = ((object)Credential);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[3] = ((object)re);
            ((Microsoft.JScript.StackFrame)thisEngine.ScriptObjectStackTop()).localVars[4] = ((object)el);
            thisEngine.PopScriptObject();
        }
        return re;


    }

    /// <summary>
    /// Entity chosen by numeric id; only the attribute name is converted to a string, while the key
    /// and the new value go to CHelper unchanged.
    /// </summary>
    public static bool setAttrib(int iEntityId, object oEntityKey, object sAttribName, object oAttribValue)
    {
        return BizAgi.Util.CHelper.setAttrib(iEntityId, oEntityKey, Microsoft.JScript.Convert.ToString(sAttribName, true), oAttribValue);
    }

    /// <summary>
    /// Numeric-id read counterpart of setAttrib; the attribute name is again converted to a string
    /// and the key is passed through unchanged.
    /// </summary>
    public static object getAttrib(int iEntityId, object oEntityKey, object sAttribName)
    {
        return BizAgi.Util.CHelper.getAttrib(iEntityId, oEntityKey, Microsoft.JScript.Convert.ToString(sAttribName, true));
    }

    /// <summary>
    /// Delegates entirely to CHelper, so its rules for what counts as null apply unchanged.
    /// </summary>
    public static bool IsNull(object oValue)
    {
        return BizAgi.Util.CHelper.IsNull(oValue);
    }

    /// <summary>
    /// Both ids arrive as script values and are coerced to int by the JScript runtime before the
    /// call, since CHelper.doWorkItem takes int parameters.
    /// </summary>
    public static BizAgi.WFES.CProcess doWorkItem(object iProcId, object iTaskId)
    {
        return BizAgi.Util.CHelper.doWorkItem((int)Microsoft.JScript.Convert.Coerce2(iProcId, System.TypeCode.Int32, false), (int)Microsoft.JScript.Convert.Coerce2(iTaskId, System.TypeCode.Int32, false));
    }

    /// <summary>
    /// The process id is coerced to Int32 and the work item id to Int64, matching the int and long
    /// parameters of this CHelper overload.
    /// </summary>
    public static BizAgi.WFES.CProcess doWorkItemById(object iProcId, object iWorkItemId)
    {
        return BizAgi.Util.CHelper.doWorkItemById((int)Microsoft.JScript.Convert.Coerce2(iProcId, System.TypeCode.Int32, false), (long)Microsoft.JScript.Convert.Coerce2(iWorkItemId, System.TypeCode.Int64, false));
    }

    /// <summary>
    /// Same coercions as the two-argument form, plus arrTransitionIds converted to a native object
    /// array, so a script array of transition ids can be passed directly.
    /// </summary>
    public static BizAgi.WFES.CProcess doWorkItemById(object iProcId, object iWorkItemId, object arrTransitionIds)
    {
        return BizAgi.Util.CHelper.doWorkItemById((int)Microsoft.JScript.Convert.Coerce2(iProcId, System.TypeCode.Int32, false), (long)Microsoft.JScript.Convert.Coerce2(iWorkItemId, System.TypeCode.Int64, false), Microsoft.JScript.Convert.ToNativeArray(arrTransitionIds, typeof(System.Object).TypeHandle));
    }

    /// <summary>
    /// Name-based form of setAttrib: the entity is chosen by sEntityName, and only the attribute
    /// name is converted to a string.
    /// </summary>
    public static bool setAttrib(string sEntityName, object oEntityKey, object sAttribName, object oAttribValue)
    {
        return BizAgi.Util.CHelper.setAttrib(sEntityName, oEntityKey, Microsoft.JScript.Convert.ToString(sAttribName, true), oAttribValue);
    }

    /// <summary>
    /// Name-based read counterpart; it returns whatever CHelper.getAttrib returns, without
    /// conversion.
    /// </summary>
    public static object getAttrib(string sEntityName, object oEntityKey, object sAttribName)
    {
        return BizAgi.Util.CHelper.getAttrib(sEntityName, oEntityKey, Microsoft.JScript.Convert.ToString(sAttribName, true));
    }

    /// <summary>
    /// Only the case id is coerced, to Int32; the first argument may be a work item or a credential
    /// and is passed to CHelper unchanged, as are the event name or id and the property table.
    /// </summary>
    public static BizAgi.WFES.CProcess setEvent(object oMeOrCredential, object iCaseId, object oEventNameOrId, System.Collections.Hashtable htProperties)
    {
        return BizAgi.Util.CHelper.setEvent(oMeOrCredential, (int)Microsoft.JScript.Convert.Coerce2(iCaseId, System.TypeCode.Int32, false), oEventNameOrId, htProperties);
    }

    /// <summary>
    /// Me is cast to ICAPIWorkItem, so passing any other object throws InvalidCastException; the
    /// options value is coerced to EProcessSuspendResumeOptions. The null return gives script
    /// callers a value to receive even though the call produces none.
    /// </summary>
    public static object suspendProcess(object Me, object iCaseId, object eSuspendResumeOptions)
    {
        BizAgi.Util.CHelper.suspendProcess((BizAgi.WFES.ICAPIWorkItem)Me, (int)Microsoft.JScript.Convert.Coerce2(iCaseId, System.TypeCode.Int32, false), (BizAgi.Defs.EProcessSuspendResumeOptions)Microsoft.JScript.Convert.CoerceT(eSuspendResumeOptions, typeof(BizAgi.Defs.EProcessSuspendResumeOptions), false));

        return null;
    }

    /// <summary>
    /// Mirrors suspendProcess: the same casts and coercions, then the call to
    /// CHelper.resumeProcess, and null returned for script callers.
    /// </summary>
    public static object resumeProcess(object Me, object iCaseId, object eSuspendResumeOptions)
    {
        BizAgi.Util.CHelper.resumeProcess((BizAgi.WFES.ICAPIWorkItem)Me, (int)Microsoft.JScript.Convert.Coerce2(iCaseId, System.TypeCode.Int32, false), (BizAgi.Defs.EProcessSuspendResumeOptions)Microsoft.JScript.Convert.CoerceT(eSuspendResumeOptions, typeof(BizAgi.Defs.EProcessSuspendResumeOptions), false));

        return null;
    }

    /// <summary>
    /// Both arguments are converted to strings before CHelper.trace, so numbers or other script
    /// values can be passed as the file name or text.
    /// </summary>
    public static object trace(object sFileName, object sText)
    {
        BizAgi.Util.CHelper.trace(Microsoft.JScript.Convert.ToString(sFileName, true), Microsoft.JScript.Convert.ToString(sText, true));

        return null;
    }

    /// <summary>
    /// The event name is converted to a string before CHelper is called, and null is returned for
    /// script callers.
    /// </summary>
    public static object RaiseCancelEndEvent(object namedCancelEvent)
    {
        BizAgi.Util.CHelper.RaiseCancelEndEvent(Microsoft.JScript.Convert.ToString(namedCancelEvent, true));

        return null;
    }

    /// <summary>
    /// Intermediate counterpart of RaiseCancelEndEvent, with the same string conversion and null
    /// return.
    /// </summary>
    public static object RaiseCancelIntermediateEvent(object namedCancelEvent)
    {
        BizAgi.Util.CHelper.RaiseCancelIntermediateEvent(Microsoft.JScript.Convert.ToString(namedCancelEvent, true));

        return null;
    }

    /// <summary>
    /// The error event name is converted to a string before the call to CHelper, and null is
    /// returned for script callers.
    /// </summary>
    public static object RaiseErrorEndEvent(object namedErrorEvent)
    {
        BizAgi.Util.CHelper.RaiseErrorEndEvent(Microsoft.JScript.Convert.ToString(namedErrorEvent, true));

        return null;
    }

    /// <summary>
    /// Intermediate counterpart of RaiseErrorEndEvent, converting the name the same way.
    /// </summary>
    public static object RaiseErrorIntermediateEvent(object namedErrorEvent)
    {
        BizAgi.Util.CHelper.RaiseErrorIntermediateEvent(Microsoft.JScript.Convert.ToString(namedErrorEvent, true));

        return null;
    }

    /// <summary>
    /// Treats a value as blank when it is DBNull or when its script string form has length zero.
    /// The string form comes from calling toString late bound, so numbers and other objects are
    /// tested by their text. Any failure while getting that string or its length makes the method
    /// answer false, not blank.
    /// </summary>
    public static bool BAIsBlank(object oValue)
    {
        // Late-bound member lookups by name: one calls toString on the value, the other reads
        // length from the result.
        Microsoft.JScript.LateBinding toStringCall = new Microsoft.JScript.LateBinding("toString");
        Microsoft.JScript.LateBinding lengthGet = new Microsoft.JScript.LateBinding("length");
        Microsoft.JScript.Equality equality = new Microsoft.JScript.Equality(53);
        // The two checks on this line are identical, so DBNull is the only value that takes this
        // branch.
        if (Microsoft.JScript.Equality.JScriptEquals(oValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(oValue, System.DBNull.Value))
        {
            return true;
        }
        else
        {
            try
            {
                // Wrapping the value as a script object lets toString resolve through the JScript
                // runtime for any input type.
                toStringCall.obj = Microsoft.JScript.Convert.ToObject(oValue, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                lengthGet.obj = Microsoft.JScript.Convert.ToObject(toStringCall.Call(new System.Object[0], false, false, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                // Zero length means blank. A value of "" has length 0 and returns true, while " "
                // has length 1 and returns false because nothing trims it.
                if (equality.EvaluateEquality(lengthGet.GetNonMissingValue(), 0))
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                // The script error value is created and dropped; the method only reports false for
                // any exception in the try.
                Microsoft.JScript.Try.JScriptExceptionValue(ex, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Returns true when sSearchString occurs inside the string form of sValue, looked up through a
    /// late-bound IndexOf call. DBNull for either argument returns false before any search.
    /// </summary>
    public static bool BAContainsString(object sValue, object sSearchString)
    {
        Microsoft.JScript.LateBinding indexOfCall = new Microsoft.JScript.LateBinding("IndexOf");
        Microsoft.JScript.Relational relational = new Microsoft.JScript.Relational(60);
        if (Microsoft.JScript.Equality.JScriptEquals(sValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(sValue, System.DBNull.Value))
        {
            return false;
        }
        else
        {
            if (Microsoft.JScript.Equality.JScriptEquals(sSearchString, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(sSearchString, System.DBNull.Value))
            {
                return false;
            }
            else
            {
                // sValue.ToString() is called directly, not through the script conversion used
                // elsewhere, so the search runs on the .NET string form of the value.
                indexOfCall.obj = Microsoft.JScript.Convert.ToObject(sValue.ToString(), Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                // The match test is that the returned index compares as not below 0. Searching
                // "abc" for "bc" returns index 1 and gives true; searching for "x" returns -1 and
                // gives false.
                if (relational.EvaluateRelational(indexOfCall.Call(new System.Object[] { sSearchString }, false, false, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), 0) >= 0)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the boxed result of a late-bound StartsWith call on the string form of sValue, so
    /// the result type is object. DBNull for either argument returns a boxed false. Testing "abcd"
    /// against "ab" returns true.
    /// </summary>
    public static System.Object BABeginString(object sValue, object sSearchString)
    {
        Microsoft.JScript.LateBinding startsWithCall = new Microsoft.JScript.LateBinding("StartsWith");
        if (Microsoft.JScript.Equality.JScriptEquals(sValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(sValue, System.DBNull.Value))
        {
            return false;
        }
        else
        {
            if (Microsoft.JScript.Equality.JScriptEquals(sSearchString, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(sSearchString, System.DBNull.Value))
            {
                return false;
            }
            else
            {
                startsWithCall.obj = Microsoft.JScript.Convert.ToObject(sValue.ToString(), Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                return startsWithCall.Call(new System.Object[] { sSearchString }, false, false, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
            }
        }
    }

    /// <summary>
    /// DBNull counts as not selected; any other value is compared with 1 through the JScript
    /// Equality helper, so a stored 1 returns true.
    /// </summary>
    public static bool BAYesSelected(object bValue)
    {
        Microsoft.JScript.Equality equality = new Microsoft.JScript.Equality(53);
        if (Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value))
        {
            return false;
        }
        else
        {
            return equality.EvaluateEquality(bValue, 1);
        }
    }

    /// <summary>
    /// Counterpart of BAYesSelected comparing with 0; DBNull returns false here as well, so a
    /// missing value is neither yes nor no.
    /// </summary>
    public static bool BANoSelected(object bValue)
    {
        Microsoft.JScript.Equality equality = new Microsoft.JScript.Equality(53);
        if (Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value))
        {
            return false;
        }
        else
        {
            return equality.EvaluateEquality(bValue, 0);
        }
    }

    /// <summary>
    /// DBNull is reported as valid, so an empty field never fails this test; any other value is
    /// converted to a string and judged by CHelper.BAIsInvalidEmail.
    /// </summary>
    public static bool BAIsInvalidEmail(object bValue)
    {
        if (Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value))
        {
            return false;
        }
        else
        {
            if (BizAgi.Util.CHelper.BAIsInvalidEmail(Microsoft.JScript.Convert.ToString(bValue, true)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Returns today's local date with the time part cut to midnight, despite the name; a call at
    /// 14:35 returns the same day at 00:00.
    /// </summary>
    public static System.DateTime BANow()
    {
        System.DateTime now = System.DateTime.Now;
        return new System.DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
    }

    /// <summary>
    /// Each part is coerced to Int32 and passed to the DateTime constructor with a midnight time
    /// part. An impossible combination, such as month 13 or day 30 in month 2, makes that
    /// constructor throw ArgumentOutOfRangeException.
    /// </summary>
    public static System.DateTime BADate(object year, object month, object day)
    {
        return new System.DateTime((int)Microsoft.JScript.Convert.Coerce2(year, System.TypeCode.Int32, false), (int)Microsoft.JScript.Convert.Coerce2(month, System.TypeCode.Int32, false), (int)Microsoft.JScript.Convert.Coerce2(day, System.TypeCode.Int32, false), 0, 0, 0);
    }

    /// <summary>
    /// DBNull is never true. Otherwise the value is compared with 1, then with the text "True",
    /// then with the boolean true, stopping at the first match; i carries the outcome as 1 or 0
    /// between the steps.
    /// </summary>
    public static bool BAIsTrue(object bValue)
    {
        Microsoft.JScript.Equality numberEquality = new Microsoft.JScript.Equality(53);
        Microsoft.JScript.Equality textEquality = new Microsoft.JScript.Equality(53);
        Microsoft.JScript.Equality booleanEquality = new Microsoft.JScript.Equality(53);
        if (Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value))
        {
            return false;
        }
        else
        {
            int i;
            // First test; a stored 1 ends the chain here with i set to 1.
            i = numberEquality.EvaluateEquality(bValue, 1) ? 1 : 0;
            if (i == 0)
            {
                // Reached only when the numeric test failed; it compares against the exact text
                // "True".
                i = textEquality.EvaluateEquality(bValue, "True") ? 1 : 0;
            }
            if (i == 0)
            {
                // Last test, against the boolean true; if this also fails, i stays 0 and the
                // method returns false.
                i = booleanEquality.EvaluateEquality(bValue, true) ? 1 : 0;
            }
            return i != 0;
        }
    }

    /// <summary>
    /// Only DBNull is replaced, by the int 0; any other value, including strings and non-integer
    /// numbers, is returned as received.
    /// </summary>
    public static System.Object BANullToInt(object value)
    {
        if (Microsoft.JScript.Equality.JScriptEquals(value, System.DBNull.Value))
        {
            value = 0;
        }

        return value;
    }

    /// <summary>
    /// Only DBNull is replaced, by the empty string; any other value is returned as received and is
    /// not converted to a string.
    /// </summary>
    public static System.Object BANullToString(object value)
    {
        if (Microsoft.JScript.Equality.JScriptEquals(value, System.DBNull.Value))
        {
            value = "";
        }

        return value;
    }

    /// <summary>
    /// Mirror of BAIsTrue: DBNull is never false, and the value is tested in turn against 0, the
    /// text "False" and the boolean false, stopping at the first match.
    /// </summary>
    public static bool BAIsFalse(object bValue)
    {
        Microsoft.JScript.Equality numberEquality = new Microsoft.JScript.Equality(53);
        Microsoft.JScript.Equality textEquality = new Microsoft.JScript.Equality(53);
        Microsoft.JScript.Equality booleanEquality = new Microsoft.JScript.Equality(53);
        if (Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value) || Microsoft.JScript.Equality.JScriptEquals(bValue, System.DBNull.Value))
        {
            return false;
        }
        else
        {
            int i;
            // A stored 0 matches here and skips the two later tests.
            i = numberEquality.EvaluateEquality(bValue, 0) ? 1 : 0;
            if (i == 0)
            {
                i = textEquality.EvaluateEquality(bValue, "False") ? 1 : 0;
            }
            if (i == 0)
            {
                i = booleanEquality.EvaluateEquality(bValue, false) ? 1 : 0;
            }
            return i != 0;
        }
    }

    /// <summary>
    /// The value is converted to a string first, so any script value can be passed; the escaping
    /// itself is done by CHelper.BAEscapeString.
    /// </summary>
    public static string BAEscapeString(object sValue)
    {
        return BizAgi.Util.CHelper.BAEscapeString(Microsoft.JScript.Convert.ToString(sValue, true));
    }

    /// <summary>
    /// Compares every pair of rows i and j with i below j, reading the column named by sAtrribute
    /// through late-bound access to oDataTable.Rows. DBNull cells are skipped on both sides. The
    /// result is true if any pair holds equal values; with n rows this takes up to n(n-1)/2
    /// comparisons. An empty table returns false without entering the loop body.
    /// </summary>
    public static bool IsAttributeRepeated(object oDataTable, object sAtrribute)
    {
        bool retorno;
        double i, j;
        Microsoft.JScript.LateBinding outerCountRows = new Microsoft.JScript.LateBinding("Rows");
        Microsoft.JScript.LateBinding outerCount = new Microsoft.JScript.LateBinding("Count");
        Microsoft.JScript.Relational outerCompare = new Microsoft.JScript.Relational(58);
        Microsoft.JScript.LateBinding outerRows = new Microsoft.JScript.LateBinding("Rows");
        Microsoft.JScript.LateBinding innerCountRows = new Microsoft.JScript.LateBinding("Rows");
        Microsoft.JScript.LateBinding innerCount = new Microsoft.JScript.LateBinding("Count");
        Microsoft.JScript.Relational innerCompare = new Microsoft.JScript.Relational(58);
        Microsoft.JScript.LateBinding innerRows = new Microsoft.JScript.LateBinding("Rows");
        Microsoft.JScript.LateBinding firstRows = new Microsoft.JScript.LateBinding("Rows");
        Microsoft.JScript.LateBinding secondRows = new Microsoft.JScript.LateBinding("Rows");
        Microsoft.JScript.Equality equality = new Microsoft.JScript.Equality(53);
        // retorno starts false and is only ever set to true, so once a match is found later
        // iterations cannot clear it.
        retorno = false;
        i = 0;
        // The row count is read again through Rows.Count on every pass, both here and in the inner
        // loop, so no count is cached between iterations.
        while (true)
        {
            outerCountRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
            outerCount.obj = Microsoft.JScript.Convert.ToObject(outerCountRows.GetNonMissingValue(), Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
            // The loop continues while i compares as below the row count; with 3 rows, i takes 0,
            // 1 and 2.
            if (!(outerCompare.EvaluateRelational(i, outerCount.GetNonMissingValue()) < 0))
            {
                break;
            }
            // Reading Rows gives the row collection, and the late-bound call with i selects row i;
            // CallValue then indexes that row by sAtrribute to get the cell.
            outerRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
            object outerRowCollection = outerRows.GetNonMissingValue();
            outerRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
            // Rows whose cell is DBNull are skipped as the first element of a pair, so two missing
            // values never count as a repeat.
            if (!Microsoft.JScript.Equality.JScriptEquals(Microsoft.JScript.LateBinding.CallValue(outerRowCollection, outerRows.Call(new System.Object[] { i }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), new System.Object[] { sAtrribute }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), System.DBNull.Value))
            {
                // j starts just after i, so each pair is compared once and no row is compared with
                // itself.
                j = i + 1;
                while (true)
                {
                    innerCountRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                    innerCount.obj = Microsoft.JScript.Convert.ToObject(innerCountRows.GetNonMissingValue(), Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                    if (!(innerCompare.EvaluateRelational(j, innerCount.GetNonMissingValue()) < 0))
                    {
                        break;
                    }
                    innerRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                    object innerRowCollection = innerRows.GetNonMissingValue();
                    innerRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                    // The cell in row j is checked for DBNull the same way before it is compared.
                    if (!Microsoft.JScript.Equality.JScriptEquals(Microsoft.JScript.LateBinding.CallValue(innerRowCollection, innerRows.Call(new System.Object[] { j }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), new System.Object[] { sAtrribute }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), System.DBNull.Value))
                    {
                        firstRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                        object firstRowCollection = firstRows.GetNonMissingValue();
                        firstRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                        // The cell of row i is read again here for each j, not kept from the outer
                        // check.
                        object firstValue = Microsoft.JScript.LateBinding.CallValue(firstRowCollection, firstRows.Call(new System.Object[] { i }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), new System.Object[] { sAtrribute }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                        secondRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                        object secondRowCollection = secondRows.GetNonMissingValue();
                        secondRows.obj = Microsoft.JScript.Convert.ToObject(oDataTable, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle));
                        // With cells A, DBNull and A in rows 0 to 2, the pair i = 0, j = 2 matches
                        // and sets retorno to true.
                        if (equality.EvaluateEquality(firstValue, Microsoft.JScript.LateBinding.CallValue(secondRowCollection, secondRows.Call(new System.Object[] { j }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle)), new System.Object[] { sAtrribute }, false, true, Microsoft.JScript.Vsa.VsaEngine.CreateEngineWithType(typeof(RuleTest).TypeHandle))))
                        {
                            retorno = true;
                            // This break leaves only the inner loop; the outer loop then moves on
                            // to the next i.
                            break;
                        }
                    }
                    j += 1;
                }
            }
            // i and j are doubles, so they are passed to the late-bound row lookups as script
            // numbers.
            i += 1;
        }

        // False when the table has fewer than two non-DBNull cells in the column, or when all such
        // cells differ.
        return retorno;
    }
}
