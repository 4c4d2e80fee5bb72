/*
 * Makes compiled code refer to UnityEngine.Object's bool conversion, == and != operators, and to
 * matching closed StaticFunctionInvoker types, with one [Preserve] static method per name. Each
 * method declares default (null) Object locals, applies one operator and discards the result. It
 * then constructs an invoker whose type arguments list the operator's inputs followed by its bool
 * result, and calls two Invoke overloads on it. The methods share no state and never call one
 * another, so their order does not matter. Under ahead-of-time compilation, generic instantiations
 * get native code only when compiled code mentions them, and [Preserve] keeps the linker from
 * stripping these methods.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using UnityEngine.Scripting;
    using UnityEngine;
    using UnityEngine.Tilemaps;
    using Unity.VisualScripting;

    public partial class AotStubs
    {
        /// <summary>
        /// Inequality stub. The operator takes two Objects and returns bool, so the invoker below
        /// is closed over Object, Object, bool. The type arguments must keep that order, inputs
        /// first and result last, or a different instantiation is referenced.
        /// </summary>
        [Preserve]
        public static void FadeAndDelete_op_Inequality()
        {
            // Both locals stay at default, which is null for the reference type
            // UnityEngine.Object. No live object is needed, because only the reference to the
            // operator counts.
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            // Unity's overloaded != treats a destroyed object like null. Here null != null gives
            // false, and the discard keeps the operator call in the body while storing nothing.
            _ = arg0 != arg1;

            // Target-typed new passes default, a null, as the constructor's only argument. What
            // matters is that this closed generic type appears in compiled code.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            // This call passes a leading default and then one argument per input type, so it binds
            // to the typed overload for two Objects.
            invoker0.Invoke(default, arg0, arg1);
            // The call with only a leading default cannot bind to the three-argument overload, so
            // it references a second Invoke path of the same instantiation. Dropping either call
            // drops that path's reference.
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Bool-conversion stub. UnityEngine.Object converts implicitly to bool, giving false for
        /// null or destroyed objects. The signature has one input, so the invoker takes two type
        /// arguments.
        /// </summary>
        [Preserve]
        public static void LightEngine_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            // The cast syntax invokes the implicit operator. With arg0 null the result is false,
            // and it is discarded.
            _ = (bool)arg0;

            // One input plus the bool result gives Object, bool, which is a different closed type
            // from the three-argument invoker the comparison stubs use.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            // Here the leading default is followed by arg0 as the only typed input, matching T1 of
            // this invoker.
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub, with the same shape as the inequality one: Object in, Object in, bool
        /// out.
        /// </summary>
        [Preserve]
        public static void LightEngine_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            // Null == null is true under Unity's == overload, which also reports a destroyed
            // object as equal to null.
            _ = arg0 == arg1;

            // This is the same closed type as in the != stubs. Referencing it again adds no new
            // instantiation but keeps this method complete on its own.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Every name prefix gets this trio of bool conversion, == and !=. The bodies do not depend
        /// on the prefix and refer only to UnityEngine.Object's operators.
        /// </summary>
        [Preserve]
        public static void LightEngine_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            // The type arguments for != and == are identical because both operators share one
            // signature.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Whatever a prefix names, this body mentions only UnityEngine.Object, so the conversion
        /// it refers to is the base-class operator chosen at compile time.
        /// </summary>
        [Preserve]
        public static void LightOverlay_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            // arg0 is declared as UnityEngine.Object, so this call binds to the overload whose
            // typed parameter is T1.
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Operator overloads are static and chosen by the declared operand types, so == here is
        /// UnityEngine.Object's even though the method name carries another prefix.
        /// </summary>
        [Preserve]
        public static void LightOverlay_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            // For two null operands the result is true. With one live and one destroyed object,
            // Unity's == would compare the destroyed one as null.
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for this prefix. For null operands it yields false, the negation of the
        /// equality stub above.
        /// </summary>
        [Preserve]
        public static void LightOverlay_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            // A stub for any other operator signature would order its invoker type arguments the
            // same way: each input type, then the return type.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Bool conversion again. arg0 is always default here, so the discarded value is always
        /// false.
        /// </summary>
        [Preserve]
        public static void RenderableObject_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            // The leading argument is default in every Invoke call in these stubs, since a static
            // operator has no instance to pass.
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. Its body matches the other equality stubs line for line, and only the
        /// method name differs.
        /// </summary>
        [Preserve]
        public static void RenderableObject_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            // The invoker is a local and nothing holds it after the method returns, so its only
            // lasting effect is the compiled reference to its type.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// The != stub completes this prefix's trio. Its results are discarded like the others.
        /// </summary>
        [Preserve]
        public static void RenderableObject_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            // Changing UnityEngine.Object here to a derived type would reference a different
            // closed generic instead of this one.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Spacey trio. The bodies match the other trios, so these methods differ from them only by
        /// name.
        /// </summary>
        [Preserve]
        public static void Spacey_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            // The two-argument Invoke call supplies default plus the Object to convert.
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality for this prefix. With both operands default, == evaluates to true.
        /// </summary>
        [Preserve]
        public static void Spacey_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality for this prefix, following the same three steps: declare nulls, apply !=,
        /// then build and invoke the invoker.
        /// </summary>
        [Preserve]
        public static void Spacey_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Bool-conversion stub. The cast returns false for the null default, so the discard never
        /// holds true in this method.
        /// </summary>
        [Preserve]
        public static void ResourceDropView_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. [Preserve] on each method keeps it from being stripped even though its
        /// value is discarded.
        /// </summary>
        [Preserve]
        public static void ResourceDropView_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. Both Invoke calls run on the same invoker instance and in source order,
        /// though neither result is kept.
        /// </summary>
        [Preserve]
        public static void ResourceDropView_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub. The two-type-argument invoker is the counterpart of the cast on the
        /// following lines.
        /// </summary>
        [Preserve]
        public static void CoroutineRunner_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. Its type arguments Object, Object, bool follow the inputs-then-result
        /// rule.
        /// </summary>
        [Preserve]
        public static void CoroutineRunner_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. Null compared with null yields false.
        /// </summary>
        [Preserve]
        public static void CoroutineRunner_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion, equality and inequality stubs follow for this prefix, each self-contained.
        /// </summary>
        [Preserve]
        public static void SplashText_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. The discard evaluates the operator without creating a named result.
        /// </summary>
        [Preserve]
        public static void SplashText_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. Its body is identical to the FadeAndDelete one at the top.
        /// </summary>
        [Preserve]
        public static void SplashText_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub. A null operand converts to false, and a destroyed object would too.
        /// </summary>
        [Preserve]
        public static void TreeView_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub with the same closed invoker type as every other comparison stub here.
        /// </summary>
        [Preserve]
        public static void TreeView_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. Both operands are null, giving false.
        /// </summary>
        [Preserve]
        public static void TreeView_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// CalendaUI trio. The name is kept as it stands, and the bodies match the other trios.
        /// </summary>
        [Preserve]
        public static void CalendaUI_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. The result for default operands is true.
        /// </summary>
        [Preserve]
        public static void CalendaUI_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. The single-argument Invoke call references the non-typed overload path.
        /// </summary>
        [Preserve]
        public static void CalendaUI_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for this prefix. It has one typed input, then the bool result.
        /// </summary>
        [Preserve]
        public static void EventUI_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. The invoker is constructed with a null argument, as in every stub here.
        /// </summary>
        [Preserve]
        public static void EventUI_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. The != result is false for two nulls.
        /// </summary>
        [Preserve]
        public static void EventUI_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub. The cast to bool calls UnityEngine.Object's implicit operator.
        /// </summary>
        [Preserve]
        public static void GodPowerUI_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub using Object, Object, bool.
        /// </summary>
        [Preserve]
        public static void GodPowerUI_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub using the same three type arguments.
        /// </summary>
        [Preserve]
        public static void GodPowerUI_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub. Its invoker takes Object, bool.
        /// </summary>
        [Preserve]
        public static void NationUI_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. Two nulls compare equal.
        /// </summary>
        [Preserve]
        public static void NationUI_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. Two nulls are not unequal, so the result is false.
        /// </summary>
        [Preserve]
        public static void NationUI_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Tabs trio. Same shape as the others.
        /// </summary>
        [Preserve]
        public static void Tabs_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. The operator is resolved on the declared type UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void Tabs_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. Both Invoke overloads are referenced in order.
        /// </summary>
        [Preserve]
        public static void Tabs_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub. The default operand yields false.
        /// </summary>
        [Preserve]
        public static void Tooltips_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub for Tooltips.
        /// </summary>
        [Preserve]
        public static void Tooltips_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for Tooltips.
        /// </summary>
        [Preserve]
        public static void Tooltips_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for Windows. The invoker's type arguments are Object, bool.
        /// </summary>
        [Preserve]
        public static void Windows_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub for Windows.
        /// </summary>
        [Preserve]
        public static void Windows_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for Windows.
        /// </summary>
        [Preserve]
        public static void Windows_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Menu trio begins with the bool conversion.
        /// </summary>
        [Preserve]
        public static void Menu_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub. It returns true for two null operands.
        /// </summary>
        [Preserve]
        public static void Menu_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. It returns false for two null operands.
        /// </summary>
        [Preserve]
        public static void Menu_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub. A two-type-argument invoker matches the one-input operator.
        /// </summary>
        [Preserve]
        public static void CommanderVisualizer_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub with three type arguments: two inputs and the bool result.
        /// </summary>
        [Preserve]
        public static void CommanderVisualizer_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub. The discarded result is false.
        /// </summary>
        [Preserve]
        public static void CommanderVisualizer_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for AgentQuickMenu.
        /// </summary>
        [Preserve]
        public static void AgentQuickMenu_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub for AgentQuickMenu.
        /// </summary>
        [Preserve]
        public static void AgentQuickMenu_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for AgentQuickMenu.
        /// </summary>
        [Preserve]
        public static void AgentQuickMenu_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for AgentTraitButton.
        /// </summary>
        [Preserve]
        public static void AgentTraitButton_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub for AgentTraitButton.
        /// </summary>
        [Preserve]
        public static void AgentTraitButton_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Inequality stub for AgentTraitButton.
        /// </summary>
        [Preserve]
        public static void AgentTraitButton_op_Inequality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 != arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Conversion stub for CoolButton. The null default converts to false.
        /// </summary>
        [Preserve]
        public static void CoolButton_op_Implicit()
        {
            UnityEngine.Object arg0 = default;
            _ = (bool)arg0;

            StaticFunctionInvoker<UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }

        /// <summary>
        /// Equality stub for CoolButton. It is the last method in this class body, and two nulls
        /// compare equal.
        /// </summary>
        [Preserve]
        public static void CoolButton_op_Equality()
        {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            _ = arg0 == arg1;

            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker0 = new(default);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
    }
}
