/*
 * Keeps ahead-of-time builds from dropping code for UnityEngine.Object's bool conversion, equality
 * and inequality operators, and for the StaticFunctionInvoker generic instantiations whose type
 * arguments match those operators. Each static method is marked with Unity's PreserveAttribute. It
 * declares UnityEngine.Object locals set to their default values, applies one operator directly
 * and discards the result. It then builds an invoker closed over the same operand and result types
 * and calls Invoke in two shapes. The methods share no state and need no call order. What matters
 * is which types and members each body references, not the values it computes.
 */
using System;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Unity.VisualScripting;


namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        
        /// <summary>
        /// PreserveAttribute tells Unity's managed code stripping to keep this method, so
        /// everything its body references is kept too.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_AudioTrack_op_Inequality()
        {
            // Both operands are typed as UnityEngine.Object, not as the type named in the method.
            // C# operators are static and chosen by the operands' compile-time types, so this
            // binds to the operator declared on UnityEngine.Object.
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // default for a reference type is null, so both operands are null. Unity's inequality
            // counts two nulls as equal, so this gives false. The discard keeps the operator call
            // in the compiled body without storing anything.
            _ = aotArg0 != aotArg1;
            // The type arguments mirror the operator's signature, two UnityEngine.Object operands
            // and a System.Boolean result. This makes the body reference that closed generic type.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            // The leading null stands in the target slot, because a static operator has no
            // instance; the two operands follow in the order the operator takes them.
            invoker1.Invoke(null, aotArg0, aotArg1);
            // Passes only the target argument, so this call form is referenced as well.
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Stubs the implicit bool conversion. Casting a UnityEngine.Object to bool calls the
        /// conversion operator declared on that class, which reports whether the reference denotes
        /// an existing object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            // aotArg0 is null, so this conversion yields false; a reference to a live object would
            // yield true.
            _ = (System.Boolean)aotArg0;
            // One UnityEngine.Object input and a bool output match the conversion. This
            // single-operand instantiation is a different generic type from the two-operand one
            // the equality stubs use.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Stubs operator ==, using the same pattern as the inequality stub above but with the
        /// opposite comparison.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Both locals are null and Unity treats two null references as equal, so this
            // evaluates to true before being discarded.
            _ = aotArg0 == aotArg1;
            // Same closed type as the inequality stubs: equality and inequality share the (Object,
            // Object) to Boolean shape, so each stub references this one instantiation again.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// The name points to ControlPlayableAsset, but the body references only
        /// UnityEngine.Object's operator and the matching invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Worked case: if aotArg0 held a live object and aotArg1 stayed null, this would give
            // true; with both null, as here, it gives false.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub; its body has the same shape as the other _op_Implicit methods.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_ControlTrack_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            // The explicit cast syntax still resolves to UnityEngine.Object's implicit operator
            // bool, because no other conversion to bool exists for this static type.
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub; the body has the same shape as every other _op_Equality method.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_ControlTrack_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // For two references to the same live object this would be true; for one live object
            // and null it would be false.
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub; the operands and the invoker type match the other inequality stubs
        /// exactly.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_ControlTrack_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // The operator's result is unused; evaluating it is enough to make the body reference
            // op_Inequality.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub; the operand is still UnityEngine.Object, so the type named in the
        /// method plays no part in overload resolution.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_Marker_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            // Null converts to false here. The same expression on a live object would give true.
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub using two null operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_Marker_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Unity's == applied to two nulls: true.
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub using two null operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_Marker_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Unity's != applied to two nulls: false.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub; it declares one operand and uses the single-operand invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_MarkerTrack_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            // The first generic argument is the operand type and the last is the result. Keep them
            // in step with the cast above so both reference the same signature.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub; its invoker type arguments match the two-operand operator signature.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_MarkerTrack_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub; the body matches the other inequality stubs line for line.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_MarkerTrack_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Example: both operands null gives false; aotArg0 live and aotArg1 null gives true.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalTrack_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            // The cast is evaluated only for its reference to the operator; the bool it yields is
            // discarded.
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalTrack_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            // Reuses the (Object, Object) to Boolean invoker shape shared by all equality and
            // inequality stubs.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalTrack_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub; the method named for SignalAsset still declares its local as
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalAsset_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // Passes the target placeholder and the single operand, in the order the invoker's
            // generic parameters declare them.
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalAsset_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalAsset_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Evaluates to false because both operands are the default null.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalEmitter_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalEmitter_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // true for the two null operands, under Unity's null-aware equality.
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalEmitter_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalReceiver_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalReceiver_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_SignalReceiver_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // With aotArg0 live and aotArg1 referring to a different live object, this would be
            // true.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_GroupTrack_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_GroupTrack_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_GroupTrack_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_PlayableTrack_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            // false for the null operand.
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_PlayableTrack_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void UnityEngine_Timeline_PlayableTrack_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// The name has no namespace prefix, unlike the stubs above, but the body is the same
        /// conversion stub on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void TimelinePreferences_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            // The null operand converts to false.
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub; the name has no namespace prefix, as in the conversion stub above.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void TimelinePreferences_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void TimelinePreferences_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub; the name has no namespace prefix, and the operand is
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void TimelineProjectSettings_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void TimelineProjectSettings_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Two nulls compare equal, so true.
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void TimelineProjectSettings_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// From here the names mention Unity.VisualScripting types, but the bodies still reference
        /// only UnityEngine.Object's operators.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_AnimatorMessageListener_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            // The single-operand invoker again; each conversion stub references this same closed
            // type.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_AnimatorMessageListener_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_AnimatorMessageListener_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_LudiqBehaviour_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_LudiqBehaviour_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_LudiqBehaviour_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // false, because both operands are null.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_LudiqScriptableObject_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_LudiqScriptableObject_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_LudiqScriptableObject_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_MacroScriptableObject_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_MacroScriptableObject_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_MacroScriptableObject_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // If both operands referred to one live object this would be false; with both null it
            // is also false.
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_ScriptGraphAsset_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_ScriptGraphAsset_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_ScriptGraphAsset_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_ScriptMachine_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            // The result type argument is System.Boolean, the return type of the conversion.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_ScriptMachine_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_ScriptMachine_op_Inequality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            _ = aotArg0 != aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Conversion stub; the body has the same shape as the other _op_Implicit methods.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_StateGraphAsset_op_Implicit()
        {
            UnityEngine.Object aotArg0 = default;
            _ = (System.Boolean)aotArg0;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0);
            // The target-only call shape again. Its outcome is not stored, just like the direct
            // operator result above.
            invoker1.Invoke(null);
        }
        /// <summary>
        /// Equality stub, the last method in the class.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute()]
        public static void Unity_VisualScripting_StateGraphAsset_op_Equality()
        {
            UnityEngine.Object aotArg0 = default;
            UnityEngine.Object aotArg1 = default;
            // Both locals are null, so Unity's equality gives true before the result is discarded.
            _ = aotArg0 == aotArg1;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, aotArg0, aotArg1);
            invoker1.Invoke(null);
        }
    }
}
