// Replacement of the JScript .NET runtime (Microsoft.JScript): the relational operators, as a number whose sign the caller tests.
namespace Microsoft.JScript
{
    public class Relational
    {
        public Relational(int operatorTok)
        {
        }

        public double EvaluateRelational(object v1, object v2)
        {
            if (v1 is string && v2 is string)
            {
                return string.CompareOrdinal((string)v1, (string)v2);
            }
            return Convert.ToNumber(v1) - Convert.ToNumber(v2);
        }
    }
}
