/*
 * Redirects interpreted calls to ParticleControl.Play to a static stub so that the call skips
 * reflection. The stub takes the instance from the top stack slot, frees it, calls Play and
 * returns that slot as the new stack top, since Play takes no arguments and returns nothing.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using System;
using System.Reflection;
using UnityEngine;

namespace ILRuntime.Runtime.Generated
{
    unsafe class ParticleControl_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            System.Type[] args;
            Type type = typeof(global::ParticleControl);

            // The empty Type array selects only the parameterless Play overload.
            args = new Type[]{};
            method = type.GetMethod("Play", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Play_0);


        }


        static StackObject* Play_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ParticleControl instance_of_this_method = (global::ParticleControl)typeof(global::ParticleControl).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the call; the local instance_of_this_method still holds
            // the reference that Play is invoked on.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Play();

            return __ret;
        }


    }
}
