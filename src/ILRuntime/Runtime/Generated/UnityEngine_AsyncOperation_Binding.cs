/*
 * Lets interpreted code read an AsyncOperation's completion flag and progress through direct
 * engine calls instead of reflection. Once Register has hooked both getters into the AppDomain,
 * each interpreted call lands in one of the two handlers below. Each handler takes the instance
 * off the stack, reads the property and leaves one typed result in the instance's place.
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
    unsafe partial class UnityEngine_AsyncOperation_Binding
    {
        /// <summary>
        /// Redirects AsyncOperation getters so interpreted code can poll a load without reflection.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on AsyncOperation itself, so
            // inherited members are not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(UE.AsyncOperation);
            args = new Type[]{};
            // A property getter is looked up by its accessor name with an empty parameter list.
            method = type.GetMethod("get_isDone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isDone_0);

            args = new Type[]{};
            method = type.GetMethod("get_progress", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_progress_1);
        }

        /// <summary>
        /// The instance at esp-1 is consumed, and its slot is reused for the bool result.
        /// </summary>
        static StackObject* get_isDone_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UE.AsyncOperation instance_of_this_method = (UE.AsyncOperation)typeof(UE.AsyncOperation).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is converted and its slot is freed before that same slot is overwritten
            // with the result.
            __intp.Free(ptr_of_this_method);

            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            bool obj = instance_of_this_method.isDone;
            __ret->ObjectType = ObjectTypes.Integer;
            // isDone is pushed as Integer 1 or 0.
            __ret->Value = obj ? 1 : 0;

            // The stack height is unchanged: one slot came in as the instance and one slot goes
            // out as the result.
            return __ret + 1;
        }

        /// <summary>
        /// The instance slot is reused for the result, written as the bits of a float.
        /// </summary>
        static StackObject* get_progress_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UE.AsyncOperation instance_of_this_method = (UE.AsyncOperation)typeof(UE.AsyncOperation).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            float obj = instance_of_this_method.progress;
            // The Float tag tells the interpreter to read Value back as float bits, for example
            // 0.9 stays 0.9, rather than as an integer.
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = obj;

            return __ret + 1;
        }
    }
}
