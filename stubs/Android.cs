// Stand-in for the Android device behind Unity's AndroidJavaClass/AndroidJavaObject: a call on the
// current activity is recorded with its method name and arguments, and logged; nothing answers.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>Each call made, as "Method(arg1,arg2,...)".</summary>
        public static readonly List<string> calls = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(",", args) + ")";
            calls.Add(call);
            Debug.Log("Android: " + call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        /// <summary>The class's static object, such as the current activity.</summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new()
        {
            return new T();
        }
    }
}
