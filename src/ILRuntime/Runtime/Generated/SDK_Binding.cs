/*
 * Lets interpreted script code call the host SDK type's two parameterless static methods and read
 * or write its static WeiXinResponeCode field directly, instead of going through reflection.
 * Register must run against the AppDomain before scripts use these members. It looks up each
 * member by name and exact signature and gives the AppDomain a redirection or accessor delegate
 * for it. The redirections call the real member and push any result onto the interpreter's
 * evaluation stack. The field accessors either work on boxed objects or read and write stack
 * slots.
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
    unsafe class SDK_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly skips inherited members, so only members declared on SDK itself can
            // match.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SDK);
            // An empty Type array selects the parameterless overload.
            args = new Type[] { };
            method = type.GetMethod("WxGetCode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WxGetCode_0);
            args = new Type[] { };
            method = type.GetMethod("NetshieldGetClentIp", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, NetshieldGetClentIp_1);
            field = type.GetField("WeiXinResponeCode", flag);
            app.RegisterCLRFieldGetter(field, get_WeiXinResponeCode_0);
            app.RegisterCLRFieldSetter(field, set_WeiXinResponeCode_0);
            // These stack-level accessors are registered alongside the object-based getter and
            // setter above.
            app.RegisterCLRFieldBinding(field, CopyToStack_WeiXinResponeCode_0, AssignFromStack_WeiXinResponeCode_0);
        }


        static StackObject* WxGetCode_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The target is static and takes no arguments, so nothing is popped and the return
            // slot is the current top; the void call hands it back unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            global::SDK.WxGetCode();
            return __ret;
        }

        static StackObject* NetshieldGetClentIp_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = global::SDK.NetshieldGetClentIp();

            // PushObject writes the result into the return slot and returns the new top just past
            // it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The o argument is ignored because the field is static.
        /// </summary>
        static object get_WeiXinResponeCode_0(ref object o)
        {
            return global::SDK.WeiXinResponeCode;
        }

        static StackObject* CopyToStack_WeiXinResponeCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::SDK.WeiXinResponeCode;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_WeiXinResponeCode_0(ref object o, object v)
        {
            global::SDK.WeiXinResponeCode = (System.Action<System.String>)v;
        }

        static StackObject* AssignFromStack_WeiXinResponeCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes, flagged for delegates, adapts the stack value to Action<string>
            // before the cast; the slot pointer is returned unchanged.
            global::SDK.WeiXinResponeCode = (System.Action<System.String>)typeof(System.Action<System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            return ptr_of_this_method;
        }
    }
}
