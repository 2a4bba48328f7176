// Working replacement of the ILRuntime interpreter's CLR-binding surface: the stack slots, the
// managed object list and the type checks that the generated bindings use.
using System;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Float,
        Object,
    }

    // Integer: the value itself; Float: the float's bits; Object: an index into the managed list.
    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;

        public static unsafe object ToObject(StackObject* esp, ILRuntime.Runtime.Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}

namespace ILRuntime.Other
{
    public class UncheckedList<T> : List<T>
    {
    }
}

namespace ILRuntime.CLR.Method
{
    public class CLRMethod
    {
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    public class ILType
    {
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        public enum TypeFlags
        {
            Default = 0,
            IsDelegate = 1,
        }

        // This interpreter only holds CLR objects, so a value already has its CLR type.
        public static object CheckCLRTypes(this Type type, object obj, TypeFlags flags = TypeFlags.Default)
        {
            return obj;
        }
    }
}
