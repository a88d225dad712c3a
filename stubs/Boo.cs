// Stand-in for the Boo runtime (Boo.Lang), which no registry here serves: only the member that
// src/ calls, joining two strings as Boo's + does.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}
