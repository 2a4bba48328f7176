/*
 * Lets interpreted code read and write three fields of PirateShipBox: the GameObject fields
 * Go_Root and Go_LiZi and the Animation field BoxAni. For each field, Register looks it up by name
 * and registers a plain getter and setter plus a stack copy/assign pair. It also registers a
 * factory for PirateShipBox arrays. Every accessor casts o to PirateShipBox, so passing any other
 * object throws an InvalidCastException. The three accessor groups are identical apart from field
 * name and type, and their numeric suffixes 0 to 2 follow the registration order.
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
    unsafe class PirateShipBox_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type type = typeof(global::PirateShipBox);

            // Each name must match the field exactly; if a field is renamed in PirateShipBox,
            // GetField returns null for it.
            field = type.GetField("Go_Root", flag);
            app.RegisterCLRFieldGetter(field, get_Go_Root_0);
            app.RegisterCLRFieldSetter(field, set_Go_Root_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Go_Root_0, AssignFromStack_Go_Root_0);
            field = type.GetField("Go_LiZi", flag);
            app.RegisterCLRFieldGetter(field, get_Go_LiZi_1);
            app.RegisterCLRFieldSetter(field, set_Go_LiZi_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Go_LiZi_1, AssignFromStack_Go_LiZi_1);
            field = type.GetField("BoxAni", flag);
            app.RegisterCLRFieldGetter(field, get_BoxAni_2);
            app.RegisterCLRFieldSetter(field, set_BoxAni_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_BoxAni_2, AssignFromStack_BoxAni_2);

            // Registers a factory so that interpreted code creating PirateShipBox[n] gets a real
            // CLR array of length n.
            app.RegisterCLRCreateArrayInstance(type, s => new global::PirateShipBox[s]);

        }



        /// <summary>
        /// Returns the GameObject as a plain object for the getter path.
        /// </summary>
        static object get_Go_Root_0(ref object o)
        {
            return ((global::PirateShipBox)o).Go_Root;
        }
        /// <summary>
        /// PushObject stores the reference at __ret and returns the next slot, which the
        /// interpreter uses as its new stack top.
        /// </summary>
        static StackObject* CopyToStack_Go_Root_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PirateShipBox)o).Go_Root;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// This is a plain cast, so v must already be a GameObject or null.
        /// </summary>
        static void set_Go_Root_0(ref object o, object v)
        {
            ((global::PirateShipBox)o).Go_Root = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Unlike the setter, the stack path runs CheckCLRTypes before the cast, then returns
        /// ptr_of_this_method unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Go_Root_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //AssignFromStack FieldAccess Object
            ((global::PirateShipBox)o).Go_Root = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            return ptr_of_this_method;
        }


        /// <summary>
        /// Go_LiZi follows the same four-accessor pattern as Go_Root, with the same GameObject
        /// type.
        /// </summary>
        static object get_Go_LiZi_1(ref object o)
        {
            return ((global::PirateShipBox)o).Go_LiZi;
        }
        static StackObject* CopyToStack_Go_LiZi_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PirateShipBox)o).Go_LiZi;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Go_LiZi_1(ref object o, object v)
        {
            ((global::PirateShipBox)o).Go_LiZi = (UnityEngine.GameObject)v;
        }
        /// <summary>
        /// Converts the stack value with CheckCLRTypes and casts it to GameObject before storing it
        /// in Go_LiZi.
        /// </summary>
        static StackObject* AssignFromStack_Go_LiZi_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //AssignFromStack FieldAccess Object
            ((global::PirateShipBox)o).Go_LiZi = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            return ptr_of_this_method;
        }


        /// <summary>
        /// BoxAni differs only in type: its accessors cast to UnityEngine.Animation instead of
        /// GameObject.
        /// </summary>
        static object get_BoxAni_2(ref object o)
        {
            return ((global::PirateShipBox)o).BoxAni;
        }
        static StackObject* CopyToStack_BoxAni_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PirateShipBox)o).BoxAni;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The value v must already be an Animation or null, since no conversion happens before the
        /// cast.
        /// </summary>
        static void set_BoxAni_2(ref object o, object v)
        {
            ((global::PirateShipBox)o).BoxAni = (UnityEngine.Animation)v;
        }
        /// <summary>
        /// Returns the slot it read from, so the caller's stack position stays where it was.
        /// </summary>
        static StackObject* AssignFromStack_BoxAni_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //AssignFromStack FieldAccess Object
            ((global::PirateShipBox)o).BoxAni = (UnityEngine.Animation)typeof(UnityEngine.Animation).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            return ptr_of_this_method;
        }

    }
}
