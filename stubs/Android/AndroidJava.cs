// Stand-in for the Unity engine's Android bridge (AndroidJavaClass, AndroidJavaObject): a call on a
// Java class is handed to the stand-in of that class in this folder, by the class's name.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        public void Dispose() { }

        public void CallStatic(string methodName, params object[] args) { JavaClasses.Call(className, methodName, args, typeof(void)); }
        public T CallStatic<T>(string methodName, params object[] args) { return (T)JavaClasses.Call(className, methodName, args, typeof(T)); }
        public T GetStatic<T>(string fieldName) { return (T)JavaClasses.Call(className, fieldName, new object[0], typeof(T)); }
        public T Call<T>(string methodName, params object[] args) { return (T)JavaClasses.Call(className, methodName, args, typeof(T)); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    // The Java classes the game calls, by name; "com.unity3d.player.UnityPlayer".currentActivity answers
    // an activity whose getApplicationContext answers a context object.
    internal static class JavaClasses
    {
        internal static object Call(string className, string member, object[] args, Type returns)
        {
            if (className == "com.bridadex.IxviRo") return com.bridadex.IxviRo.Call(member, args, returns);
            if (returns == typeof(AndroidJavaObject)) return new AndroidJavaObject(member == "currentActivity" ? "android.app.Activity" : "android.content.Context");
            return Plain(returns);
        }
        internal static object Plain(Type t)
        {
            if (t == typeof(void)) return null;
            if (t == typeof(string)) return string.Empty;
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }
    }
}
