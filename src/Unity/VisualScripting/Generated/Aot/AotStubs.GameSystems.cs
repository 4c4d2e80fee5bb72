/*
 * Keeps UnityEngine.Object's equality, inequality and implicit bool operators referenced from
 * methods marked with the Preserve attribute, together with the StaticFunctionInvoker types closed
 * over their signatures, so Unity's code stripping leaves them in the build. Each static method
 * repeats one of three fixed bodies: apply one operator to null UnityEngine.Object locals, build
 * an invoker from a null argument, then call Invoke twice. The methods share no state and need no
 * call order. The type name before "_op_" never changes the body, since every stub works on
 * UnityEngine.Object itself, and every result lands in a local that is never read.
 */
using System;
using UnityEngine.Scripting;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    { 
        /// <summary>
        /// This stub has no type prefix, yet its body matches every other _op_Inequality stub
        /// below. Preserve on each method keeps that method, and so keeps everything its body
        /// references.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Init_op_Inequality() {
            // The locals are declared as UnityEngine.Object rather than System.Object. That makes
            // != bind to UnityEngine.Object's overloaded operator at compile time, not to plain
            // reference comparison.
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // Both operands are null, so o0 != o1 evaluates to false. The value is never used; the
            // line exists to reference the operator.
            bool b0 = o0 != o1;
            // The invoker's type arguments mirror the operator's signature: two UnityEngine.Object
            // parameters followed by the bool result, the same shape o0 != o1 uses. The
            // constructor receives null, as in every stub.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The first argument is null because a static operator has no instance to call on. o0
            // and o1 fill the two typed parameter slots.
            sfi0.Invoke(null, o0, o1);
            // This second call passes only the null first argument. It references a different
            // Invoke overload, so that overload is kept as well.
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The implicit bool conversion takes a single UnityEngine.Object. Unity's conversion
        /// reports whether the object exists, and is false for null or destroyed objects.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void IntroSequenceBackground_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            // For a null operand this yields false. The explicit cast syntax still resolves to
            // UnityEngine.Object's implicit operator.
            bool var_a0 = (bool)var_ua0;
            // There are two type arguments here, against three in the comparison stubs: one
            // parameter plus the bool result.
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // A single typed argument follows the null first argument, matching the one-parameter
            // shape of the conversion.
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Equality stubs follow the Inequality shape exactly, with == in place of !=.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void IntroSequenceBackground_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // With both operands null, o0 == o1 is true, the inverse of the false computed in the
            // Inequality stubs.
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The IntroSequenceBackground prefix does not change the operator used: this is still
        /// UnityEngine.Object's != on UnityEngine.Object locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void IntroSequenceBackground_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Each stub holds its own references. Editing or removing one body leaves the identical
        /// bodies under other names untouched, so Preserve on those still keeps the operators.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Calenda_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            // Trace: var_ua0 is null, so the conversion returns false and var_a0 is false.
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// If only this method's operator line were removed, the invoker type would still be
        /// referenced through the later lines, but the direct call to == would not.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Calenda_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // Unity's == also treats a destroyed object as equal to null. With both operands
            // literally null, the result here is simply true.
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Same three steps as every Inequality stub: compare, build the invoker, then call Invoke
        /// with typed arguments and with the null argument alone.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Calenda_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The Discord prefix is used as it stands; the body shows nothing specific to it beyond
        /// the UnityEngine.Object conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Discord_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            // The invoker type is closed over UnityEngine.Object and bool here, so this one
            // construction keeps that specific generic instance referenced.
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The three stubs per prefix differ only in operator and invoker arity; the order in which
        /// they appear has no effect.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Discord_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The inequality operator on UnityEngine.Object is its own overload, separate from ==,
        /// which is why it gets a separate stub rather than relying on the equality one.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Discord_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Like every _op_Implicit stub, this touches the bool conversion and the single-parameter
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void GodpowersManager_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// No instance of the prefixed type is created; only null UnityEngine.Object references
        /// appear.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void GodpowersManager_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // Null equals null under UnityEngine.Object's ==, so b0 is true.
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Both Invoke calls pass null as the first argument, so no object state is involved in
        /// this stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void GodpowersManager_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The InfiniteBox prefix follows the same implicit-conversion body as those before it.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void InfiniteBox_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            // Trace: null converts to false.
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Each equality stub references both the operator and the three-argument invoker, so
        /// either can be found by the linker from here.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void InfiniteBox_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The result of o0 != o1 is false for two nulls; b0 is left unread.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void InfiniteBox_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// NationGrid's stubs repeat the same three bodies; nothing in them depends on the name.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void NationGrid_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The two Invoke calls come after construction because they are instance calls on sfi0.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void NationGrid_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// As in every comparison stub, sfi0 is a local and is discarded when the method returns.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void NationGrid_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The conversion here accepts any UnityEngine.Object, including derived component types,
        /// through the UnityEngine.Object parameter.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Nature_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// o0 and o1 are separate locals, so the operator receives two arguments even though both
        /// are null.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Nature_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The Nature prefix stubs end here with the same inequality body.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Nature_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Starmap follows the same sequence; the conversion result var_a0 is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Starmap_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Equality again yields true for the two null locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Starmap_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The invoker shape (UnityEngine.Object, UnityEngine.Object, bool) is shared by every
        /// comparison stub in the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Starmap_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The StarTwinkle prefix uses the UnityEngine.Object conversion, not one of its own.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void StarTwinkle_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The body is identical to the other equality stubs, including the null first argument
        /// passed to Invoke.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void StarTwinkle_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// For two nulls, != gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void StarTwinkle_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The PlanetRuntime stubs reference the same operators once more under a new name.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void PlanetRuntime_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// b0 is true for the null pair.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void PlanetRuntime_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The Preserve attribute applies per method, so each of these stubs is kept on its own.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void PlanetRuntime_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// StarRuntime's conversion stub has the same single-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void StarRuntime_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Equality on nulls yields true; no exception arises from comparing null
        /// UnityEngine.Object references with the overloaded operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void StarRuntime_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Inequality on nulls yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void StarRuntime_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The NebulaRenderer prefix again names no type-specific operator.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void NebulaRenderer_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The equality body matches the earlier ones line for line.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void NebulaRenderer_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// It repeats the compare-then-invoke pattern with !=.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void NebulaRenderer_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The GalacticBackground conversion stub converts a null UnityEngine.Object to false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void GalacticBackground_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The invoker arity is three because equality takes two operands and returns one bool.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void GalacticBackground_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Same inequality body; the result is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void GalacticBackground_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The ModLoader prefix uses UnityEngine.Object's conversion like the rest.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void ModLoader_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The null operands give true.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void ModLoader_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Inequality stub for this prefix, with no differences from the others.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void ModLoader_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The MenuSceneLoader conversion stub has the same two-step invoke pattern after the cast.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void MenuSceneLoader_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// b0 is true for two nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void MenuSceneLoader_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// != on two nulls yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void MenuSceneLoader_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The ModUI prefix repeats the implicit conversion body.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void ModUI_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The equality body holds for this prefix too.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void ModUI_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// This is the inequality body again, with the null first argument on both Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void ModUI_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The IntroSequence prefix differs from IntroSequenceBackground above, but the two bodies
        /// are identical.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void IntroSequence_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Equality of the null locals is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void IntroSequence_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// Inequality of the null locals is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void IntroSequence_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The Playa prefix is used as it stands; the conversion stub yields false for null.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Playa_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The equality stub has the same three steps.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Playa_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The inequality stub has the same three steps.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Playa_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The RenderModeSystem prefix uses the same conversion body.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void RenderModeSystem_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The equality body gives true for the nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void RenderModeSystem_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The inequality body gives false for the nulls.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void RenderModeSystem_op_Inequality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 != o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// FadeAndDelete's conversion stub follows the same pattern: false for null, then two
        /// Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void FadeAndDelete_op_Implicit() {
            UnityEngine.Object var_ua0 = null;
            bool var_a0 = (bool)var_ua0;
            StaticFunctionInvoker<UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, var_ua0);
            sfi0.Invoke(null);
        }
        /// <summary>
        /// The last stub in the class is an equality body, giving true for two nulls, and it too is
        /// kept by its own Preserve attribute.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void FadeAndDelete_op_Equality() {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            bool b0 = o0 == o1;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> sfi0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            sfi0.Invoke(null, o0, o1);
            sfi0.Invoke(null);
        }
    }

}
