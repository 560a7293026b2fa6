/*
 * Checks the value helpers that rules use. Null and DBNull count alike, and yes/no and true/false
 * compare loosely. Text searches, e-mail checks, quoting and dates are tried on edge inputs, and
 * IsAttributeRepeated is run over small tables that Names builds.
 */
using System;
using System.Data;
using Xunit;

public class ValueTests
{
    [Fact]
    public void NullAndDBNullAreBothNull()
    {
        Assert.True(RuleTest.IsNull(null));
        Assert.True(RuleTest.IsNull(DBNull.Value));
        Assert.False(RuleTest.IsNull(0));
        Assert.Equal(0, RuleTest.BANullToInt(DBNull.Value));
        Assert.Equal(5, RuleTest.BANullToInt(5));
        Assert.Equal("", RuleTest.BANullToString(null));
        Assert.Equal("x", RuleTest.BANullToString("x"));
    }

    [Fact]
    public void BlankIsAnEmptyTextOrNull()
    {
        Assert.True(RuleTest.BAIsBlank(""));
        Assert.True(RuleTest.BAIsBlank(null));
        Assert.True(RuleTest.BAIsBlank(DBNull.Value));
        Assert.False(RuleTest.BAIsBlank("x"));
        // Zero is a value, not blank; only empty text, null and DBNull count as blank.
        Assert.False(RuleTest.BAIsBlank(0));
    }

    [Fact]
    public void TextSearches()
    {
        Assert.True(RuleTest.BAContainsString("Bizagi", "zag"));
        Assert.True(RuleTest.BAContainsString("Bizagi", "Biz"));
        Assert.False(RuleTest.BAContainsString("Bizagi", "q"));
        // A DBNull text is expected to give false rather than throw.
        Assert.False(RuleTest.BAContainsString(DBNull.Value, "q"));
        Assert.Equal(true, RuleTest.BABeginString("Bizagi", "Biz"));
        Assert.Equal(false, RuleTest.BABeginString("Bizagi", "zag"));
        Assert.Equal(false, RuleTest.BABeginString("Bizagi", null));
    }

    [Fact]
    public void YesNoAndTrueFalseCompareLoosely()
    {
        Assert.True(RuleTest.BAYesSelected(1));
        // The text "1" matches like the number 1, and null matches neither yes nor no.
        Assert.True(RuleTest.BAYesSelected("1"));
        Assert.False(RuleTest.BAYesSelected(0));
        Assert.False(RuleTest.BAYesSelected(null));
        Assert.True(RuleTest.BANoSelected(0.0));
        Assert.False(RuleTest.BANoSelected(null));
        // 1, "True" and true all count as true and none as false, while "x" and null count as
        // neither.
        foreach (object value in new object[] { 1, "True", true })
        {
            Assert.True(RuleTest.BAIsTrue(value));
            Assert.False(RuleTest.BAIsFalse(value));
        }
        foreach (object value in new object[] { 0, "False", false })
        {
            Assert.True(RuleTest.BAIsFalse(value));
            Assert.False(RuleTest.BAIsTrue(value));
        }
        Assert.False(RuleTest.BAIsTrue("x"));
        Assert.False(RuleTest.BAIsFalse(null));
    }

    [Fact]
    public void EmailsAndEscapes()
    {
        Assert.False(RuleTest.BAIsInvalidEmail("a@b.com"));
        Assert.True(RuleTest.BAIsInvalidEmail("a@b"));
        // Null is expected not to be reported as an invalid address.
        Assert.False(RuleTest.BAIsInvalidEmail(null));
        Assert.Equal("O''Brien", RuleTest.BAEscapeString("O'Brien"));
    }

    [Fact]
    public void Dates()
    {
        // BANow is expected to give today's date at midnight, equal to DateTime.Today.
        Assert.Equal(DateTime.Today, RuleTest.BANow());
        Assert.Equal(new DateTime(2026, 12, 10), RuleTest.BADate(2026, 12, 10));
        Assert.Equal(new DateTime(2026, 12, 10), RuleTest.BADate("2026", "12", 10.0));
    }

    [Fact]
    public void AttributeIsRepeatedWhereTwoRowsHoldTheSameValue()
    {
        Assert.True(RuleTest.IsAttributeRepeated(Names("Ann", "Bob", "Ann"), "Name"));
        Assert.False(RuleTest.IsAttributeRepeated(Names("Ann", "Bob"), "Name"));
        // Two empty cells are not a repeat; only equal values count.
        Assert.False(RuleTest.IsAttributeRepeated(Names(null, "Bob", null), "Name"));
    }

    /// <summary>
    /// Builds a table with one Name column and a row per name; a null name leaves that cell DBNull.
    /// </summary>
    internal static DataTable Names(params string[] names)
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name");
        foreach (string name in names)
        {
            table.Rows.Add(name);
        }
        return table;
    }
}
