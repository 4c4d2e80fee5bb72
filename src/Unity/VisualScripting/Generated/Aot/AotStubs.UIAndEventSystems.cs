/*
 * Declares static methods that each carry Unity's Preserve attribute, which keeps them from being
 * removed by managed code stripping. Each body touches one UnityEngine.Object operator and one
 * StaticFunctionInvoker type closed over that operator's signature. The operator is the implicit
 * bool conversion, == or !=. Every method follows the same steps: declare null UnityEngine.Object
 * locals, evaluate the operator and discard the result, build an invoker from a null MethodInfo,
 * then call Invoke once with the target and arguments and once with only the target. The methods
 * take no input, return nothing and share no state, so no method depends on another or on call
 * order.
 */
using System;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.Scripting;
using UnityEngine.UI;
using UnityEngine.UIElements;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// Preserve keeps this uncalled method from being stripped, which keeps the != operator and
		/// the invoker type closed over UnityEngine.Object, UnityEngine.Object and bool referenced
		/// in the build.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_RawImage_op_Inequality()
		{
			// The type is fully qualified because 'using System' is in scope, so a bare Object
			// would bind to System.Object, whose == and != are plain reference checks and which
			// has no bool conversion.
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// The discard is required because a bare comparison is not a valid C# statement; with
			// both locals null, UnityEngine.Object's != yields false here.
			_ = arg != arg2;
			// Casting null to MethodInfo fixes the constructor's parameter type, so the
			// constructor taking a MethodInfo is the one bound.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// Casting the target to object selects the call whose first parameter is an object;
			// the operator is static and has no instance, so the target is null.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			// The call with only the target is also made, so both call shapes of this closed
			// invoker type appear in the compiled body.
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The conversion method uses the invoker closed over one UnityEngine.Object and bool,
		/// because the operator takes one object and returns bool.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_RectMask2D_op_Implicit()
		{
			UnityEngine.Object arg = null;
			// The cast invokes UnityEngine.Object's implicit bool operator, which reports whether
			// the object exists; a null reference gives false.
			_ = (bool)arg;
			// Type arguments list the parameter type first and the return type last, mirroring the
			// conversion's signature of UnityEngine.Object in and bool out.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The == here is resolved on the declared type of the locals, UnityEngine.Object, so this
		/// body matches every _op_Equality method in the class and only the name names RectMask2D.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_RectMask2D_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// Two null locals compare equal under UnityEngine.Object's ==, so this evaluates to
			// true before being discarded.
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// Arguments follow the operator's parameter order, which matches the first two type
			// arguments of the invoker.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// This has the same shape as the equality method above and differs only in the operator
		/// evaluated, because == and != share one signature.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_RectMask2D_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// Invoke receives the two null locals; nothing here reads what Invoke returns.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The body is identical to the RectMask2D conversion method, because the resolved bool
		/// operator is UnityEngine.Object's and only the method name differs.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Implicit()
		{
			UnityEngine.Object arg = null;
			// With arg null the conversion evaluates to false; the discard keeps the operator call
			// in the compiled body without using the value.
			_ = (bool)arg;
			// Only one parameter type plus the return type is given here, unlike the equality and
			// inequality methods, which close the invoker over two object parameters.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The method has no parameters and all its inputs are locals, so it reads no outside
		/// state.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// For example, with arg and arg2 both null, == gives true and != in the next method
			// gives false; neither result is kept.
			_ = arg == arg2;
			// The closed type here is the same one built in every equality and inequality method,
			// so each of those methods references the same generic instantiation.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for ScrollRect follows the same three steps: compare, build the invoker,
		/// invoke twice.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// The locals are null because the operator only needs to be referenced, and no live
			// object is created or used.
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The implicit conversion is referenced once more here; its body matches the other
		/// _op_Implicit methods line for line.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			// The generic arguments must stay in this order; swapping them would close a different
			// invoker type, one whose single parameter is bool.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// To add another UnityEngine.Object-derived type, copy one of the three patterns shown
		/// (implicit, equality, inequality) and change only the method name.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// The == called is a user-defined operator on UnityEngine.Object, not the reference
			// comparison System.Object would give; the qualified local type decides which one
			// binds.
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The Preserve attribute here does the same job as on every method in this class; removing
		/// it leaves the method exposed to stripping.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			// Nothing in the invoker constructor call depends on the comparison above it; the two
			// steps only sit in one body.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The Selectable methods repeat the conversion, equality and inequality trio that each
		/// type name in this class gets, except the last.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Selectable_op_Implicit()
		{
			UnityEngine.Object arg = null;
			// The result of the conversion on a null reference is false, and the discard drops it.
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			// The target-only call comes after the full call; neither call uses the other's
			// result, so their order carries no data.
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The two locals are separate variables even though both are null, which lets the operator
		/// be called with two distinct arguments.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Selectable_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// Three values go to Invoke: the null target and the two null operands, matching an
			// invoker with two parameter types.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for Selectable; the != used is UnityEngine.Object's, chosen by the declared
		/// type of the locals rather than by Selectable.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Selectable_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The Slider conversion method matches the others; for example, a null arg makes (bool)arg
		/// false.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Slider_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			// The single-parameter invoker closed over UnityEngine.Object and bool is created
			// again here, with the same type arguments as in every _op_Implicit method.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The method returns void, so no comparison value leaves it; the only effect of its body
		/// is referencing the operator and the invoker.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Slider_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// Null on both sides makes == true; if one side were a live object and the other null,
			// it would be false.
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for Slider; its result is the negation of the equality method's, so with both
		/// null it is false.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Slider_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The Text conversion method uses one local, because the bool conversion takes a single
		/// operand.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Text_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			// The MethodInfo given to the constructor is null; no reflection lookup happens in
			// this body.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The equality method for Text has the same body as every _op_Equality method here; only
		/// the name ties it to Text.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Text_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// Both locals are null, so this evaluates to true under UnityEngine.Object's ==.
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for Text, following the same sequence as the equality method just above it.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Text_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// The full Invoke call passes exactly as many operands as the invoker has parameter
			// type arguments, two here.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The Toggle conversion method keeps the bool operator and its one-parameter invoker
		/// referenced under this name.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Toggle_op_Implicit()
		{
			UnityEngine.Object arg = null;
			// A null reference converts to false, so this expression is false; the value is not
			// stored.
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The method builds nothing outside its own locals and the invoker, which goes out of
		/// scope when the method returns.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Toggle_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// The argument order arg then arg2 matches the operator's left and right operands.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for Toggle; the body matches the other _op_Inequality methods line for line.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Toggle_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// ToggleGroup gets the same trio of methods; this is the conversion one.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			// The invoker's type arguments come from the conversion's signature, one
			// UnityEngine.Object parameter and a bool result.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for ToggleGroup; with both null locals the comparison gives true.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// This passes the target plus two operands, matching the two-parameter invoker.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for ToggleGroup, the counterpart of the equality method above.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The BaseMeshEffect conversion method; the bool operator it references is
		/// UnityEngine.Object's.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_BaseMeshEffect_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			// Type arguments are UnityEngine.Object then bool, the same pair used by every
			// conversion method in this class.
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// This has the same body as the other equality methods; only the BaseMeshEffect name
		/// differs.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_BaseMeshEffect_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for BaseMeshEffect: compare two null locals with !=, then build and invoke
		/// the invoker.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_BaseMeshEffect_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The Outline conversion method; the body matches the other conversion methods line for
		/// line.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Outline_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for Outline, resolving == on UnityEngine.Object because of the local type.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Outline_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for Outline; both locals are null, so != gives false.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Outline_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The PositionAsUV1 conversion method; a null arg converts to false.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for PositionAsUV1, with the same sequence as the other equality methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for PositionAsUV1, built the same way as the other _op_Inequality methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The Shadow conversion method references the same operator and invoker type as the other
		/// _op_Implicit methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Shadow_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for Shadow; two null operands compare equal.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Shadow_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for Shadow; the invoker built here is the same closed type as in the equality
		/// method above.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UI_Shadow_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The UIElements PanelEventHandler methods reference the same UnityEngine.Object operators
		/// as the UnityEngine.UI ones, so their bodies are identical.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for PanelEventHandler; both operands are null, so == gives true.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for PanelEventHandler, the same steps as the equality method above with !=
		/// swapped in.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The PanelRaycaster conversion method; only the name ties it to PanelRaycaster.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelRaycaster_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for PanelRaycaster; the operator binds through the UnityEngine.Object local
		/// type.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelRaycaster_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for PanelRaycaster, with the same body as the other inequality methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelRaycaster_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The EventSystems methods start here and keep the same three patterns; this is the
		/// conversion method for EventSystem.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_EventSystem_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for EventSystem; with both locals null the comparison is true and is discarded.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_EventSystem_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for EventSystem; the full Invoke call passes the null target and the two
		/// operands.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_EventSystem_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The EventTrigger conversion method, identical in body to the other conversion methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_EventTrigger_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for EventTrigger, built the same way as the other equality methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_EventTrigger_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for EventTrigger; != on two nulls gives false.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_EventTrigger_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The BaseInput conversion method; a null arg makes the conversion false.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_BaseInput_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for BaseInput, referencing UnityEngine.Object's == and the two-parameter
		/// invoker.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_BaseInput_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for BaseInput, the counterpart of the equality method above.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_BaseInput_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The BaseInputModule conversion method follows the single-operand pattern.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_BaseInputModule_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for BaseInputModule; the body matches the other equality methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_BaseInputModule_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Inequality for BaseInputModule, with the same steps and types as the other inequality
		/// methods.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_BaseInputModule_op_Inequality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			_ = arg != arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// The PointerInputModule conversion method; like the others, it declares one null local
		/// and converts it to bool.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_PointerInputModule_op_Implicit()
		{
			UnityEngine.Object arg = null;
			_ = (bool)arg;
			StaticFunctionInvoker<UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null as MethodInfo);
			staticFunctionInvoker.Invoke((object)null, arg);
			staticFunctionInvoker.Invoke((object)null);
		}

		/// <summary>
		/// Equality for PointerInputModule; this is the last method in the class and has no
		/// inequality partner after it.
		/// </summary>
		[Preserve]
		public static void UnityEngine_EventSystems_PointerInputModule_op_Equality()
		{
			UnityEngine.Object arg = null;
			UnityEngine.Object arg2 = null;
			// Both locals are null, so == evaluates to true here, and the discard drops it like in
			// every other method.
			_ = arg == arg2;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFunctionInvoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null as MethodInfo);
			// As in each method, the full Invoke call precedes the target-only one, and neither
			// result is used.
			staticFunctionInvoker.Invoke((object)null, arg, arg2);
			staticFunctionInvoker.Invoke((object)null);
		}
	}
}
