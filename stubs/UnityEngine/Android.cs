// Stand-in for the Unity engine (UnityEngine): the Android Java bridge. This player runs on Linux with no Java VM, so every use fails loudly.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal AndroidJavaObject(string className)
        {
            throw NoJava("new " + GetType().Name + "(\"" + className + "\")");
        }

        public void Call(string methodName, params object[] args) => throw NoJava(methodName);

        public ReturnType Call<ReturnType>(string methodName, params object[] args) => throw NoJava(methodName);

        public FieldType GetStatic<FieldType>(string fieldName) => throw NoJava(fieldName);

        static PlatformNotSupportedException NoJava(string what)
        {
            return new PlatformNotSupportedException(what + ": the Android Java bridge needs a Java VM; this player is " + Application.platform);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
