// Replacement of the JScript .NET runtime (Microsoft.JScript): the loose equality operator (==).
namespace Microsoft.JScript
{
    public class Equality
    {
        public Equality(int operatorTok)
        {
        }

        public bool EvaluateEquality(object v1, object v2)
        {
            return JScriptEquals(v1, v2);
        }

        public static bool JScriptEquals(object v1, object v2)
        {
            bool null1 = v1 == null || v1 is System.DBNull;
            bool null2 = v2 == null || v2 is System.DBNull;
            if (null1 || null2)
            {
                return null1 && null2;
            }
            if (v1 is string && v2 is string)
            {
                return (string)v1 == (string)v2;
            }
            if ((Convert.IsNumber(v1) || v1 is string) && (Convert.IsNumber(v2) || v2 is string))
            {
                return Convert.ToNumber(v1) == Convert.ToNumber(v2);
            }
            return v1.Equals(v2);
        }
    }
}
