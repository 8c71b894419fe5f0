// Stand-in for the JNI part of Mono.Android (Android.Runtime, Java.Interop, Java.Lang, Java.IO).
// One handle table holds every Java object: a managed peer (a Java.Lang.Object made in C#) or a
// Java-side object (a string, an ArrayList, a class, or an object of a class marked with
// JniTypeSignature). Calls find their member by JNI name and signature: on the Java side by
// reflection, on a managed peer through the connector of the Register attribute that binds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Java.Interop;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	public readonly struct JniArgumentValue
	{
		internal readonly long Value;
		public JniArgumentValue (int value) { Value = value; }
		public JniArgumentValue (IntPtr value) { Value = (long) value; }
	}

	/// <summary>Marks a Java-side class of the stand-in with its JNI name.</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class JniTypeSignatureAttribute : Attribute
	{
		public JniTypeSignatureAttribute (string simpleReference) { SimpleReference = simpleReference; }
		public string SimpleReference { get; }
	}

	public sealed class JniType
	{
		internal JniType (string name) { PeerReference = new JniObjectReference (Android.Runtime.Jni.ClassRef (name)); }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		readonly string name;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			name = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			StaticFields = new JniStaticFields (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceMethods = new JniInstanceMethods (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => new JniType (name);
		public JniStaticFields StaticFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceMethods InstanceMethods { get; }
		Type JavaType => Android.Runtime.Jni.JavaType (name);

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;
			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			/// <summary>
			/// Only the field name before the dot is used. The field type after it goes unchecked,
			/// unlike JNI, which matches name and type.
			/// </summary>
			public JniObjectReference GetObjectValue (string encodedMember) =>
				new JniObjectReference (Android.Runtime.Jni.Ref (members.JavaType.GetField (encodedMember.Split ('.') [0]).GetValue (null)));
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers members;
			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			/// <summary>
			/// The static method is picked as the first one of that name with as many parameters.
			/// The types in the signature are not checked, whereas JNI resolves the exact
			/// signature, so overloads of equal count can differ here.
			/// </summary>
			object Invoke (string encodedMember, JniArgumentValue* parameters) =>
				Android.Runtime.Jni.Invoke (members.JavaType, null, encodedMember, (long*) parameters);

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
				new JniObjectReference (Android.Runtime.Jni.Ref (Invoke (encodedMember, parameters)));
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => (int) Invoke (encodedMember, parameters);
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, parameters);
			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
		}

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers members;
			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			static object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				Android.Runtime.Jni.Invoke (null, Android.Runtime.Jni.Target (self.PeerReference.Handle), encodedMember, (long*) parameters);

			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				(int) Invoke (encodedMember, self, parameters);
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				(bool) Invoke (encodedMember, self, parameters);
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				Invoke (encodedMember, self, parameters);
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				new JniObjectReference (Android.Runtime.Jni.Ref (Invoke (encodedMember, self, parameters)));

			/// <summary>Allocates the Java-side object; FinishCreateInstance runs its constructor.</summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference (Android.Runtime.Jni.Ref (RuntimeHelpers.GetUninitializedObject (members.JavaType)));

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) =>
				Android.Runtime.Jni.Invoke (null, Android.Runtime.Jni.Target (self.PeerReference.Handle), "<init>." + constructorSignature, (long*) parameters);
		}
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Hands back the delegate unchanged. Mono.Android's CreateDelegate wraps it so that an
		/// exception thrown inside goes to its unhandled-exception handling rather than crossing
		/// into Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public readonly struct JValue
	{
		internal readonly long Value;
		public JValue (IntPtr value) { Value = (long) value; }
		public JValue (IJavaObject value) { Value = (long) (value?.Handle ?? IntPtr.Zero); }
	}

	/// <summary>java.util.List: on the Java side an ArrayList of Java-side values.</summary>
	public static class JavaList<T>
	{
		/// <summary>
		/// Returns a copy of the items, and transfer is ignored. Mono.Android instead returns a
		/// JavaList bound to the Java list, so here changes to the result never reach the Java
		/// side.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			((IList) Jni.Target (handle))?.Cast<T> ().ToList ();

		public static IntPtr ToLocalJniHandle (IList<T> items) =>
			items == null ? IntPtr.Zero : Jni.Ref (new ArrayList (items.ToArray ()));
	}

	public static unsafe class JNIEnv
	{
		public static IntPtr NewString (string text) => Jni.Ref (text);
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) Jni.Target (value);
		/// <summary>
		/// Gives back the same handle, and the two Delete calls below free nothing, so every handle
		/// keeps its object in the table. In JNI, a global reference is a new handle, and a deleted
		/// reference is no longer valid.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value?.Handle ?? IntPtr.Zero;
		public static IntPtr GetObjectClass (IntPtr jobject) => Jni.ClassRef (Jni.ClassName (Jni.Target (jobject)));
		public static string GetClassNameFromInstance (IntPtr jobject) => Jni.ClassName (Jni.Target (jobject)).Replace ('/', '.');
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => Jni.IsInstanceOf (Jni.Target (obj), ((Jni.JavaClass) Jni.Target (clazz)).Name);

		/// <summary>
		/// kls is ignored, so each name and signature gets one id across all classes. A method that
		/// no class has still gets a new id, whereas JNI raises NoSuchMethodError.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			int index = Jni.Methods.IndexOf (name + "." + signature);
			if (index < 0) {
				Jni.Methods.Add (name + "." + signature);
				index = Jni.Methods.Count - 1;
			}
			return (IntPtr) (index + 1);
		}

		static object Call (IntPtr jobject, IntPtr jmethod, JValue* parms) =>
			Jni.Invoke (null, Jni.Target (jobject), Jni.Methods [(int) jmethod - 1], (long*) parms);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Call (jobject, jmethod, null);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => Jni.Ref (Call (jobject, jmethod, null));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Jni.Ref (Call (jobject, jmethod, parms));
	}

	/// <summary>The handle table, and calls by JNI name and signature.</summary>
	static class Jni
	{
		internal sealed class JavaClass
		{
			internal JavaClass (string name) { Name = name; }
			internal string Name { get; }
		}

		const BindingFlags Everything = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DoNotWrapExceptions;
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<string, Type> javaTypes = typeof (Jni).Assembly.GetTypes ()
			.Where (t => t.IsDefined (typeof (JniTypeSignatureAttribute)))
			.ToDictionary (t => t.GetCustomAttribute<JniTypeSignatureAttribute> ().SimpleReference);
		internal static readonly List<string> Methods = new List<string> ();

		internal static IntPtr Ref (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			if (!handles.TryGetValue (value, out IntPtr handle)) {
				handle = (IntPtr) (objects.Count + 1);
				objects [handle] = value;
				handles [value] = handle;
			}
			return handle;
		}

		internal static object Target (IntPtr handle) => handle == IntPtr.Zero ? null : objects [handle];

		internal static Type JavaType (string name) => javaTypes.GetValueOrDefault (name);

		internal static IntPtr ClassRef (string name)
		{
			if (!classes.TryGetValue (name, out JavaClass c))
				classes [name] = c = new JavaClass (name);
			return Ref (c);
		}

		internal static string ClassName (object value) => value switch {
			Java.Lang.Object peer => Lineage (peer.GetType ()).Select (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name).FirstOrDefault (n => n != null),
			_ => value.GetType ().GetCustomAttribute<JniTypeSignatureAttribute> ().SimpleReference,
		};

		internal static bool IsInstanceOf (object value, string className) => value is Java.Lang.Object peer
			? Bindings (peer.GetType ()).Any (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == className)
			: javaTypes.TryGetValue (className, out Type type) && type.IsInstanceOfType (value);

		static IEnumerable<Type> Lineage (Type type)
		{
			for (; type != null; type = type.BaseType)
				yield return type;
		}

		/// <summary>A type, its base types and its interfaces: the bindings a managed peer has.</summary>
		static IEnumerable<Type> Bindings (Type type) => Lineage (type).Concat (type.GetInterfaces ());

		/// <summary>The JNI types of a signature's parameters, and of its result in returns.</summary>
		static List<string> Parameters (string signature, out string returns)
		{
			var types = new List<string> ();
			int i = 1;
			while (signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
				types.Add (signature [start..i]);
			}
			returns = signature [(i + 1)..];
			return types;
		}

		/// <summary>
		/// Calls name.signature with JNI arguments: a static method of a Java-side type, or an
		/// instance method (&lt;init&gt; for a constructor) of the target.
		/// </summary>
		internal static unsafe object Invoke (Type statics, object target, string encodedMember, long* jni)
		{
			int dot = encodedMember.IndexOf ('.');
			string name = encodedMember [..dot], signature = encodedMember [(dot + 1)..];
			List<string> types = Parameters (signature, out _);
			var args = new object [types.Count];
			for (int i = 0; i < args.Length; i++)
				args [i] = types [i] switch {
					"I" => (int) jni [i],
					"J" => jni [i],
					"Z" => jni [i] != 0,
					_ => Target ((IntPtr) jni [i]),
				};
			if (statics != null)
				return Member (statics, name, args.Length).Invoke (null, Everything, null, args, null);
			return Call (target, name, signature, args);
		}

		static MethodBase Member (Type type, string name, int count) => (name == "<init>" ? type.GetConstructors () : (MethodBase []) type.GetMethods ())
			.First (m => (name == "<init>" || m.Name == name) && m.GetParameters ().Length == count);

		/// <summary>
		/// A call from the Java side: onto a Java-side object by reflection, or onto a managed peer
		/// through the handler that the connector of the Register attribute for name and signature
		/// names, called with the handles of the peer and its arguments.
		/// </summary>
		internal static object Call (object target, string name, string signature, params object [] args)
		{
			if (!(target is Java.Lang.Object peer))
				return Member (target.GetType (), name, args.Length).Invoke (target, Everything, null, args, null);
			var bound = Bindings (peer.GetType ())
				.SelectMany (t => t.GetMethods (Everything | BindingFlags.DeclaredOnly))
				.Select (m => (Method: m, Register: m.GetCustomAttribute<RegisterAttribute> ()))
				.First (m => m.Register?.Name == name && m.Register.Signature == signature);
			string [] connector = bound.Register.Connector.Split (':', 2);
			Type handlers = connector.Length > 1 ? Type.GetType (connector [1].Replace ('/', '+'), true) : bound.Method.DeclaringType;
			var handler = (Delegate) handlers.GetMethod (connector [0], Everything).Invoke (null, null);
			List<string> types = Parameters (signature, out string returns);
			object [] jni = new object [] { IntPtr.Zero, peer.Handle }
				.Concat (args.Select ((a, i) => types [i].Length == 1 ? a : Ref (a))).ToArray ();
			object result = handler.Method.Invoke (handler.Target, Everything, null, jni, null);
			return returns.Length == 1 ? result : Target ((IntPtr) result);
		}
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>A managed peer: it is the Java object behind its own new handle.</summary>
		public Object () { Handle = Jni.Ref (this); }

		/// <summary>A wrapper of the Java object behind handle, or of none yet while it is zero.</summary>
		public Object (IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }

		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new JniObjectReference (Handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { Handle = value; }

		public void Dispose () => Dispose (true);
		/// <summary>
		/// Disposing releases nothing, and Handle keeps its value. Mono.Android's Java.Lang.Object
		/// instead deletes its JNI reference and sets Handle to zero.
		/// </summary>
		protected virtual void Dispose (bool disposing) { }

		/// <summary>
		/// The managed peer behind handle where there is one; else a new wrapper: T's own for a
		/// class, the invoker that T's Register attribute names for an interface.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			object target = Jni.Target (handle);
			if (target == null || target is T)
				return (T) target;
			Type type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+'), true);
			return (T) Activator.CreateInstance (type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DoNotWrapExceptions,
				null, new object [] { handle, transfer }, null);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T> (handle, transfer);
	}

	public interface ICharSequence : IJavaObject
	{
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value; }
		public override string ToString () => value;
	}
}

namespace Java.IO
{
	public interface ISerializable : Android.Runtime.IJavaObject
	{
	}
}
