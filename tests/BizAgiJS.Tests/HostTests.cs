/*
 * Checks that the rule functions which reach the host hand their arguments to CHelper in the
 * host's own types. Results are read back from CHelper's attribute store, its Calls log, the work
 * item's attributes and a trace file. CHelper keeps that state in static fields, so tests clear
 * Calls before use and parallel runs are turned off for the whole assembly.
 */
using System;
using System.IO;
using System.Linq;
using BizAgi.Defs;
using BizAgi.UI.Util;
using BizAgi.Util;
using BizAgi.WFES;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HostTests
{
    [Fact]
    public void TestMethodSetsTheStartingDateOfTheCase()
    {
        CAPIWorkItem Me = new CAPIWorkItem();
        RuleTest.testMethod(Me, new CButtonInfo());
        // CRuleAttributeHashTable reads the work item's own table, so a new one built over Me sees
        // the date the rule stored.
        Assert.Equal(DateTime.Today, new CRuleAttributeHashTable(Me)["Dogana.CostumsDeclaration.StartingDate"]);
    }

    [Fact]
    public void AttributesReadBackByEntityIdAndByEntityName()
    {
        Assert.True(RuleTest.setAttrib(3, 1, "Name", "Ann"));
        Assert.True(RuleTest.setAttrib("Customer", 1, "Name", "Bob"));
        // CHelper formats the entity key with Convert.ToString, which gives "1" for 1 and 1.0
        // alike, so this finds Ann. The entity id 3 and the name Customer make different keys.
        Assert.Equal("Ann", RuleTest.getAttrib(3, 1.0, "Name"));
        Assert.Equal("Bob", RuleTest.getAttrib("Customer", 1, "Name"));
        Assert.Null(RuleTest.getAttrib(3, 2, "Name"));
        Assert.Null(RuleTest.getAttrib("Customer", 1, "Age"));
    }

    [Fact]
    public void EngineActionsReachTheHostInItsTypes()
    {
        CAPIWorkItem Me = new CAPIWorkItem();
        CHelper.Calls.Clear();
        // The text "7" and the double 3.0 are expected to arrive at the host as the ints 7 and 3.
        Assert.Equal(7, RuleTest.doWorkItem("7", 3.0).ProcessId);
        Assert.Equal(7, RuleTest.doWorkItemById(7, 12).ProcessId);
        RuleTest.doWorkItemById(7.0, "12", new object[] { 1, 2 });
        Assert.Equal(42, RuleTest.setEvent(Me, "42", "Approve", null).CaseId);
        // The number 1 here and the name "Process" below both end up as members of
        // EProcessSuspendResumeOptions.
        RuleTest.suspendProcess(Me, 42, 1);
        RuleTest.resumeProcess(Me, 42, "Process");
        Assert.Equal(new object[] { "doWorkItem", 7, 3 }, CHelper.Calls[0]);
        Assert.Equal(new object[] { "doWorkItemById", 7, 12L }, CHelper.Calls[1]);
        Assert.Equal(new object[] { 1, 2 }, (object[])CHelper.Calls[2][3]);
        Assert.Equal(new object[] { "setEvent", Me, 42, "Approve", null }, CHelper.Calls[3]);
        Assert.Equal(new object[] { "suspendProcess", Me, 42, EProcessSuspendResumeOptions.ProcessAndSubProcesses }, CHelper.Calls[4]);
        Assert.Equal(new object[] { "resumeProcess", Me, 42, EProcessSuspendResumeOptions.Process }, CHelper.Calls[5]);
    }

    [Fact]
    public void RaisedEventsReachTheHostWithTheirKind()
    {
        CHelper.Calls.Clear();
        RuleTest.RaiseCancelEndEvent("a");
        RuleTest.RaiseCancelIntermediateEvent("b");
        RuleTest.RaiseErrorEndEvent("c");
        RuleTest.RaiseErrorIntermediateEvent("d");
        Assert.Equal(new[] { "RaiseCancelEndEvent a", "RaiseCancelIntermediateEvent b", "RaiseErrorEndEvent c", "RaiseErrorIntermediateEvent d" },
            CHelper.Calls.Select(call => call[0] + " " + call[1]));
    }

    [Fact]
    public void TraceAppendsLinesAndTheTraceSettingIsAskedOnce()
    {
        string file = Path.GetTempFileName();
        RuleTest.trace(file, "one");
        RuleTest.trace(file, 2);
        RuleTest.trace(file, RuleTest.evalRule("0.1 + 0.2"));
        Assert.Equal(new[] { "one", "2", "0.30000000000000004" }, File.ReadAllLines(file));
        File.Delete(file);
        CHelper.TraceEnabled = true;
        // The test expects the first answer to be kept, so setting the field to false afterwards
        // still gives true.
        Assert.Equal(true, RuleTest.isTraceEnabled());
        CHelper.TraceEnabled = false;
        Assert.Equal(true, RuleTest.isTraceEnabled());
    }
}
