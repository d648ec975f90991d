// Stand-in for Unity's Java bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaRunnable).
// On a device these go through JNI. Here each Java class is the C# class in stubs/ of the same
// full name (a nested class A$B is A+B), reached by reflection; java.lang.String is the C# string.
using System;
using System.Reflection;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject
    {
        private readonly Type type;
        private readonly object obj;

        public AndroidJavaObject(string className, params object[] args) : this(FindClass(className), null)
        {
            obj = type == typeof(string) ? args[0] : Invoke(BindingFlags.CreateInstance | BindingFlags.Instance, null, args);
        }

        protected AndroidJavaObject(Type type, object obj)
        {
            this.type = type;
            this.obj = obj;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(BindingFlags.InvokeMethod | BindingFlags.Instance, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(BindingFlags.InvokeMethod | BindingFlags.Instance, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(BindingFlags.InvokeMethod | BindingFlags.Static, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(BindingFlags.InvokeMethod | BindingFlags.Static, methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            return Result<T>(Invoke(BindingFlags.GetField | BindingFlags.Static, fieldName, new object[0]));
        }

        protected static Type FindClass(string className)
        {
            Type found = className == "java.lang.String" ? typeof(string) : Type.GetType(className.Replace('$', '+'));
            if (found == null)
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            return found;
        }

        private object Invoke(BindingFlags flags, string name, object[] args)
        {
            object[] javaArgs = Array.ConvertAll(args, arg => arg is AndroidJavaObject wrapped ? wrapped.obj : arg);
            try
            {
                // Exceptions from the called member pass through unchanged, and only a missing
                // member becomes AndroidJavaException, where Unity raises AndroidJavaException for
                // a Java exception thrown by the call.
                return type.InvokeMember(name, flags | BindingFlags.Public | BindingFlags.DoNotWrapExceptions, null, obj, javaArgs);
            }
            catch (MissingMemberException e)
            {
                throw new AndroidJavaException(e.Message);
            }
        }

        private static T Result<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)(value == null ? null : new AndroidJavaObject(value.GetType(), value));
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className), null)
        {
        }
    }
}
