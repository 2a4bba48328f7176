/*
 * Routes interpreted calls to a set of UnityEngine.Animator methods and properties straight to
 * native Unity code instead of through reflection. Register looks up each member by name and exact
 * parameter types and pairs it with a static handler. The interpreter then calls that handler with
 * esp pointing just past the call's arguments. Each handler reads its arguments downward from esp,
 * releases object slots with Free, makes the real call and returns the new stack top: the first
 * argument slot for void calls, or one past a result written into that slot. Arguments are pushed
 * in declaration order, so the instance sits deepest and the last parameter is at esp-1.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using UE = UnityEngine;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class UnityEngine_Animator_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members that Animator itself declares. Instance plus
            // Static lets one flag set serve both the instance members and the static
            // StringToHash.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(UE.Animator);

            // Play is overloaded, so the exact parameter array picks the one-string form here and
            // the three-parameter form further down; a different array would match a different
            // overload.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("Play", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Play_0);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCurrentAnimatorStateInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentAnimatorStateInfo_1);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetCurrentAnimatorClipInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentAnimatorClipInfo_2);

            args = new Type[]{typeof(System.String), typeof(System.Int32), typeof(System.Single)};
            method = type.GetMethod("Play", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Play_3);

            args = new Type[]{typeof(System.Single)};
            // Properties are registered through their accessor names, so set_speed and the
            // runtimeAnimatorController getter and setter are matched like ordinary methods.
            method = type.GetMethod("set_speed", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_speed_4);

            args = new Type[]{typeof(System.String), typeof(System.Boolean)};
            method = type.GetMethod("SetBool", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetBool_5);

            args = new Type[]{typeof(System.String), typeof(System.Int32)};
            method = type.GetMethod("SetInteger", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetInteger_6);


            args = new Type[]{typeof(UE.RuntimeAnimatorController)};
            method = type.GetMethod("set_runtimeAnimatorController", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_runtimeAnimatorController_7);

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("StringToHash", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StringToHash_8);

            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("HasState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, HasState_9);

            // An empty parameter array matches the parameterless getter.
            args = new Type[]{};
            method = type.GetMethod("get_runtimeAnimatorController", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_runtimeAnimatorController_10);

            // Lets the interpreter create real Animator arrays of length s without reflection.
            app.RegisterCLRCreateArrayInstance(type, s => new UE.Animator[s]);
        }


        /// <summary>
        /// The instance is at esp-2 and the state name at esp-1; since Play returns nothing, the
        /// returned ptr_this_2 becomes the new stack top, popping both slots.
        /// </summary>
        static StackObject* Play_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_this_2 = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_name_3 = ILIntepreter.Minus(__esp, 1);
            // The name is an object reference, so it is fetched from __mStack through ToObject and
            // checked as a string before its slot is freed.
            System.String name_3 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_name_3, __domain, __mStack));
            __intp.Free(ptr_name_3);

            // Recomputed before the instance is read; it yields the same address as the first
            // assignment.
            ptr_this_2 = ILIntepreter.Minus(__esp, 2);
            UE.Animator this_2 = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_this_2, __domain, __mStack));
            __intp.Free(ptr_this_2);
            this_2.Play(name_3);

            return ptr_this_2;
        }
        static StackObject* GetCurrentAnimatorStateInfo_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_this_2 = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_layerIndex_3 = ILIntepreter.Minus(__esp, 1);
            // The layer index is a plain integer held in the slot's Value, so it is not fetched
            // from __mStack and its slot is not freed.
            System.Int32 layerIndex_3 = ptr_layerIndex_3->Value;

            ptr_this_2 = ILIntepreter.Minus(__esp, 2);
            UE.Animator this_2 = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_this_2, __domain, __mStack));
            __intp.Free(ptr_this_2);
            var result_of_this_method = this_2.GetCurrentAnimatorStateInfo(layerIndex_3);

            // The returned struct goes through PushObject into the instance's slot, so the result
            // replaces the consumed arguments and the pointer PushObject returns is the new top.
            return ILIntepreter.PushObject(ptr_this_2, __mStack, result_of_this_method);
        }
        static StackObject* GetCurrentAnimatorClipInfo_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_this_2 = ILIntepreter.Minus(__esp, 2);

            StackObject* ptr_layerIndex_3 = ILIntepreter.Minus(__esp, 1);
            System.Int32 layerIndex_3 = ptr_layerIndex_3->Value;

            ptr_this_2 = ILIntepreter.Minus(__esp, 2);
            UE.Animator this_2 = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_this_2, __domain, __mStack));
            __intp.Free(ptr_this_2);
            // The clip info result takes the same path as the state info above and overwrites the
            // instance slot.
            var result_of_this_method = this_2.GetCurrentAnimatorClipInfo(layerIndex_3);

            return ILIntepreter.PushObject(ptr_this_2, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Four slots: the instance at esp-4, the name at esp-3, the layer at esp-2 and the
        /// normalized time, as float bits, at esp-1.
        /// </summary>
        static StackObject* Play_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_this_4 = ILIntepreter.Minus(__esp, 4);

            StackObject* ptr_normalizedTime_7 = ILIntepreter.Minus(__esp, 1);
            // The slot's int bits are reinterpreted as a float, not converted: a stored 1.0f reads
            // back as 1.0, while a plain cast of the same bits would give a number near one
            // billion.
            System.Single normalizedTime_7 = *(float*)&ptr_normalizedTime_7->Value;

            StackObject* ptr_layer_6 = ILIntepreter.Minus(__esp, 2);
            // Each slot is addressed from esp, so reading the last parameter first does not affect
            // which value lands in which argument.
            System.Int32 layer_6 = ptr_layer_6->Value;

            StackObject* ptr_stateName_5 = ILIntepreter.Minus(__esp, 3);
            System.String stateName_5 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_stateName_5, __domain, __mStack));
            __intp.Free(ptr_stateName_5);

            ptr_this_4 = ILIntepreter.Minus(__esp, 4);
            UE.Animator this_4 = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_this_4, __domain, __mStack));
            __intp.Free(ptr_this_4);
            this_4.Play(stateName_5, layer_6, normalizedTime_7);

            // Returning the deepest slot pops all four arguments, since this Play overload has no
            // result.
            return ptr_this_4;
        }
        /// <summary>
        /// The property setter takes the instance at esp-2 and the speed, as float bits, at esp-1.
        /// </summary>
        static StackObject* set_speed_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The same float bit reinterpretation as in Play_3.
            System.Single value_2 = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UE.Animator instance_of_this_method = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigning the property runs Unity's speed setter on the instance.
            instance_of_this_method.speed = value_2;

            return ptr_of_this_method;
        }
        static StackObject* SetBool_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_this_3 = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_value_5 = ILIntepreter.Minus(__esp, 1);
            // Booleans arrive as integers, and only exactly 1 counts as true; 0, or any other
            // value such as 2, becomes false.
            System.Boolean value_5 = ptr_value_5->Value == 1;


            StackObject* ptr_name_4 = ILIntepreter.Minus(__esp, 2);
            System.String name_4 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_name_4, __domain, __mStack));
            __intp.Free(ptr_name_4);

            ptr_this_3 = ILIntepreter.Minus(__esp, 3);
            UE.Animator this_3 = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_this_3, __domain, __mStack));
            __intp.Free(ptr_this_3);
            this_3.SetBool(name_4, value_5);

            return ptr_this_3;
        }
        static StackObject* SetInteger_6(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_this_3 = ILIntepreter.Minus(__esp, 3);

            StackObject* ptr_value_5 = ILIntepreter.Minus(__esp, 1);
            // The integer is at esp-1, the name at esp-2 and the instance at esp-3; as in
            // SetBool_5, the instance slot is returned to pop all three.
            System.Int32 value_5 = ptr_value_5->Value;


            StackObject* ptr_name_4 = ILIntepreter.Minus(__esp, 2);
            System.String name_4 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_name_4, __domain, __mStack));
            __intp.Free(ptr_name_4);

            ptr_this_3 = ILIntepreter.Minus(__esp, 3);
            UE.Animator this_3 = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_this_3, __domain, __mStack));
            __intp.Free(ptr_this_3);
            this_3.SetInteger(name_4, value_5);

            return ptr_this_3;
        }

        /// <summary>
        /// The property setter takes two slots: the instance at esp-2 and the new controller at
        /// esp-1. ptr_of_this_method is reused for both.
        /// </summary>
        static StackObject* set_runtimeAnimatorController_7(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The controller is an object reference, so it comes from __mStack and its slot is
            // freed, unlike the float read in set_speed_4.
            UE.RuntimeAnimatorController value_2 = (UE.RuntimeAnimatorController)typeof(UE.RuntimeAnimatorController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UE.Animator instance_of_this_method = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.runtimeAnimatorController = value_2;

            // After its reuse, ptr_of_this_method points at esp-2, the instance slot, which
            // becomes the new top.
            return ptr_of_this_method;
        }

        /// <summary>
        /// This is a static call with no instance, so the single string at esp-1 is the only slot
        /// consumed.
        /// </summary>
        static StackObject* StringToHash_8(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_value = ILIntepreter.Minus(__esp, 1);
            System.String value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_value, __domain, __mStack));
            __intp.Free(ptr_value);

            int obj = UE.Animator.StringToHash(value);

            // The hash overwrites the argument slot as an Integer, so returning __ret + 1 leaves
            // exactly one value, the result, where the argument was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = obj;

            return __ret + 1;
        }

        static StackObject* HasState_9(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The top argument is HasState's second parameter, the state ID.
            StackObject* ptr_stateID_3 = ILIntepreter.Minus(__esp, 1);
            System.Int32 stateID_3 = ptr_stateID_3->Value;

            // Unity's HasState takes layerIndex first, so it sits one slot deeper than the state
            // ID.
            StackObject* ptr_layerIndex_4 = ILIntepreter.Minus(__esp, 2);
            System.Int32 layerIndex_4 = ptr_layerIndex_4->Value;

            StackObject* ptr_this_2 = ILIntepreter.Minus(__esp, 3);
            UE.Animator this_2 = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_this_2, __domain, __mStack));
            __intp.Free(ptr_this_2);

            bool has = this_2.HasState(layerIndex_4, stateID_3);

            // The result goes into the deepest of the three slots, the instance's, so returning
            // __ret + 1 pops the instance and both integers and leaves one value, with true stored
            // as 1 and false as 0.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = has ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The getter's only slot is the instance at esp-1, and PushObject writes the controller
        /// over it.
        /// </summary>
        static StackObject* get_runtimeAnimatorController_10(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UE.Animator instance_of_this_method = (UE.Animator)typeof(UE.Animator).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.runtimeAnimatorController;
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }
    }
}
