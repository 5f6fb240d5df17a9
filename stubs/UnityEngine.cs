// Stand-in for the Unity engine, which is not rebuilt here: only what the calculator script calls,
// and what a host needs to drive it in the engine's place (it calls Start and Update itself).
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    public class MonoBehaviour {
        // Calls this object's method of that name, public or not, as the engine calls Start and Update.
        public void SendMessage(string methodName) {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
                .Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public enum KeyCode {
        Escape = 27
    }

    public static class Input {
        // The keys held in the current frame; the host fills and empties it.
        public static HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) {
            return heldKeys.Contains(key);
        }
    }

    public static class Application {
        public static event System.Action quitting;

        public static void Quit() {
            quitting?.Invoke();
        }
    }
}
