// Stand-in for Unity's Android bridge, not the real one. UnityPlayer's currentActivity stands in
// for the game's Java activity and the ad, analytics and payment SDKs behind it, which are not
// rebuilt: each call is logged and kept in Calls, and Call<T> answers from Answers. Nothing here
// ever reports a payment made, and no object has a signing signature.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;
		readonly Dictionary<object, object> entries = new Dictionary<object, object>();

		/// <summary>
		/// The calls made on this object, such as openAd(reward).
		/// </summary>
		public readonly List<string> Calls = new List<string>();

		/// <summary>
		/// What Call&lt;T&gt; returns, by Java method name.
		/// </summary>
		public readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			string call = methodName + "(" + string.Join(", ", args.Select(a => a as string == "" ? "\"\"" : a ?? "null")) + ")";
			Debug.Log("Java " + className + ": " + call);
			Calls.Add(call);
		}

		/// <summary>
		/// A java.util.HashMap keeps what is put into it and returns the value it replaces.
		/// </summary>
		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			object answer;
			if (className == "java.util.HashMap" && methodName == "put")
			{
				entries.TryGetValue(args[0], out answer);
				entries[args[0]] = args[1];
				return (T)answer;
			}
			if (Answers.TryGetValue(methodName, out answer))
				return (T)answer;
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(methodName);
			return default(T);
		}

		public T Get<T>(string fieldName)
		{
			return default(T);
		}

		public override string ToString()
		{
			if (className == "java.util.HashMap")
				return "{" + string.Join(", ", entries.Select(e => e.Key + "=" + e.Value)) + "}";
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly AndroidJavaObject currentActivity = new AndroidJavaObject("UnityPlayerActivity");

		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			return fieldName == "currentActivity" ? (T)(object)currentActivity : default(T);
		}
	}
}
