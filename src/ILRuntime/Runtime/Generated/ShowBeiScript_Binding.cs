/*
 * Redirects interpreted calls to three instance methods of the host ShowBeiScript type: AllRest()
 * and both overloads of SetOneLight. Each overload gets its own redirection because Register
 * resolves methods by exact parameter list, an empty array for the parameterless forms and an
 * Int32 array for the other. Register also registers a factory, so the interpreter can create
 * ShowBeiScript arrays of a given length without reflection.
 */
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using System;
using System.Collections.Generic;
using System.Reflection;
using Object = System.Object;
using RType = ILRuntime.CLR.TypeSystem.ILType;
using StackObject = ILRuntime.Runtime.Stack.StackObject;

namespace ILRuntime.Runtime.Generated
{
    unsafe class ShowBeiScript_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ShowBeiScript);
            args = new Type[] { };
            method = type.GetMethod("AllRest", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AllRest_0);
            args = new Type[] { };
            method = type.GetMethod("SetOneLight", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetOneLight_1);
            // This is a separate lookup for the int overload, because the empty-array lookup above
            // matched only the parameterless SetOneLight.
            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("SetOneLight", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetOneLight_2);
            // The factory receives the requested length s; for example, s = 3 yields a
            // three-element array of nulls.
            app.RegisterCLRCreateArrayInstance(type, s => new global::ShowBeiScript[s]);


        }


        static StackObject* AllRest_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only the receiver is on the stack, so the void call leaves the top at its slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            var instance_of_this_method = (global::ShowBeiScript)typeof(global::ShowBeiScript).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AllRest();
            return __ret;
        }

        static StackObject* SetOneLight_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same single-slot layout as AllRest: the receiver alone, with no return value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            var instance_of_this_method = (global::ShowBeiScript)typeof(global::ShowBeiScript).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetOneLight();
            return __ret;
        }

        static StackObject* SetOneLight_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The receiver is at __esp - 2 and the int at __esp - 1; the void call leaves __ret at
            // the receiver's slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The int is read straight from the slot's Value, so unlike the receiver slot it needs
            // no Free.
            System.Int32 @nGeShu = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            var instance_of_this_method = (global::ShowBeiScript)typeof(global::ShowBeiScript).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing the receiver slot drops its managed-stack entry before the call.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetOneLight(nGeShu);
            return __ret;
        }
    }
}
