// Stand-in for the Unity engine: only the members that HLocalNotification uses.
// AndroidJavaClass prints and keeps each call that would go to the Java plugin.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing { }
namespace UnityEngine.UI { }

namespace UnityEngine
{
    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public class GameObject
    {
        public string name;
    }

    public class MonoBehaviour
    {
        public GameObject gameObject = new GameObject();
    }

    public static class Application
    {
        public static string identifier = "com.example.game";
    }

    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }
    }

    public class AndroidJavaClass
    {
        public static List<object[]> Calls = new List<object[]>();

        public AndroidJavaClass(string className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Console.WriteLine(methodName + "(" + string.Join(", ", args) + ")");
            Calls.Add(args);
        }
    }
}
