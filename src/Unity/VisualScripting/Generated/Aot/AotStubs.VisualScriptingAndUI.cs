/*
 * Keeps UnityEngine.Object's comparison and bool-conversion operators, and the
 * StaticFunctionInvoker generic types closed over their signatures, referenced from preserved
 * code, one static method per operator. Each method declares default (null) UnityEngine.Object
 * locals and applies the operator to them directly. It then builds a StaticFunctionInvoker with a
 * null constructor argument and calls Invoke on it twice. The operands are always typed as
 * UnityEngine.Object, whatever type the method name mentions, so only two shapes recur: two Object
 * parameters returning bool for == and !=, and one Object parameter returning bool for the
 * conversion. The methods share no state and depend on no calling order.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using Unity.VisualScripting;


namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve marks the method so Unity's managed code stripping keeps it. The body uses
        /// UnityEngine.Object's != operator, because both operands are declared as
        /// UnityEngine.Object rather than as the type in the method name.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Unity_VisualScripting_StateGraphAsset_op_Inequality()
        {
 		   // Both operands start as default, which for a reference type is null, so no live object
 		   // is needed to reference the operator.
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   // Traced: Unity's overloaded != on two null operands reports them as equal, so retVal2
		   // is false here.
		   bool retVal2 = arg0 != arg1;

        // The type arguments mirror the operator signature: two UnityEngine.Object parameters,
        // then System.Boolean as the result. The constructor receives null instead of a delegate
        // or method.
        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            // This first Invoke supplies a default leading argument followed by the two typed
            // operands, matching the closed parameter list in order.
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            // This second Invoke passes only the leading argument, so a second Invoke signature on
            // the same closed type is also referenced.
            _.Invoke(
            	default);}
        /// <summary>
        /// Preserved stub for the bool conversion, in the single-parameter shape.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Unity_VisualScripting_StateMachine_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   // The explicit (bool) cast goes through UnityEngine.Object's implicit bool operator.
		   // For a null arg0 the result is false, and Unity also returns false for a destroyed
		   // object.
		   bool retVal1 = (bool)(arg0);

        // With one parameter plus a result, the closed type is StaticFunctionInvoker<Object,
        // bool>, distinct from the two-parameter type used by the == and != stubs.
        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // Same order as in the two-operand stubs: a default leading argument first, then the
            // single operand.
            _.Invoke(
            	default, 
             arg0);
            // The trailing single-argument Invoke repeats here, as in every stub in this class.
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub. Unity's == on two default operands returns true, the mirror image of the
        /// != result above.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Unity_VisualScripting_StateMachine_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   // Worked values: null == null gives true. Under Unity's operator, a destroyed object
		   // compared with null would also give true.
		   bool retVal2 = arg0 == arg1;

        // This is the same two-parameter closed type as the != stubs, because == and != share one
        // signature.
        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the StateMachine name. Its body matches the StateGraphAsset
        /// inequality stub exactly, since only UnityEngine.Object appears in it.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void Unity_VisualScripting_StateMachine_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   // Traced as before: two null operands are equal, so != yields false.
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the Button name. Its operand is declared as
        /// UnityEngine.Object, so the inherited conversion is what gets referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Button_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   // For a default operand the conversion yields false, so retVal1 is false.
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the Button name. Any type deriving from UnityEngine.Object resolves
        /// == to the same operator, so the referenced code matches the StateMachine stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Button_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the Button name, with the same two-parameter invoker shape as
        /// every other != stub here.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Button_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the Dropdown name. Casting a null arg0 gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Dropdown_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the Dropdown name. Both operands are default, so the == result is
        /// true.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Dropdown_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the Dropdown name. Both operands are null, so the result is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Dropdown_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the Graphic name. The one-parameter invoker type is identical
        /// across all conversion stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Graphic_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the Graphic name. The first Invoke lists the leading default
        /// argument before arg0 and arg1, and that order must match the closed type's parameters.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Graphic_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the Graphic name. Its operator and invoker shape are the same as
        /// in the other != stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Graphic_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the GraphicRaycaster name. The cast's result is false for the
        /// default operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_GraphicRaycaster_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the GraphicRaycaster name. Unity's == returns true for two null
        /// references.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_GraphicRaycaster_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the GraphicRaycaster name. The result is false for two null
        /// references.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_GraphicRaycaster_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the Image name. The operand is typed as UnityEngine.Object,
        /// so no member of the named type is referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Image_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the Image name, with the two-parameter invoker shape.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Image_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the Image name. Its body is line-for-line the same as the other !=
        /// stubs apart from the method name.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Image_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the InputField name. For arg0 = null the cast yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_InputField_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the InputField name. Both Invoke calls target the same closed
        /// two-parameter type.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_InputField_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the InputField name. It has the same null operands and false
        /// result as the other != stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_InputField_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the AspectRatioFitter name, using the single-parameter
        /// invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_AspectRatioFitter_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the AspectRatioFitter name. The == result on the default operands is
        /// true.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_AspectRatioFitter_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the AspectRatioFitter name. Removing the Preserve attribute would
        /// leave the method open to stripping, like any other stub here.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_AspectRatioFitter_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the CanvasScaler name. The explicit cast and the invoker both
        /// reference the same conversion signature.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_CanvasScaler_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the CanvasScaler name. Two default operands compare equal, so the
        /// result is true.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_CanvasScaler_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the CanvasScaler name. The constructor argument is null, as in
        /// every stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_CanvasScaler_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the ContentSizeFitter name. A null operand gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_ContentSizeFitter_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the ContentSizeFitter name, with the two-parameter shape and a true
        /// result for the null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_ContentSizeFitter_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the ContentSizeFitter name, with the same false result.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_ContentSizeFitter_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the GridLayoutGroup name. Only UnityEngine.Object's
        /// conversion is referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_GridLayoutGroup_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the GridLayoutGroup name. Its leading Invoke argument is default,
        /// like the rest.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_GridLayoutGroup_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the GridLayoutGroup name, using the same closed invoker type as
        /// the == stub above.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_GridLayoutGroup_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the HorizontalLayoutGroup name, with the single-parameter
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the HorizontalLayoutGroup name. The direct == evaluates to true for
        /// the default operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the HorizontalLayoutGroup name. The direct != evaluates to false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the HorizontalOrVerticalLayoutGroup name. It references the
        /// same UnityEngine.Object conversion as the other conversion stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the HorizontalOrVerticalLayoutGroup name, with the two-parameter
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the HorizontalOrVerticalLayoutGroup name, with the same shape and
        /// result as the other != stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the LayoutElement name. retVal1 is false for the null
        /// operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_LayoutElement_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the LayoutElement name. The operands are typed as
        /// UnityEngine.Object, so Unity's == applies.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_LayoutElement_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the LayoutElement name. Its false result comes from both operands
        /// being null.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_LayoutElement_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the LayoutGroup name. Both Invoke forms are referenced on the
        /// one-parameter type.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_LayoutGroup_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the LayoutGroup name, with a true result for the default operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_LayoutGroup_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the LayoutGroup name, with a false result for the default
        /// operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_LayoutGroup_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the VerticalLayoutGroup name, in the same single-parameter
        /// pattern.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the VerticalLayoutGroup name, using the two-parameter invoker with a
        /// System.Boolean result.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the VerticalLayoutGroup name, using the same invoker type as its
        /// == counterpart.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the Mask name. Casting default to bool gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Mask_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the Mask name. Unity's == reports two nulls as equal.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Mask_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the Mask name. Unity's != reports two nulls as not unequal, giving
        /// false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_Mask_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the MaskableGraphic name, following the same one-operand
        /// pattern.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_MaskableGraphic_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the MaskableGraphic name, with the two-operand pattern and a true
        /// result.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_MaskableGraphic_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Inequality stub under the MaskableGraphic name, with the two-operand pattern and a false
        /// result.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_MaskableGraphic_op_Inequality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 != arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
        /// <summary>
        /// Bool-conversion stub under the RawImage name. The conversion of the null operand yields
        /// false.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_RawImage_op_Implicit()
        {
 		   UnityEngine.Object arg0 = default;
		   bool retVal1 = (bool)(arg0);

        StaticFunctionInvoker<UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0);
            _.Invoke(
            	default);}
        /// <summary>
        /// Equality stub under the RawImage name. It is the last method in this part of the partial
        /// class and follows the same pattern, returning true for two default operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve] 
        public static void UnityEngine_UI_RawImage_op_Equality()
        {
 		   UnityEngine.Object arg0 = default;
		   UnityEngine.Object arg1 = default;
		   bool retVal2 = arg0 == arg1;

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean> _ = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            _.Invoke(
            	default, 
             arg0, 
             arg1);
            _.Invoke(
            	default);}
    }
}
