// Stand-in of the Unity engine: AndroidJavaObject and AndroidJavaClass, Unity's bridge to the Android
// device's Java objects. There is no Android device here: each call on an object answers with another
// blank object, and a number or text answers zero or empty, so a list of installed apps is empty.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static T Blank<T>()
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject();
            if (typeof(T) == typeof(string)) return (T)(object)"";
            return default(T);
        }

        public T Call<T>(string methodName, params object[] args) { return Blank<T>(); }

        public T Get<T>(string fieldName) { return Blank<T>(); }

        public T GetStatic<T>(string fieldName) { return Blank<T>(); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
