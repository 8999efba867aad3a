// Stand-in for the Android device's Java side (UnityEngine.AndroidJavaObject), which is not here:
// no Java runs. It writes a line to standard output for its construction and for each call.
using System;
using System.Linq;
using System.Text;

namespace UnityEngine {
    public class AndroidJavaObject : IDisposable {
        private readonly string className;

        public AndroidJavaObject(string className, params object[] args) {
            this.className = className;
            Console.WriteLine("[Java] new " + className + Arguments(args));
        }

        public void Call(string methodName, params object[] args) {
            Console.WriteLine("[Java] " + className + "." + methodName + Arguments(args));
        }

        public void Dispose() {
        }

        private static string Arguments(object[] args) {
            return "(" + string.Join(", ", args.Select(arg => arg is byte[] bytes ? Encoding.UTF8.GetString(bytes) : arg)) + ")";
        }
    }
}
