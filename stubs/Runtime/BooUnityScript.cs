// Stand-in for the Boo and UnityScript runtime that the engine ships and that the decompiled
// UnityScript files call (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang).
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string a, string b) { return a + b; }
        public static string op_Addition(string a, object b) { return a + b; }
        public static string op_Addition(object a, string b) { return a + b; }
        public static float UnboxSingle(object value) { return Convert.ToSingle(value); }
        public static bool EqualityOperator(object a, object b)
        {
            if (a == null || b == null) return a == b;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string)) return Convert.ToDouble(a) == Convert.ToDouble(b);
            return a.Equals(b);
        }
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, toType);
        }
        public static IEnumerator GetEnumerator(object enumerable) { return ((IEnumerable)enumerable).GetEnumerator(); }
    }
}

namespace Boo.Lang.Runtime.DynamicDispatching { internal static class Dispatch { } }

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object enumerable) { return Boo.Lang.Runtime.RuntimeServices.GetEnumerator(enumerable); }
        // UnityScript writes a changed loop variable back for value-type arrays; reference items need nothing.
        public static void Update(IEnumerator enumerator, object newValue) { }
    }
    public static class UnityBuiltins
    {
        public static int parseInt(int value) { return value; }
    }
}
