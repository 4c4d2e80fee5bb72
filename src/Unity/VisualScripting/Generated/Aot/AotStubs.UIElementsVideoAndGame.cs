/*
 * Holds parameterless static methods, each marked with the Preserve attribute, that apply one
 * type's bool conversion, equality or inequality operator to UnityEngine.Object locals. Every
 * method follows one of two shapes. The one-argument shape casts an Object to Boolean and builds a
 * StaticFunctionInvoker<Object, bool>; the two-argument shape compares two Object locals with ==
 * or != and builds a StaticFunctionInvoker<Object, Object, bool>. The methods share no state and
 * need no call order, and each result goes into a local that is never read. Because the locals are
 * typed as Object, the operators applied are UnityEngine.Object's whichever type the method name
 * mentions, so methods of the same shape contain the same calls.
 */
using System;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Scripting;
using Object = UnityEngine.Object;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// Preserve keeps this method, and what it references, from being removed by Unity's
		/// managed code stripping even though nothing in this class calls it.
		/// </summary>
		[Preserve]
		public static void UnityEngine_UIElements_PanelSettings_op_Equality()
		{
			// Both operands start as null, so the comparison below has no instance to inspect.
			// Under UnityEngine.Object's equality operator two nulls compare equal, so b would be
			// true.
			Object x = null;
			Object x1 = null;
			// The result is stored in b and never read again; the line exists to reference the
			// operator call.
			var b = x == x1;
			// The generic arguments mirror the operator signature: two Object parameters and a
			// bool result. Null is passed to the constructor, and the instance is used only for
			// the two Invoke calls that follow.
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			// This call passes a null target followed by both operands, matching a static call
			// with two arguments. The next call passes only the target, so both call forms on this
			// invoker type are referenced.
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_PanelSettings_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			// With two null operands the inequality operator returns false, the negation of the
			// equality case in the method above.
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_UIDocument_op_Implicit()
		{
			Object x = null;
			// Although written as an explicit cast, this selects UnityEngine.Object's user-defined
			// implicit conversion to bool, because x is typed as Object. A null x converts to
			// false.
			var b = (Boolean)x;
			// One-argument shape: a single Object in and bool out, matching the conversion
			// operator's signature, so this uses the two-type-argument form of
			// StaticFunctionInvoker.
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			// A null target plus the single operand; the following call again passes the target
			// alone.
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_UIDocument_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			// Identical in body to the PanelSettings equality method, since the operands are typed
			// as Object and not as the named type.
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_UIDocument_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_UIRenderer_op_Implicit()
		{
			Object x = null;
			// The same Object-to-bool conversion as in the UIDocument method; the type named in
			// the method has no effect on which operator is used.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_UIRenderer_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_UIRenderer_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_StyleSheet_op_Implicit()
		{
			Object x = null;
			// Each type in this file gets the same trio of conversion, equality and inequality
			// methods, each written out with its own locals and invoker instance.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_StyleSheet_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_StyleSheet_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_ThemeStyleSheet_op_Implicit()
		{
			Object x = null;
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_ThemeStyleSheet_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_ThemeStyleSheet_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_PanelTextSettings_op_Implicit()
		{
			Object x = null;
			var b = (Boolean)x;
			// Changing the type arguments here would change which StaticFunctionInvoker
			// instantiation this method references; they must stay Object and bool to match the
			// operator's signature.
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_PanelTextSettings_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_PanelTextSettings_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_VisualTreeAsset_op_Implicit()
		{
			Object x = null;
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_VisualTreeAsset_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_VisualTreeAsset_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_VectorImage_op_Implicit()
		{
			Object x = null;
			// A null x yields false here as in every other conversion method, so b is false.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_VectorImage_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_VectorImage_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_InputSystem_InputSystemEventSystem_op_Implicit()
		{
			Object x = null;
			// Even with the deeper name path, the operand is still typed as UnityEngine.Object,
			// and the call resolves to the same conversion operator.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_InputSystem_InputSystemEventSystem_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_UIElements_InputSystem_InputSystemEventSystem_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_WheelCollider_op_Implicit()
		{
			Object x = null;
			// Outside the UIElements names, the same three-method pattern repeats for other types
			// with unchanged bodies.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_WheelCollider_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			// Two null operands again make this comparison true under UnityEngine.Object's
			// operator.
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_WheelCollider_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_Video_VideoClip_op_Implicit()
		{
			Object x = null;
			// The Video types follow the conversion, equality, inequality order used throughout
			// the file.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_Video_VideoClip_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_Video_VideoClip_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_Video_VideoPlayer_op_Implicit()
		{
			Object x = null;
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_Video_VideoPlayer_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_Video_VideoPlayer_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			// The three-type-argument invoker matches != as well as ==, since both operators take
			// two Object operands and return bool.
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_WindZone_op_Implicit()
		{
			Object x = null;
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_WindZone_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			// Equality on two null references; the value would be true and is discarded.
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void UnityEngine_WindZone_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AgentDebugOverlay_op_Implicit()
		{
			Object x = null;
			// From here on the method names carry no namespace prefix, yet the body still binds to
			// UnityEngine.Object's bool conversion.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AgentDebugOverlay_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AgentDebugOverlay_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AgentView_op_Implicit()
		{
			Object x = null;
			// Same one-argument pattern: a null operand, the cast that would give false, then an
			// invoker with Object and bool type arguments.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AgentView_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AgentView_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ArtifactManager_op_Implicit()
		{
			Object x = null;
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ArtifactManager_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			// The first Invoke lists the target before the two operands, in the order the
			// comparison takes them.
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ArtifactManager_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void BuildingView_op_Implicit()
		{
			Object x = null;
			// As in every conversion method, the invoker's last type argument is the bool result
			// and the first is the single Object operand.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void BuildingView_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void BuildingView_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void DebugMenu_op_Implicit()
		{
			Object x = null;
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void DebugMenu_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			// Equality for two nulls is true; changing either local to a non-null Object would not
			// change which operator is referenced.
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void DebugMenu_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void Globals_op_Implicit()
		{
			Object x = null;
			// The conversion here is UnityEngine.Object's operator, not a check of any member of
			// the named type.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void Globals_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void Globals_op_Inequality()
		{
			Object x = null;
			Object x1 = null;
			// The inequality on two nulls yields false, mirroring the equality method just above.
			var b = x != x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void Init_op_Implicit()
		{
			Object x = null;
			// A null x converts to false through the same implicit operator used by every
			// one-argument method in the file.
			var b = (Boolean)x;
			var invoker = new StaticFunctionInvoker<Object, bool>(null);
			invoker.Invoke(null, x);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void Init_op_Equality()
		{
			Object x = null;
			Object x1 = null;
			// Same two-operand shape as the others; retyping either local would change which
			// operator overload and invoker instantiation this method references.
			var b = x == x1;
			var invoker = new StaticFunctionInvoker<Object, Object, bool>(null);
			invoker.Invoke(null, x, x1);
			invoker.Invoke(null);
		}
	}
}
