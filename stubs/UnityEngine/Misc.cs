// A stand-in for the Unity engine: the scripting attributes, Visual Scripting's invokers that the
// AOT files close over, assertions and the UI Toolkit types the AOT files name.
using System;

namespace UnityEngine.Scripting
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class PreserveAttribute : Attribute { }
}

namespace Unity.VisualScripting
{
    /// <summary>Calls a static function through a delegate bound to it (null binds nothing).</summary>
    public sealed class StaticFunctionInvoker<TParam0, TResult>
    {
        readonly Func<TParam0, TResult> function;
        public StaticFunctionInvoker(System.Reflection.MethodInfo methodInfo)
        {
            if (methodInfo != null) function = (Func<TParam0, TResult>)methodInfo.CreateDelegate(typeof(Func<TParam0, TResult>));
        }
        public object Invoke(object target, TParam0 arg0) => function == null ? default(TResult) : function(arg0);
        public object Invoke(object target, params object[] args) =>
            function == null || args.Length < 1 ? default(TResult) : function((TParam0)args[0]);
    }

    public sealed class StaticFunctionInvoker<TParam0, TParam1, TResult>
    {
        readonly Func<TParam0, TParam1, TResult> function;
        public StaticFunctionInvoker(System.Reflection.MethodInfo methodInfo)
        {
            if (methodInfo != null) function = (Func<TParam0, TParam1, TResult>)methodInfo.CreateDelegate(typeof(Func<TParam0, TParam1, TResult>));
        }
        public object Invoke(object target, TParam0 arg0, TParam1 arg1) => function == null ? default(TResult) : function(arg0, arg1);
        public object Invoke(object target, params object[] args) =>
            function == null || args.Length < 2 ? default(TResult) : function((TParam0)args[0], (TParam1)args[1]);
    }
}

namespace UnityEngine.Assertions
{
    public static class Assert
    {
        /// <summary>
        /// Every check runs, and a failure always throws here, while Unity marks these methods
        /// conditional on UNITY_ASSERTIONS, so its calls are dropped from builds without that
        /// symbol.
        /// </summary>
        public static void IsTrue(bool condition, string message = null) { if (!condition) throw new AssertionException(message ?? "Assertion failed"); }
        public static void IsFalse(bool condition, string message = null) => IsTrue(!condition, message);
        public static void IsNotNull(object value, string message = null) => IsTrue(value != null, message);
    }
    public class AssertionException : Exception { public AssertionException(string message) : base(message) { } }
}

namespace UnityEngine.UIElements
{
    public class PanelSettings : ScriptableObject { }
    public class UIDocument : MonoBehaviour { }
}
