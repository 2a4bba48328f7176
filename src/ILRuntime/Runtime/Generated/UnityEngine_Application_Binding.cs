/*
 * Redirects interpreted reads of three static UnityEngine.Application properties, and calls to
 * Application.Quit, to direct native calls. Register binds each parameterless accessor or method
 * to its handler. None of these handlers take arguments, so each one works at esp itself rather
 * than below it.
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
    unsafe class UnityEngine_Application_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Every member registered here is static, and the Static flag is what lets GetMethod
            // find them.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(UE.Application);
            args = new Type[]{};
            method = type.GetMethod("get_isEditor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isEditor_0);

            args = new Type[]{};
            method = type.GetMethod("get_targetFrameRate", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_targetFrameRate_1);

            args = new Type[]{};
            method = type.GetMethod("get_isPlaying", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isPlaying_2);

            args = new Type[]{};
            method = type.GetMethod("Quit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Quit_3);
        }

        static StackObject* get_isEditor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            // With no arguments, Minus(__esp, 0) is esp itself, the first free slot; the result is
            // written there, and returning __ret + 1 grows the stack by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            bool obj = UE.Application.isEditor;
            __ret->ObjectType = ObjectTypes.Integer;
            // Booleans go onto the stack as Integer 1 or 0, the same form SetBool_5 reads back.
            __ret->Value = obj ? 1 : 0;

            return __ret + 1;
        }

        static StackObject* get_targetFrameRate_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            int obj = UE.Application.targetFrameRate;
            __ret->ObjectType = ObjectTypes.Integer;
            // The frame rate is stored as a raw Integer, so any int value, negative included,
            // passes through unchanged.
            __ret->Value = obj;

            return __ret + 1;
        }

        static StackObject* get_isPlaying_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            bool obj = UE.Application.isPlaying;
            __ret->ObjectType = ObjectTypes.Integer;
            // Uses the same 1 or 0 encoding as isEditor.
            __ret->Value = obj ? 1 : 0;

            return __ret + 1;
        }

        static StackObject* Quit_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;



            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            UE.Application.Quit();


            // Quit returns nothing and consumed nothing, so the stack top is handed back
            // unchanged.
            return __ret;
        }
    }
}
