/*
 * Keeps UnityEngine.Object's implicit bool conversion, its == and != operators, and two
 * StaticFunctionInvoker instantiations referenced from methods marked with Preserve, which stops
 * Unity's managed code stripping from removing those methods. Every method follows one pattern: it
 * declares default locals, applies one operator to them and stores the result in r, then
 * constructs a StaticFunctionInvoker with a null argument and calls two Invoke overloads with a
 * null target. The methods share no state and need no call order, and none returns a value. Only
 * two invoker shapes appear: one taking one Object and returning bool, and one taking two Objects
 * and returning bool.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using System;
    using UnityEngine.Scripting;

#pragma warning disable

    public partial class AotStubs
    {
        /// <summary>
        /// The cast (bool)a0 uses UnityEngine.Object's implicit bool conversion; with a0 left as a
        /// default null reference it yields false, which r receives and nothing reads.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_InputSettings_op_Implicit() { bool r = default(bool); UnityEngine.Object a0 = default(UnityEngine.Object); r = (bool)a0; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv1 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv1.Invoke(null, a0); staticFuncInv1.Invoke(null); }

        /// <summary>
        /// Both operands are default null references, so UnityEngine.Object's == gives true here;
        /// the invoker uses the two-argument, bool-returning shape that matches this operator.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_InputSettings_op_Equality() { bool r = default(bool); UnityEngine.Object a0 = default(UnityEngine.Object); UnityEngine.Object a1 = default(UnityEngine.Object); r = (a0 == a1); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv2 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv2.Invoke(null, a0, a1); staticFuncInv2.Invoke(null); }

        /// <summary>
        /// With two null operands UnityEngine.Object's != gives false; the invoker type arguments
        /// match the == stub, since both operators take two Objects and return bool.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_InputSettings_op_Inequality() { bool r = default(bool); UnityEngine.Object a0 = default(UnityEngine.Object); UnityEngine.Object a1 = default(UnityEngine.Object); r = (a0 != a1); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv3.Invoke(null, a0, a1); staticFuncInv3.Invoke(null); }

        /// <summary>
        /// Although the name mentions PlayerInput, every local here is typed UnityEngine.Object, so
        /// the conversion referenced is the one declared on UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_PlayerInput_op_Implicit() { bool r = default(bool); UnityEngine.Object a2 = default(UnityEngine.Object); r = (bool)a2; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv4 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv4.Invoke(null, a2); staticFuncInv4.Invoke(null); }

        /// <summary>
        /// The suffixes a2 and a3 continue a running count across methods; each local is scoped to
        /// its own method, so the shared numbering carries no state between stubs.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_PlayerInput_op_Equality() { bool r = default(bool); UnityEngine.Object a2 = default(UnityEngine.Object); UnityEngine.Object a3 = default(UnityEngine.Object); r = (a2 == a3); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv5 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv5.Invoke(null, a2, a3); staticFuncInv5.Invoke(null); }

        /// <summary>
        /// Invoke is called twice, once with the null target plus both operands and once with only
        /// the null target, so both overloads of the two-argument invoker are referenced.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_PlayerInput_op_Inequality() { bool r = default(bool); UnityEngine.Object a2 = default(UnityEngine.Object); UnityEngine.Object a3 = default(UnityEngine.Object); r = (a2 != a3); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv6 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv6.Invoke(null, a2, a3); staticFuncInv6.Invoke(null); }

        /// <summary>
        /// The invoker is a local built with a null argument and used at once; it goes out of scope
        /// when the method returns, so no invoker outlives a call.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_PlayerInputManager_op_Implicit() { bool r = default(bool); UnityEngine.Object a4 = default(UnityEngine.Object); r = (bool)a4; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv7 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv7.Invoke(null, a4); staticFuncInv7.Invoke(null); }

        /// <summary>
        /// a4 and a5 start at default, so r is true for two nulls, and the result is dropped when
        /// the method ends.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_PlayerInputManager_op_Equality() { bool r = default(bool); UnityEngine.Object a4 = default(UnityEngine.Object); UnityEngine.Object a5 = default(UnityEngine.Object); r = (a4 == a5); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv8 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv8.Invoke(null, a4, a5); staticFuncInv8.Invoke(null); }

        /// <summary>
        /// If the operand type here changes, the invoker's type arguments must change with it, or
        /// the operator and the invoker shape will no longer match.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_PlayerInputManager_op_Inequality() { bool r = default(bool); UnityEngine.Object a4 = default(UnityEngine.Object); UnityEngine.Object a5 = default(UnityEngine.Object); r = (a4 != a5); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv9 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv9.Invoke(null, a4, a5); staticFuncInv9.Invoke(null); }

        /// <summary>
        /// The one-argument invoker, StaticFunctionInvoker&lt;UnityEngine.Object, bool&gt;, matches
        /// a static function with one Object parameter and a bool result, the same shape as the
        /// conversion above it.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Implicit() { bool r = default(bool); UnityEngine.Object a6 = default(UnityEngine.Object); r = (bool)a6; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv10 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv10.Invoke(null, a6); staticFuncInv10.Invoke(null); }

        /// <summary>
        /// UnityEngine.Object's ==, unlike plain reference comparison, also treats a destroyed
        /// object as equal to null; that overload is the one referenced here because the locals are
        /// typed UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Equality() { bool r = default(bool); UnityEngine.Object a6 = default(UnityEngine.Object); UnityEngine.Object a7 = default(UnityEngine.Object); r = (a6 == a7); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv11 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv11.Invoke(null, a6, a7); staticFuncInv11.Invoke(null); }

        /// <summary>
        /// The method takes no parameters and returns nothing; apart from the Invoke calls, running
        /// it changes no state outside its own locals.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Inequality() { bool r = default(bool); UnityEngine.Object a6 = default(UnityEngine.Object); UnityEngine.Object a7 = default(UnityEngine.Object); r = (a6 != a7); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv12 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv12.Invoke(null, a6, a7); staticFuncInv12.Invoke(null); }

        [Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Implicit() { bool r = default(bool); UnityEngine.Object a8 = default(UnityEngine.Object); r = (bool)a8; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv13 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv13.Invoke(null, a8); staticFuncInv13.Invoke(null); }

        /// <summary>
        /// Equality stub for the InputSystemUIInputModule name; the local pair a8 and a9 follows
        /// the same numbering as the conversion stub just above.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Equality() { bool r = default(bool); UnityEngine.Object a8 = default(UnityEngine.Object); UnityEngine.Object a9 = default(UnityEngine.Object); r = (a8 == a9); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv14 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv14.Invoke(null, a8, a9); staticFuncInv14.Invoke(null); }

        /// <summary>
        /// Each stub keeps its whole body on one line; a new stub can copy this shape, changing
        /// only the operator, the suffixes and the invoker type arguments.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Inequality() { bool r = default(bool); UnityEngine.Object a8 = default(UnityEngine.Object); UnityEngine.Object a9 = default(UnityEngine.Object); r = (a8 != a9); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv15 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv15.Invoke(null, a8, a9); staticFuncInv15.Invoke(null); }

        /// <summary>
        /// UnityEngine.Object's bool conversion is true only when the reference is non-null and the
        /// object has not been destroyed, so for the null a10 it gives false.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Implicit() { bool r = default(bool); UnityEngine.Object a10 = default(UnityEngine.Object); r = (bool)a10; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv16 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv16.Invoke(null, a10); staticFuncInv16.Invoke(null); }

        /// <summary>
        /// The first Invoke passes the two operands in declaration order, a10 then a11, matching
        /// the invoker's first and second type arguments.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Equality() { bool r = default(bool); UnityEngine.Object a10 = default(UnityEngine.Object); UnityEngine.Object a11 = default(UnityEngine.Object); r = (a10 == a11); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv17 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv17.Invoke(null, a10, a11); staticFuncInv17.Invoke(null); }

        /// <summary>
        /// != is the negation of == for UnityEngine.Object, so for these two nulls r is false where
        /// the equality stub above gets true.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Inequality() { bool r = default(bool); UnityEngine.Object a10 = default(UnityEngine.Object); UnityEngine.Object a11 = default(UnityEngine.Object); r = (a10 != a11); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv18 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv18.Invoke(null, a10, a11); staticFuncInv18.Invoke(null); }

        /// <summary>
        /// Conversion stub for the TrackedDeviceRaycaster name; Preserve keeps the method, and with
        /// it the references in its body, even though nothing in this file calls it.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Implicit() { bool r = default(bool); UnityEngine.Object a12 = default(UnityEngine.Object); r = (bool)a12; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv19 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv19.Invoke(null, a12); staticFuncInv19.Invoke(null); }

        /// <summary>
        /// Passing null as the first Invoke argument matches a static function, which has no
        /// instance target; the operands follow in order.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Equality() { bool r = default(bool); UnityEngine.Object a12 = default(UnityEngine.Object); UnityEngine.Object a13 = default(UnityEngine.Object); r = (a12 == a13); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv20 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv20.Invoke(null, a12, a13); staticFuncInv20.Invoke(null); }

        /// <summary>
        /// The invoker counter reaches 21 here; like the local suffixes it only names the local and
        /// holds no meaning at run time.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Inequality() { bool r = default(bool); UnityEngine.Object a12 = default(UnityEngine.Object); UnityEngine.Object a13 = default(UnityEngine.Object); r = (a12 != a13); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv21 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv21.Invoke(null, a12, a13); staticFuncInv21.Invoke(null); }

        /// <summary>
        /// Same one-argument pattern for the VirtualMouseInput name: a14 is null, the conversion
        /// yields false, and the invoker is called with and without that operand.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Implicit() { bool r = default(bool); UnityEngine.Object a14 = default(UnityEngine.Object); r = (bool)a14; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv22 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv22.Invoke(null, a14); staticFuncInv22.Invoke(null); }

        /// <summary>
        /// Two default locals compared with ==; because both are null the Unity override returns
        /// true without touching any native object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Equality() { bool r = default(bool); UnityEngine.Object a14 = default(UnityEngine.Object); UnityEngine.Object a15 = default(UnityEngine.Object); r = (a14 == a15); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv23 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv23.Invoke(null, a14, a15); staticFuncInv23.Invoke(null); }

        /// <summary>
        /// The inequality result for two null locals is false; r is written but never returned, so
        /// callers see no value.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Inequality() { bool r = default(bool); UnityEngine.Object a14 = default(UnityEngine.Object); UnityEngine.Object a15 = default(UnityEngine.Object); r = (a14 != a15); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv24 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv24.Invoke(null, a14, a15); staticFuncInv24.Invoke(null); }

        /// <summary>
        /// For the OnScreenButton name the body is unchanged apart from suffixes: a16 and invoker
        /// 25.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Implicit() { bool r = default(bool); UnityEngine.Object a16 = default(UnityEngine.Object); r = (bool)a16; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv25 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv25.Invoke(null, a16); staticFuncInv25.Invoke(null); }

        /// <summary>
        /// Equality on a16 and a17, both null, sets r to true; the two-argument invoker is then
        /// built with null and invoked twice.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Equality() { bool r = default(bool); UnityEngine.Object a16 = default(UnityEngine.Object); UnityEngine.Object a17 = default(UnityEngine.Object); r = (a16 == a17); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv26 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv26.Invoke(null, a16, a17); staticFuncInv26.Invoke(null); }

        /// <summary>
        /// Changing != to == here would still compile, since both share the invoker shape; only the
        /// operator line differs between the two stubs.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Inequality() { bool r = default(bool); UnityEngine.Object a16 = default(UnityEngine.Object); UnityEngine.Object a17 = default(UnityEngine.Object); r = (a16 != a17); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv27 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv27.Invoke(null, a16, a17); staticFuncInv27.Invoke(null); }

        /// <summary>
        /// Conversion stub for the OnScreenControl name; a18 is the only operand, so the invoker
        /// carries just one Object type argument before bool.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Implicit() { bool r = default(bool); UnityEngine.Object a18 = default(UnityEngine.Object); r = (bool)a18; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv28 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv28.Invoke(null, a18); staticFuncInv28.Invoke(null); }

        /// <summary>
        /// a18 and a19 are separate null locals; the == result would be the same true if one local
        /// were compared with itself.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Equality() { bool r = default(bool); UnityEngine.Object a18 = default(UnityEngine.Object); UnityEngine.Object a19 = default(UnityEngine.Object); r = (a18 == a19); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv29 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv29.Invoke(null, a18, a19); staticFuncInv29.Invoke(null); }

        /// <summary>
        /// Inequality for the OnScreenControl pair; two nulls give false, and invoker 30 takes the
        /// operands in the same order as the comparison.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Inequality() { bool r = default(bool); UnityEngine.Object a18 = default(UnityEngine.Object); UnityEngine.Object a19 = default(UnityEngine.Object); r = (a18 != a19); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv30 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv30.Invoke(null, a18, a19); staticFuncInv30.Invoke(null); }

        /// <summary>
        /// For the OnScreenStick name, a20 starts null and the cast returns false; the Invoke(null)
        /// call that follows passes no operand at all.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Implicit() { bool r = default(bool); UnityEngine.Object a20 = default(UnityEngine.Object); r = (bool)a20; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv31 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv31.Invoke(null, a20); staticFuncInv31.Invoke(null); }

        /// <summary>
        /// Both Invoke calls use the same invoker instance, so the construction with null happens
        /// once per method run, before either call.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Equality() { bool r = default(bool); UnityEngine.Object a20 = default(UnityEngine.Object); UnityEngine.Object a21 = default(UnityEngine.Object); r = (a20 == a21); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv32 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv32.Invoke(null, a20, a21); staticFuncInv32.Invoke(null); }

        /// <summary>
        /// Two null operands give r false here; the type arguments &lt;UnityEngine.Object,
        /// UnityEngine.Object, bool&gt; are identical to those in every other comparison stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Inequality() { bool r = default(bool); UnityEngine.Object a20 = default(UnityEngine.Object); UnityEngine.Object a21 = default(UnityEngine.Object); r = (a20 != a21); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv33 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv33.Invoke(null, a20, a21); staticFuncInv33.Invoke(null); }

        /// <summary>
        /// For the TouchSimulation name the same one-argument shape is kept: conversion on the null
        /// a22, then invoker 34 called twice.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Implicit() { bool r = default(bool); UnityEngine.Object a22 = default(UnityEngine.Object); r = (bool)a22; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv34 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv34.Invoke(null, a22); staticFuncInv34.Invoke(null); }

        /// <summary>
        /// == on a22 and a23 returns true for two nulls; the stub depends on nothing outside its
        /// own body.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Equality() { bool r = default(bool); UnityEngine.Object a22 = default(UnityEngine.Object); UnityEngine.Object a23 = default(UnityEngine.Object); r = (a22 == a23); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv35 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv35.Invoke(null, a22, a23); staticFuncInv35.Invoke(null); }

        /// <summary>
        /// This closes the InputSystem-named stubs; the TMPro-named stubs that follow keep the same
        /// locals, operators and invoker shapes.
        /// </summary>
        [Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Inequality() { bool r = default(bool); UnityEngine.Object a22 = default(UnityEngine.Object); UnityEngine.Object a23 = default(UnityEngine.Object); r = (a22 != a23); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv36 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv36.Invoke(null, a22, a23); staticFuncInv36.Invoke(null); }

        /// <summary>
        /// Although the name starts with TMPro, a24 is typed UnityEngine.Object, so the conversion
        /// is again UnityEngine.Object's; r becomes false for the null default.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Asset_op_Implicit() { bool r = default(bool); UnityEngine.Object a24 = default(UnityEngine.Object); r = (bool)a24; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv37 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv37.Invoke(null, a24); staticFuncInv37.Invoke(null); }

        /// <summary>
        /// Equality for the TMP_Asset name; a24 and a25 are both null, so r is true, then invoker
        /// 38 is called with both operands and with none.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Asset_op_Equality() { bool r = default(bool); UnityEngine.Object a24 = default(UnityEngine.Object); UnityEngine.Object a25 = default(UnityEngine.Object); r = (a24 == a25); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv38 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv38.Invoke(null, a24, a25); staticFuncInv38.Invoke(null); }

        /// <summary>
        /// != on the same pair gives false; the method body matches the earlier inequality stubs
        /// except for the local suffixes.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Asset_op_Inequality() { bool r = default(bool); UnityEngine.Object a24 = default(UnityEngine.Object); UnityEngine.Object a25 = default(UnityEngine.Object); r = (a24 != a25); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv39 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv39.Invoke(null, a24, a25); staticFuncInv39.Invoke(null); }

        /// <summary>
        /// For the TMP_ColorGradient name, conversion of the null a26 yields false, and invoker 40
        /// is built with null before its two calls.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ColorGradient_op_Implicit() { bool r = default(bool); UnityEngine.Object a26 = default(UnityEngine.Object); r = (bool)a26; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv40 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv40.Invoke(null, a26); staticFuncInv40.Invoke(null); }

        /// <summary>
        /// Both operands default to null and compare equal under UnityEngine.Object's ==, giving r
        /// true.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ColorGradient_op_Equality() { bool r = default(bool); UnityEngine.Object a26 = default(UnityEngine.Object); UnityEngine.Object a27 = default(UnityEngine.Object); r = (a26 == a27); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv41 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv41.Invoke(null, a26, a27); staticFuncInv41.Invoke(null); }

        /// <summary>
        /// Inequality for the TMP_ColorGradient pair; r is false for two nulls and is discarded
        /// when the method returns.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_ColorGradient_op_Inequality() { bool r = default(bool); UnityEngine.Object a26 = default(UnityEngine.Object); UnityEngine.Object a27 = default(UnityEngine.Object); r = (a26 != a27); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv42 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv42.Invoke(null, a26, a27); staticFuncInv42.Invoke(null); }

        /// <summary>
        /// For the TMP_Dropdown name the body uses only UnityEngine.Object, so a subclass's own
        /// operators, if any, are not what this stub references.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Dropdown_op_Implicit() { bool r = default(bool); UnityEngine.Object a28 = default(UnityEngine.Object); r = (bool)a28; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv43 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv43.Invoke(null, a28); staticFuncInv43.Invoke(null); }

        /// <summary>
        /// a28 and a29 follow the running numbering; == on two nulls sets r to true before invoker
        /// 44 is used.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Dropdown_op_Equality() { bool r = default(bool); UnityEngine.Object a28 = default(UnityEngine.Object); UnityEngine.Object a29 = default(UnityEngine.Object); r = (a28 == a29); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv44 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv44.Invoke(null, a28, a29); staticFuncInv44.Invoke(null); }

        /// <summary>
        /// Two null operands give false under !=; the invoker calls pass the null target first, as
        /// in every stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_Dropdown_op_Inequality() { bool r = default(bool); UnityEngine.Object a28 = default(UnityEngine.Object); UnityEngine.Object a29 = default(UnityEngine.Object); r = (a28 != a29); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv45 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv45.Invoke(null, a28, a29); staticFuncInv45.Invoke(null); }

        /// <summary>
        /// For the TMP_FontAsset name, the cast of the null a30 returns false, and the
        /// single-operand invoker is called with and without a30.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_FontAsset_op_Implicit() { bool r = default(bool); UnityEngine.Object a30 = default(UnityEngine.Object); r = (bool)a30; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv46 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv46.Invoke(null, a30); staticFuncInv46.Invoke(null); }

        /// <summary>
        /// Equality for the TMP_FontAsset pair; r is true for two nulls, and the two-operand
        /// invoker is invoked with both and with none.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_FontAsset_op_Equality() { bool r = default(bool); UnityEngine.Object a30 = default(UnityEngine.Object); UnityEngine.Object a31 = default(UnityEngine.Object); r = (a30 == a31); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv47 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv47.Invoke(null, a30, a31); staticFuncInv47.Invoke(null); }

        /// <summary>
        /// != on a30 and a31 yields false; nothing in the stub reads r, so only the references made
        /// by the body matter.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_FontAsset_op_Inequality() { bool r = default(bool); UnityEngine.Object a30 = default(UnityEngine.Object); UnityEngine.Object a31 = default(UnityEngine.Object); r = (a30 != a31); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv48 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv48.Invoke(null, a30, a31); staticFuncInv48.Invoke(null); }

        /// <summary>
        /// For the TMP_InputField name, a32 is null, so the conversion gives false; invoker 49
        /// follows the usual construct-then-invoke-twice order.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputField_op_Implicit() { bool r = default(bool); UnityEngine.Object a32 = default(UnityEngine.Object); r = (bool)a32; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv49 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv49.Invoke(null, a32); staticFuncInv49.Invoke(null); }

        /// <summary>
        /// Two null locals compared with == give true; the first Invoke then receives them in
        /// declaration order.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputField_op_Equality() { bool r = default(bool); UnityEngine.Object a32 = default(UnityEngine.Object); UnityEngine.Object a33 = default(UnityEngine.Object); r = (a32 == a33); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv50 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv50.Invoke(null, a32, a33); staticFuncInv50.Invoke(null); }

        /// <summary>
        /// Inequality for the TMP_InputField pair: false for two nulls, with invoker 51 sharing the
        /// two-operand shape.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputField_op_Inequality() { bool r = default(bool); UnityEngine.Object a32 = default(UnityEngine.Object); UnityEngine.Object a33 = default(UnityEngine.Object); r = (a32 != a33); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv51 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv51.Invoke(null, a32, a33); staticFuncInv51.Invoke(null); }

        /// <summary>
        /// For the TMP_InputValidator name the same conversion stub applies; with a34 null, r
        /// becomes false.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputValidator_op_Implicit() { bool r = default(bool); UnityEngine.Object a34 = default(UnityEngine.Object); r = (bool)a34; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv52 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv52.Invoke(null, a34); staticFuncInv52.Invoke(null); }

        /// <summary>
        /// a34 and a35 start null, so == returns true; the invoker type arguments match those of
        /// every other equality stub.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputValidator_op_Equality() { bool r = default(bool); UnityEngine.Object a34 = default(UnityEngine.Object); UnityEngine.Object a35 = default(UnityEngine.Object); r = (a34 == a35); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv53 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv53.Invoke(null, a34, a35); staticFuncInv53.Invoke(null); }

        /// <summary>
        /// != on two nulls gives false; as in every stub, the invoker is constructed before the
        /// first Invoke call.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_InputValidator_op_Inequality() { bool r = default(bool); UnityEngine.Object a34 = default(UnityEngine.Object); UnityEngine.Object a35 = default(UnityEngine.Object); r = (a34 != a35); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv54 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv54.Invoke(null, a34, a35); staticFuncInv54.Invoke(null); }

        /// <summary>
        /// For the TMP_PackageResourceImporterWindow name, conversion of the null a36 gives false,
        /// and invoker 55 is called with and without that operand.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_PackageResourceImporterWindow_op_Implicit() { bool r = default(bool); UnityEngine.Object a36 = default(UnityEngine.Object); r = (bool)a36; StaticFunctionInvoker<UnityEngine.Object, bool> staticFuncInv55 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null); staticFuncInv55.Invoke(null, a36); staticFuncInv55.Invoke(null); }

        /// <summary>
        /// Equality for the TMP_PackageResourceImporterWindow pair; two nulls give true, and
        /// invoker 56, the last in the running count, is called with both operands and then with
        /// none.
        /// </summary>
        [Preserve]
        public static void TMPro_TMP_PackageResourceImporterWindow_op_Equality() { bool r = default(bool); UnityEngine.Object a36 = default(UnityEngine.Object); UnityEngine.Object a37 = default(UnityEngine.Object); r = (a36 == a37); StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> staticFuncInv56 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null); staticFuncInv56.Invoke(null, a36, a37); staticFuncInv56.Invoke(null); }
    }

#pragma warning restore
}
