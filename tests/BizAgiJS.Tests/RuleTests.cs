/*
 * Runs rule text through the rule class's entry points with a work item, a credential, an entity
 * array, a data table or no context, and checks what the last expression yields. Numbers come back
 * as doubles, as the script engine gives them. Failing rules are expected both on Console.Error
 * and as exceptions.
 */
using System;
using System.IO;
using BizAgi.Authentication;
using BizAgi.PAL;
using BizAgi.WFES;
using Xunit;

public class RuleTests
{
    private readonly CAPIWorkItem Me = new CAPIWorkItem();
    private readonly CCredential Credential = new CCredential();

    [Fact]
    public void RulesWithAWorkItem()
    {
        // WorkingCredential was never set, so it is null and counts as blank.
        Assert.Equal(true, RuleTest.evalRuleWithReference("BAIsBlank(Me.WorkingCredential)", Me));
        Assert.Equal(2.0, RuleTest.processRuleWithReference("sRule = 'x'; 1 + 1", Me));
        Assert.Same(Me, RuleTest.processRuleWithReference("RuleContext", Me, Me));
        // The arguments after the first reference appear in the rule as RuleContext, then
        // Credential.
        Assert.Same(Credential, RuleTest.processRuleWithReference("Me == RuleContext ? Credential : null", Me, Me, Credential));
        Assert.Equal(new DateTime(2026, 12, 10), RuleTest.evalRuleWithReference("setAttrib(2, 1, 'Due', BADate(2026, 12, 10)); getAttrib(2, 1, 'Due')", Me));
        // The Jint engine is built with DateTimeKind.Local, so dates made in a rule keep local
        // kind when stored.
        Assert.Equal(DateTimeKind.Local, ((DateTime)RuleTest.getAttrib(2, 1, "Due")).Kind);
    }

    [Fact]
    public void RulesWithACredential()
    {
        Assert.Same(Credential, RuleTest.evalRuleWithReference("Credential", Credential));
        Assert.Equal(false, RuleTest.processRuleWithReference("BAIsBlank(Credential)", Credential));
        // && returns its right operand when the left is truthy, so the result is the work item
        // itself, not true.
        Assert.Same(Me, RuleTest.processRuleWithReference("Credential && Me", Credential, Me));
        Assert.Same(Me, RuleTest.processButtonRule("Credential && Me", Credential, Me));
    }

    [Fact]
    public void RulesAlone()
    {
        Assert.Equal(3.0, RuleTest.evalRule("1 + 2"));
        Assert.Equal("ab", RuleTest.processRule("'a' + 'b'"));
        // A value that is not text is expected back unchanged, still an int.
        Assert.Equal(42, RuleTest.evalRule(42));
    }

    [Fact]
    public void RulesOverEntities()
    {
        IBaseEntity[] entities = { new CBaseEntity(), new CBaseEntity() };
        Assert.Equal(2.0, RuleTest.evalRuleWithReference("EntityArray.length", entities));
        // The rule may reassign EntityArray; the new one-element array holds the second entity.
        Assert.Same(entities[1], RuleTest.evalRuleWithReference("EntityArray = [EntityArray[1]]; EntityArray[0]", entities, Credential));
        Assert.Null(RuleTest.evalRuleWithReference("EntityArray", (IBaseEntity[])null));
    }

    [Fact]
    public void RuleOverATable()
    {
        Assert.Equal(true, RuleTest.processRuleWithReference("IsAttributeRepeated(oDataTable, 'Name')", ValueTests.Names("Ann", "Ann")));
    }

    [Fact]
    public void UserFieldCode()
    {
        Assert.Equal(6.0, RuleTest.processUserFieldCode("FieldResponse + 1", null, 5, Me));
        Assert.Equal(4.0, RuleTest.processUserFieldCode2("parameters.max - parameters.min", "{ name: 'Age' }", "{ min: 1, max: 5 }", Me));
        Assert.Equal("Age", RuleTest.processUserFieldCode2("fieldInfo.name", "{ name: 'Age' }", "{ min: 1, max: 5 }", Me));
    }

    [Fact]
    public void FailingRulesAreLoggedAndThrown()
    {
        TextWriter error = Console.Error;
        StringWriter log = new StringWriter();
        // CHelper.logError writes "rule: message" to Console.Error, which is redirected here and
        // put back in finally so later tests print normally.
        Console.SetError(log);
        try
        {
            Assert.Contains("boom", Assert.ThrowsAny<Exception>(() => RuleTest.evalRuleWithReference("throw new Error('boom')", Me)).Message);
            Assert.Contains("Unexpected", Assert.ThrowsAny<Exception>(() => RuleTest.evalRule("1 +")).Message);
        }
        finally
        {
            Console.SetError(error);
        }
        Assert.Contains("throw new Error('boom'): boom", log.ToString());
        Assert.Contains("1 +: ", log.ToString());
    }

    [Fact]
    public void RulesRunThroughTheRuleFamily()
    {
        new DefaultBizagiFamily();
        Assert.Equal(true, DefaultBizagiFamily.evalRule("BAIsBlank('')"));
    }
}
