// Stand-in of Unity's bridge to Java: a Java class is reached as the class of stubs/Android with
// the same simple name; methods are picked by name and argument count.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly Type type;
        readonly object target;

        internal AndroidJavaObject(Type type, object target)
        {
            this.type = type;
            this.target = target;
        }

        public T GetStatic<T>(string fieldName)
        {
            FieldInfo field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
            if (field == null)
            {
                throw new Exception("java.lang.NoSuchFieldError: " + type.Name + "." + fieldName);
            }
            return Wrap<T>(field.GetValue(null));
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(target, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(target, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(null, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Wrap<T>(Invoke(null, methodName, args));
        }

        /// <summary>
        /// Empty in this stub; Unity's Dispose releases the Java reference.
        /// </summary>
        public void Dispose()
        {
        }

        object Invoke(object on, string methodName, object[] args)
        {
            // Unity matches the JNI signature built from the argument types; this stub takes the
            // first public method with that name and argument count.
            MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == methodName && m.IsStatic == (on == null) && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                throw new Exception("java.lang.NoSuchMethodError: " + type.Name + "." + methodName);
            }
            return method.Invoke(on, args.Select(arg => arg is AndroidJavaObject ? ((AndroidJavaObject)arg).target : arg).ToArray());
        }

        static T Wrap<T>(object value)
        {
            if (value != null && typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(value.GetType(), value);
            }
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Find(className), null)
        {
        }

        static Type Find(string className)
        {
            // Only the name after the last dot is used; Unity resolves the full Java class name.
            Type type = typeof(AndroidJavaClass).Assembly.GetType("Android." + className.Substring(className.LastIndexOf('.') + 1));
            if (type == null)
            {
                throw new Exception("java.lang.ClassNotFoundException: " + className);
            }
            return type;
        }
    }
}
