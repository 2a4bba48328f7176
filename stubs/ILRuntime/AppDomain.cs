// Working replacement of the ILRuntime interpreter's CLR-binding surface: the domain keeps what the
// bindings register, and the interpreter calls a bound member the way interpreted code does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using ILRuntime.CLR.Method;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    /// <summary>
    /// The CLRMethod given to a redirection is always null when ILIntepreter.Invoke calls it,
    /// whereas ILRuntime passes the method being called.
    /// </summary>
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, UncheckedList<object> mStack, CLRMethod method, bool isNewObj);

    public delegate object CLRFieldGetterDelegate(ref object target);

    public delegate void CLRFieldSetterDelegate(ref object target, object value);

    public unsafe delegate StackObject* CLRFieldBindingDelegate(ref object target, ILIntepreter intp, StackObject* esp, UncheckedList<object> mStack);

    public delegate object CLRCreateArrayInstanceDelegate(int size);

    // A null member, from a lookup that found nothing, is ignored.
    public class AppDomain
    {
        public readonly Dictionary<MethodBase, CLRRedirectionDelegate> RedirectMap = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetterMap = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetterMap = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        public readonly Dictionary<FieldInfo, (CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)> FieldBindingMap = new Dictionary<FieldInfo, (CLRFieldBindingDelegate, CLRFieldBindingDelegate)>();
        public readonly Dictionary<Type, CLRCreateArrayInstanceDelegate> ArrayCreators = new Dictionary<Type, CLRCreateArrayInstanceDelegate>();

        public void RegisterCLRMethodRedirection(MethodBase method, CLRRedirectionDelegate func)
        {
            if (method != null)
            {
                RedirectMap[method] = func;
            }
        }

        public void RegisterCLRFieldGetter(FieldInfo field, CLRFieldGetterDelegate getter)
        {
            if (field != null)
            {
                FieldGetterMap[field] = getter;
            }
        }

        public void RegisterCLRFieldSetter(FieldInfo field, CLRFieldSetterDelegate setter)
        {
            if (field != null)
            {
                FieldSetterMap[field] = setter;
            }
        }

        public void RegisterCLRFieldBinding(FieldInfo field, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            if (field != null)
            {
                FieldBindingMap[field] = (copyToStack, assignFromStack);
            }
        }

        public void RegisterCLRCreateArrayInstance(Type type, CLRCreateArrayInstanceDelegate creator)
        {
            ArrayCreators[type] = creator;
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        /// <summary>
        /// The stack is one fixed block of 64 slots, allocated once per interpreter, far smaller
        /// than ILRuntime's own runtime stack.
        /// </summary>
        const int StackSize = 64;
        readonly StackObject* stackBase;
        readonly UncheckedList<object> mStack = new UncheckedList<object>();

        public ILIntepreter(ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            AppDomain = domain;
            stackBase = (StackObject*)NativeMemory.AllocZeroed(StackSize, (nuint)sizeof(StackObject));
        }

        ~ILIntepreter()
        {
            NativeMemory.Free(stackBase);
        }

        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            return esp + 1;
        }

        // Releases the slot's entry in the managed list.
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object)
            {
                if (esp->Value == mStack.Count - 1)
                {
                    mStack.RemoveAt(esp->Value);
                }
                else
                {
                    mStack[esp->Value] = null;
                }
            }
            esp->ObjectType = ObjectTypes.Null;
        }

        // Pushes this (unless static) and the arguments, runs the registered redirection and reads
        // its result back.
        public object Invoke(MethodBase method, object instance, params object[] args)
        {
            StackObject* esp = method.IsStatic ? stackBase : Push(stackBase, instance);
            foreach (object arg in args)
            {
                esp = Push(esp, arg);
            }
            StackObject* ret = AppDomain.RedirectMap[method](this, esp, mStack, null, false);
            Type returnType = method is MethodInfo info ? info.ReturnType : typeof(void);
            return Result(ret, returnType);
        }

        // Reads a field through its getter, or through its stack binding.
        public object GetField(FieldInfo field, object instance, bool throughStack)
        {
            if (!throughStack)
            {
                return AppDomain.FieldGetterMap[field](ref instance);
            }
            StackObject* ret = AppDomain.FieldBindingMap[field].copyToStack(ref instance, this, stackBase, mStack);
            return Result(ret, field.FieldType);
        }

        // Writes a field through its setter, or through its stack binding.
        public void SetField(FieldInfo field, object instance, object value, bool throughStack)
        {
            if (!throughStack)
            {
                AppDomain.FieldSetterMap[field](ref instance, value);
                return;
            }
            Push(stackBase, value);
            AppDomain.FieldBindingMap[field].assignFromStack(ref instance, this, stackBase, mStack);
            mStack.Clear();
        }

        /// <summary>
        /// Only bool, int and float are written into the slot itself; any other value, long and
        /// double included, goes into the managed list as an object, whereas ILRuntime keeps longs
        /// and doubles in the slot.
        /// </summary>
        StackObject* Push(StackObject* esp, object value)
        {
            switch (value)
            {
                case bool flag:
                    esp->ObjectType = ObjectTypes.Integer;
                    esp->Value = flag ? 1 : 0;
                    return esp + 1;
                case int number:
                    esp->ObjectType = ObjectTypes.Integer;
                    esp->Value = number;
                    return esp + 1;
                case float single:
                    esp->ObjectType = ObjectTypes.Float;
                    *(float*)&esp->Value = single;
                    return esp + 1;
                default:
                    return PushObject(esp, mStack, value);
            }
        }

        object Result(StackObject* ret, Type type)
        {
            object value = type == typeof(void) ? null : StackObject.ToObject(ret - 1, AppDomain, mStack);
            mStack.Clear();
            return type == typeof(bool) ? (object)((int)value == 1) : value;
        }
    }
}
