// Stand-in for the Boo runtime: only what the scripts in src/ call.
namespace Boo.Lang.Runtime;

public class RuntimeServices
{
    // Boo's == for these callers: a null-safe Equals.
    public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
}
