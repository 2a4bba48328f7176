/*
 * Exposes the RectTransform field target of ParMove to the ILRuntime interpreter by registering
 * four accessors for it. The getter and setter move the value as a plain object, while CopyToStack
 * and AssignFromStack move it between the field and the interpreter stack.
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
    unsafe class ParMove_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type type = typeof(global::ParMove);

            // GetField uses the same broad binding flags, so target is found whether it is public
            // or not.
            field = type.GetField("target", flag);
            app.RegisterCLRFieldGetter(field, get_target_0);
            app.RegisterCLRFieldSetter(field, set_target_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_target_0, AssignFromStack_target_0);


        }



        static object get_target_0(ref object o)
        {
            return ((global::ParMove)o).target;
        }
        /// <summary>
        /// The reference is pushed at __ret, and the pointer PushObject returns becomes the new
        /// stack top.
        /// </summary>
        static StackObject* CopyToStack_target_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ParMove)o).target;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// This is a direct cast with no conversion, so v must already be a RectTransform or null.
        /// </summary>
        static void set_target_0(ref object o, object v)
        {
            ((global::ParMove)o).target = (UnityEngine.RectTransform)v;
        }
        /// <summary>
        /// Reads the object at ptr_of_this_method, converts it with CheckCLRTypes and casts it to
        /// RectTransform before storing it; the pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_target_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //AssignFromStack FieldAccess Object
            ((global::ParMove)o).target = (UnityEngine.RectTransform)typeof(UnityEngine.RectTransform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            return ptr_of_this_method;
        }

    }
}
