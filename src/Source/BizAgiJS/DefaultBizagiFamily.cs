/*
 * Declares a serializable RuleTest subclass that adds no behavior beyond an empty initialization
 * step.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;
using BizAgi.Defs;
using BizAgi.UI.Util;
using BizAgi.Util;
using BizAgi.WFES;
using Microsoft.JScript;

[Serializable]
public class DefaultBizagiFamily : RuleTest
{
    /// <summary>
    /// Static, so it is shared by all instances and left out of serialized instance data.
    /// </summary>
    private static object EntityArray;

    static DefaultBizagiFamily()
    {
    }

    private void Initialize()
    {
    }

    /// <summary>
    /// The base RuleTest constructor runs first, then Initialize, which currently does nothing.
    /// </summary>
    public DefaultBizagiFamily() => Initialize();
}
