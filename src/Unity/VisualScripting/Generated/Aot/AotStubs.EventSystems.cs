/*
 * Keeps the comparison and truth-test operators that Unity's EventSystems components inherit from
 * UnityEngine.Object reachable in a stripped, ahead-of-time compiled build. Each method uses one
 * operator directly on two default, null objects. It then builds a StaticFunctionInvoker closed
 * over that operator's signature and calls two of its Invoke overloads. The results are thrown
 * away; what counts is that these calls and generic instantiations appear in code the build must
 * keep. The methods share no state and need no call order.
 */
using System;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve keeps Unity's code stripping from removing this method, and with it every
        /// operator and generic type the body references.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_PointerInputModule_op_Inequality()
        {
            // Both operands are null, and Unity's != treats two nulls as equal, so result1 is
            // false here; the value is never read.
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 != p1;

            // The type with two Object parameters and a bool result is the generic instantiation
            // the build must contain; its constructor is given null.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The first call passes a null target plus both operands, the second only the target,
            // so both overloads get referenced.
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// C# operators are static and inherited, so every component named in this file uses
        /// UnityEngine.Object's operators; the stubs differ only in their method names.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_StandaloneInputModule_op_Implicit()
        {
            UnityEngine.Object p1 = default(UnityEngine.Object);
            // The cast runs UnityEngine.Object's implicit bool conversion, which gives false for a
            // null reference, so result1 is false.
            var result1 = (bool)p1;

            // One Object parameter and a bool result match the signature of that conversion,
            // unlike the two-parameter invokers used for == and !=.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_StandaloneInputModule_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            // With both operands null, == gives true, the only operator in this file whose result
            // on these default inputs is true.
            var result1 = p0 == p1;

            // Same instantiation as the inequality stubs; it is declared again so each operator's
            // stub stands on its own.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_StandaloneInputModule_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 != p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// The BaseRaycaster set repeats the three operator shapes used for the input modules:
        /// implicit bool, == and !=.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_BaseRaycaster_op_Implicit()
        {
            UnityEngine.Object p1 = default(UnityEngine.Object);
            var result1 = (bool)p1;

            // Named after BaseRaycaster, but the types referenced here are identical to those in
            // the StandaloneInputModule stub above.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_BaseRaycaster_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 == p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_BaseRaycaster_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 != p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// To cover another component, copy one of the three body shapes unchanged and change only
        /// the method name, keeping the Preserve attribute.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Implicit()
        {
            UnityEngine.Object p1 = default(UnityEngine.Object);
            var result1 = (bool)p1;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passing null as the target fits a static function invoker, since a static operator
            // has no instance to call on.
            invoker1.Invoke(null, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 == p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 != p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// The PhysicsRaycaster stubs resolve to the same base operators as the Physics2DRaycaster
        /// ones.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Implicit()
        {
            UnityEngine.Object p1 = default(UnityEngine.Object);
            var result1 = (bool)p1;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            // Gives true, as both sides are null.
            var result1 = p0 == p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 != p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// The UIBehaviour set ends the file and follows the same pattern as every component above
        /// it.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_UIBehaviour_op_Implicit()
        {
            UnityEngine.Object p1 = default(UnityEngine.Object);
            // Again false for a null reference; the cast exists only to reference the conversion.
            var result1 = (bool)p1;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p1);
            invoker1.Invoke(null);
        }

        [Preserve]
        public static void UnityEngine_EventSystems_UIBehaviour_op_Equality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 == p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Last stub: != on two nulls, the same shape as the PointerInputModule stub at the start
        /// of the class.
        /// </summary>
        [Preserve]
        public static void UnityEngine_EventSystems_UIBehaviour_op_Inequality()
        {
            UnityEngine.Object p0 = default(UnityEngine.Object), p1 = default(UnityEngine.Object);
            var result1 = p0 != p1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // As in every stub, both overloads are called so neither is left unreferenced.
            invoker1.Invoke(null, p0, p1);
            invoker1.Invoke(null);
        }
    }
}
