/*
 * Redirects interpreted calls to two instance methods of the host SearchInputField type,
 * ClearOptions() and AddOptions(List<string>), so they become direct calls. Register finds each
 * method by its exact parameter list. Each redirection reads the arguments and then the receiver
 * from the interpreter stack, frees their slots, and calls the method on the real instance.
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
    unsafe class SearchInputField_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::SearchInputField);
            args = new Type[] { };
            method = type.GetMethod("ClearOptions", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ClearOptions_0);
            args = new Type[] { typeof(System.Collections.Generic.List<System.String>) };
            method = type.GetMethod("AddOptions", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddOptions_1);
        }


        static StackObject* ClearOptions_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The receiver takes one slot and the method returns nothing, so after the call the
            // stack top is the receiver's slot, one below __esp.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject resolves the slot through the managed stack, and CheckCLRTypes converts the
            // result to the CLR type before the cast.
            var instance_of_this_method = (global::SearchInputField)typeof(global::SearchInputField).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's managed-stack entry once the reference is held in a local.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ClearOptions();
            return __ret;
        }

        static StackObject* AddOptions_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Two slots are consumed: the receiver at __esp - 2 and the list argument at __esp -
            // 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;

            // Arguments are read from the top down, so the last parameter is nearest __esp.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<System.String> @options = (System.Collections.Generic.List<System.String>)typeof(System.Collections.Generic.List<System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The receiver is read last, because it was pushed before the argument.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            var instance_of_this_method = (global::SearchInputField)typeof(global::SearchInputField).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AddOptions(options);
            return __ret;
        }
    }
}
