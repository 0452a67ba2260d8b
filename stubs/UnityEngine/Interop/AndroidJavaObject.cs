// Stands in for the Unity engine: AndroidJavaObject and AndroidJavaClass, routed by Java class name to the device stand-ins in namespace Android.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private readonly Type mClass;
		private readonly object mInstance;

		/// <summary>Creates an instance of the Java class "a.b.C", that is, of the stand-in Android.C.</summary>
		public AndroidJavaObject(string className, params object[] args)
		{
			mClass = FindClass(className);
			object[] values = Unwrap(args);
			ConstructorInfo ctor = mClass.GetConstructors().FirstOrDefault(c => Fits(c.GetParameters(), values));
			if (ctor == null) {
				throw Fail("java.lang.NoSuchMethodError: no constructor of " + className + " takes " + values.Length + " arguments");
			}
			mInstance = ctor.Invoke(values);
		}

		internal AndroidJavaObject(string className, bool staticOnly)
		{
			mClass = FindClass(className);
		}

		private AndroidJavaObject(object instance)
		{
			mClass = instance.GetType();
			mInstance = instance;
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, mInstance, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return Convert<T>(Invoke(methodName, mInstance, args));
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Invoke(methodName, null, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Convert<T>(Invoke(methodName, null, args));
		}

		public T Get<T>(string fieldName)
		{
			return Convert<T>(Read(fieldName, mInstance));
		}

		public T GetStatic<T>(string fieldName)
		{
			return Convert<T>(Read(fieldName, null));
		}

		/// <summary>
		/// Does nothing in this stub, unlike Unity, where Dispose releases the reference to the
		/// Java object.
		/// </summary>
		public void Dispose()
		{
		}

		private static Type FindClass(string className)
		{
			string shortName = className.Substring(className.LastIndexOf('.') + 1);
			Type type = typeof(AndroidJavaObject).Assembly.GetType("Android." + shortName);
			if (type == null) {
				throw Fail("java.lang.ClassNotFoundException: " + className);
			}
			return type;
		}

		private object Invoke(string methodName, object target, object[] args)
		{
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			object[] values = Unwrap(args);
			MethodInfo method = mClass.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && Fits(m.GetParameters(), values));
			if (method == null && args == null) {
				// A null argument array stands for one Java null argument.
				values = new object[] { null };
				method = mClass.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && Fits(m.GetParameters(), values));
			}
			if (method == null) {
				throw Fail("java.lang.NoSuchMethodError: no method " + methodName + " with " + values.Length + " arguments in " + mClass.Name);
			}
			try {
				return method.Invoke(target, values);
			}
			catch (TargetInvocationException e) {
				throw Fail("java.lang.RuntimeException: " + e.InnerException.Message);
			}
		}

		private object Read(string fieldName, object target)
		{
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			PropertyInfo property = mClass.GetProperty(fieldName, flags);
			if (property != null) {
				return property.GetValue(target);
			}
			FieldInfo field = mClass.GetField(fieldName, flags);
			if (field == null) {
				throw Fail("java.lang.NoSuchFieldError: no field " + fieldName + " in " + mClass.Name);
			}
			return field.GetValue(target);
		}

		private static object[] Unwrap(object[] args)
		{
			if (args == null) {
				return new object[0];
			}
			return args.Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).mInstance : a).ToArray();
		}

		private static bool Fits(ParameterInfo[] parameters, object[] values)
		{
			if (parameters.Length != values.Length) {
				return false;
			}
			for (int i = 0; i < values.Length; i++) {
				Type p = parameters[i].ParameterType;
				if (values[i] == null ? p.IsValueType : !p.IsInstanceOfType(values[i])) {
					return false;
				}
			}
			return true;
		}

		private static T Convert<T>(object value)
		{
			if (value == null) {
				return default(T);
			}
			if (typeof(T) == typeof(AndroidJavaObject)) {
				return (T)(object)new AndroidJavaObject(value);
			}
			return (T)value;
		}

		/// <summary>
		/// Unity throws an AndroidJavaException when a Java call fails. This stub logs the message
		/// instead and hands back an InvalidOperationException for the caller to throw.
		/// </summary>
		private static Exception Fail(string message)
		{
			Debug.LogError("AndroidJavaException: " + message);
			return new InvalidOperationException(message);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) {}
	}
}
