/*
 * Binds the CLR class OperateSkeletonGraphic to the ILRuntime interpreter so that interpreted code
 * can call six of its instance methods and read and write its _SkeletonOver delegate field without
 * reflection. Register must run against the AppDomain before interpreted code uses these members.
 * It looks up each member by name and exact parameter types and hands the matching static stub to
 * the AppDomain. Each method stub reads its arguments from the top of the stack downward, from the
 * last argument at esp-1 down to the instance beneath them. It then frees the object slots it
 * used, calls the real method, and returns the instance's slot as the new stack top, since every
 * bound method returns void.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using System;
using System.Reflection;
using System.Linq;
using UnityEngine;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class OperateSkeletonGraphic_Binding
    {
        /// <summary>
        /// Each lookup uses the exact parameter list, so if a signature in OperateSkeletonGraphic
        /// changes, the matching Type array here must change too, or GetMethod returns null for
        /// that entry.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Combining Public, NonPublic, Instance and Static lets a lookup find the member
            // whatever its visibility or static-ness.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::OperateSkeletonGraphic);

            args = new Type[]{typeof(System.Int32), typeof(System.String), typeof(System.Boolean)};
            method = type.GetMethod("SetAnimation", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetAnimation_0);

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("SetAniName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetAniName_1);

            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("SetinitialSkinName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetinitialSkinName_2);

            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("Initialize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Initialize_3);

            args = new Type[]{};
            method = type.GetMethod("SetFeiself", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetFeiself_4);

            args = new Type[]{typeof(System.Int32), typeof(System.String), typeof(System.Boolean), typeof(System.Single)};
            method = type.GetMethod("AddAnimation", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddAnimation_5);

            // _SkeletonOver gets four accessors: a getter and a setter that move the value as a
            // plain object, and a copy/assign pair that move it between the field and the
            // interpreter stack.
            field = type.GetField("_SkeletonOver", flag);
            app.RegisterCLRFieldGetter(field, get__SkeletonOver_0);
            app.RegisterCLRFieldSetter(field, set__SkeletonOver_0);
            app.RegisterCLRFieldBinding(field, CopyToStack__SkeletonOver_0, AssignFromStack__SkeletonOver_0);

            // Registers a factory so the interpreter can allocate OperateSkeletonGraphic arrays of
            // size s directly; for example, new OperateSkeletonGraphic[3] in interpreted code
            // yields a real CLR array of length 3.
            app.RegisterCLRCreateArrayInstance(type, s => new global::OperateSkeletonGraphic[s]);


        }


        /// <summary>
        /// Three arguments plus the instance take four slots: the instance at esp-4, index at
        /// esp-3, name at esp-2 and the loop flag at esp-1.
        /// </summary>
        static StackObject* SetAnimation_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Because SetAnimation returns void, the result pointer is the instance's own slot, so
            // returning it pops all four slots at once.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool arrives as an int in Value; only 1 reads as true, so 0 gives false.
            System.Boolean @isLoop = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @strname = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only slots holding managed references are freed; the int and bool slots store their
            // values inline and need no release.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // CheckCLRTypes converts the object taken from the managed stack into the CLR form
            // that the cast to OperateSkeletonGraphic expects.
            global::OperateSkeletonGraphic instance_of_this_method = (global::OperateSkeletonGraphic)typeof(global::OperateSkeletonGraphic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetAnimation(@index, @strname, @isLoop);

            return __ret;
        }

        /// <summary>
        /// Two slots are used: the instance at esp-2 and the string at esp-1, and __ret at esp-2
        /// discards both after the void call.
        /// </summary>
        static StackObject* SetAniName_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @str = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::OperateSkeletonGraphic instance_of_this_method = (global::OperateSkeletonGraphic)typeof(global::OperateSkeletonGraphic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetAniName(@str);

            return __ret;
        }

        /// <summary>
        /// Uses the same two-slot layout as SetAniName_1, with the skin name string at esp-1.
        /// </summary>
        static StackObject* SetinitialSkinName_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @skinName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::OperateSkeletonGraphic instance_of_this_method = (global::OperateSkeletonGraphic)typeof(global::OperateSkeletonGraphic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetinitialSkinName(@skinName);

            return __ret;
        }

        /// <summary>
        /// The bool argument is stored inline, so only the instance slot at esp-2 needs to be
        /// freed.
        /// </summary>
        static StackObject* Initialize_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @overwrite = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::OperateSkeletonGraphic instance_of_this_method = (global::OperateSkeletonGraphic)typeof(global::OperateSkeletonGraphic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Initialize(@overwrite);

            return __ret;
        }

        /// <summary>
        /// With no arguments, the instance alone sits at esp-1, and returning that slot removes it
        /// from the stack.
        /// </summary>
        static StackObject* SetFeiself_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::OperateSkeletonGraphic instance_of_this_method = (global::OperateSkeletonGraphic)typeof(global::OperateSkeletonGraphic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetFeiself();

            return __ret;
        }

        /// <summary>
        /// Five slots: this at esp-5, track index at esp-4, name at esp-3, loop flag at esp-2,
        /// delay at esp-1; the float travels as its bits in Value.
        /// </summary>
        static StackObject* AddAnimation_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret at esp-5 is the instance's slot, so the void call leaves nothing of the five
            // slots behind.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @delay = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @isLoop = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.String @strname = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::OperateSkeletonGraphic instance_of_this_method = (global::OperateSkeletonGraphic)typeof(global::OperateSkeletonGraphic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.AddAnimation(@index, @strname, @isLoop, @delay);

            return __ret;
        }


        /// <summary>
        /// This getter returns the delegate as an object; if o is not an OperateSkeletonGraphic,
        /// the cast throws an InvalidCastException.
        /// </summary>
        static object get__SkeletonOver_0(ref object o)
        {
            return ((global::OperateSkeletonGraphic)o)._SkeletonOver;
        }
        /// <summary>
        /// PushObject stores the delegate at __ret and returns the pointer that becomes the
        /// interpreter's new stack top.
        /// </summary>
        static StackObject* CopyToStack__SkeletonOver_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::OperateSkeletonGraphic)o)._SkeletonOver;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// This is a plain cast with no conversion, so v must already be an Action&lt;string&gt; or
        /// null.
        /// </summary>
        static void set__SkeletonOver_0(ref object o, object v)
        {
            ((global::OperateSkeletonGraphic)o)._SkeletonOver = (System.Action<System.String>)v;
        }
        /// <summary>
        /// Unlike set__SkeletonOver_0, this path passes the IsDelegate flag so that CheckCLRTypes
        /// treats the target as a delegate type when converting the stack value.
        /// </summary>
        static StackObject* AssignFromStack__SkeletonOver_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ((global::OperateSkeletonGraphic)o)._SkeletonOver = (System.Action<System.String>)typeof(System.Action<System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            // Returns the slot it read from unchanged, so this stub does not move the stack
            // position.
            return ptr_of_this_method;
        }

    }
}
