// Plain stand-in for the Boo runtime (Boo.Lang), which no package serves: the one helper the
// scripts call, Boo's string concatenation.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
    }
}
