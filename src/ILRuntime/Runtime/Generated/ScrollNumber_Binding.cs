/*
 * Gives interpreted script code direct access to LastTarget, an instance int field of the host
 * ScrollNumber type. Register gives the AppDomain a boxed getter and setter, plus a pair that
 * copies the value to and from an interpreter stack slot. Each accessor casts the supplied o to
 * ScrollNumber, so o must be a ScrollNumber instance.
 */
using ILRuntime.CLR.Method;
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
    unsafe class ScrollNumber_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(global::ScrollNumber);
            field = type.GetField("LastTarget", flag);
            app.RegisterCLRFieldGetter(field, get_LastTarget_0);
            app.RegisterCLRFieldSetter(field, set_LastTarget_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_LastTarget_0, AssignFromStack_LastTarget_0);
        }



        static object get_LastTarget_0(ref object o)
        {
            return ((global::ScrollNumber)o).LastTarget;
        }

        static StackObject* CopyToStack_LastTarget_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::ScrollNumber)o).LastTarget;
            // An int is stored in the slot itself, tagged Integer, rather than on the managed
            // object stack, so the next free slot is simply __ret + 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires v to be a boxed Int32; any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        static void set_LastTarget_0(ref object o, object v)
        {
            ((global::ScrollNumber)o).LastTarget = (System.Int32)v;
        }

        static StackObject* AssignFromStack_LastTarget_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value holds the int directly, so no object lookup or Free is needed.
            System.Int32 @LastTarget = ptr_of_this_method->Value;
            ((global::ScrollNumber)o).LastTarget = @LastTarget;
            return ptr_of_this_method;
        }
    }
}
