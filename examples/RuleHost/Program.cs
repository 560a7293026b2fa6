/*
 * Creates one work item, passes it to DefaultBizagiFamily.testMethod, and prints the StartingDate
 * attribute read back through CRuleAttributeHashTable. It then evaluates each command-line
 * argument as a rule against that same work item and prints the value, or the exception message if
 * the rule throws, so one failing rule does not stop the rest.
 */
using System;
using BizAgi.UI.Util;
using BizAgi.WFES;

public class Program
{
    public static void Main(string[] args)
    {
        CAPIWorkItem Me = new CAPIWorkItem();
        new DefaultBizagiFamily();
        DefaultBizagiFamily.testMethod(Me, new CButtonInfo());
        Console.WriteLine("Dogana.CostumsDeclaration.StartingDate = " + Microsoft.JScript.Convert.ToString(new CRuleAttributeHashTable(Me)["Dogana.CostumsDeclaration.StartingDate"], true));
        foreach (string rule in args)
        {
            try
            {
                Console.WriteLine(rule + " = " + Microsoft.JScript.Convert.ToString(DefaultBizagiFamily.evalRuleWithReference(rule, Me), true));
            }
            catch (Exception e)
            {
                Console.WriteLine(rule + " failed: " + e.Message);
            }
        }
    }
}
