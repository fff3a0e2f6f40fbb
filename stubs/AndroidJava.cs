// Stands in for the Unity engine's bridge to Android Java (AndroidJavaClass, AndroidJavaObject).
// A Java class is found by its full name among the Java-side stand-ins of this assembly; a class,
// field or method that is not there throws, as JNI would.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		Type javaClass;
		object instance;

		internal AndroidJavaObject(string className, bool create, object[] args)
		{
			javaClass = typeof(AndroidJavaObject).Assembly.GetType(className, true);
			if (create)
				instance = Activator.CreateInstance(javaClass, args);
		}

		public AndroidJavaObject(string className, params object[] args) : this(className, true, args) { }

		public void Call(string methodName, params object[] args) { Invoke(methodName, BindingFlags.Instance, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(methodName, BindingFlags.Instance, args); }
		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, BindingFlags.Static, args); }

		public T GetStatic<T>(string fieldName)
		{
			FieldInfo f = javaClass.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
			if (f == null)
				throw new MissingFieldException(javaClass.FullName, fieldName);
			return (T)f.GetValue(null);
		}

		// The method of that name whose parameters fit the arguments' types.
		object Invoke(string methodName, BindingFlags kind, object[] args)
		{
			MethodInfo m = javaClass.GetMethod(methodName, BindingFlags.Public | kind, null, Array.ConvertAll(args, a => a.GetType()), null);
			if (m == null)
				throw new MissingMethodException(javaClass.FullName, methodName);
			return m.Invoke(instance, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, false, null) { }
	}
}
