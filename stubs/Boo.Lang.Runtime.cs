// Stand-in for the Boo language runtime (Boo.Lang.dll), of which the scripts call two operators.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}
